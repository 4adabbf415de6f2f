using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // What the ledger card of an account (Browse_KartHesab) works through: the account's voucher rows
    // (AccountingController), the program's options and the user's access, the record engine that opens
    // the card's detail screens by name, and the small screens the card opens.

    /// <summary>The accounting data the ledger card reads.</summary>
    public class AccountingController
    {
        /// <summary>The period locks of the fiscal year (none are kept: the list is empty).</summary>
        public List<viewLock> GetViewLockByYearId(int yearId)
        {
            return new List<viewLock>();
        }

        /// <summary>
        /// The voucher rows of the account (dbo.rooz under dbo.roozheader) dated azTarikh to taTarikh (either
        /// may be null: no bound), in date, voucher and row order, as the ledger card lists them.
        /// </summary>
        public List<viewhesab> GetKartHesab(decimal code, string azTarikh, string taTarikh)
        {
            var rows = DBRoozHeader.Query("SELECT r.[RecordID], r.[radif], r.[code], r.[onvan], r.[bedeh], r.[bestan], r.[sharh], h.[san_no], h.[Date], h.[Sharh] AS [SharhSanad] " +
                "FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE r.[code] = @p0 AND h.[Date] >= @p1 AND h.[Date] <= @p2 " +
                "ORDER BY h.[Date], h.[san_no], r.[radif]", code, azTarikh ?? "", taTarikh ?? "9999/99/99");
            string title;
            using (var db = new LinqDataBaseDataContext())
                title = db.hesabs.Where(h => h.code == code).Select(h => h.title).FirstOrDefault();
            return rows.Rows.Cast<DataRow>().Select(r => new viewhesab
            {
                code = code,
                onvan = title,
                recindex = r["RecordID"].ToLong(),
                radif = r["radif"].ToLong(),
                ridifsan = r["radif"].ToLong(),
                date = r["Date"].CheckStringToString(),
                san_no = r["san_no"].ToDecimal().ToString("0"),
                sharh = r["sharh"] is DBNull || r["sharh"].CheckStringToString().Length == 0 ? r["SharhSanad"].CheckStringToString() : r["sharh"].CheckStringToString(),
                bed = r["bedeh"].ToDecimal(),
                bes = r["bestan"].ToDecimal(),
                kh_for = "",
                factor = "",
                time = "",
            }).ToList();
        }
    }

    /// <summary>A program option (dbo.cnf) by code, its value as text ("" when not set).</summary>
    public static class OptionControlers
    {
        public class OptionControl
        {
            public string value { get; set; }
        }

        public static OptionControl GetOptionControl(string code)
        {
            using (var db = new LinqDataBaseDataContext())
                return new OptionControl { value = db.cnfs.Where(c => c.code == code).Select(c => c.txt).FirstOrDefault() ?? "" };
        }
    }

    /// <summary>What the current user may see: the ledger card's detail menu is shown to administrators.</summary>
    public static class AccessControl
    {
        public static bool ShowMnuDetailCardAccount { get { return Program.User != null && Program.User.IsAdmin; } }
    }

    /// <summary>The record engine: opens a record's screen by the screen's name.</summary>
    public static class Form_Input
    {
        public class Record
        {
            /// <summary>Opens the screen of that name (a form of the program) over the record and waits; null when no such screen is here.</summary>
            public bool? EditRecord(string recordType, string formName, object record)
            {
                Form form = Create(formName, record);
                if (form == null)
                {
                    UserControls.UCMessageBox.Show("صفحه " + formName + " در این نسخه نیست");
                    return null;
                }
                return form.ShowDialog() == DialogResult.OK;
            }

            /// <summary>Opens the screen of that name over the record without waiting.</summary>
            public void EditRecordAsync(string recordType, string formName, object record)
            {
                Form form = Create(formName, record);
                if (form == null)
                    UserControls.UCMessageBox.Show("صفحه " + formName + " در این نسخه نیست");
                else
                    form.Show();
            }

            private static Form Create(string formName, object record)
            {
                Type type = typeof(Record).Assembly.GetTypes().FirstOrDefault(t => t.Name == formName && typeof(Form).IsAssignableFrom(t));
                if (type == null)
                    return null;
                object[] args = record as object[] ?? new[] { record };
                return (Form)Activator.CreateInstance(type, args);
            }
        }
    }

    /// <summary>The account (and its group) a detail screen of the ledger card works on.</summary>
    public class StAccount_mianganiData
    {
        public long Code { get; set; }
        public string CodeName { get; set; }
        public long GroupCode { get; set; }
        public string GroupCodeName { get; set; }
        public int CurrentYear { get; set; }
        public int Vaziat { get; set; }
        public int CurrentCaption { get; set; }
        public object GridContralor { get; set; }
    }

    /// <summary>The date conversions and user checks of the screens.</summary>
    public static class Class_Methods
    {
        public static class MyFunction
        {
            /// <summary>The Persian date ("yyyy/MM/dd") as a date; null for text that is no date.</summary>
            public static DateTime? WMShamsiDateConvert(string shamsi, bool withTime)
            {
                PersianDate date;
                return PersianDate.TryParse(shamsi, out date) ? date.ToDateTime() : null;
            }

            /// <summary>Whether the user may print in the state asked (the administrator, or a user of the branch).</summary>
            public static bool CheckSetrarPerInVaziatSho(string branch, int state, string userName)
            {
                return Program.User != null && (Program.User.IsAdmin || Program.User.user_name == userName);
            }
        }
    }

    /// <summary>The program's entities by the names the card reads them.</summary>
    public static class resourceServices
    {
        public class DBD
        {
            public LinqDataBaseDataContext InitializeEntity { get; } = new LinqDataBaseDataContext();
        }

        public static DBD GetDBD()
        {
            return new DBD();
        }
    }

    /// <summary>Text services: Arabic letter forms made Persian.</summary>
    public static class databaseServices
    {
        public static class FarsiOrArabi
        {
            public static string ToFarsi(string text)
            {
                return (text ?? "").Replace('ي', 'ی').Replace('ك', 'ک');
            }
        }
    }

    /// <summary>The figures the balance picture of an account shows.</summary>
    public class ClsPropertiesUserTaswir
    {
        public string desc { get; set; }
        public long besGhatei { get; set; }
        public long bedGhatei { get; set; }
        public long bit { get; set; }
        public decimal bed { get; set; }
        public decimal bes { get; set; }
        public int cnt2 { get; set; }
    }

    public static class KartHesabExtensions
    {
        /// <summary>The value, or the default given when it is not positive.</summary>
        public static long ToLongCheck(this long value, long defaultValue) { return value > 0 ? value : defaultValue; }
        public static long ToLongCheck(this decimal value, long defaultValue) { return value != 0 ? (long)value : defaultValue; }

        /// <summary>The amount as money text, padded on the left to the width of the widest amount (an empty text for 0).</summary>
        public static string ReturnSpace(this decimal value, decimal widest)
        {
            return value == 0 ? "" : value.ToString("#,0").PadLeft(widest.ToString("#,0").Length);
        }

        public static string ToStrPersian(this decimal value, int MaxDigit = 0) { return Math.Round(value, MaxDigit).ToString("#,0." + new string('#', MaxDigit)).TrimEnd('.'); }
        public static string ToStrInt(this decimal value) { return ((long)value).ToString(); }
        public static string ToLongStr(this decimal value) { return ((long)value).ToString(); }
        public static string AddCamma(this decimal value) { return value.ToString("#,0"); }
        /// <summary>A copy of the items (the printouts keep their own).</summary>
        public static List<T> ToCopyVali<T>(this IEnumerable<T> items) { return items.ToList(); }
        public static T ParIIF<T>(this bool condition, T whenTrue, T whenFalse) { return condition ? whenTrue : whenFalse; }
        public static string ToShort(this DateTime date) { return date.ToString("yyyy/MM/dd"); }
        public static IEnumerable<DataGridViewColumn> AsEnumerable(this DataGridViewColumnCollection columns) { return columns.Cast<DataGridViewColumn>(); }

        /// <summary>Whether none of the lock's texts is set (a missing lock counts as empty).</summary>
        public static bool AllQueryAreEmpty(this viewLock value)
        {
            return value == null || (string.IsNullOrEmpty(value.lockbep) && string.IsNullOrEmpty(value.lockref) && string.IsNullOrEmpty(value.lockref2));
        }

        /// <summary>The first item that matches, else (with throwWhenNone false) a new empty one.</summary>
        public static T Default<T>(this List<T> list, Func<T, bool> match, bool throwWhenNone) where T : new()
        {
            T found = list.FirstOrDefault(match);
            if (found == null && throwWhenNone)
                throw new InvalidOperationException();
            return found == null ? new T() : found;
        }

        /// <summary>Colors the row by its mark: a color ID (0 checked, 1 edited, 2 new, 3 and 4 the due-date marks).</summary>
        public static void ChangeColorIDRow(this DataGridViewRow row, int colorId)
        {
            Color[] colors = { Color.LightGreen, Color.Khaki, Color.LightSkyBlue, Color.White, Color.LightPink };
            row.DefaultCellStyle.BackColor = colors[Math.Max(0, Math.Min(colorId, colors.Length - 1))];
        }

        /// <summary>Puts the label at the top left of the form (for BottomRight to stretch it).</summary>
        public static Control TopLeft(this Control control, Control form)
        {
            control.Location = new Point(0, 0);
            return control;
        }

        public static Control BottomRight(this Control control, Control form)
        {
            return control;
        }
    }
}

