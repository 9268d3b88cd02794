/*
 * Holds the state each Dados object shares: a connection string and a user id, both read from the
 * ASP.NET session when not set directly, plus the RetNumero and RetTexto status pair.
 */
namespace Blog.Classe.code
{
    public class Propriedades
    {
        public Propriedades()
        { 
        }

        public string StringConexao
        {
            get
            {
                // While the field is empty, each read tries the session value again. Any
                // exception, such as no current HttpContext, leaves it empty.
                if (stringconexao.CString(500) == string.Empty)
                {
                    try
                    {
                        stringconexao = System.Web.HttpContext.Current.Session["stringconexao"].CString(500);
                    }
                    catch { stringconexao = ""; }
                }
                return stringconexao;
            }
            set { stringconexao = value; }
        }
        string stringconexao = "";

        public int Id_Master
        {
            get
            {
                // A positive id is cached and the session is not read again. While the id is 0 or
                // less, every read retries the session, with 0 on failure.
                if (id_master <= 0)
                {
                    try
                    {
                        id_master = System.Web.HttpContext.Current.Session["id_master"].CInt();
                    }
                    catch { id_master = 0; }
                }
                return id_master;
            }
            set { id_master = value; }
        }
        private int id_master = 0;

        /// <summary>
        /// Captura o RetNumero da classe
        /// </summary>
        public int RetNumero { get; set; }
        /// <summary>
        /// Captura o RetTeto da Classe
        /// </summary>
        public string RetTexto { get; set; }
    }
}
