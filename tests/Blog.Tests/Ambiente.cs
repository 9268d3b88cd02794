/*
 * Creates one user and one category for the whole test run, each named with a random
 * eight-character suffix so that repeated runs don't collide. It also offers helpers that insert
 * categories and posts and read their ids back through the blog's data classes. The setup rows are
 * written to the database when Ambiente is first touched, because they are built by static field
 * initializers.
 */
using System;
using System.Data.SqlClient;
using static Blog.Classe.code.Dados;

namespace Blog.Tests
{
    /// <summary>
    /// O banco dos testes (o stand-in de SQL Server em 127.0.0.1:1433) com um usuário e uma categoria desta execução
    /// </summary>
    public static class Ambiente
    {
        public const string Conexao = "Data Source=127.0.0.1,1433;Initial Catalog=dbblog;User ID=blog;Password=blog";
        public static readonly string Sufixo = Guid.NewGuid().ToString("N").Substring(0, 8);
        public static readonly string Login = "Autor" + Sufixo;
        public const string Senha = "segredo";
        /// <summary>
        /// Static initializers run in textual order, so Sufixo and Login are already set when
        /// CriarUsuario runs, and IdUsuario is set before CriarCategoria reads it as Id_Master.
        /// </summary>
        public static readonly int IdUsuario = CriarUsuario();
        public static readonly int IdCategoria = CriarCategoria("Categoria " + Sufixo);

        static int CriarUsuario()
        {
            using (var xCn = new SqlConnection(Conexao))
            using (var xCmd = new SqlCommand("INSERT INTO tbBlogUsuarios (blo_apelido, blo_login, blo_senha, blo_lembrete, blo_ativo) VALUES (@apelido, @login, @senha, '', 1)", xCn))
            {
                xCmd.Parameters.AddWithValue("@apelido", "Apelido " + Sufixo);
                xCmd.Parameters.AddWithValue("@login", Login);
                xCmd.Parameters.AddWithValue("@senha", Senha);
                xCn.Open();
                xCmd.ExecuteNonQuery();
            }
            var xUsuario = new Usuarios { StringConexao = Conexao, Login = Login, Senha = Senha };
            // The INSERT returns no id, so the new user is found again by login and password to
            // learn IdUsuario.
            xUsuario.Registro_Localizar_Login();
            return xUsuario.IdUsuario;
        }

        public static int CriarCategoria(string xDescricao)
        {
            new Categorias { StringConexao = Conexao, Id_Master = IdUsuario, DescCategoria = xDescricao }.Registro_Salvar();
            // The new row is found by its description, so descriptions must be unique; with
            // duplicates, Rows[0] takes whichever row comes first.
            var xDados = new Categorias { StringConexao = Conexao }.Registro_Consulta(" AND blo_descCategoria = '" + xDescricao + "'");
            return Convert.ToInt32(xDados.Rows[0]["blo_idCategoria"]);
        }

        public static int IdPorHash(string xHash)
        {
            var xDados = new Blog.Classe.code.Dados.Blog { StringConexao = Conexao }.Registro_Consulta(" AND blo_hash = '" + xHash + "'");
            // Rows[0] throws when no post has this hash.
            return Convert.ToInt32(xDados.Rows[0]["blo_idBlog"]);
        }

        public static Blog.Classe.code.Dados.Blog NovoPost(string xHash, DateTime xData)
        {
            var xBlog = new Blog.Classe.code.Dados.Blog { StringConexao = Conexao, IdUsuario = IdUsuario, IdBlogCategoria = IdCategoria, Data = xData,
                Titulo = "Titulo " + xHash, Conteudo = "Texto " + xHash, ConteudoHtml = "<b>" + xHash + "</b>", Hash = xHash, ImgUrl = "" };
            xBlog.Registro_Salvar();
            return xBlog;
        }
    }
}