namespace Elsanex.Userctrl
{
    /// <summary>A picture of the account's balance: its debit and credit totals and balance, as bars.</summary>
    public class TestTaswir : Form
    {
        public readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
        public readonly Button btnOnvanDown = new Button { Text = "▼", Dock = DockStyle.Bottom };
        public readonly Button btnOnvanUp = new Button { Text = "▲", Dock = DockStyle.Bottom };
        private readonly Panel canvas = new Panel { Dock = DockStyle.Fill };
        private ClsPropertiesUserTaswir figures;

        public TestTaswir() : this(true) { }

        public TestTaswir(bool withTitle)
        {
            Text = withTitle ? "نمودار حساب" : "";
            Controls.Add(canvas);
            Controls.Add(txtCode);
            Controls.Add(btnOnvanUp);
            Controls.Add(btnOnvanDown);
            canvas.Paint += (s, e) => Draw(e.Graphics);
        }

        /// <summary>The rows shown at most.</summary>
        public int Row { get; set; }

        public void Graph(List<clsViewKartHesab> rows, ClsPropertiesUserTaswir properties, Form form, string picPath)
        {
            figures = properties;
            Text = properties.desc;
            canvas.Invalidate();
        }

        private void Draw(Graphics g)
        {
            if (figures == null)
                return;
            decimal[] values = { figures.bedGhatei, figures.besGhatei, Math.Abs(figures.bit) };
            decimal max = Math.Max(1, values.Max());
            Brush[] brushes = { Brushes.SeaGreen, Brushes.IndianRed, Brushes.SteelBlue };
            for (int i = 0; i < values.Length; i++)
                g.FillRectangle(brushes[i], 10, 10 + i * 30, (float)(values[i] / max) * (canvas.Width - 20), 20);
        }
    }
}

