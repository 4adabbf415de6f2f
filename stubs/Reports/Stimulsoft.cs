// Stand-in for the Stimulsoft report printer (StimulsoftReports.Printer): a report engine that can't be
// had here. It shows the data and expression values it is given plainly (Stubs.Reports.PlainReport); the
// report design it names is not laid out.
using System.Collections;
using System.Data;
using Stubs.Reports;

namespace StimulsoftReports.Printer
{
    public static class StimulsoftPrinter
    {
        /// <summary>Opens a window with the report's expressions (a dictionary of name and value, or a
        /// list of values) and the tables of the data set.</summary>
        public static void Preview(string reportName, string title, object expressions, DataSet data = null)
        {
            var report = new PlainReport { Title = string.IsNullOrEmpty(title) ? reportName : title };
            if (expressions is IDictionary dictionary)
            {
                foreach (DictionaryEntry e in dictionary)
                    report.SetParameter(e.Key.ToString(), e.Value);
            }
            else if (expressions is IEnumerable list && !(expressions is string))
            {
                int i = 0;
                foreach (var e in list)
                    report.SetParameter("Expression" + (++i), e);
            }
            else if (expressions != null)
                report.SetParameter("Expression", expressions);
            if (data != null)
                report.AddData(null, data);
            report.CreateWindow().Show();
        }
    }
}
