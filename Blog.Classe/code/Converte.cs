using System;
using System.Data.SqlTypes;
using System.Web.UI.WebControls;

namespace Blog.Classe.code
{
    /// <summary>
    /// Conversões usadas por todo o projeto: nulo, DBNull ou texto inválido dão 0, "" ou a menor data do datetime do SQL Server (SqlDateTime.MinValue)
    /// </summary>
    public static class Converte
    {
        public static int CInt(this object xValor)
        {
            int xNum;
            return int.TryParse(Convert.ToString(xValor)?.Trim(), out xNum) ? xNum : 0;
        }

        /// <summary>
        /// Converte para texto, cortado em xTamanho caracteres quando xTamanho for maior que zero
        /// </summary>
        public static string CString(this object xValor, int xTamanho = 0)
        {
            var xTexto = xValor == null || xValor == DBNull.Value ? string.Empty : Convert.ToString(xValor);
            return xTamanho > 0 && xTexto.Length > xTamanho ? xTexto.Substring(0, xTamanho) : xTexto;
        }

        public static DateTime CDate(this object xValor)
        {
            if (xValor is DateTime)
                return (DateTime)xValor;
            DateTime xData;
            return DateTime.TryParse(Convert.ToString(xValor), out xData) ? xData : SqlDateTime.MinValue.Value;
        }

        /// <summary>
        /// Valor selecionado do DropDownList como número
        /// </summary>
        public static int CDropInt(this DropDownList xDrop)
        {
            return CInt(xDrop?.SelectedValue);
        }
    }
}
