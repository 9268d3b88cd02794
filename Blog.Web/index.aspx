<%@ Page Language="C#" AutoEventWireup="true" Inherits="Blog.Web.index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Blog</title>
    <link rel="stylesheet" href="node_modules/bootstrap/dist/css/bootstrap.min.css" />
    <script src="node_modules/jquery/dist/jquery.min.js"></script>
    <script src="node_modules/bootstrap/dist/js/bootstrap.min.js"></script>
    <script src="node_modules/emodal/dist/eModal.min.js"></script>
    <script>
        function CarregarPosts(xFiltro) {
            $.get('xml/posts.aspx' + xFiltro, function (xXml) {
                var xLista = $('#posts').empty();
                $(xXml).find('post').each(function () {
                    var xPost = $(this);
                    $('<div class="post">').append(
                        $('<h3>').append($('<a>').attr('href', 'post?id=' + xPost.find('id').text()).text(xPost.find('titulo').text())),
                        $('<p>').text(xPost.find('data').text() + ' Por: ' + xPost.find('autor').text()),
                        $('<p>').text(xPost.find('conteudo').text())).appendTo(xLista);
                });
            });
        }
        function FiltrarCategoria(categoria) {
            CarregarPosts('?categoria=' + encodeURIComponent(categoria));
            return false;
        }
        function ExibirRetorno(texto, erro) {
            $(function () { $('#retorno').text(texto).attr('class', erro ? 'text-danger' : 'text-success'); });
        }
        function FecharInicio() {
            $(function () { $('#modalInicio').modal('hide'); });
        }
        $(function () {
            CarregarPosts('');
            $('#modalInicio').modal('show');
        });
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm" runat="server" />
        <div class="container">
            <h1>Blog</h1>
            <ul id="menu" runat="server" class="nav nav-pills"></ul>
            <div id="posts"></div>
            <h4>Newsletter</h4>
            <input type="text" id="txtNome" runat="server" placeholder="Nome" />
            <input type="text" id="txtEmail" runat="server" placeholder="E-mail" />
            <input type="text" id="txtEmpresa" runat="server" placeholder="Empresa" />
            <input type="text" id="txtInteresses" runat="server" placeholder="Interesses" />
            <asp:Button ID="btnCadastrarNews" runat="server" Text="Cadastrar" OnClick="btnCadastrarNews_Click" />
            <span id="retorno"></span>
        </div>
        <div class="modal fade" id="modalInicio" tabindex="-1">
            <div class="modal-dialog"><div class="modal-content">
                <div class="modal-header"><h4>Receba as novidades</h4></div>
                <div class="modal-body">
                    <input type="text" id="txtCadNome" runat="server" placeholder="Nome" class="form-control" />
                    <input type="text" id="txtCadEmail" runat="server" placeholder="E-mail" class="form-control" />
                    <input type="text" id="txtCadEmpresa" runat="server" placeholder="Empresa" class="form-control" />
                    <input type="text" id="txtCadInteresses" runat="server" placeholder="Interesses" class="form-control" />
                </div>
                <div class="modal-footer">
                    <asp:Button ID="btnCadCadastrarNews" runat="server" Text="Cadastrar" OnClick="btnCadCadastrarNews_Click" CssClass="btn btn-primary" />
                </div>
            </div></div>
        </div>
    </form>
</body>
</html>
