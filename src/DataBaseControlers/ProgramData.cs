using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>
    /// The data the program's screens share in memory: the discount report's detail rows (TableSatrTakhfif) and
    /// the columns its detail screen shows (DatbleColumn16), the rows selected in a grid, the folder of the print
    /// settings and the print of a grid.
    /// </summary>
    public static class ProgramData
    {
        /// <summary>The discount report's detail rows, as the report hands them to its detail screen.</summary>
        public static DataTable TableSatrTakhfif { get; set; } = NewSatrTakhfif();

        /// <summary>The columns of the discount detail grid: name, caption, type, width, default, format code,
        /// shown (1), read only (1), caption and cell alignment.</summary>
        public static DataTable DatbleColumn16
        {
            get
            {
                var table = new DataTable("Column16");
                foreach (string name in new[] { "colName", "HeaderText", "colType", "colSize", "DefaultValue", "codeBuilder", "IsVisible", "IsReadOnly", "HeaderAlign", "Align" })
                    table.Columns.Add(name);
                foreach (DataColumn column in NewSatrTakhfif().Columns)
                    table.Rows.Add(column.ColumnName, column.Caption, column.DataType == typeof(decimal) ? "decimal" : column.DataType == typeof(int) ? "int" : "string",
                        column.DataType == typeof(string) ? 180 : 90, "", 0, Hidden.Contains(column.ColumnName) ? 0 : 1, 1, "Center", column.DataType == typeof(string) ? "Right" : "Left");
                return table;
            }
        }

        private static readonly HashSet<string> Hidden = new HashSet<string> { "CodeNirou", "SharhTakhfif", "CodeKalaGorouh", "CodeTaf", "CodeMahiyat", "CodePaye", "CodeKala" };

        private static DataTable NewSatrTakhfif()
        {
            var table = new DataTable("SatrTakhfif");
            table.Columns.Add("Radif", typeof(int)).Caption = "ردیف";
            table.Columns.Add("Factor", typeof(int)).Caption = "فاکتور";
            table.Columns.Add("Tarikh", typeof(string)).Caption = "تاریخ";
            table.Columns.Add("CodeKala", typeof(int)).Caption = "کد کالا";
            table.Columns.Add("NameKala", typeof(string)).Caption = "نام کالا";
            table.Columns.Add("Tedad", typeof(decimal)).Caption = "تعداد";
            table.Columns.Add("Mablagh", typeof(decimal)).Caption = "مبلغ";
            table.Columns.Add("MablaghTakhfif", typeof(decimal)).Caption = "مبلغ تخفیف";
            table.Columns.Add("DarsadTakhfif", typeof(decimal)).Caption = "درصد تخفیف";
            table.Columns.Add("SharhTakhfif", typeof(string)).Caption = "شرح تخفیف";
            table.Columns.Add("CodeNirou", typeof(int)).Caption = "کد نیرو";
            table.Columns.Add("CodeKalaGorouh", typeof(int)).Caption = "گروه کالا";
            table.Columns.Add("CodeTaf", typeof(long)).Caption = "تفصیلی";
            table.Columns.Add("CodeMahiyat", typeof(int)).Caption = "ماهیت";
            table.Columns.Add("CodePaye", typeof(int)).Caption = "پایه";
            return table;
        }

        /// <summary>The rows selected in the grid last selected on (their places).</summary>
        public static List<int> ListSelectedRows { get; } = new List<int>();

        /// <summary>The folder of the print settings files, ending with a separator.</summary>
        public static string TempPathDir
        {
            get { return Path.GetTempPath(); }
        }

        public static GridPrintDocument m_printDoc { get; } = new GridPrintDocument();

        /// <summary>The screens' reads of the database that are shared among them.</summary>
        public static DataAccess access { get; } = new DataAccess();

        /// <summary>The colour of a warning message.</summary>
        public static System.Drawing.Color UIArmedBandit { get; } = System.Drawing.Color.Orange;

        /// <summary>The user and the mode that the option dialogs of the browse screens open with.</summary>
        public static user m_currentUser { get { return Elsanex.Program.User; } }
        public static global::Utilities.EnSetrr m_ESetrr { get; set; } = global::Utilities.EnSetrr.Browse;

        /// <summary>preview reports: the IDs (first cells) of the rows chosen in a report's grid.</summary>
        public static List<string> SelectedIDs { get; } = new List<string>();

        // preview reports: the report settings folder, the program's version and database, and what a report hands to
        // the screen it opens for its chosen rows
        public static string m_SetrPath
        {
            get { return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Reports"); }
        }

        public static string m_lastVersion
        {
            get { return typeof(ProgramData).Assembly.GetName().Version.ToString(); }
        }

        public static string Database
        {
            get { return LinqDataBaseDataContext.CurrentContext.Connection.Database; }
        }

        public static string DataBaseType
        {
            get { return LinqDataBaseDataContext.ProviderName; }
        }

        public static ReportRows AddingRowToReservation { get; } = new ReportRows();

        public class ReportRows
        {
            public System.Windows.Forms.DataGridView grdList { get; set; }
            public int sizePage { get; set; }
            public int sizeFont { get; set; }
            public int m_state { get; set; }
            public string nameReport { get; set; }
            public System.Data.DataTable dt { get; set; }
        }
    }

    /// <summary>The print of a grid under a heading: the heading's texts, then the grid's shown columns and rows.</summary>
    public class GridPrintDocument
    {
        public class PrintSetting
        {
            public string PrintName { get; set; }
            public bool SettingEdited { get; set; }
            public System.Drawing.Size PrintSize { get; set; }
            public RectangleMargins FreeSpace { get; set; }
            /// <summary>The columns' print layout (ProgramData.access.FillPrintStructure).</summary>
            public DataTable m_printStructure { get; set; }
            /// <summary>preview reports: whether the print numbers its rows.</summary>
            public bool PrintWithNumberData { get; set; }
        }

        public PrintSetting m_setting { get; } = new PrintSetting();

        private readonly List<string> heading = new List<string>();

        /// <summary>The heading: the texts of the panel's controls (in the font and column widths given).</summary>
        public void InitTop(Control top, string font, object extra, int[] widths)
        {
            heading.Clear();
            foreach (Control c in top.Controls)
                if (!(c is DataGridView) && !string.IsNullOrEmpty(c.Text))
                    heading.Add(c.Text);
        }

        /// <summary>The heading: the title, the two lines under it and the footer (the extra object aside).</summary>
        public void InitTop(DataGridView[] grids, string title, object extra = null, string line2 = "", string line3 = "", string footer = "")
        {
            heading.Clear();
            foreach (var text in new[] { title, line2, line3, footer })
                if (!string.IsNullOrEmpty(text))
                    heading.Add(text);
        }

        public void Print(DataGridView grid, bool preview = true)
        {
            var report = new Stubs.Reports.PlainReport { Title = m_setting.PrintName ?? "" };
            for (int i = 0; i < heading.Count; i++)
                report.SetParameter("Line" + (i + 1), heading[i]);
            report.AddData(grid.Name, global::Utilities.Amin8Extensions.ToDataTable(grid));
            Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }

        /// <summary>preview reports: the print of the grid without the columns whose names hold one of the fields (pictures).</summary>
        public void Print(DataGridView grid, bool preview, IEnumerable<string> hiddenFields)
        {
            var report = new Stubs.Reports.PlainReport { Title = m_setting.PrintName ?? "" };
            for (int i = 0; i < heading.Count; i++)
                report.SetParameter("Line" + (i + 1), heading[i]);
            var table = global::Utilities.Amin8Extensions.ToDataTable(grid);
            foreach (DataColumn column in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<DataColumn>(table.Columns)))
                if (System.Linq.Enumerable.Any(hiddenFields ?? new string[0], f => column.ColumnName.ToLower().Contains(f)))
                    table.Columns.Remove(column);
            report.AddData(grid.Name, table);
            Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }
    }

    /// <summary>The free space around a print: left, top, right and bottom.</summary>
    public class RectangleMargins
    {
        public RectangleMargins(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    /// <summary>Shared reads of the database (ProgramData.access).</summary>
    public class DataAccess
    {
        /// <summary>The club group of that code, for the screen that shows its name.</summary>
        public clienteleclubgroup FillGroupIDForForm(int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return System.Linq.Enumerable.FirstOrDefault(System.Linq.Queryable.Where(db.clienteleclubgroups, g => g.Code == code));
        }

        /// <summary>The first club group that the query returns, none when it returns no row.</summary>
        public clienteleclubgroup GetSingleClienteleClubGroup(string query)
        {
            using (var db = new LinqDataBaseDataContext())
                return System.Linq.Enumerable.FirstOrDefault(db.ExecuteQuery<clienteleclubgroup>(query));
        }

        /// <summary>The print layout of that name: the table kept in the print settings folder (name.xml), an empty one
        /// of that name while none is kept.</summary>
        public DataTable FillPrintStructure(string name)
        {
            string path = Path.Combine(ProgramData.TempPathDir, name + ".xml");
            var set = new DataSet();
            if (File.Exists(path))
                set.ReadXml(path);
            return set.Tables.Count > 0 ? set.Tables[0] : new DataTable(name);
        }
    }
}
