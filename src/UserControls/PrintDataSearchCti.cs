using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.CorePrinting;

namespace UserControls
{
    /// <summary>Whether a list's print is shown first (preview) or goes to the printer.</summary>
    public enum PrintType { Preview, Print }

    /// <summary>
    /// The print of a browse screen's list: the documents added (each a table of rows under a title) printed or
    /// shown in the program's report window; before that, the screen gives the width of each printed column
    /// (SetReportPageItemsWidth), and a column given no width is left out.
    /// </summary>
    public class PrintDataSearchCti
    {
        public class ItemsWidthEventArgs : EventArgs
        {
            public Dictionary<string, int> Widths { get; } = new Dictionary<string, int>();
        }

        private readonly string title;
        private readonly List<VBaseDocument> documents = new List<VBaseDocument>();

        public PrintDataSearchCti(string title)
        {
            this.title = title;
        }

        public event EventHandler<ItemsWidthEventArgs> SetReportPageItemsWidth;

        /// <summary>The report of the last Navigate.</summary>
        public Stubs.Reports.PlainReport Report { get; private set; }

        public void AddBaseDocument(VBaseDocument document)
        {
            documents.Add(document);
        }

        /// <summary>Prints the documents, or shows them (Preview); withTitle puts each document's title on the report.</summary>
        public void Navigate(PrintType type, Form owner, bool withTitle)
        {
            Report = new Stubs.Reports.PlainReport { Title = documents.Select(d => d.GovTitle).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? title };
            foreach (VBaseDocument document in documents)
            {
                DataTable rows = document.Rows.Copy();
                var widths = new ItemsWidthEventArgs();
                foreach (DataColumn column in rows.Columns)
                    widths.Widths[column.ColumnName] = 1;
                SetReportPageItemsWidth?.Invoke(this, widths);
                foreach (var column in widths.Widths.Where(w => w.Value <= 0))
                    rows.Columns.Remove(column.Key);
                if (withTitle)
                    Report.SetParameter("paramReportTitle", string.IsNullOrEmpty(document.GovTitle) ? title : document.GovTitle);
                Report.AddData("Dt", rows);
            }
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(Report, type == PrintType.Preview);
        }
    }
}
