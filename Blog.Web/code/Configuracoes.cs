/*
 * Static helpers shared by the pages: the route list read by Global, the "dbblog" connection
 * string, the site's base URL, a session slot, a redirect to the error route, and a client-side
 * modal message. Tratar_Erros builds on HttpLocation and the "erro" route from Ret_Enderecos, so
 * the route name and the redirect path must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace Blog.Web.code
{
    public class Configuracoes
    {
        #region Variaveis

        /// <summary>
        /// Describes one route: its name, the URL users see, and the page that serves it. The
        /// setters are internal, so callers outside the assembly can only read these values.
        /// </summary>
        public class Enderecos
        {
            private string nome = string.Empty;
            private string urlmascarada = string.Empty;
            private string urloriginal = string.Empty;
            private int validausuario = 0;

            public string Nome
            {
                get { return this.nome; }
                internal set { this.nome = Classe.code.Converte.CString(value); }
            }
            public string UrlMascarada
            {
                get { return this.urlmascarada; }
                internal set { this.urlmascarada = Classe.code.Converte.CString(value); }
            }
            public string UrlOriginal
            {
                get { return this.urloriginal; }
                internal set { this.urloriginal = Classe.code.Converte.CString(value); }
            }

            public int ValidaUsuario
            {
                get { return validausuario; }
                set { validausuario = value; }
            }

            /// <summary>
            /// Throws when any of the three strings is null or empty, so no route is ever built
            /// with a blank part.
            /// </summary>
            public Enderecos(string xNome, string xUrlMascarada, string xUrlOriginal, int xValidaUsuario)
            {
                if (string.IsNullOrEmpty(xNome) || string.IsNullOrEmpty(xUrlMascarada) || string.IsNullOrEmpty(xUrlOriginal))
                {
                    throw new Exception("Dados Inválidos para a geração do endereço URL");
                }

                Nome = xNome;
                UrlMascarada = xUrlMascarada;
                UrlOriginal = xUrlOriginal;
                this.ValidaUsuario = xValidaUsuario;
            }

        }

        #endregion

        #region Conexões

        /// <summary>
        /// Read from configuration on each access. If there is no "dbblog" entry, the indexer
        /// returns null and this getter throws.
        /// </summary>
        public static String StringConnection
        {
            get
            {
                return System.Configuration.ConfigurationManager.ConnectionStrings["dbblog"].ConnectionString;
            }
        }

        public static string HttpLocation
        {
            get
            {

                var xPath = HttpContext.Current.Request.Url.ToString();

                // At the site root the URL already ends in "/", so nothing is removed.
                if (HttpContext.Current.Request.Url.PathAndQuery != "/")
                {
                    xPath = xPath.Replace(HttpUtility.UrlDecode(HttpContext.Current.Request.Url.PathAndQuery), "");
                }

                if (xPath.Substring(xPath.Length - 1, 1) != "/")
                {
                    xPath += "/";
                }

                return xPath;
            }
        }

        #endregion

        #region Funções Session

        /// <summary>
        /// Null when nothing has been stored. The cast throws if the session key holds some other
        /// type.
        /// </summary>
        public static Configuracoes SessaoAtual
        {
            get
            {
                if (HttpContext.Current.Session["master_config"] != null)
                {
                    return (Configuracoes)HttpContext.Current.Session["master_config"];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                HttpContext.Current.Session["master_config"] = value;
            }
        }

        #endregion

        #region Funções Delegadas

        /// <summary>
        /// Any exception while building the list makes this return null instead of throwing, and
        /// Global checks for that.
        /// </summary>
        public static List<Enderecos> Ret_Enderecos()
        {
            try
            {
                List<Enderecos> xItems = new List<Enderecos>();

                xItems.Add(new Configuracoes.Enderecos("Inicio", "inicio", "~/index.aspx", 0));
                xItems.Add(new Configuracoes.Enderecos("Post", "post", "~/post.aspx", 0));
                xItems.Add(new Configuracoes.Enderecos("Erro", "erro", "~/erro.aspx", 0));

                return xItems;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Redireciona para a página de Erro, aonde é possível exibir os motivos.
        /// </summary>
        /// <param name="xMsg">String com o Motivo do Erro</param>
        /// <param name="xPage">Página aonde chamou a função</param>
        public static void Tratar_Erros(string xMsg, System.Web.UI.Page xPage)
        {
            if (xPage == null)
            {
                return;
            }

            // An empty message is replaced, so the error page always has text to show.
            if (string.IsNullOrEmpty(xMsg))
            {
                xMsg = "Erro não identificado";
            }

            // UrlEncode turns spaces into "+" and non-ASCII letters into UTF-8 percent escapes, so
            // the message survives as a single query value.
            xPage.Response.Redirect(Configuracoes.HttpLocation + "erro?msg=" + HttpUtility.UrlEncode(xMsg) );
        }

        /// <summary>
        /// Registers a script that opens an eModal alert. The key is fixed as "exibirMsg", so
        /// within one request only the first message registered for a page type is emitted.
        /// </summary>
        public static void Mostrar_Mensagem(string xMsg, string xTitulo, System.Web.UI.Page xPagina)
        {
            if (string.IsNullOrEmpty(xMsg))
            {
                xMsg = "Não foi possível identificar o erro";
            }

            // JavaScriptStringEncode escapes quotes and control characters, so a message such as
            // it's does not end the single-quoted literal early.
            ScriptManager.RegisterClientScriptBlock(xPagina, xPagina.GetType(), "exibirMsg", "eModal.alert('" + HttpUtility.JavaScriptStringEncode(xMsg) + "', '" + HttpUtility.JavaScriptStringEncode(xTitulo) + "');", true);

        }
        #endregion
    }
}
