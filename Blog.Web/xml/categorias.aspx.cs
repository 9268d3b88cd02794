using Blog.Classe.code;
using static Blog.Classe.code.Dados;
using System;
using System.Linq;
using System.Web;

namespace Blog.Web.xml
{
    public class categorias : System.Web.UI.Page
    {
        /// <summary>
        /// Set before the try so that the 500 response is also sent as text/xml.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //RESPONSÁVEL POR PASSAR O CONTENTTYPE DA PÁGINA (APLICAÇÃO ...)
            Response.ContentType = "text/xml";

            // The term is bound as @where inside %...%, so where=tec matches any description
            // containing "tec". An empty term adds no filter and lists every category, ordered by
            // description.
            try
            {
                //RESGATANDO O PARAMETRO DE BUSCA, QUE VEIO PELA QUERY(URL)
                var xWhere = Converte.CString(Request?.QueryString["where"]);

                //INSTANCIANDO A CLASSE DE CATEGORIAS
                Categorias xCategoria = new Categorias();

                //CHAMANDO A FUNÇÃO RESPONSÁVEL POR BUSCAR AS CATEGORIAS COM BASE NO WHERE
                var xDados = xCategoria.Registro_Consulta(string.IsNullOrEmpty(xWhere) ? "" : " AND blo_descCategoria LIKE @where ", "*", "", " blo_descCategoria ", 0,
                    new System.Data.SqlClient.SqlParameter("@where", "%" + xWhere + "%"));

                //A FALHA NA CONSULTA VAI PARA O CATCH
                if (xDados == null) throw new Exception(xCategoria.RetTexto);

                //INSTANCIANDO A STRING BUILDER RESPONSAVEL POR GERAR O XML
                System.Text.StringBuilder xXML = new System.Text.StringBuilder();

                //INSTANCIANDO A STRING DA ESTRUTURA XML
                System.Xml.XmlWriter xStringXml = System.Xml.XmlWriter.Create(xXML, new System.Xml.XmlWriterSettings()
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
                        // Each row becomes
                        // <categoria><id>..</id><categoria>..</categoria></categoria>, so the
                        // child element has the same name as its parent.
                        var xRow = xDados.Rows[i];

                        //COMEÇO DO ELEMENTO 
                        xStringXml.WriteStartElement("categoria");

                        //ID
                        xStringXml.WriteElementString("id", Converte.CString(xRow["blo_idCategoria"]));

                        //CATEGORIA
                        xStringXml.WriteElementString("categoria", Converte.CString(xRow["blo_descCategoria"]));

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
                // Any failure yields status 500 with an empty body and no detail, so clients must
                // check the status code.
                Response.Write("");
            }
        }
    }
}
