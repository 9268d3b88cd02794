/*
 * Home page. On every request, including async postbacks, it rebuilds the category menu and
 * registers two newsletter buttons for async postback. Each button runs its own signup flow: the
 * inline form reports through ExibirRetorno and the modal form through eModal.alert. Both flows
 * validate and save a Cadastros record the same way. A failure while building the menu redirects
 * to the error route, while signup failures stay on the page as client messages.
 */
using Blog.Classe.code;
using static Blog.Classe.code.Dados;
using Blog.Web.code;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Blog.Web
{
    public class index : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected ScriptManager sm;
        protected HtmlGenericControl menu;
        protected HtmlInputText txtCadNome;
        protected HtmlInputText txtCadEmail;
        protected HtmlInputText txtCadEmpresa;
        protected HtmlInputText txtCadInteresses;
        protected Button btnCadCadastrarNews;
        protected HtmlInputText txtNome;
        protected HtmlInputText txtEmail;
        protected HtmlInputText txtEmpresa;
        protected HtmlInputText txtInteresses;
        protected Button btnCadastrarNews;

        /// <summary>
        /// Redirects like Configuracoes.Tratar_Erros but without its guards, so an empty message
        /// yields "erro?msg=" with no text.
        /// </summary>
        public void Tratar_Erros(string xMsg)
        {
            Response.Redirect(Configuracoes.HttpLocation + "erro?msg=" + HttpUtility.UrlEncode(xMsg));
        }

        public void Preencher_Categorias()
        {
            try
            {
                Categorias xCategorias = new Categorias();

                var xDados = xCategorias.Registro_Consulta();

                // A null table adds no menu items and is not treated as an error.
                if(xDados != null)
                {
                    foreach(DataRow xRow in xDados.Rows)
                    {
                        HtmlGenericControl xLi = new HtmlGenericControl("li");

                        // The name is JavaScript-encoded because it sits inside a JS string
                        // literal, then attribute-encoded because that literal sits inside
                        // onclick. The browser undoes the attribute encoding before the script
                        // runs: "A&B" is written as "A&amp;B" and arrives as "A&B". The visible
                        // link text is HTML-encoded separately.
                        xLi.InnerHtml = "<a class='menuItems' onclick='return FiltrarCategoria(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Converte.CString(xRow["blo_descCategoria"]))) + "\")' >" + HttpUtility.HtmlEncode(Converte.CString(xRow["blo_descCategoria"])) + "</a>";

                        // Controls added in code are not restored from ViewState, so the menu is
                        // rebuilt on every load to stay visible after postbacks.
                        menu.Controls.Add(xLi);
                    }
                }
            }
            catch(Exception e)
            {
                Tratar_Erros(e.Message);
            }
        }

        /// <summary>
        /// Wraps the screen setup so that any failure during it redirects to the error page.
        /// </summary>
        public void Preencher_Tela()
        {
            try
            {
                Preencher_Categorias();
            }
            catch(Exception e)
            {
                Tratar_Erros(e.Message);
            }
        }

        /// <summary>
        /// Signup from the inline form. A validation message, a save result or an error is shown
        /// through the client function ExibirRetorno. Every branch registers under "registrarMsg",
        /// and the returns ensure each run registers only once.
        /// </summary>
        public void Cadastrar_Newsletters()
        {
            try
            {
                var xNome = Converte.CString(txtNome.Value);
                var xEmpresa = Converte.CString(txtEmpresa.Value);
                var xEmail = Converte.CString(txtEmail.Value);
                var xInteresses = Converte.CString(txtInteresses.Value);

                if (string.IsNullOrEmpty(xNome))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('Informe o seu nome', true)", true);
                    return;
                }

                if (string.IsNullOrEmpty(xEmail))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('Informe o seu email', true)", true);
                    return;
                }

                if (!Regex.IsMatch(xEmail, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('Informe um email válido', true)", true);
                    return;
                }

                // The address as seen by the server is stored with the signup.
                String xIP = Request.UserHostAddress.ToString();

                Cadastros xCad = new Cadastros();
                xCad.Nome = xNome;
                xCad.Email = xEmail;
                xCad.Empresa = xEmpresa;
                xCad.Interesses = xInteresses;
                xCad.Ip = xIP;
                // New signups are saved as active.
                xCad.Ativo = 1;

                xCad.Registro_Salvar();

                // A RetNumero of 1 is shown with true as the second argument, the same flag the
                // validation messages use. Any other value is shown with false.
                if (xCad.RetNumero == 1)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('" + xCad.RetTexto + "', true)", true);                    
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('" + xCad.RetTexto + "', false)", true);
                }

            }
            catch(Exception)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "ExibirRetorno('Houve um erro ao se cadastrar entre em contato conosco, e informe esta mensagem.', true)", true);
            }
        }

        /// <summary>
        /// Same flow as Cadastrar_Newsletters but reads the txtCad* fields and answers through
        /// eModal.alert.
        /// </summary>
        public void Cadastrar_Newsletters_Modal()
        {
            try
            {
                var xNome = Converte.CString(txtCadNome.Value);
                var xEmpresa = Converte.CString(txtCadEmpresa.Value);
                var xEmail = Converte.CString(txtCadEmail.Value);
                var xInteresses = Converte.CString(txtCadInteresses.Value);

                if (string.IsNullOrEmpty(xNome))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('Informe o seu nome', 'Validar Informações')", true);
                    return;
                }

                if (string.IsNullOrEmpty(xEmail))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('Informe o seu email', 'Validar Informações')", true);
                    return;
                }

                if (!Regex.IsMatch(xEmail, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase))
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('Informe um email válido', 'Validar Informações');", true);
                    return;
                }

                String xIP = Request.UserHostAddress.ToString();

                Cadastros xCad = new Cadastros();
                xCad.Nome = xNome;
                xCad.Email = xEmail;
                xCad.Empresa = xEmpresa;
                xCad.Interesses = xInteresses;
                xCad.Ip = xIP;
                xCad.Ativo = 1;

                xCad.Registro_Salvar();

                // On failure the function returns before FecharInicio is registered, so the modal
                // stays open for a retry.
                if (xCad.RetNumero == 1)
                {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('" + xCad.RetTexto + "', 'Validar Informações');", true);
                    return;
                }

                // This uses its own key, "FecharNews", so it is emitted alongside the thank-you
                // alert rather than replacing it.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "FecharNews", "FecharInicio();", true);
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('" + xCad.RetTexto + "', 'Obrigado !!!');", true);

            }
            catch (Exception)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "registrarMsg", "eModal.alert('Houve um erro ao se cadastrar entre em contato conosco, e informe esta mensagem.', 'Erro !!!');", true);
            }
        }

        /// <summary>
        /// Both registrations must repeat on every request because they are not kept between
        /// requests. Unlike adicionarpost, the screen is filled on postbacks too.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ScriptManager.GetCurrent(this.Page).RegisterAsyncPostBackControl(btnCadCadastrarNews);
            ScriptManager.GetCurrent(this.Page).RegisterAsyncPostBackControl(btnCadastrarNews);

            Preencher_Tela();
        }

        protected void btnCadastrarNews_Click(object sender, EventArgs e)
        {
            Cadastrar_Newsletters();
        }

        protected void btnCadCadastrarNews_Click(object sender, EventArgs e)
        {
            Cadastrar_Newsletters_Modal();
        }
    }
}
