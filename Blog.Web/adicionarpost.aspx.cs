/*
 * Page for publishing a post. On the first load it fills the category list. A click on
 * btnCadastrar runs as an async postback: it validates the inputs, checks the author's login
 * through Usuarios, and then saves a Blog record. Every outcome reaches the user as a modal
 * through Configuracoes.Mostrar_Mensagem, and nothing is redirected. The post body is read from
 * the two hidden fields, not from txtConteudo.
 */
using Blog.Classe.code;
using static Blog.Classe.code.Dados;
using Blog.Web.code;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Blog.Web
{
    public class adicionarpost : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ScriptManager sm;
        protected HiddenField hidConteudoTxt;
        protected HiddenField hidConteudoHtml;
        protected HtmlInputText txtLogin;
        protected HtmlInputPassword txtSenha;
        protected HtmlInputText txtTituloPost;
        protected HtmlInputText txtHash;
        protected HtmlInputText txtNomeImagem;
        protected DropDownList dropCategoria;
        protected HtmlInputText txtRetornoUpload;
        protected HtmlTextArea txtConteudo;
        protected Button btnCadastrar;

        /// <summary>
        /// Binds every category to the dropdown. A failed query or bind shows an error modal
        /// instead of throwing.
        /// </summary>
        public void Preencher_Categorias()
        {
            try
            {
                Categorias xCategorias = new Categorias();

                // The first argument is the slot where categorias.aspx passes an extra AND filter.
                // Leaving it empty here lists all rows.
                var xDados = xCategorias.Registro_Consulta("", "*");

                // These names must match columns in the returned table, or DataBind throws and the
                // catch shows the error.
                dropCategoria.DataValueField = "blo_idCategoria";
                dropCategoria.DataTextField = "blo_descCategoria";

                dropCategoria.DataSource = xDados;
                dropCategoria.DataBind();
            }
            catch (Exception e)
            {
                Configuracoes.Mostrar_Mensagem("Houve um erro ao Buscar as Categorias, " + e.Message, "Erro !!!", this.Page);
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails shows its message and
        /// returns. One click therefore reports at most one problem.
        /// </summary>
        public void Cadastrar_Post()
        {
            try
            {
                var xLogin = Converte.CString(txtLogin.Value);
                var xSenha = Converte.CString(txtSenha.Value);
                var xTitulo = Converte.CString(txtTituloPost.Value);
                var xImg = Converte.CString(txtNomeImagem.Value);
                var xHash = Converte.CString(txtHash.Value);
                // A category that is not chosen must convert to zero or less so that the check
                // below rejects it.
                var xCategoria = Converte.CDropInt(dropCategoria);
                var xTxt = Converte.CString(hidConteudoTxt.Value);
                var xHtml = Converte.CString(hidConteudoHtml.Value);

                if (string.IsNullOrEmpty(xLogin))
                {
                    Configuracoes.Mostrar_Mensagem("Informe o login", "Validar Informações", this.Page);
                    return;
                }

                if (string.IsNullOrEmpty(xSenha))
                {
                    Configuracoes.Mostrar_Mensagem("Informe a senha", "Validar Informações", this.Page);
                    return;
                }

                if (string.IsNullOrEmpty(xTitulo))
                {
                    Configuracoes.Mostrar_Mensagem("Informe o titulo", "Validar Informações", this.Page);
                    return;
                }

                // Any id of zero or below is rejected, so a placeholder item with such a value
                // blocks saving.
                if (xCategoria <= 0)
                {
                    Configuracoes.Mostrar_Mensagem("Selecione uma categoria", "Validar Informações", this.Page);
                    return;
                }

                // Only the plain-text body is required. An empty HTML body still passes.
                if (string.IsNullOrEmpty(xTxt))
                {
                    Configuracoes.Mostrar_Mensagem("O Post Precisa ter algum conteudo para ser cadastrado", "Validar Informações", this.Page);
                    return;
                }

                Usuarios xUsuarios = new Usuarios();
                xUsuarios.Login = xLogin;
                xUsuarios.Senha = xSenha;

                // Looks up the user by login and password and reports the outcome in RetNumero.
                // Only the value 1 counts as a failure below; any other value lets the save go
                // ahead.
                xUsuarios.Registro_Localizar_Login();

                if (xUsuarios.RetNumero == 1)
                {
                    Configuracoes.Mostrar_Mensagem("Login ou senha inválidos", "Validar Informações", this.Page);
                    return;
                }

                Blog.Classe.code.Dados.Blog xBlog = new Blog.Classe.code.Dados.Blog();

                xBlog.IdBlogCategoria = xCategoria;
                xBlog.IdUsuario = xUsuarios.IdUsuario;
                // The author's id is used both as the owner and as Id_Master.
                xBlog.Id_Master = xUsuarios.IdUsuario;
                xBlog.Hash = xHash;
                xBlog.Titulo = xTitulo;
                xBlog.ImgUrl = xImg;
                xBlog.Conteudo = xTxt;
                // The timestamp comes from the server clock, not the client's.
                xBlog.Data = DateTime.Now;
                xBlog.ConteudoHtml = xHtml;

                xBlog.Registro_Salvar();

                // RetTexto supplies the message for both failure and success, so the wording comes
                // from the data layer.
                if (xBlog.RetNumero == 1)
                {
                    Configuracoes.Mostrar_Mensagem(xBlog.RetTexto, "Validar Informações", this.Page);
                    return;
                }

                Configuracoes.Mostrar_Mensagem(xBlog.RetTexto, "Sucesso !!!", this.Page);

            }
            catch (Exception e)
            {
                // Any exception from validation, login or saving also lands here, with its message
                // appended.
                Configuracoes.Mostrar_Mensagem("Houve um erro ao Buscar as Categorias, " + e.Message, "Erro !!!", this.Page);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The registration is not kept between requests, so it must run on every load,
            // postbacks included. GetCurrent returns null without a ScriptManager on the page,
            // which would throw here.
            ScriptManager.GetCurrent(this.Page).RegisterAsyncPostBackControl(btnCadastrar);


            // Binding only on the first GET keeps the dropdown's posted selection. Rebinding on
            // postback would reset it before the click handler reads it.
            if (!IsPostBack)
                Preencher_Categorias();
        }

        protected void btnCadastrar_Click(object sender, EventArgs e)
        {
            Cadastrar_Post();
        }
    }
}
