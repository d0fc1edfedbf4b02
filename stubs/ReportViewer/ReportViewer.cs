/*
 * Stand-in for the report viewer control (Microsoft.Reporting.WinForms), a renderer that cannot be had
 * here: only the members the program calls. It renders nothing; it keeps the layout name, the display
 * name and the data sources it is given, and counts RefreshReport calls. Compiled into WeChat.exe.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public LocalReport LocalReport { get; private set; }

        public int RefreshCount { get; private set; }

        public void Reset()
        {
            LocalReport = new LocalReport();
        }

        public void RefreshReport()
        {
            RefreshCount++;
        }
    }

    public abstract class Report
    {
        public string DisplayName { get; set; }
    }

    public sealed class LocalReport : Report
    {
        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
