/*
 * Registers page routes once at application start from the list in Configuracoes.Ret_Enderecos.
 * Before each page handler runs, it copies the configured connection string into the session under
 * "stringconexao". The remaining application and session events are empty.
 */
using Blog.Classe.code;
using static Blog.Classe.code.Dados;
using Blog.Web.code;
using System;
using System.Linq;
using System.Web;
using System.Web.Compilation;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;

namespace Blog.Web
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            var xLink = Configuracoes.Ret_Enderecos();

            // The null-conditional keeps a null list, which Ret_Enderecos returns when building it
            // fails, from throwing here; the site then starts with no routes.
            if (Converte.CInt(xLink?.Count) > 0)
            {
                for(int i = 0; i < xLink.Count; i++)
                {
                    // Each entry maps a masked URL to a page, so "post" serves ~/post.aspx. Route
                    // names must be unique, or MapPageRoute throws.
                    RouteTable.Routes.MapPageRoute(xLink[i].Nome, xLink[i].UrlMascarada, xLink[i].UrlOriginal);
                }
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            // Session is null for handlers that don't use session state, so this check avoids a
            // null reference on those requests.
            if (HttpContext.Current != null && HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session["stringconexao"] = Configuracoes.StringConnection;
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
