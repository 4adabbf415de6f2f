using System.Collections.Generic;

namespace Utilities
{
    /// <summary>A report to print: its file, its formulas (name and value) and the rows it selects; Preview shows it first.</summary>
    public class CrystalReportSpecification
    {
        public CrystalReportSpecification(string reportPath, Dictionary<string, string> formulas, string selectionFormula)
        {
            ReportPath = reportPath;
            Formulas = formulas ?? new Dictionary<string, string>();
            SelectionFormula = selectionFormula ?? "";
        }

        public string ReportPath { get; }
        public Dictionary<string, string> Formulas { get; }
        public string SelectionFormula { get; }
        public bool Preview { get; set; }
    }

    /// <summary>The values a report is asked for (the rows of its query) and the selection formula they give.</summary>
    public class ReportParam
    {
        public object Values { get; private set; }

        public void SetProperty(object values)
        {
            Values = values;
        }

        /// <summary>The report's query already holds only the rows asked for, so it selects them all.</summary>
        public string getSelectionFormula()
        {
            return "";
        }
    }
}

namespace Utilities
{
    /// <summary>The expressions every report shows in its header.</summary>
    public static class clsReport
    {
        /// <summary>The company's name and today's date (Shamsi); with the date only where withCompany is false.</summary>
        public static Dictionary<string, object> ref_SetExpression(bool withCompany)
        {
            var values = new Dictionary<string, object> { { "Date", PersianDate.TodayString } };
            if (withCompany)
            {
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                {
                    var c = System.Linq.Enumerable.FirstOrDefault(db.companies);
                    values["CompanyName"] = c == null ? "" : c.Moassese_Name;
                }
            }
            return values;
        }
    }
}
