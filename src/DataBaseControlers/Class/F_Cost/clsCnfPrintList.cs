using System.Collections.Generic;
using System.Data;
using Stubs.Reports;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>
    /// The reports set up for printing a form, and one such report. No report layouts are set up here, so a
    /// form prints its rows in the standard layout: title, parameters and the rows of its table.
    /// </summary>
    public partial class clsCnfPrintList
    {
        private readonly List<clsCnfPrintList> reports = new List<clsCnfPrintList>();
        private readonly user currentUser;

        public clsCnfPrintList()
        {
        }

        public clsCnfPrintList(user pCurrentUser, Elsanex.DataBaseType dataBaseType = Elsanex.DataBaseType.Config, long FormID = 0)
        {
            currentUser = pCurrentUser;
            this.FormID = FormID;
        }

        public long FormID { get; private set; }

        /// <summary>The resource the form is known by when its reports are read by it.</summary>
        public object FormResource { get; private set; }

        public int Count { get { return reports.Count; } }

        public clsCnfPrintList this[int index] { get { return reports[index]; } }

        /// <summary>Reads the reports set up for <see cref="FormID"/>.</summary>
        public void Fetch()
        {
            reports.Clear();
        }

        /// <summary>Reads the reports set up for the form known by this resource.</summary>
        public void FetchByFormID(object formResource)
        {
            FormResource = formResource;
            reports.Clear();
        }

        /// <summary>Prints the table in the standard layout, each parameter name with the value of the same place.</summary>
        public void PrintStandardReport(DataTable table, List<string> parameterNames, List<string> parameterValues, bool preview)
        {
            var report = new PlainReport();
            for (int i = 0; i < parameterNames.Count && i < parameterValues.Count; i++)
                report.SetParameter(parameterNames[i], parameterValues[i]);
            report.Title = report.Parameters.Find(p => p.Key == "paramReportTitle").Value ?? "";
            report.AddData(table.TableName, table);
            Show(report, preview);
        }

        /// <summary>Shows the report in a window (preview), else prints it.</summary>
        public static void Show(PlainReport report, bool preview)
        {
            if (preview)
                report.CreateWindow().Show();
            else
                report.Print();
        }
    }
}
