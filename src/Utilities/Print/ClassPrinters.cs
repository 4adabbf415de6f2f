using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Utilities.Print
{
    /// <summary>
    /// The ledger card's printouts: the card's header texts and its tables (the rows' columns, the
    /// marked locks) handed in (or built by CreateDT...), shown as a report by the preview calls.
    /// </summary>
    public class ClassPrinters
    {
        private readonly List<object> values = new List<object>();

        public ClassPrinters(params object[] values)
        {
            this.values.AddRange(values);
        }

        /// <summary>Builds the ledger card's print data from the values given.</summary>
        public void CreateDTKartHesab(params object[] values)
        {
            this.values.Clear();
            this.values.AddRange(values);
        }

        /// <summary>Builds the print data of a party's ledger card (with its national and other codes).</summary>
        public void CreateDTKartHesabTarafDari(params object[] values)
        {
            this.values.Clear();
            this.values.AddRange(values);
        }

        public void ShowPreviewF2(EnSetrr state) { ShowPreview("کارت حساب"); }
        public void ShowPreviewF4(EnSetrr state) { ShowPreview("کارت حساب خلاصه"); }
        public void PrintPreview() { ShowPreview("کارت حساب"); }

        /// <summary>The report of the tables and texts given.</summary>
        public Stubs.Reports.PlainReport Report { get; private set; }

        private void ShowPreview(string title)
        {
            Report = new Stubs.Reports.PlainReport { Title = title };
            var texts = new DataTable("Header");
            texts.Columns.Add("Value");
            foreach (object value in values.Where(v => v is string || v is bool))
                texts.Rows.Add(value.ToString());
            Report.AddData("Header", texts);
            int i = 0;
            foreach (DataTable table in values.OfType<DataTable>())
                Report.AddData("Table" + i++, table);
            Report.CreateWindow().Show();
        }
    }
}
