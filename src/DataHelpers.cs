using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Umwandlung der Datumstexte der Formulare.
    /// </summary>
    public static class DataHelpers
    {
        /// <summary>
        /// Wandelt ein Datum im Format der aktuellen Kultur (DateTime.ToString()) in das SQL-Format.
        /// </summary>
        public static string ConvertDateFormat(string date)
        {
            return DateTime.Parse(date).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// Hilfen für DataTables.
    /// </summary>
    public class DataSetHelper
    {
        /// <summary>
        /// Die Zeilen mit unterschiedlichen Werten der Spalte columnName, mit der Spalte keyColumnName.
        /// </summary>
        public DataTable SelectDistinct(string columnName, DataTable sourceTable, string keyColumnName)
        {
            return sourceTable.DefaultView.ToTable(true, columnName, keyColumnName);
        }
    }

    /// <summary>
    /// Schreibt die Tabellen eines DataSets als HTML-Tabellen in eine Datei (von Excel lesbar).
    /// </summary>
    public static class HtmlExporter
    {
        public static void ExportToFile(DataSet ds, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
            foreach (DataTable table in ds.Tables)
            {
                sb.AppendLine("<table border=\"1\"><caption>" + WebUtility.HtmlEncode(table.TableName) + "</caption><tr>");
                foreach (DataColumn column in table.Columns)
                    sb.Append("<th>" + WebUtility.HtmlEncode(column.ColumnName) + "</th>");
                sb.AppendLine("</tr>");
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    sb.Append("<tr>");
                    foreach (object value in row.ItemArray)
                        sb.Append("<td>" + WebUtility.HtmlEncode(Convert.ToString(value)) + "</td>");
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("</table>");
            }
            sb.AppendLine("</body></html>");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
    }
}
