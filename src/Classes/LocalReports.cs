using Stubs.Reports;

namespace Elsanex.Classes
{
    /// <summary>
    /// The program's local (RDLC) reports: a report by name, with its parameters (title, account, dates, user,
    /// direction), the rows the caller computed, and the parameters of the query that feeds it (names in the first half of the fields, their
    /// values at the same place in the second half), shown in the report window.
    /// </summary>
    public static class LocalReports
    {
        public static void DoReportLocal(string reportName, string[] reportParameters, string[] fields, object rows = null)
        {
            var report = new PlainReport { Title = reportParameters.Length > 2 && reportParameters[2] != null ? reportParameters[2] : reportName };
            for (int i = 0; i < reportParameters.Length; i++)
                if (reportParameters[i] != null)
                    report.SetParameter("Parameter" + i, reportParameters[i]);
            int half = fields.Length / 2;
            for (int i = 0; i < half; i++)
                report.SetParameter(fields[i], fields[i + half]);
            if (rows != null)
                report.AddData(reportName, rows);
            report.CreateWindow().Show();
        }
    }
}
