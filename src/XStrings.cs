using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    // The X family the receipts list (BrowseResidChekAndResidNagdi) is written against: its loader, texts, forms,
    // data, messages and settings.

    /// <summary>Makes sure the family is loaded before a screen of it starts.</summary>
    public static class XLoader
    {
        public static void reff()
        {
        }
    }

    /// <summary>The screens closed while they loaded; a screen makes sure it is known before it starts.</summary>
    public static class xKilledFormInfo1
    {
        public static void reff()
        {
        }
    }

    /// <summary>The texts of the screens.</summary>
    public static class XStrings
    {
        public const string ta = "تا";
        public const string Error = "خطا";
        public const string ErrorInChangingRow = "خطا در رفتن به سطر دیگر";

        /// <summary>A Gregorian date (yyyy/MM/dd) as a Persian one; a Persian date stays as it is.</summary>
        public static string GetMiladiToShamsiDate(string date)
        {
            DateTime miladi;
            if (DateTime.TryParseExact(date, new[] { "yyyy/MM/dd", "yyyy-MM-dd", "yyyy/M/d" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out miladi) && miladi.Year > 1700)
                return PersianDate.ToShamsi(miladi);
            return date;
        }

        public static class gStr_TitleTerminology
        {
            public static class gStr_TitleForms
            {
                public const string ChekhayeDaryaftaneShode = "چک های دریافت نشده";
                public const string ChekhayeDaryaftaneShodeEntekhabShode = "چک های دریافت نشده انتخاب شده";
                public const string ChekhayeResidePasAz = "چک های رسید پس از";
                public const string ChekhayeResidePasAzEntekhabShode = "چک های رسید پس از، انتخاب شده";

                public static void reff()
                {
                }
            }

            public static class gStr_TitleFields
            {
                public const string ShMozee = "شماره موضوع";
                public const string ShHesab = "شماره حساب";
                public const string ShBank = "بانک";
                public const string Sharh = "شرح";
                public const string Kasr = "کسر";
                public const string Zarib = "ضریب";
                public const string Mablagh = "مبلغ";
            }

            public static class gStr_TitleCompanies
            {
                public const string CountMozee = "تعداد موضوع";
            }
        }
    }

    /// <summary>The program's own window parts.</summary>
    public static class XForms
    {
        public static class XSystem
        {
            /// <summary>The program's icon: the main window's.</summary>
            public static Icon Icon { get { return Global.gMainForm != null && Global.gMainForm.Icon != null ? Global.gMainForm.Icon : SystemIcons.Application; } }
        }
    }

    /// <summary>Runs the database's procedures by name.</summary>
    public static class XData
    {
        /// <summary>The rows of the procedure (a method of the data context of that name) for the values, as a table of a data set.</summary>
        public static DataSet OpenProcedure(string procedure, params object[] values)
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var method = db.GetType().GetMethod(procedure);
                if (method == null)
                    throw new MissingMethodException("The database holds no procedure " + procedure + ".");
                var rows = (IEnumerable)method.Invoke(db, values);
                var itemType = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : typeof(object);
                var properties = itemType.GetProperties();
                var table = new DataTable(procedure);
                foreach (var p in properties)
                    table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                foreach (var row in rows)
                    table.Rows.Add(properties.Select(p => p.GetValue(row) ?? DBNull.Value).ToArray());
                var set = new DataSet();
                set.Tables.Add(table);
                return set;
            }
        }
    }

    public static class XMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxIcon icon)
        {
            return UserControls.UCMessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }
    }

    /// <summary>Settings the screens share.</summary>
    public static class XGlobalVariableElsanex
    {
        /// <summary>The rows a list shows at once.</summary>
        public static int gInt_NRowGridView = 10;
    }

    public static class xFormatString
    {
        /// <summary>A date kept as a number (yyyyMMdd) shown as yyyy/MM/dd.</summary>
        public const string NummericDate = "0000/00/00";
    }

    /// <summary>The lists a grid's columns choose their values from: the letter types and the letters of a type.</summary>
    public static class SetGridEditor
    {
        /// <summary>The letter types (none kept by this program), filtered by the row filter.</summary>
        public static DataView FillCmbLetterType(string filter)
        {
            var table = new DataTable();
            table.Columns.Add("jInnerIdLetterType", typeof(int));
            table.Columns.Add("Selected", typeof(bool));
            return new DataView(table, filter, "", DataViewRowState.CurrentRows);
        }

        /// <summary>The letters of the type (none kept by this program), filtered by the row filter.</summary>
        public static DataView FillCmbLetterByType(int type, string filter, string mode)
        {
            var table = new DataTable();
            table.Columns.Add("jInnerIdLetter", typeof(int));
            table.Columns.Add("Selected", typeof(bool));
            return new DataView(table, filter, "", DataViewRowState.CurrentRows);
        }
    }
}