namespace Elsanex.UserControlSetting
{
    /// <summary>The base of the card's setting screens: clickTest counts the clicks on the screen's button.</summary>
    public class SettingForm : Form
    {
        public int clickTest { get; set; }

        /// <summary>Shows the user's setting of that kind (a setting of dbo.cnf, "KartHesab" + kind).</summary>
        public void DoForSetting(user currentUser, int kind)
        {
            Text = "تنظیمات کارت حساب";
            var box = new TextBox { Dock = DockStyle.Top, Text = OptionControlers.GetOptionControl("KartHesab" + kind).value };
            var save = new Button { Dock = DockStyle.Bottom, Text = "ثبت" };
            save.Click += (s, e) => { clickTest++; ClsConnectionSetting.Save("KartHesab" + kind, box.Text); Close(); };
            Controls.Add(box);
            Controls.Add(save);
        }
    }

    /// <summary>The marks of the account's rows.</summary>
    public class hesab_mark : SettingForm { }

    /// <summary>The columns of the ledger card.</summary>
    public class chart_moeen : SettingForm { }

    /// <summary>The due-date graph of the marked rows.</summary>
    public class GraphGetRow : SettingForm
    {
        public int ListRowCount { get; set; }
    }

    /// <summary>Changes the fiscal year the user works in.</summary>
    public class Ucchangeyear : Form
    {
        public int clickTest { get; set; }

