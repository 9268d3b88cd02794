/*
 * Loads and saves blog posts, categories, sign-ups and users, and runs SELECT queries that return
 * DataTables. Each nested class holds one row's fields, reads a row through a LINQ to SQL context
 * from ObterBanco, and writes through a stored procedure called with an action character. Results
 * come back through RetNumero and RetTexto from Propriedades rather than as exceptions: 0 means
 * success and 1 means failure. Each load, write and query call clears them first, so callers must
 * check them after every call. Queries build a SQL string, and MDataTable then opens the
 * instance's shared connection, fills a table and closes it again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace Blog.Classe.code
{
    /// <summary>
    /// Base for the nested entity classes. It inherits the connection string, user id and status
    /// pair, and holds the per-instance connection and the helpers the nested classes call.
    /// </summary>
    public class Dados : Propriedades
    {

        /// <summary>
        /// One row of the vwBlog view. Autor and Categoria are only filled by the lookup and are
        /// not passed to the stored procedure when saving.
        /// </summary>
        public class Blog : Dados
        {
            /// <summary>
            /// Backing fields start as empty strings and zero, so a save on an object that was
            /// never loaded sends blank values rather than nulls for these columns.
            /// </summary>
            string titulo = string.Empty;
            string conteudo = string.Empty;
            string hash = string.Empty;
            string imgurl = string.Empty;
            string conteudohtml = string.Empty;
            int idblog = 0;
            int idusuario = 0;
            int idblogcategoria = 0;
            /// <summary>
            /// Data stays null until a lookup or the caller sets it, and it is passed to the
            /// procedure as a nullable date.
            /// </summary>
            DateTime? data = null;

            #region Propriedades
            public int IdBlog
            {
                get { return idblog.CInt(); }
                set { idblog = value; }
            }
            public int IdUsuario
            {
                get { return idusuario.CInt(); }
                set { idusuario = value; }
            }
            public int IdBlogCategoria
            {
                get { return idblogcategoria.CInt(); }
                set { idblogcategoria = value; }
            }
            public DateTime? Data
            {
                get { return data.CDate(); }
                set { data = value; }
            }
            public string Titulo
            {
                // String getters pass the field to CString with a number for each column (100
                // here, 1000 for Hash, 250 for ImgUrl); Conteudo and ConteudoHtml call it without
                // one.
                get { return titulo.CString(100); }
                set { titulo = value; }
            }
            public string Conteudo
            {
                get { return conteudo.CString(); }
                set { conteudo = value; }
            }
            public string Hash
            {
                get { return hash.CString(1000); }
                set { hash = value; }
            }
            public string ImgUrl
            {
                get { return imgurl.CString(250); }
                set { imgurl = value; }
            }
            public string ConteudoHtml
            {
                get { return conteudohtml.CString(); }
                set { conteudohtml = value; }
            }
            public string Autor { get; set; }
            public string Categoria { get; set; }
            #endregion
            
            /// <summary>
            /// Localiza um registro e prenche as propriedades da classe
            /// Com os Dados retornado da consulta
            /// </summary>
            public void Registro_Localizar_ID()
            {
                // The reset is needed because the RetNumero test below would otherwise fail on an
                // error left over from an earlier call on this object.
                SetarProps();
                try
                {
                    var bd = ObterBanco();
                    // ObterBanco returns null and records its message in RetTexto when it cannot
                    // build a context. Throwing RetTexto sends that message through the catch into
                    // SetarErroProps, so it is kept.
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);

                    // The lookup uses the current IdBlog, so set it before calling. When no row
                    // matches, FirstOrDefault gives null, which becomes a caught exception: the
                    // caller sees RetNumero 1 and the message instead of an exception.
                    var vcDados = bd.vwBlog.Where(tb => tb.blo_idBlog == IdBlog).FirstOrDefault();
                    if (vcDados == null)
                        throw new Exception("O Registro não existe ou foi deletado");

                    // Assignments start only after a row was found, so a failed lookup leaves
                    // every property with its previous value.
                    IdBlog = vcDados.blo_idBlog;
                    Titulo = vcDados.blo_descTitulo;
                    Autor = vcDados.blo_autor;
                    IdUsuario = vcDados.blo_idUsuario;
                    Data = vcDados.blo_data;
                    Conteudo = vcDados.blo_conteudo;
                    ConteudoHtml = vcDados.blo_conteudoHtml;
                    Categoria = vcDados.blo_descCategoria;
                    // This id goes through CInt before it is assigned to the int property, unlike
                    // the other ids copied from the row.
                    IdBlogCategoria = vcDados.blo_idBlogCategoria.CInt();
                    Hash = vcDados.blo_hash;
                    ImgUrl = vcDados.blo_urlImg;
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }
            ///<summary>
            ///Função para inserir, alterar e deletar Registros
            ///</summary>
            private void Registro_Procedure(char xIndAcao)
            {
                // xIndAcao is passed to pc_tbBlogDados unchanged: 'S' comes from Registro_Salvar
                // and 'D' from Registro_Deletar.
                SetarProps();
                try
                {
                    var bd = ObterBanco();
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);
                    string msgRetorno = string.Empty;
                    // id_retorno starts at 0, so if the procedure leaves it unset the call counts
                    // as a failure.
                    int? id_retorno = 0;

                    //Insere alter ou deleta um registro
                    bd.pc_tbBlogDados(xIndAcao, IdBlog, IdUsuario, Data, Titulo, IdBlogCategoria,
                        Conteudo, ConteudoHtml, Hash, ImgUrl, ref id_retorno, ref msgRetorno);

                    // A positive returned id means success, and the procedure's message becomes
                    // RetTexto with RetNumero 0. For example, id 0 with a message gives RetNumero
                    // 1 and that message. The returned id is not copied into IdBlog.
                    if (id_retorno.CInt() <= 0)
                    {
                        // An empty msgRetorno is replaced by "Erro não especificado." inside
                        // SetarErroProps.
                        SetarErroProps(msgRetorno);
                        return;
                    }
                    else
                    {
                        SetarProps(msgRetorno);
                    }
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }
            /// <summary>
            /// Salva o o registro
            /// </summary>
            public void Registro_Salvar()
            {
                Registro_Procedure('S');
            }
            /// <summary>
            /// Apaga o registro
            /// </summary>
            public void Registro_Deletar()
            {
                Registro_Procedure('D');
            }
            ///<summary>
            ///procedimento que retorna um datatable com base na pesquisa
            ///Fazendo o where
            ///</summary>
            public new DataTable Registro_Consulta(string xWhere = "", string xCampos = "*",
                        string xGroupBy = "", string xOrderBy = "", int xTopRegistros = 0)
            {
                // Hides the base query and fixes the source to vwBlog. No SqlParameter values can
                // be passed here, so any filter must be written into xWhere, which is appended
                // after "WHERE 1 = 1 " and should start with AND.
                return base.Registro_Consulta("vwBlog", xWhere, xCampos, xGroupBy, xOrderBy, xTopRegistros);
            }
        }

        /// <summary>
        /// Category rows, written through pc_tbBlogCategorias together with the current user id;
        /// the class has no lookup method.
        /// </summary>
        public class Categorias : Dados
        {
            int idcategoria = 0;

            #region Propriedades
            public int IdCategoria
            {
                get { return idcategoria.CInt(); }
                set { idcategoria = value; }
            }
            public string DescCategoria
            {
                get { return desccategoria.CString(50); }
                set { desccategoria = value; }
            }
            string desccategoria = string.Empty;
            #endregion

            ///<summary>
            ///Função para inserir, alterar e deletar Registros
            ///</summary>
            private void Registro_Procedure(char xIndAcao)
            {
                SetarProps();
                try
                {
                    // Id_Master falls back to the session value in Propriedades. A value of 0 or
                    // less stops here with RetNumero 1, before any database work.
                    if (Id_Master <= 0)
                    {
                        SetarErroProps("Informe o usuário");
                        return;
                    }

                    var bd = ObterBanco();
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);

                    string msgRetorno = string.Empty;
                    int? id_retorno = 0;

                    //Insere alter ou deleta um registro
                    bd.pc_tbBlogCategorias(xIndAcao, IdCategoria, DescCategoria, Id_Master, ref id_retorno, ref msgRetorno);

                    if (id_retorno.CInt() <= 0)
                    {
                        SetarErroProps(msgRetorno);
                        return;
                    }
                    else
                    {
                        SetarProps(msgRetorno);
                    }
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }
            /// <summary>
            /// Salva o o registro
            /// </summary>
            public void Registro_Salvar()
            {
                Registro_Procedure('S');
            }
            /// <summary>
            /// Apaga o registro
            /// </summary>
            public void Registro_Deletar()
            {
                Registro_Procedure('D');
            }
            ///<summary>
            ///procedimento que retorna um datatable com base na pesquisa
            ///Fazendo o where
            ///</summary>
            public new DataTable Registro_Consulta(string xWhere = "", string xCampos = "*",
                        string xGroupBy = "", string xOrderBy = "", int xTopRegistros = 0, params SqlParameter[] xParametros)
            {
                // Unlike the Blog and Cadastros versions, this forwards xParametros, so xWhere can
                // use placeholders. For example, "AND col = @id" together with new
                // SqlParameter("@id", 5).
                return base.Registro_Consulta("tbBlogCategorias", xWhere, xCampos, xGroupBy, xOrderBy, xTopRegistros, xParametros);
            }
        }

        /// <summary>
        /// Sign-up rows of tbBlogCadastros, written through pc_tbBlogCadastros with the same 'S'
        /// and 'D' actions.
        /// </summary>
        public class Cadastros : Dados
        {
            string nome = string.Empty;
            string email = string.Empty;
            string interesses = string.Empty;
            string empresa = string.Empty;
            string ip = string.Empty;
            int idcadastro = 0;
            int ativo = 0;

            #region Propriedades
            public int IdCadastro
            {
                get { return idcadastro.CInt(); }
                set { idcadastro = value; }
            }
            public string Nome
            {
                get { return nome.CString(300); }
                set { nome = value; }
            }
            public string Email
            {
                get { return email.CString(300); }
                set { email = value; }
            }
            public string Interesses
            {
                get { return interesses.CString(300); }
                set { interesses = value; }
            }
            public string Empresa
            {
                get { return empresa.CString(300); }
                set { empresa = value; }
            }
            public string Ip
            {
                get { return ip.CString(300); }
                set { ip = value; }
            }
            public int Ativo
            {
                get { return ativo.CInt(); }
                set { ativo = value; }
            }
            #endregion

            /// <summary>
            /// Localiza um registro e prenche as propriedades da classe
            /// Com os Dados retornado da consulta
            /// </summary>
            private void Registro_Localizar_ID()
            {
                // Filters on the backing field idcadastro, so IdCadastro must be set first. Ip is
                // not read from the row and keeps whatever value it had before.
                SetarProps();
                try
                {
                    var bd = ObterBanco();
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);

                    // No match gives null, which is turned into the "O Registro não existe" error
                    // and reported through RetNumero 1.
                    var vcDados = bd.tbBlogCadastros.Where(tb => tb.blo_idCadastro == idcadastro).FirstOrDefault();
                    if (vcDados == null)
                        throw new Exception("O Registro não existe ou foi deletado");

                    IdCadastro = vcDados.blo_idCadastro;
                    Nome = vcDados.blo_nome;
                    Email = vcDados.blo_email;
                    Interesses = vcDados.blo_interesses;
                    Empresa = vcDados.blo_empresa;
                    Ativo = vcDados.blo_ativo;
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }
            ///<summary>
            ///Função para inserir, alterar e deletar Registros
            ///</summary>
            private void Registro_Procedure(char xIndAcao)
            {
                SetarProps();
                try
                {
                    var bd = ObterBanco();
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);
                    string msgRetorno = string.Empty;
                    int? id_retorno = 0;

                    //Insere alter ou deleta um registro
                    bd.pc_tbBlogCadastros(xIndAcao, IdCadastro, Nome, Email, Interesses, Empresa, Ip, Ativo, ref id_retorno, ref msgRetorno);

                    // Same outcome rule as for blog posts: an id of 0 or less reports the
                    // procedure's message as an error, and a positive id reports it as success.
                    if (id_retorno.CInt() <= 0)
                    {
                        SetarErroProps(msgRetorno);
                        return;
                    }
                    else
                    {
                        SetarProps(msgRetorno);
                    }
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }
            /// <summary>
            /// Salva o o registro
            /// </summary>
            public void Registro_Salvar()
            {
                Registro_Procedure('S');
            }
            /// <summary>
            /// Apaga o registro
            /// </summary>
            public void Registro_Deletar()
            {
                Registro_Procedure('D');
            }
            ///<summary>
            ///procedimento que retorna um datatable com base na pesquisa
            ///Fazendo o where
            ///</summary>
            public new DataTable Registro_Consulta(string xWhere = "", string xCampos = "*",
                        string xGroupBy = "", string xOrderBy = "", int xTopRegistros = 0)
            {
                return base.Registro_Consulta("tbBlogCadastros", xWhere, xCampos, xGroupBy, xOrderBy, xTopRegistros);
            }
        }

        /// <summary>
        /// User rows of tbBlogUsuarios; the only operation here is a lookup by login and password.
        /// </summary>
        public class Usuarios : Dados
        {
            string apelido = string.Empty;
            string login = string.Empty;
            string senha = string.Empty;
            string lembrete = string.Empty;
            int idusuario = 0;
            int ativo = 0;

            #region Propriedades
            public int IdUsuario
            {
                get { return idusuario.CInt(); }
                set { idusuario = value; }
            }
            public string Apelido
            {
                get { return apelido.CString(60); }
                set { apelido = value; }
            }
            public string Login
            {
                get { return login.CString(60); }
                set { login = value; }
            }
            public string Senha
            {
                get { return senha.CString(60); }
                set { senha = value; }
            }
            public string Lembrete
            {
                get { return lembrete.CString(60); }
                set { lembrete = value; }
            }
            public int Ativo
            {
                get { return ativo.CInt(); }
                set { ativo = value; }
            }

            #endregion

            /// <summary>
            /// Localiza um registro e prenche as propriedades da classe
            /// Com os Dados retornado da consulta
            /// </summary>
            public void Registro_Localizar_Login()
            {
                // Login and Senha must be set before calling, because they are the search keys.
                SetarProps();
                try
                {
                    var bd = ObterBanco();
                    if (bd == null || RetNumero == 1)
                        throw new Exception(RetTexto);

                    // The login is compared after lowering both sides, so "Admin" matches "admin".
                    // The password must match exactly as stored.
                    var vcDados = bd.tbBlogUsuarios.Where(tb => tb.blo_login.ToLower() == this.Login.ToLower() &&
                         tb.blo_senha == this.Senha).FirstOrDefault();
                    // An unknown login and a wrong password give the same message, with RetNumero
                    // 1.
                    if (vcDados == null)
                        throw new Exception("O Registro não existe ou foi deletado");

                    // On a match, the properties are overwritten with the stored values, including
                    // the stored casing of the login.
                    IdUsuario = vcDados.blo_idUsuario;
                    Login = vcDados.blo_login;
                    Senha = vcDados.blo_senha;
                    Apelido = vcDados.blo_apelido;
                    Lembrete = vcDados.blo_lembrete;
                    Ativo = vcDados.blo_ativo;
                }
                catch (SqlException ex) { SetarErroProps(ex.Message); }
                catch (Exception ex) { SetarErroProps(ex.Message); }
            }

        }

        #region Metodos Genericos

        /// <summary>
        /// Connection shared by the helpers of one instance. It is created when first needed and
        /// replaced each time AbreConexao runs.
        /// </summary>
        SqlConnection cn;

        ///<summary>
        ///procedimento que retorna um datatable com base na pesquisa
        ///Fazendo o where
        ///</summary>
        public DataTable Registro_Consulta(string xTabela, string xWhere = "", string xCampos = "*",
                    string xGroupBy = "", string xOrderBy = "", int xTop = 0, params SqlParameter[] xParametros)
        {
            // The status is reset directly here, since this method does not go through SetarProps.
            RetNumero = 0;
            RetTexto = string.Empty;

            try
            {
                // The table name and connection string are checked up front. Either failure lands
                // in the generic catch, which returns null with RetNumero 1.
                if (string.IsNullOrEmpty(xTabela))
                    throw new Exception("Informe onde deseja consultar os registros");

                if (string.IsNullOrEmpty(StringConexao))
                    throw new Exception("Não foi possível comunicar com servidor.");

                // An empty field list falls back to selecting every column.
                if (string.IsNullOrEmpty(xCampos))
                    xCampos = "*";

                System.Text.StringBuilder sSql = new System.Text.StringBuilder();                                //monta o select

                sSql.Append("SELECT ");

                // Trace for table vwBlog with xTop 5 and the default field list: the string
                // becomes "SELECT TOP 5 *  FROM vwBlog ". A top of 0 or less adds no TOP.
                if (xTop > 0)
                    sSql.Append("TOP " + xTop.ToString() + " ");

                sSql.Append(xCampos + " ");
                sSql.Append(" FROM " + xTabela + " ");

                // "WHERE 1 = 1 " lets xWhere be a chain of "AND ..." clauses. xWhere is appended
                // without a trailing space, so it must end with one when GROUP BY or ORDER BY
                // follows.
                if (!string.IsNullOrEmpty(xWhere))
                    sSql.Append("WHERE 1 = 1 " + xWhere);

                if (!string.IsNullOrEmpty(xGroupBy))
                    sSql.Append("GROUP BY " + xGroupBy + " ");

                if (!string.IsNullOrEmpty(xOrderBy))
                    sSql.Append("ORDER BY " + xOrderBy + " ");

                // Timeout 0 keeps the command default and true closes the connection after the
                // fill. The caller's parameters are bound to the built SQL.
                return MDataTable(sSql.ToString(), 0, true, xParametros);
            }
            catch (SqlException ex)
            {
                RetNumero = 1;
                RetTexto = ex.Message;
                return null;
            }
            catch (Exception ex)
            {
                RetNumero = 1;
                RetTexto = ex.Message;
                return null;
            }
        }

        ///<summary>
        ///Abre Conexão
        ///</summary>
        private void AbreConexao(int xTimeout = 0)
        {
            try
            {
                // Guards against null, although the connection is created again below whether or
                // not this branch ran.
                if (cn == null)
                    cn = new SqlConnection();

                // With no connection string, the method records the error and returns without
                // opening anything; the caller continues with a closed connection.
                if (StringConexao == string.Empty)
                {
                    RetNumero = 1;
                    RetTexto = "O caminho para o banco de Dados não foi definido.";
                    return;
                }

                cn = new SqlConnection();
                // Only a positive xTimeout changes the string. The appended text is stored back
                // through the StringConexao setter, so later connections from this object keep it;
                // MDataTable calls this method with the default 0.
                if (xTimeout > 0) StringConexao = StringConexao + ";Connect Timeout=" + xTimeout;
                cn.ConnectionString = StringConexao;

                // Successful opens set RetNumero 0, replacing any earlier error status.
                if (cn.State != ConnectionState.Open)
                    cn.Open();

                RetNumero = 0;
                RetTexto = "Banco conectado com sucesso.";
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; any other exception from opening reaches the
                // caller.
                RetNumero = 1;
                RetTexto = "Erro ao conectar ao banco de Dados." + ex.Message;
            }
        }
        ///<summary>
        ///Fecha Conexão
        ///</summary>
        private void FecharConexao()
        {
            try
            {
                // An empty connection stands in for a null one so that the State check below
                // cannot fail.
                if (cn == null)
                    cn = new SqlConnection();

                if (cn.State == ConnectionState.Open)
                    cn.Close();

                // The message is replaced only when no error is recorded, so an earlier failure's
                // RetTexto survives the close.
                if (RetNumero == 0)
                {
                    RetNumero = 0;
                    RetTexto = "Conexão fechada com sucesso.";
                }
            }
            catch (SqlException ex)
            {
                RetNumero = 1;
                RetTexto = "Erro ao conectar ao banco de Dados." + ex.Message;
            }
            catch (Exception ex)
            {
                RetNumero = 1;
                RetTexto = "Erro : " + ex.Message;
            }
        }

        ///<summary>
        ///Função para Criar DataTables
        ///</summary>
        DataTable MDataTable(string sSql, int xTimeout = 0, bool xFechaConexao = true, params SqlParameter[] xParametros)
        {
            try
            {
                // The connection is opened only when it is not already open, so a connection left
                // open by the caller is reused.
                if (cn == null)
                    cn = new SqlConnection();

                if (cn.State != ConnectionState.Open)
                    AbreConexao();

                DataTable dtTemp = new DataTable();
                SqlDataAdapter da;

                da = MSqlDataAdapter(sSql);
                // A positive xTimeout overrides the command timeout for this fill only.
                if (xTimeout > 0) { da.SelectCommand.CommandTimeout = xTimeout; }
                // With no arguments, the params array is empty and nothing is added.
                da.SelectCommand.Parameters.AddRange(xParametros);
                // Fill runs on the shared connection that was opened above.
                da.Fill(dtTemp);

                RetNumero = 0;
                RetTexto = "DataTable Criado com sucesso";

                return dtTemp;
            }
            catch (SqlException ex)
            {
                // Only SqlException becomes a null result here. Other exceptions pass on to
                // Registro_Consulta's generic catch after the finally block has run.
                RetNumero = 1;
                RetTexto = "Erro ao criar o DataTable." + ex.Message;
                return null;
            }
            finally
            {
                // The finally block runs after the return value is computed. On success, RetTexto
                // therefore ends as "Conexão fechada com sucesso." rather than the DataTable
                // message.
                if (xFechaConexao == true)
                    FecharConexao();
            }
        }
        ///<summary>
        ///Função para Criar um Sql Data Adapter
        ///</summary>
        SqlDataAdapter MSqlDataAdapter(string sSql)
        {
            try
            {
                // The adapter is bound to cn as it stands and does not open it; MDataTable opens
                // it beforehand.
                SqlDataAdapter da = new SqlDataAdapter(sSql, cn);
                RetNumero = 0;
                RetTexto = "SqlDataAdapter Criado com sucesso";
                return da;
            }
            catch (SqlException ex)
            {
                RetNumero = 1;
                RetTexto = "Erro ao criar o SqlDataAdapter." + ex.Message;
                return null;
            }
        }
        ///<summary>
        ///Função para Executar SQL
        ///</summary>
        void ExecutaSql(string sSql)
        {
            try
            {
                // Runs on the current cn as it is, so the connection must already be open. The
                // timeout is in seconds.
                SqlCommand cm = new SqlCommand();
                cm.CommandTimeout = 9999;
                cm.Connection = cn;
                cm.CommandText = sSql;
                cm.ExecuteNonQuery();
                RetNumero = 0;
                RetTexto = "Comando executado com sucesso.";
            }
            catch (SqlException ex)
            {
                RetNumero = 1;
                RetTexto = "Erro ao criar o command." + ex.Message;
            }
        }


        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Define a mensagem de retorno erro
        /// </summary>
        void SetarErroProps(string xMensagem)
        {
            // An empty or null message still leaves a readable error text.
            if (string.IsNullOrEmpty(xMensagem))
                xMensagem = "Erro não especificado.";

            RetNumero = 1;
            RetTexto = xMensagem;
        }
        /// <summary>
        /// Define a mensagem de retorno Sucesso
        /// </summary>
        void SetarProps(string xMensagem = "")
        {
            // Success with an empty message by default. Each operation calls it first to clear an
            // earlier status.
            RetNumero = 0;
            RetTexto = xMensagem;
        }
        /// <summary>
        /// Obtém o Banco de Dados
        /// </summary>
        /// <returns></returns>
        linq.dbBlogDataContext ObterBanco()
        {
            try
            {
                // Without a connection string, it returns null with the error already recorded,
                // and callers throw RetTexto on seeing null.
                if (string.IsNullOrEmpty(StringConexao))
                {
                    SetarErroProps("Não foi possível estabelecer conexão com o servidor");
                    return null;
                }

                linq.dbBlogDataContext db = new linq.dbBlogDataContext(this.StringConexao);
                // Turning tracking off makes the context read-only, and it must be done before any
                // query runs on it. Writes go through the stored procedures instead.
                db.ObjectTrackingEnabled = false;

                return db;
            }
            catch (Exception ex)
            {
                SetarErroProps(ex.Message);
                return null;
            }
        }
        #endregion

    }
}
