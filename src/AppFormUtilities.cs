using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The list screens' shared helpers, as the stone serial stock list calls them: where a grid's next column goes, the
    /// screen's and its bar's language, the error window, and the printout: a copy of the screen (expForm) hands in its
    /// rows (printExType), cells such as the caption go above them (insert), and ShowReport shows them.
    /// </summary>
    public class AppFormUtilities : IDisposable
    {
        /// <summary>The copy of a screen being printed.</summary>
        public static Amin8Form expForm { get; set; }

        /// <summary>The index a column added at the end of the grid takes.</summary>
        public static int getLastIndex(DataGridViewColumnCollection columns)
        {
            return columns.Count;
        }

        /// <summary>Lays the screen out right to left, for the program's language, under its caption (the string resource of
        /// its name) where it has none.</summary>
        public static void setLanguage(int id, Form form)
        {
            form.RightToLeft = RightToLeft.Yes;
            if (string.IsNullOrEmpty(form.Text))
                form.Text = ClsMain.GetResourceStr(form.Name);
        }

        /// <summary>Lays the screen's bar out for the program's language, with the list's standard buttons.</summary>
        public static void setRibbonBarLanguage(int id, Amin8BubbleBar bar, user currentUser)
        {
            bar.LocalizeString();
            bar.AddCommandButtons();
        }

        /// <summary>Shows the error in the screen's message window (the flag of some callers changes nothing).</summary>
        public static void ExceptionView(Amin8Form form, int id, Exception ex, user currentUser, bool flag = false)
        {
            form.ShowError(ex);
        }

        private readonly List<string> captions = new List<string>();
        private DataTable rows = new DataTable();

        /// <summary>Puts the cell's text above the rows (row, column and spans place it in a printed layout).</summary>
        public void insert(ClsTableCell cell, int row, int column, int columnSpan, int rowSpan)
        {
            captions.Add(Convert.ToString(cell.Value));
        }

        /// <summary>The rows of the grid's list, one column a shown column of the grid, under its caption.</summary>
        public void Take(DataGridView grid)
        {
            rows = new DataTable();
            if (grid == null)
                return;
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName))
                .OrderBy(c => c.DisplayIndex).ToList();
            foreach (var c in columns)
                rows.Columns.Add(string.IsNullOrEmpty(c.HeaderText) || rows.Columns.Contains(c.HeaderText) ? c.Name : c.HeaderText);
            var list = grid.DataSource is BindingSource source ? source.List : grid.DataSource as IList;
            if (list == null)
                return;
            foreach (object item in list)
            {
                var properties = TypeDescriptor.GetProperties(item);
                rows.Rows.Add(columns.Select(c => properties[c.DataPropertyName]?.GetValue(item) ?? DBNull.Value).ToArray());
            }
        }

        /// <summary>Shows the rows in a report window under the captions (the report's name where there is none).</summary>
        public void ShowReport(string name)
        {
            string title = captions.Count > 0 ? string.Join(" - ", captions) : name;
            var report = new Stubs.Reports.PlainReport { Title = title };
            report.SetParameter("paramReportTitle", title);
            report.AddData("Dt", rows);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, true);
        }

        public void Dispose()
        {
            rows.Dispose();
        }
    }

    /// <summary>A cell of a printout: its value and the kind of text it is.</summary>
    public class ClsTableCell
    {
        public ClsTableCell(object value, Type kind)
        {
            Value = value;
            Kind = kind;
        }

        public object Value { get; }
        public Type Kind { get; }
    }

    /// <summary>The kind of a printout's caption cell.</summary>
    public class Caption_C3DoozPrintSetup_Class
    {
    }

    /// <summary>The captions the printouts take from the database: the company's name heads the stock lists.</summary>
    public class C3DoozPrintSetup
    {
        private readonly LinqDataBaseDataContext db;

        public C3DoozPrintSetup(LinqDataBaseDataContext db)
        {
            this.db = db;
        }

        public string CaptionBrowse_MojoudiCala
        {
            get
            {
                var company = db.companies.FirstOrDefault();
                return company == null ? "" : company.Moassese_Name;
            }
        }
    }

    /// <summary>Helpers of the list grids: their rows' colours and a combo column's text as a search takes it.</summary>
    public static class DataGridViewControl
    {
        /// <summary>Shades every other row of the grid.</summary>
        public static void setColorToRow(DataGridView grid)
        {
            grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
        }

        /// <summary>The text of a combo cell written as the stored names are (Persian letters for Arabic ones).</summary>
        public static string getCmbDataGridViewString(string text)
        {
            return Utilities.Amin8Extensions.ArabiantoIran((text ?? "").Trim());
        }
    }

    /// <summary>The display formats of the list columns.</summary>
    public static class DataGridViewCellStyleFormat
    {
        /// <summary>A number with up to three decimals.</summary>
        public const string FreeDecimal3Number = "#,0.###";
    }

    /// <summary>The names of the list columns (each the property of the rows it shows).</summary>
    public static class keygen
    {
        public const string RadifElsanex = "Radif", Amin8NameColumn = "name_kala", NameAnbar = "NameAnbar", Seri = "Seri", Rahgiri = "Rahgiri",
            Tul = "Tul", Gotr = "Gotr", Arzz = "Arzz", Masahat = "Masahat", Amin8GroupIDColumn = "GroupID", code_cala = "code_cala",
            nameSub_view_Msne = "nameSub_view_Msne", Level1 = "Level1", nameSub_view_Msno = "nameSub_view_Msno", Level2 = "Level2",
            nameSub_view_NSnm = "nameSub_view_NSnm", Level3 = "Level3";
    }

    /// <summary>The names of the settings a screen's use (EnSetrr) is asked for.</summary>
    public static class et
    {
        public const string showLevel1 = "showLevel1", OnvanLevel1 = "OnvanLevel1", showLevel2 = "showLevel2", OnvanLevel2 = "OnvanLevel2",
            showLevel3 = "showLevel3", OnvanLevel3 = "OnvanLevel3";
    }
}

namespace Elsanex
{
    /// <summary>The settings a screen's use is asked for: a use (EnSetrr) carries none, so each gives the fallback asked with.</summary>
    public static class EnSetrrSettings
    {
        public static T getPropertyValueAsSetrr<T>(this Utilities.EnSetrr setrr, string name, T fallback)
        {
            return fallback;
        }
    }
}
