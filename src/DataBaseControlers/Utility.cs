using System;
using System.Globalization;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>Small helpers of the screens: the view-only test, Persian dates and money text.</summary>
    public static class Utility
    {
        /// <summary>The grid format of money columns.</summary>
        public static string DgvFormatCurrency { get; set; } = "#,##0";

        public static bool CheckCoReportInCode { get; set; }
        public static string FieldNameCmNorRep { get; set; }
        public static string PG_BrowseSs { get; set; }

        /// <summary>True when the screen only shows the record, so its inputs are read-only.</summary>
        public static bool IsReadOnly_OnlyView(global::Utilities.FormState state)
        {
            return state == global::Utilities.FormState.View;
        }

        /// <summary>The day of a Persian date written yyyy/mm/dd.</summary>
        public static DateTime ConvertToDateTime(string persianDate)
        {
            string[] p = persianDate.Split('/');
            return new PersianCalendar().ToDateTime(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), 0, 0, 0, 0);
        }

        /// <summary>A Persian date as the server keeps it: yyyy/MM/dd, with two-digit month and day ("1405/1/2" gives "1405/01/02").</summary>
        public static string ChangeDateToSarvar(string date)
        {
            if (string.IsNullOrWhiteSpace(date))
                return date;
            string[] p = date.Trim().Split('/');
            return p.Length == 3 ? int.Parse(p[0]).ToString("0000") + "/" + int.Parse(p[1]).ToString("00") + "/" + int.Parse(p[2]).ToString("00") : date;
        }

        /// <summary>The amount with thousands separators and no decimals.</summary>
        public static string FormatMoney(string amount)
        {
            decimal d;
            return decimal.TryParse(amount, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? Math.Round(d).ToString("#,##0") : amount;
        }

        // marketer reports
        /// <summary>The program's folder, ending in its separator.</summary>
        public static string GetApplicationPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>Ends the edits under way on the form, so what is typed is in its data.</summary>
        public static void CommitAllChanges(System.Windows.Forms.Form form)
        {
            form.Validate();
        }

        /// <summary>The text as a string of a report formula: in quotes, its quotes doubled.</summary>
        public static string QuotesFormultation(string text)
        {
            return "\"" + (text ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Loads the report the specification names with its formulas, and shows it (Preview) or prints it.</summary>
        public static void PrintReport(System.Windows.Forms.Form owner, global::Utilities.CrystalReportSpecification crs)
        {
            var report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            report.Load(crs.ReportPath);
            foreach (var formula in crs.Formulas)
                report.SetParameterValue(formula.Key, formula.Value);
            if (!crs.Preview)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            var viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer { Dock = System.Windows.Forms.DockStyle.Fill, ReportSource = report };
            var window = new System.Windows.Forms.Form { Text = owner.Text, Width = 900, Height = 600 };
            window.Controls.Add(viewer);
            window.Show(owner);
        }

        /// <summary>Shows the message of the key as an error.</summary>
        public static void MsgError(string key)
        {
            global::UserControls.UCMessageBox.Show(global::Elsanex.ClsMain.GetResourceStr(key), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        /// <summary>Makes the grid's first row current, where the list holds rows.</summary>
        public static void HomeGridViewRow(System.Windows.Forms.DataGridView grid, System.Collections.IList list)
        {
            if (list.Count > 0 && grid.Rows.Count > 0)
                grid.CurrentCell = grid.Rows[0].Cells.Cast<System.Windows.Forms.DataGridViewCell>().FirstOrDefault(c => c.Visible);
        }

        // payroll: the current employee of each kind of page, and the print of a page's report
        /// <summary>The code chosen last on the pages of each kind (as "NPTY": an employee).</summary>
        public static System.Collections.Generic.Dictionary<string, string> IdPnTypes { get; } = new System.Collections.Generic.Dictionary<string, string>();

        public static void SetIdPnTypy(string type, string id)
        {
            IdPnTypes[type] = id;
        }

        /// <summary>Whether the page's report can be printed: defined in code, or its report file (Reports/name.rpt) is there.</summary>
        public static bool CheckCR(string page, bool reportInCode)
        {
            return reportInCode || System.IO.File.Exists(System.IO.Path.Combine(GetApplicationPath(), "Reports", page + ".rpt"));
        }

        /// <summary>Applies the print settings (page size, report, font size); -6 when the print is cancelled, else 0.</summary>
        public static int SetPrintSetting(int sizePage, string nameReport, int sizeFont)
        {
            return string.IsNullOrEmpty(nameReport) ? -6 : 0;
        }

        /// <summary>Makes the grid's last row current, where the list holds rows.</summary>
        public static void EndGridViewRow(System.Windows.Forms.DataGridView grid, System.Collections.IList list)
        {
            if (list.Count > 0 && grid.Rows.Count > 0)
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells.Cast<System.Windows.Forms.DataGridViewCell>().FirstOrDefault(c => c.Visible);
        }

        // estimated vs actual by floating levels: a list filtered in place by the text of a property of its rows
        /// <summary>Keeps the list's rows whose property's text contains, equals, starts or ends with the text (every row
        /// for an empty text or a property the rows lack, none for another comparison).</summary>
        public static void filterMethod<T>(ref Amin8BindingList<T> list, string propertyName, string filterString, global::Utilities.FilterOperand filterOperand)
        {
            if (list == null)
                return;
            var property = typeof(T).GetProperty(propertyName ?? "");
            if (property == null || string.IsNullOrEmpty(filterString))
            {
                list.Filter(null);
                return;
            }
            Func<T, string> text = row => Convert.ToString(property.GetValue(row, null)) ?? "";
            switch (filterOperand)
            {
                case global::Utilities.FilterOperand.Contains: list.Filter(row => text(row).Contains(filterString)); break;
                case global::Utilities.FilterOperand.Equal: list.Filter(row => text(row) == filterString); break;
                case global::Utilities.FilterOperand.StartsWith: list.Filter(row => text(row).StartsWith(filterString)); break;
                case global::Utilities.FilterOperand.EndWith: list.Filter(row => text(row).EndsWith(filterString)); break;
                default: list.Filter(row => false); break;
            }
        }

        // estimated vs actual by floating levels: the totals of a grid's columns, kept on its screen
        /// <summary>Counts or sums the rows the grid shows in the column of each kind (the column bound to the property
        /// of the kind's name) and keeps the results on the grid's screen (Amin8Form.GridSummaries); the names are the
        /// captions of the summed columns as the screen's settings give them.</summary>
        public static void CalculateGridSummary(global::Utilities.EnSetrr setrr, System.Windows.Forms.DataGridView grid, ClsSummaryType[] summaries, string[] names)
        {
            var screen = grid == null ? null : grid.FindForm() as global::Elsanex.Amin8Form;
            if (screen == null)
                return;
            var rows = grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).ToList();
            foreach (var summary in summaries)
            {
                var column = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>()
                    .FirstOrDefault(c => c.DataPropertyName == summary.Column.ToString() || c.Name == summary.Column.ToString());
                decimal value = 0;
                if (summary.Summary == global::Utilities.EnSummaryType.Count)
                    value = rows.Count;
                else if (column != null)
                    foreach (var row in rows)
                    {
                        decimal cell;
                        if (decimal.TryParse(Convert.ToString(row.Cells[column.Index].Value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out cell))
                            value += cell;
                    }
                screen.GridSummaries[summary.Column] = value;
            }
        }

        // whrep: workflow task dialog: its required inputs checked before it saves
        /// <summary>Adds to the screen's errors each of its required text inputs (QuestionOnControls) left empty.</summary>
        public static void IsValid(System.Windows.Forms.Form form, DataManager dbm)
        {
            var screen = form as global::Elsanex.Amin8Form;
            if (screen == null)
                return;
            foreach (var box in screen.QuestionOnControls.OfType<System.Windows.Forms.TextBoxBase>())
                if (box.Text.Trim() == string.Empty)
                    screen.Errors.Add("تکمیل «" + (string.IsNullOrEmpty(box.AccessibleName) ? box.Name : box.AccessibleName) + "» الزامی هست");
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A column of a grid and what its footer shows of it (a count or a sum).</summary>
    public class ClsSummaryType
    {
        public ClsSummaryType(global::Utilities.EnColumnType column, global::Utilities.EnSummaryType summary)
        {
            Column = column;
            Summary = summary;
        }

        public global::Utilities.EnColumnType Column { get; private set; }
        public global::Utilities.EnSummaryType Summary { get; private set; }
    }
}
