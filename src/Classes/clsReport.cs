/*
 * Loads a Crystal Reports file, binds it to a DataSet or a DataTable and fills its parameters. It
 * then hands the content to clsCnfPrintList.Show, with true for preview and false for print. The
 * public overloads differ only in the kind of data and the order of their arguments.
 */
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Elsanex.Classes
{
    /// <summary>Shows or prints a report design (.rpt) with its data and expression values.</summary>
    public static class clsReport
    {
        public static void PreviewReport(DataSet data, string reportFile, object expressions)
        {
            Show(reportFile, data, expressions, true);
        }

        public static void PrintReport(DataSet data, string reportFile, object expressions)
        {
            Show(reportFile, data, expressions, false);
        }

        public static void PreviewReport(string reportPath, DataTable data, object expressions)
        {
            Show(reportPath, data, expressions, true);
        }

        public static void PrintReport(string reportPath, DataTable data, object expressions)
        {
            Show(reportPath, data, expressions, false);
        }

        static void Show(string report, object data, object expressions, bool preview)
        {
            var document = new ReportDocument();
            document.Load(report);
            document.SetDataSource(data);
            // Parameters are set only when expressions is a dictionary, and each key as text names
            // a report parameter. A Hashtable with key "Title" and value "x" sets Title to x, and
            // any other object is ignored.
            var values = expressions as System.Collections.IDictionary;
            if (values != null)
                foreach (System.Collections.DictionaryEntry e in values)
                    document.SetParameterValue(e.Key.ToString(), e.Value);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(document.Content, preview);
        }
    }
}
