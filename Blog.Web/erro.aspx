<%@ Page Language="C#" AutoEventWireup="true" Inherits="Blog.Web.erro" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Erro</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hidMensagem" runat="server" />
        <h1>Erro</h1>
        <p id="mensagem"></p>
        <script>document.getElementById('mensagem').textContent = document.getElementById('hidMensagem').value;</script>
    </form>
</body>
</html>
