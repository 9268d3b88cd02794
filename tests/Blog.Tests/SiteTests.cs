/*
 * Drives the running site over HTTP with a single client that keeps cookies and does not follow
 * redirects, so a redirect's status and Location can be asserted. Postback imitates a Web Forms
 * postback: it fetches the page and copies every hidden input into the form. It then lays the
 * test's fields over them and names the clicked button before posting. Responses are checked for
 * HTML and script fragments and compared with rows read back through the data classes and
 * Ambiente.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using Xunit;
using static Blog.Classe.code.Dados;

namespace Blog.Tests
{
    /// <summary>Pelo HTTP, no site em http://127.0.0.1:8080 (./run.sh test o inicia)</summary>
    public class SiteTests
    {
        /// <summary>
        /// With AllowAutoRedirect off, post?id=0 shows its 302 itself, and the cookie container
        /// carries the session from the GET to the postback.
        /// </summary>
        readonly HttpClient xHttp = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        /// <summary>
        /// Blocks on .Result, so each request finishes before the test goes on.
        /// </summary>
        string Get(string xUrl) => xHttp.GetAsync(xUrl).Result.Content.ReadAsStringAsync().Result;

        /// <summary>GET da página e postback com os seus campos escondidos, os campos dados e o botão; xAntes corre entre os dois</summary>
        string Postback(string xUrl, string xBotao, Dictionary<string, string> xCampos, Action<string> xAntes = null)
        {
            var xPagina = Get(xUrl);
            xAntes?.Invoke(xPagina);
            // The pattern needs the hidden inputs written exactly as type, name, id, value in that
            // order; values are HTML-decoded because the page encodes them.
            var xForm = Regex.Matches(xPagina, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // Test fields override any hidden field of the same name.
            foreach (var c in xCampos) xForm[c.Key] = c.Value;
            // Sending the button's name is what makes Web Forms raise that button's click; the
            // value "Cadastrar" is sent for every button.
            xForm[xBotao] = "Cadastrar";
            return xHttp.PostAsync(xUrl, new FormUrlEncodedContent(xForm)).Result.Content.ReadAsStringAsync().Result;
        }

        static Dictionary<string, string> Campos(params string[] xPares)
        {
            var xCampos = new Dictionary<string, string>();
            // Arguments are taken as name, value pairs: Campos("a", "1", "b", "2") gives {a: 1, b:
            // 2}, and an odd count throws at xPares[i + 1].
            for (int i = 0; i < xPares.Length; i += 2) xCampos[xPares[i]] = xPares[i + 1];
            return xCampos;
        }

        [Fact]
        public void Inicio_lista_cada_categoria_no_menu()
        {
            // Quotes and an ampersand in the name check escaping: the onclick argument,
            // HTML-decoded and then read as a JSON string, must give back exactly the link text.
            Ambiente.CriarCategoria("Livros \"classicos\" & raros " + Ambiente.Sufixo);
            var xMenu = Regex.Matches(Get("inicio"), "onclick='return FiltrarCategoria\\((.*?)\\)' >(.*?)</a>").Cast<Match>()
                .Select(m => new { Nome = WebUtility.HtmlDecode(m.Groups[2].Value), Filtro = WebUtility.HtmlDecode(m.Groups[1].Value) }).ToList();
            foreach (var xItem in xMenu)
                Assert.Equal(xItem.Nome, new JavaScriptSerializer().Deserialize<string>(xItem.Filtro));
            // Every category in the database must appear in the menu, not just the one created
            // here.
            foreach (System.Data.DataRow xRow in new Categorias { StringConexao = Ambiente.Conexao }.Registro_Consulta().Rows)
                Assert.Contains((string)xRow["blo_descCategoria"], xMenu.Select(i => i.Nome));
        }

        [Fact]
        public void Post_mostra_titulo_data_autor_e_conteudo_e_id_ruim_vai_para_erro()
        {
            var xHash = "pagina" + Ambiente.Sufixo;
            Ambiente.NovoPost(xHash, new DateTime(2026, 2, 1));
            var xPagina = Get("post?id=" + Ambiente.IdPorHash(xHash));
            Assert.Contains("<h1>Titulo " + xHash + "</h1>", xPagina);
            // The 1 February 2026 post must be shown as 01/02/2026, day first.
            Assert.Contains("01/02/2026 Por: <a>Apelido " + Ambiente.Sufixo + "</a>", xPagina);
            Assert.Contains("<p><b>" + xHash + "</b></p>", xPagina);

            // An id with no post gives 302 Found to the error page instead of a page with an empty
            // post.
            var xErro = xHttp.GetAsync("post?id=0").Result;
            Assert.Equal(HttpStatusCode.Found, xErro.StatusCode);
            Assert.Contains("/erro?msg=", xErro.Headers.Location.OriginalString);
        }

        [Fact]
        public void Erro_mostra_a_mensagem()
        {
            Assert.Contains("value=\"Falhou tudo\"", Get("erro?msg=Falhou%20tudo"));
        }

        [Fact]
        public void Newsletter_do_formulario_valida_e_cadastra()
        {
            // A missing name is reported before the email is checked, and "ana@" fails the email
            // check.
            Assert.Contains("ExibirRetorno('Informe o seu nome', true)", Postback("inicio", "btnCadastrarNews", Campos("txtEmail", "a@b.com")));
            Assert.Contains("ExibirRetorno('Informe um email válido', true)", Postback("inicio", "btnCadastrarNews", Campos("txtNome", "Ana", "txtEmail", "ana@")));
            var xEmail = "ana" + Ambiente.Sufixo + "@exemplo.com";
            Assert.Contains("ExibirRetorno('Cadastro realizado com sucesso', false)", Postback("inicio", "btnCadastrarNews", Campos("txtNome", "Ana", "txtEmail", xEmail)));
            Assert.Single(new Cadastros { StringConexao = Ambiente.Conexao }.Registro_Consulta(" AND blo_email = '" + xEmail + "'").Rows);
        }

        [Fact]
        public void Newsletter_do_modal_valida_e_cadastra()
        {
            // The modal form has its own txtCad fields and reports through eModal.alert; on
            // success it also calls FecharInicio.
            Assert.Contains("eModal.alert('Informe o seu nome', 'Validar Informações')", Postback("inicio", "btnCadCadastrarNews", Campos("txtCadEmail", "a@b.com")));
            Assert.Contains("eModal.alert('Informe um email válido', 'Validar Informações')", Postback("inicio", "btnCadCadastrarNews", Campos("txtCadNome", "Rui", "txtCadEmail", "rui@x")));
            var xEmail = "rui" + Ambiente.Sufixo + "@exemplo.com";
            var xResposta = Postback("inicio", "btnCadCadastrarNews", Campos("txtCadNome", "Rui", "txtCadEmail", xEmail));
            Assert.Contains("FecharInicio();", xResposta);
            Assert.Contains("eModal.alert('Cadastro realizado com sucesso', 'Obrigado !!!')", xResposta);
            Assert.Single(new Cadastros { StringConexao = Ambiente.Conexao }.Registro_Consulta(" AND blo_email = '" + xEmail + "'").Rows);
        }

        [Fact]
        public void Adicionar_post_valida_login_e_salva_na_categoria_escolhida()
        {
            var xOutra = Ambiente.CriarCategoria("Outra " + Ambiente.Sufixo);
            // The new category must be offered with its id as the option value.
            Assert.Contains("<option value=\"" + xOutra + "\">Outra " + Ambiente.Sufixo + "</option>", Get("adicionarpost.aspx"));

            var xHash = "novo" + Ambiente.Sufixo;
            var xCampos = Campos("txtLogin", Ambiente.Login, "txtSenha", "errada", "txtTituloPost", "Meu post", "txtHash", xHash,
                "txtNomeImagem", "", "dropCategoria", xOutra.ToString(), "hidConteudoTxt", "Conteudo", "hidConteudoHtml", "<i>Conteudo</i>");
            Assert.Contains("eModal.alert('Login ou senha inválidos'", Postback("adicionarpost.aspx", "btnCadastrar", xCampos));
            xCampos["txtTituloPost"] = "";
            // The password is still wrong here, yet the title message wins, so required fields are
            // checked before the login.
            Assert.Contains("eModal.alert('Informe o titulo'", Postback("adicionarpost.aspx", "btnCadastrar", xCampos));

            xCampos["txtSenha"] = Ambiente.Senha;
            xCampos["txtTituloPost"] = "Meu post";
            Assert.Contains("eModal.alert('Post cadastrado com sucesso', 'Sucesso !!!')", Postback("adicionarpost.aspx", "btnCadastrar", xCampos));
            var xBlog = new Blog.Classe.code.Dados.Blog { StringConexao = Ambiente.Conexao, IdBlog = Ambiente.IdPorHash(xHash) };
            xBlog.Registro_Localizar_ID();
            Assert.Equal(xOutra, xBlog.IdBlogCategoria);
            Assert.Equal("<i>Conteudo</i>", xBlog.ConteudoHtml);

            // uma categoria acima da escolhida é apagada entre o GET e o postback
            var xIds = new[] { Ambiente.CriarCategoria("Apagada " + Ambiente.Sufixo), Ambiente.CriarCategoria("Escolhida " + Ambiente.Sufixo) };
            xCampos["txtHash"] = xHash + "-2";
            Postback("adicionarpost.aspx", "btnCadastrar", xCampos, xPagina =>
            {
                // The two new categories are ordered by where their options appear on the page;
                // the first is deleted and the second is posted as the choice.
                xIds = xIds.OrderBy(i => xPagina.IndexOf("<option value=\"" + i + "\"")).ToArray();
                xCampos["dropCategoria"] = xIds[1].ToString();
                new Categorias { StringConexao = Ambiente.Conexao, Id_Master = Ambiente.IdUsuario, IdCategoria = xIds[0] }.Registro_Deletar();
            });
            xBlog.IdBlog = Ambiente.IdPorHash(xHash + "-2");
            xBlog.Registro_Localizar_ID();
            // The post must land in the category whose value was posted, even though the list
            // shifted after the page was loaded.
            Assert.Equal(xIds[1], xBlog.IdBlogCategoria);
        }

        [Fact]
        public void Feed_de_categorias_ordenado_e_com_where()
        {
            var xNomes = XElement.Parse(Get("xml/categorias.aspx")).Elements("categoria").Select(c => (string)c.Element("categoria")).ToList();
            // The feed must already be in ordinal name order.
            Assert.Equal(xNomes.OrderBy(n => n, StringComparer.Ordinal), xNomes);
            var xFiltrado = XElement.Parse(Get("xml/categorias.aspx?where=" + Uri.EscapeDataString("Categoria " + Ambiente.Sufixo)));
            // The where parameter narrows the feed to the single category with that exact name.
            Assert.Equal("Categoria " + Ambiente.Sufixo, (string)xFiltrado.Element("categoria").Element("categoria"));
            Assert.Single(xFiltrado.Elements("categoria"));
        }

        [Fact]
        public void Feed_de_posts_exclui_ids_filtra_e_corta_o_conteudo()
        {
            var xHash = "xml" + Ambiente.Sufixo;
            Ambiente.NovoPost(xHash + "-a", new DateTime(2026, 5, 1));
            var xIdA = Ambiente.IdPorHash(xHash + "-a");
            Ambiente.NovoPost(xHash + "-b", new DateTime(2026, 5, 2));
            var xIdB = Ambiente.IdPorHash(xHash + "-b");

            var xPosts = XElement.Parse(Get("xml/posts.aspx?hash=" + xHash)).Elements("post").ToList();
            // Newest first: post B (2 May) comes before post A (1 May).
            Assert.Equal(new[] { xIdB, xIdA }, xPosts.Select(p => (int)p.Element("id")));
            Assert.Equal("Apelido " + Ambiente.Sufixo, (string)xPosts[0].Element("autor"));

            // The id list "B,abc" excludes post B, and the non-numeric "abc" is skipped without
            // breaking the feed.
            var xSemB = XElement.Parse(Get("xml/posts.aspx?id=" + xIdB + ",abc&hash=" + xHash)).Elements("post");
            Assert.Equal(new[] { xIdA }, xSemB.Select(p => (int)p.Element("id")));

            var xCategoria = Ambiente.CriarCategoria("Feed " + Ambiente.Sufixo);
            var xNoFeed = new Blog.Classe.code.Dados.Blog { StringConexao = Ambiente.Conexao, IdBlog = xIdA };
            xNoFeed.Registro_Localizar_ID();
            xNoFeed.IdBlogCategoria = xCategoria;
            xNoFeed.Conteudo = new string('x', 400);
            // Post A is moved to a fresh category and given 400 characters of content, so the
            // category filter can only find post A.
            xNoFeed.Registro_Salvar();
            var xDaCategoria = XElement.Parse(Get("xml/posts.aspx?categoria=" + Uri.EscapeDataString("Feed " + Ambiente.Sufixo))).Elements("post").Single();
            Assert.Equal(xIdA, (int)xDaCategoria.Element("id"));
            // The feed cuts the 400-character content to its first 300 characters.
            Assert.Equal(new string('x', 300), (string)xDaCategoria.Element("conteudo"));
        }
    }
}
