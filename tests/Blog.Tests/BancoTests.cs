/*
 * Exercises the data classes directly against the database, one entity per test. Each test builds
 * its own rows named with Ambiente.Sufixo. It then checks the RetNumero and RetTexto status that
 * each save, lookup or delete leaves behind: 0 means success, and 1 comes with a message.
 */
using System;
using System.Linq;
using Xunit;
using static Blog.Classe.code.Dados;

namespace Blog.Tests
{
    public class BancoTests
    {
        [Fact]
        public void Categoria_salva_consulta_deleta_e_exige_usuario()
        {
            var xDesc = "Nova " + Ambiente.Sufixo;
            var xId = Ambiente.CriarCategoria(xDesc);
            var xCategoria = new Categorias { StringConexao = Ambiente.Conexao, Id_Master = Ambiente.IdUsuario, IdCategoria = xId };
            // A delete needs both the owning user (Id_Master) and the category id.
            xCategoria.Registro_Deletar();
            Assert.Equal(0, xCategoria.RetNumero);
            Assert.Empty(xCategoria.Registro_Consulta(" AND blo_idCategoria = " + xId).Rows);

            // Without Id_Master the save is refused with RetNumero 1 and a message, so no category
            // is written.
            var xSemUsuario = new Categorias { StringConexao = Ambiente.Conexao, DescCategoria = "Sem usuario" };
            xSemUsuario.Registro_Salvar();
            Assert.Equal(1, xSemUsuario.RetNumero);
            Assert.Equal("Informe o usuário", xSemUsuario.RetTexto);
        }

        [Fact]
        public void Post_salvo_lido_com_autor_e_categoria_e_deletado()
        {
            var xHash = "post" + Ambiente.Sufixo;
            var xNovo = Ambiente.NovoPost(xHash, new DateTime(2026, 3, 4, 5, 6, 7));
            Assert.Equal(0, xNovo.RetNumero);

            var xBlog = new Blog.Classe.code.Dados.Blog { StringConexao = Ambiente.Conexao, IdBlog = Ambiente.IdPorHash(xHash) };
            xBlog.Registro_Localizar_ID();
            Assert.Equal(0, xBlog.RetNumero);
            Assert.Equal("Titulo " + xHash, xBlog.Titulo);
            Assert.Equal("Apelido " + Ambiente.Sufixo, xBlog.Autor);
            Assert.Equal("Categoria " + Ambiente.Sufixo, xBlog.Categoria);
            Assert.Equal(Ambiente.IdCategoria, xBlog.IdBlogCategoria);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), xBlog.Data);
            Assert.Equal("<b>" + xHash + "</b>", xBlog.ConteudoHtml);

            var xDeletar = new Blog.Classe.code.Dados.Blog { StringConexao = Ambiente.Conexao, IdBlog = xBlog.IdBlog };
            xDeletar.Registro_Deletar();
            Assert.Equal(0, xDeletar.RetNumero);
            // The same object is looked up again after the delete, and now reports RetNumero 1
            // with the not-found message.
            xBlog.Registro_Localizar_ID();
            Assert.Equal(1, xBlog.RetNumero);
            Assert.Equal("O Registro não existe ou foi deletado", xBlog.RetTexto);
        }

        [Fact]
        public void Cadastro_salvo_listado_e_deletado()
        {
            var xEmail = "leitor" + Ambiente.Sufixo + "@exemplo.com";
            var xCad = new Cadastros { StringConexao = Ambiente.Conexao, Nome = "Leitor", Email = xEmail, Ip = "127.0.0.1", Ativo = 1 };
            xCad.Registro_Salvar();
            Assert.Equal(0, xCad.RetNumero);

            var xLista = xCad.Registro_Consulta(" AND blo_email = '" + xEmail + "'");
            Assert.Equal("Leitor", xLista.Rows.Cast<System.Data.DataRow>().Single()["blo_nome"]);

            xCad.IdCadastro = Convert.ToInt32(xLista.Rows[0]["blo_idCadastro"]);
            xCad.Registro_Deletar();
            Assert.Equal(0, xCad.RetNumero);
            Assert.Empty(xCad.Registro_Consulta(" AND blo_email = '" + xEmail + "'").Rows);
        }

        [Fact]
        public void Login_ignora_maiusculas_e_recusa_senha_errada()
        {
            // The login is sent upper-cased yet still matches, and the assertion on Login shows it
            // is replaced by the stored casing.
            var xUsuario = new Usuarios { StringConexao = Ambiente.Conexao, Login = Ambiente.Login.ToUpper(), Senha = Ambiente.Senha };
            xUsuario.Registro_Localizar_Login();
            Assert.Equal(0, xUsuario.RetNumero);
            Assert.Equal(Ambiente.IdUsuario, xUsuario.IdUsuario);
            Assert.Equal(Ambiente.Login, xUsuario.Login);

            var xErrado = new Usuarios { StringConexao = Ambiente.Conexao, Login = Ambiente.Login, Senha = "errada" };
            xErrado.Registro_Localizar_Login();
            Assert.Equal(1, xErrado.RetNumero);
        }

        [Fact]
        public void Consulta_com_where_ordem_e_top_e_erro_do_servidor()
        {
            var xHash = "feed" + Ambiente.Sufixo;
            for (int i = 1; i <= 3; i++)
                Ambiente.NovoPost(xHash + "-" + i, new DateTime(2026, 1, i));

            var xBlog = new Blog.Classe.code.Dados.Blog { StringConexao = Ambiente.Conexao };
            // The filter matches all three posts, blo_data DESC puts 3, 2, 1 in that order, and
            // the row limit of 2 keeps only -3 and -2.
            var xDados = xBlog.Registro_Consulta(" AND blo_hash LIKE '%" + xHash + "%'", "*", "", " blo_data DESC ", 2);
            Assert.Equal(new[] { xHash + "-3", xHash + "-2" }, xDados.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["blo_hash"]));

            // A query naming an unknown column gives null instead of a table, with RetNumero 1 and
            // the server's message in RetTexto.
            Assert.Null(xBlog.Registro_Consulta(" AND coluna_que_nao_existe = 1"));
            Assert.Equal(1, xBlog.RetNumero);
            Assert.Contains("coluna_que_nao_existe", xBlog.RetTexto);
        }
    }
}
