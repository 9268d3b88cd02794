<%@ Page Language="C#" AutoEventWireup="true" Inherits="Blog.Web.post" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Blog</title>
</head>
<body>
    <form id="formPosts" runat="server">
        <div id="divImagem" runat="server"></div>
        <div id="divTitulo" runat="server"></div>
        <div id="divInformacao" runat="server"></div>
        <div id="divConteudo" runat="server"></div>
    </form>
</body>
</html>
