using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The helpers the permanent closing of accounts (frmBastanHesabDaem) works through: the voucher
    // writer of the new period (san_no), the balance query and control helpers (Function), and the
    // settings it reads.

    /// <summary>The property of the controls that Function.setValueToControls sets.</summary>
    public enum ButtonProperty
    {
        Enabled,
        Visible,
    }

    /// <summary>The forms that Global.FennotroFormOfNameTable opens by the table they work on.</summary>
    public enum NameTables
    {
        /// <summary>The balances carried over into the new period (frmPotential).</summary>
        Potential,
    }

    /// <summary>Which vouchers the balance query reads: those dated between the two dates (das).</summary>
    public enum DateTimeDuration
    {
        das,
    }

    /// <summary>The grid columns whose settings the user may make automatic (GetKhodkar).</summary>
    public enum KGridHKomakS
    {
        Col_SetrrHBastan = 1,
    }

    /// <summary>The user working now and the day the work is for.</summary>
    public static class Current
    {
        public static string UserName { get { return Program.User == null ? "" : Program.User.user_name; } }
        public static DateTime BeginingWorkingDateTime { get { return DateTime.Today; } }
    }

    /// <summary>Yes/No questions to the user.</summary>
    public static class frmMsg
    {
        public static bool Ask(string text, bool defaultYes)
        {
            return UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }
    }

    /// <summary>The closing's messages.</summary>
    public class ClosingMessages
    {
        public string MGNosandogh = "صندوق تعریف نشده است";
        public string MGNonEslah = "اصلاح";
        public string MGNonEslah1 = "اصلاح فقط در انتقال مجدد ممکن است";
        public string MGEslahCopy = "حساب مبدا در دوره جدید اصلاح شود؟";
    }

    /// <summary>Lays out group panels and tables the same way on every screen.</summary>
    public class NormalizeControls
    {
        public void NormalizeGP(ref UserControls.NewUCGroupPanel panel)
        {
            panel.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>Gives the table's columns equal shares of its width.</summary>
        public void NormalizeTableLayoutPanelCols(ref UserControls.UCTableLayoutPanel table)
        {
            table.ColumnStyles.Clear();
            for (int i = 0; i < table.ColumnCount; i++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / table.ColumnCount));
        }
    }

    /// <summary>The user's grid settings: whether a column is filled automatically (setting "HKomak" + column in dbo.cnf is "1").</summary>
    public class FennotroHKomakSetrrCols
    {
        public bool GetKhodkar(user currentUser, short column)
        {
            string code = "HKomak" + column;
            using (var db = new LinqDataBaseDataContext())
                return db.cnfs.Where(c => c.code == code).Select(c => c.txt).FirstOrDefault() == "1";
        }
    }

    /// <summary>Opens the form that works on a table.</summary>
    public class FennotroFormOfNameTable
    {
        public frmPotential FormOfNameTable(NameTables table)
        {
            return new frmPotential();
        }
    }

    /// <summary>
    /// The voucher writer of the closing: numbers and writes opening vouchers (dbo.roozheader with
    /// its rows in dbo.rooz) into the new period, the period after the user's fiscal year.
    /// </summary>
    public class san_no
    {
        /// <summary>The kinds of voucher.</summary>
        public enum CodeSanadsType
        {
            عادی,
            افتتاحیه,
        }

        /// <summary>The number of the last voucher written.</summary>
        public static decimal No { get; private set; }

        /// <summary>The new period's code.</summary>
        public static int NewDorehId { get { return (Program.User == null ? 0 : Program.User.year_id) + 1; } }

        /// <summary>The next free voucher number of the new period (of the numbering series given).</summary>
        public static decimal CurrentNumber(LinqDataBaseDataContext db, string series)
        {
            object max = DBRoozHeader.FindMaxSanNo(NewDorehId, "5");
            return (max == null || max is DBNull ? 0 : max.ToDecimal()) + 1;
        }

        /// <summary>
        /// Writes a voucher of the kind into the new period: number sanNo (0 takes the next one), the
        /// amount debited to codeBed and credited to codeBes; a zero amount writes the header only.
        /// reference is kept in the rows' description. Returns the voucher's code.
        /// </summary>
        public static long InsertSanads(LinqDataBaseDataContext db, decimal sanNo, int kind, decimal amount, string userName, string date,
            CodeSanadsType type, decimal codeBed, string sharh, int radifBed, decimal reference, decimal codeBes, int radifBes, bool temporary)
        {
            if (sanNo == 0)
                sanNo = CurrentNumber(db, kind.ToString());
            var header = new clsDBRoozHeader
            {
                DorehId = NewDorehId,
                san_no = sanNo,
                Date = date,
                Sharh = sharh,
                Vazz = (int)type,
                UserId = Program.User == null ? 0 : Program.User.ID,
                DefineDatabase = 3,
                SanadType = temporary ? 1 : 0,
            };
            long codeRooz = DBRoozHeader.Insert(header);
            No = sanNo;
            if (amount != 0)
            {
                string rowSharh = reference == 0 ? sharh : sharh + " " + reference.ToString();
                db.UpDateSanadSubst(codeRooz, codeBed, Math.Abs(amount), 0, date, rowSharh);
                db.UpDateSanadSubst(codeRooz, codeBes, 0, Math.Abs(amount), date, rowSharh);
            }
            return codeRooz;
        }
    }

    /// <summary>The result of the balance query: the accounts with their balances.</summary>
    public class Select
    {
        public List<viewhesab> Rows { get; set; } = new List<viewhesab>();
    }

    /// <summary>The helpers of the closing's screens.</summary>
    public class Function
    {
        /// <summary>Sets the property of the controls of that type under parent (by name, or those named in values); a bool among values is the value set, else true.</summary>
        public static void setValueToControls(Type type, Control parent, string name, object value, ButtonProperty property, params object[] values)
        {
            if (parent == null)
                return;
            bool state = values.OfType<bool>().Cast<bool?>().FirstOrDefault() ?? true;
            var names = values.OfType<string>().ToList();
            foreach (Control control in All(parent).Where(c => type.IsInstanceOfType(c) && (c.Name == name || names.Contains(c.Name))))
            {
                if (property == ButtonProperty.Enabled) control.Enabled = state;
                else control.Visible = state;
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        /// <summary>The table the panel fills (its Tag); null when none is chosen.</summary>
        public static string GetFillTable(Control panel)
        {
            return panel.Tag as string;
        }

        /// <summary>The rows of the table that the condition (which may read the screen's cells) picks, tested as they are read.</summary>
        public static IEnumerable<T> SelectWhere<T>(IQueryable<T> source, Expression<Func<T, bool>> predicate)
        {
            return source.AsEnumerable().Where(predicate.Compile());
        }

        public static string GetShamsiDate(DateTime date)
        {
            return PersianDate.ToShamsi(date);
        }

        public static string GetTimeHHmmss()
        {
            return DateTime.Now.ToString("HH:mm:ss");
        }

        /// <summary>
        /// The balances of the accounts (but the account except) from the vouchers dated startDate to
        /// endDate: each account with a balance is added to list as its code followed by its balance
        /// (debit less credit).
        /// </summary>
        public static Select HappendSelect2(LinqDataBaseDataContext db, decimal except, int from, int to, bool withZero, int level,
            ref List<decimal> list, DateTimeDuration duration, string startDate, string endDate)
        {
            var result = new Select();
            var rows = DBRoozHeader.Query("SELECT r.[code], SUM(r.[bedeh]) AS [bed], SUM(r.[bestan]) AS [bes] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] " +
                "WHERE h.[Date] >= @p0 AND h.[Date] <= @p1 GROUP BY r.[code] ORDER BY r.[code]", startDate ?? "", endDate ?? "9999/99/99");
            var titles = db.hesabs.ToList().ToDictionary(h => h.code, h => h.title);
            foreach (System.Data.DataRow row in rows.Rows)
            {
                decimal code = row["code"].ToDecimal(), bed = row["bed"].ToDecimal(), bes = row["bes"].ToDecimal();
                if (code == except || (!withZero && bed == bes))
                    continue;
                string title;
                titles.TryGetValue(code, out title);
                result.Rows.Add(new viewhesab { code = code, onvan = title, bed = bed, bes = bes });
                list.Add(code);
                list.Add(bed - bes);
            }
            return result;
        }

        // customers of a visitor: the grid's columns, in their order
        /// <summary>Adds the columns to the grid.</summary>
        public void SetColumnPropertis(DataGridView grid, Form form, Utilities.ClsColumnProperties[] columns)
        {
            foreach (var column in columns)
                column.SetColumns(ref grid);
        }
    }

    /// <summary>Turns the text boxes of a panel of the screen on or off.</summary>
    public static class ManageProperty
    {
        /// <summary>The text boxes inside the control named name (within table) are made editable or not.</summary>
        public static void SetTxtsVal(ref UserControls.UCTableLayoutPanel table, string name, int kind, bool enabled)
        {
            Control target = table.Name == name ? table : table.Controls.Find(name, true).FirstOrDefault();
            if (target == null)
                return;
            foreach (TextBoxBase box in Boxes(target))
                box.ReadOnly = !enabled;
        }

        private static IEnumerable<TextBoxBase> Boxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBoxBase) yield return (TextBoxBase)c;
                foreach (TextBoxBase b in Boxes(c)) yield return b;
            }
        }
    }

    /// <summary>The order rows (makoos: the reverse rows of the closing voucher) the closing may add; whether they are added is kept in dbo.cnf ("LastMakosed").</summary>
    public static class ClsMakseds
    {
        /// <summary>The grid's rows each carry an account code and an amount.</summary>
        public static bool IsValid(Fennotro8DataGridView grid)
        {
            return grid.isValid();
        }

        /// <summary>Records that the reverse rows are added; with isEdit the setting is kept as it was.</summary>
        public static bool AddMakseds(bool isEdit)
        {
            if (!isEdit)
                ClsConnectionSetting.Save("LastMakosed", "1");
            return true;
        }
    }

    /// <summary>The connection's settings kept in dbo.cnf.</summary>
    public static class ClsConnectionSetting
    {
        /// <summary>Without reverse rows, the closing numbers them automatically again.</summary>
        public static void UpdateMakosedAutoCode()
        {
            Save("LastMakosed", "0");
        }

        internal static void Save(string code, string value)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.cnfs.FirstOrDefault(c => c.code == code);
                if (row == null)
                    db.cnfs.InsertOnSubmit(row = new cnf { code = code });
                row.txt = value;
                db.SubmitChanges();
            }
        }
    }

    /// <summary>Tells the user which period the carried-over accounts went to.</summary>
    public static class New_Enteghal
    {
        public static void ViewSub(string nameNewSal, string nameSubstation)
        {
            UserControls.UCMessageBox.Show("حسابهای منتقل نشده در فهرست مغایرتها ثبت شد" + Environment.NewLine + nameNewSal + " " + nameSubstation);
        }
    }
}
