using Blog.Classe.code;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace Blog.Web.xml
{
    /// <summary>
    /// XML feed of up to 40 posts, newest first. Ids passed in id are excluded, and the result is
    /// filtered by category or hash.
    /// </summary>
    public class posts : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //RESPONSÁVEL POR PASSAR O CONTENTTYPE DA PÁGINA (APLICAÇÃO ...)
            Response.ContentType = "text/xml";

            try
            {
                //RESGATANDO O PARAMETRO DE BUSCA, QUE VEIO PELA QUERY(URL)
                var xID = Converte.CString(Request?.QueryString["id"]);
                // The hash filter applies only when categoria is empty, so the category takes
                // precedence.
                var xHash = Converte.CString(Request?.QueryString["hash"]);
                var xCategoria = Converte.CString(Request?.QueryString["categoria"]);

                var xWhere = string.Empty;

                //PEGANDO A LIST COM OS IDS QUE NÃO PODERÃO SER DOWNLOAD
                if (!string.IsNullOrEmpty(xID))
                {
                    // id is a comma list of posts to leave out. "3, 7,x,,9" splits into "3", " 7",
                    // "x", "9".
                    String[] lstID = xID.Split(new string[] { ",", },
                                    StringSplitOptions.RemoveEmptyEntries);

                    // Only entries that parse as Int32 after trimming are kept, untrimmed. From
                    // the example this gives "3, 7,9", inlined as NOT IN ( 3, 7,9 ).
                    lstID = lstID.Where(x => { int xNum; return Int32.TryParse(x.Trim(), out xNum); }).ToArray();

                    // When no entry parses, no id filter is added.
                    if (lstID != null && lstID.Length > 0)
                    {
                        xID = String.Join(",", lstID);

                        xWhere = " AND blo_idBlog NOT IN ( " + xID + " ) ";
                    }
                }

                //PEGANDO O WHERE DA CATEGORIA
                if(!string.IsNullOrEmpty(xCategoria))
                {
                    // Exact category match, with single quotes doubled so the value stays one SQL
                    // string literal.
                    xWhere += " AND blo_descCategoria = '" + xCategoria.Replace("'", "''") + "' ";
                }
                else if(!string.IsNullOrEmpty(xHash)) {

                    // The hash matches anywhere within blo_hash.
                    xWhere += " AND blo_hash LIKE '%" + xHash.Replace("'", "''") + "%'";

                }

                //INSTANCIANDO A CLASSE DO BLOG
                Blog.Classe.code.Dados.Blog xBlog = new Blog.Classe.code.Dados.Blog();

                //CHAMANDO A FUNÇÃO RESPONSÁVEL POR BUSCAR OS DADOS PARA PREENCHER O XML
                var xDados = xBlog.Registro_Consulta(xWhere, "*", "", " blo_data DESC " , 40);

                //A FALHA NA CONSULTA VAI PARA O CATCH
                if (xDados == null) throw new Exception(xBlog.RetTexto);

                //INSTANCIANDO A STRING BUILDER RESPONSAVEL POR GERAR O XML
                System.Text.StringBuilder xXML = new System.Text.StringBuilder();

                //INSTANCIANDO A STRING DA ESTRUTURA XML
                XmlWriter xStringXml = XmlWriter.Create(xXML, new XmlWriterSettings()
                {
                    OmitXmlDeclaration = true,
                    Indent = true
                });

                //COMEÇO DA DECLARAÇÃO DA ESTRUTURA XML
                xStringXml.WriteStartElement("root");

                //CASO NÃO ENCONTROU NENHUM DADOS O XML IRA SER EXPORTADO VAZIO
                if (Converte.CInt(xDados?.Rows?.Count) > 0)
                {
                    //PERCORRENDO A DATATABLE
                    for (int i = 0; i < xDados.Rows.Count; i++)
                    {
                        // Each row becomes one <post> element, with the date formatted as
                        // dd/MM/yyyy.
                        var xRow = xDados.Rows[i];

                        //COMEÇO DO ELEMENTO 
                        xStringXml.WriteStartElement("post");

                        //ID
                        xStringXml.WriteElementString("id", Converte.CString(xRow["blo_idBlog"]));

                        //URLIMG
                        xStringXml.WriteElementString("urlImg", Converte.CString(xRow["blo_urlImg"]));

                        //HASH
                        xStringXml.WriteElementString("hash", Converte.CString(xRow["blo_hash"]));

                        //CATEGORIA
                        xStringXml.WriteElementString("categoria", Converte.CString(xRow["blo_descCategoria"]));

                        //TITULO
                        xStringXml.WriteElementString("titulo", Converte.CString(xRow["blo_descTitulo"]));

                        //CONTEUDO
                        xStringXml.WriteElementString("conteudo", Converte.CString(xRow["blo_conteudo"], 300));

                        //DATA
                        xStringXml.WriteElementString("data", Converte.CDate(xRow["blo_data"]).ToString("dd/MM/yyyy"));

                        //AUTOR
                        xStringXml.WriteElementString("autor", Converte.CString(xRow["blo_autor"]));

                        //FINAL DO ELEMENTO
                        xStringXml.WriteEndElement();

                    }
                }

                //FINAL DA ESTRUTURA XML
                xStringXml.WriteEndElement();


                //FINALIZANDO, FECHANDO E FAZENDO O FLUSH PARA DISPARAR OS COMANDOS ACIMA
                xStringXml.Close();
                xStringXml.Flush();

                //ESCREVENDO NA PÁGINA A STRING BUILDER, COM OS DADOS JÁ PREENCHIDOS
                Response.Write(xXML.ToString());

            }
            //SÓ SERÁ EXECUTADO CASO DE ALGO ERRADO
            catch
            {
                //IRÁ ESCREVER UMA STRING VAZIA
                Response.StatusCode = 500;
                // As in the categories feed, failure gives status 500 with an empty body.
                Response.Write("");
            }
        }
    }
}
