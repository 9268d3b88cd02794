/*
 * Shows a single post. The "id" query value loads a Blog record, whose image, title, date with
 * author and HTML body are written into four divs. Any failure, including a non-positive id, is
 * turned into an exception and redirected to the error page with its message.
 */
using Blog.Classe.code;
using static Blog.Classe.code.Dados;
using Blog.Web.code;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Blog.Web
{
    public class post : System.Web.UI.Page
    {
        protected HtmlForm formPosts;
        protected HtmlGenericControl divImagem;
        protected HtmlGenericControl divTitulo;
        protected HtmlGenericControl divInformacao;
        protected HtmlGenericControl divConteudo;

        public void LocalizarPost(Int32 xID)
        {
            try
            {
                // A non-positive id takes the same redirect path as a failed lookup.
                if(xID <= 0)
                {
                    throw new Exception("Post Não Localizado");
                }

                Blog.Classe.code.Dados.Blog xBlog = new Blog.Classe.code.Dados.Blog();

                xBlog.IdBlog = xID;

                xBlog.Registro_Localizar_ID();

                // A RetNumero of 1 means the lookup failed, and RetTexto becomes the message on
                // the error page.
                if(xBlog.RetNumero == 1)
                {
                    throw new Exception(xBlog.RetTexto);
                }

                if (!string.IsNullOrEmpty(xBlog.ImgUrl))
                {
                    // ImgUrl is treated as a file name under the relative folder "arquivos/".
                    divImagem.InnerHtml = "<div class='post-imagem' ><img src='arquivos/" + xBlog.ImgUrl + "' /></div>";
                }
                else
                {
                    // Hiding the div keeps an empty image block from taking up space.
                    divImagem.Style["display"] = "none";
                }

                divTitulo.InnerHtml = "<div class='post-titulo' ><h1>" + xBlog.Titulo + "</h1></div>";
                // The date is formatted day first, with day and month padded to two digits and a
                // four-digit year.
                divInformacao.InnerHtml = "<div class='post-informacao' ><span>" + Converte.CDate(xBlog.Data).ToString("dd/MM/yyyy") + " Por: <a>" + xBlog.Autor + "</a></span></div>";
                // The stored HTML is written as markup, so its tags render as formatting.
                divConteudo.InnerHtml = "<p>" + xBlog.ConteudoHtml + "</p>";

            }
            catch (Exception e) {
                Configuracoes.Tratar_Erros(e.Message, this.Page);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing or non-numeric id must convert to zero or less so that LocalizarPost
            // rejects it.
            LocalizarPost(Converte.CInt(Request?.QueryString["id"]));
        }
    }
}
