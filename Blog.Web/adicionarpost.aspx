<%@ Page Language="C#" AutoEventWireup="true" Inherits="Blog.Web.adicionarpost" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Adicionar post</title>
    <link rel="stylesheet" href="node_modules/bootstrap/dist/css/bootstrap.min.css" />
    <script src="node_modules/jquery/dist/jquery.min.js"></script>
    <script src="node_modules/bootstrap/dist/js/bootstrap.min.js"></script>
    <script src="node_modules/emodal/dist/eModal.min.js"></script>
    <script>
        function CopiarConteudo() {
            var xTexto = document.getElementById('txtConteudo').value;
            document.getElementById('hidConteudoTxt').value = xTexto;
            document.getElementById('hidConteudoHtml').value = xTexto;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm" runat="server" />
        <asp:HiddenField ID="hidConteudoTxt" runat="server" />
        <asp:HiddenField ID="hidConteudoHtml" runat="server" />
        <div class="container">
            <input type="text" id="txtLogin" runat="server" placeholder="Login" />
            <input type="password" id="txtSenha" runat="server" placeholder="Senha" />
            <input type="text" id="txtTituloPost" runat="server" placeholder="Título" />
            <input type="text" id="txtHash" runat="server" placeholder="Hash" />
            <input type="text" id="txtNomeImagem" runat="server" placeholder="Imagem" />
            <input type="text" id="txtRetornoUpload" runat="server" />
            <asp:DropDownList ID="dropCategoria" runat="server" />
            <textarea id="txtConteudo" runat="server" rows="10"></textarea>
            <asp:Button ID="btnCadastrar" runat="server" Text="Cadastrar" OnClientClick="CopiarConteudo()" OnClick="btnCadastrar_Click" />
        </div>
    </form>
</body>
</html>
