using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Report
{
    /// <summary>Which rows a search dialog reports on: the grid's rows.</summary>
    public enum RPT_Search { RowMember }

    /// <summary>The sort dialog of a report: shows the sort order the report's rows are kept in.</summary>
    public class FormSortingData : Form
    {
        public FormSortingData(string sortMethod)
        {
            Text = "مرتب سازی";
            RightToLeft = RightToLeft.Yes;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = string.IsNullOrEmpty(sortMethod) ? "ترتیب ثبت" : sortMethod });
            var ok = new Button { Dock = DockStyle.Bottom, Text = "تایید", DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>The search dialog of a report: takes a text and selects the next row of the grid that the
    /// screen's filter method (empty property name: every searched column) matches.</summary>
    public class FormSearchingData : Form
    {
        private readonly Func<string, string, FilterOperand, LambdaExpression> filter;
        private readonly DataGridView grid;
        private readonly bool fromCurrent;
        public TextBox txtSearch = new TextBox { Dock = DockStyle.Top };

        public FormSearchingData(Func<string, string, FilterOperand, LambdaExpression> filter, DataGridView grid, RPT_Search member, bool findCenter)
        {
            this.filter = filter;
            this.grid = grid;
            fromCurrent = findCenter;
            Text = "جستجو";
            RightToLeft = RightToLeft.Yes;
            var ok = new Button { Dock = DockStyle.Bottom, Text = "جستجو" };
            ok.Click += (s, e) => { if (Find(txtSearch.Text)) DialogResult = DialogResult.OK; };
            Controls.Add(txtSearch);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>Selects the first matching row after the current one (or from the top); false when none matches.</summary>
        public bool Find(string text)
        {
            var test = filter("", text, FilterOperand.Contains);
            if (test == null) return false;
            var f = test.Compile();
            int start = fromCurrent && grid.CurrentRow != null ? grid.CurrentRow.Index + 1 : 0;
            for (int i = start; i < grid.Rows.Count; i++)
            {
                var item = grid.Rows[i].DataBoundItem;
                if (item != null && (bool)f.DynamicInvoke(item))
                {
                    grid.ClearSelection();
                    grid.Rows[i].Selected = true;
                    grid.CurrentCell = grid.Rows[i].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>The print dialog of a report written to a text file: shows the file's lines, prints them.</summary>
    public class frmprint : Form
    {
        public enum NumberFormatType { ViewFormat }

        public bool ShowPreviewOption { get; set; }
        public ComboBox cmb_TypeReport = new ComboBox { Dock = DockStyle.Top, Items = { "Portrait", "Landscape" } };
        /// <summary>The rows the user chose to print (none until a file is adjusted and read).</summary>
        public IList ChoosedRow { get; } = new ArrayList();
        private readonly ListBox lines = new ListBox { Dock = DockStyle.Fill };
        private string fileSource;

        public frmprint(NumberFormatType format)
        {
            Text = "چاپ";
            RightToLeft = RightToLeft.Yes;
            var ok = new Button { Dock = DockStyle.Bottom, Text = "چاپ", DialogResult = DialogResult.OK };
            Controls.Add(lines);
            Controls.Add(cmb_TypeReport);
            Controls.Add(ok);
        }

        /// <summary>The data file to print and the report file it goes to.</summary>
        public void AdjustFilesURL(string source, string report)
        {
            fileSource = source;
            lines.Items.Clear();
            if (File.Exists(source))
                lines.Items.AddRange(File.ReadAllLines(source));
        }

        /// <summary>Prints the file's lines (preview first where ShowPreviewOption is set).</summary>
        public void DoPrint()
        {
            var text = lines.Items.Cast<string>().ToList();
            int next = 0;
            var doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = cmb_TypeReport.Text == "Landscape";
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                using (var font = new Font(FontFamily.GenericSansSerif, 9))
                    while (next < text.Count && y < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(text[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                e.HasMorePages = next < text.Count;
            };
            if (ShowPreviewOption)
                using (var pv = new PrintPreviewDialog { Document = doc }) pv.ShowDialog();
            else
                doc.Print();
        }
    }

    /// <summary>Writes a report's rows to the text files that the print dialog reads.</summary>
    public static class ValidationManager
    {
        public static class BaseValidator
        {
            /// <summary>Writes the rows (none when null) with the engine to name.txt under basePath; the report
            /// file goes beside it as name.rpt. Returns the data file's path.</summary>
            public static string Create_TxtFile(string basePath, string name, FileHelpers.FileHelperEngine engine, object[] rows, out string fileReport)
            {
                Directory.CreateDirectory(basePath);
                string source = Path.Combine(basePath, name + ".txt");
                engine.WriteFile(source, rows ?? new object[0]);
                fileReport = Path.Combine(basePath, name + ".rpt");
                return source;
            }
        }
    }
}
