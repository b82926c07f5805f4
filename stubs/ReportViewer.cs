// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), a report renderer that is not served
// for Mono. It keeps the members UCFangReport calls and, on RefreshReport, shows plainly the
// report's name, its parameters and the rows of its data sources. No .rdlc layout is read.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { FullPage, PageWidth, Percent }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        public string ReportEmbeddedResource { get; set; }
        public List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            Parameters.AddRange(parameters);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox output = new TextBox();

        public ReportViewer()
        {
            output.Multiline = true;
            output.ReadOnly = true;
            output.ScrollBars = ScrollBars.Both;
            output.WordWrap = false;
            output.Dock = DockStyle.Fill;
            Controls.Add(output);
        }

        public LocalReport LocalReport { get; private set; } = new LocalReport();
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }

        public void Reset()
        {
            LocalReport = new LocalReport();
            output.Text = string.Empty;
        }

        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Bericht: " + LocalReport.ReportEmbeddedResource);
            foreach (ReportParameter p in LocalReport.Parameters)
                sb.AppendLine(p.Name + " = " + p.Value);
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                sb.AppendLine();
                sb.AppendLine("[" + source.Name + "]");
                DataTable table = source.Value as DataTable;
                if (table == null)
                    continue;
                List<string> names = new List<string>();
                foreach (DataColumn column in table.Columns)
                    names.Add(column.ColumnName);
                sb.AppendLine(string.Join("\t", names));
                foreach (DataRow row in table.Rows)
                    sb.AppendLine(string.Join("\t", row.ItemArray));
            }
            output.Text = sb.ToString();
        }
    }
}