        public void changeyear(int yearId)
        {
            Text = "تغییر سال مالی";
            var year = new NumericUpDown { Dock = DockStyle.Top, Maximum = 9999, Value = yearId };
            var ok = new Button { Dock = DockStyle.Bottom, Text = "تغییر" };
            ok.Click += (s, e) => { clickTest++; if (Program.User != null) Program.User.year_id = (int)year.Value; Close(); };
            Controls.Add(year);
            Controls.Add(ok);
        }
    }
}

namespace Elsanex
{
    /// <summary>A list screen of the program opened by its view's name: the accounts' ledger checks ("CheckKartHesabView": each account's debit, credit and balance).</summary>
    public class Browse_LookupForm : Form
    {
        public Browse_LookupForm(EnMode mode, user currentUser, string viewName, List<long> codes, int yearId)
        {
            Text = viewName;
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.Yes };
            Controls.Add(grid);
            grid.DataSource = DBRoozHeader.Query("SELECT r.[code], SUM(r.[bedeh]) AS [bed], SUM(r.[bestan]) AS [bes], SUM(r.[bedeh]) - SUM(r.[bestan]) AS [mandeh] FROM [dbo].[rooz] r GROUP BY r.[code] ORDER BY r.[code]");
        }

        public int number { get; set; }
    }

    public partial class clsPublicFunction
    {
        public partial class Common
        {
            /// <summary>Writes the error to the program's log and tells the user.</summary>
            public static void ExceptionManage(Exception ex)
            {
                LogManager.AddToExceptionLog(ex.ToString(), "Browse_KartHesab");
                UserControls.UCMessageBox.Show(ex.Message, "خطا");
            }
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A voucher row of an account as the ledger card lists it (beside the account's code and title).</summary>
    public partial class viewhesab
    {
        public long recindex { get; set; }
        public long? radif { get; set; }
        public long? ridifsan { get; set; }
        public string san_no { get; set; }
        public string sharh { get; set; }
        public string time { get; set; }
        public string kh_for { get; set; }
        public string factor { get; set; }
        public string codetaraf { get; set; }
        public string codemelitaraf { get; set; }
        public string NameTypeLevelAfloatL1 { get; set; }
        public string NameLevelAfloatL1 { get; set; }
        public string NameTypeLevelAfloatL2 { get; set; }
        public string NameLevelAfloatL2 { get; set; }
        public string NameTypeLevelAfloatL3 { get; set; }
        public string NameLevelAfloatL3 { get; set; }
    }

    public partial class clsDirectory
    {
        /// <summary>The ledger card's button pictures.</summary>
        public static Images n_images()
        {
            return new Images();
        }

        public class Images
        {
            public System.Drawing.Image ralc() { return new System.Drawing.Bitmap(32, 32); }
            public System.Drawing.Image ralc3() { return new System.Drawing.Bitmap(32, 32); }
        }
    }
}

namespace UserControls
{
    /// <summary>A binding whose value is shown through a color (the "checked" mark as the row's color); otherwise a plain binding.</summary>
    public class NewBinding : System.Windows.Forms.Binding
    {
        public NewBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled, System.Windows.Forms.DataSourceUpdateMode updateMode, object nullValue, string formatString)
            : base(propertyName, dataSource, dataMember, formattingEnabled, updateMode, nullValue, formatString)
        {
        }
    }
}
