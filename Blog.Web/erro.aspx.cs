/*
 * Copies the "msg" query value, as sent by Tratar_Erros, into a hidden field on every load so it
 * reaches the client.
 */
using Blog.Classe.code;
using Blog.Web.code;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Blog.Web
{
    public class erro : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected HiddenField hidMensagem;

        protected void Page_Load(object sender, EventArgs e)
        {
            hidMensagem.Value = Converte.CString(Request?.QueryString["msg"]);
        }
    }
}
