using System.Data;
using Utilities;

namespace Facets
{
    /// <summary>Prints invoices of a list.</summary>
    public static class PrintFactorer
    {
        /// <summary>
        /// Prints the invoices whose codes the table holds (column CodeFaktor) under the title: the report
        /// window shows them with the print's parameters, and prints them from there (preview: it stays open).
        /// </summary>
        public static void printFactor(DataTable codes, string title, EN_Factor factorType, bargg barg, string[] paraPrint, bool preview)
        {
            var report = new Stubs.Reports.PlainReport { Title = title };
            report.SetParameter("FactorType", factorType);
            report.SetParameter("Barg", barg);
            for (int i = 0; paraPrint != null && i < paraPrint.Length; i++)
                report.SetParameter("Para" + (i + 1), paraPrint[i]);
            report.AddData("Factors", codes);
            report.CreateWindow().Show();
        }
    }
}
