using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    partial class Browse_FishEditedBRiz
    {
        /// <summary>The preview key of the screen, and the action it runs.</summary>
        private readonly KeyButton btnPreview = new KeyButton();

        /// <summary>Gives every row of both grids the grids' own colours again.</summary>
        private void RowColorClear()
        {
            foreach (DataGridView grid in new DataGridView[] { dgvEditedFactor, dgvEndFactor })
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.DefaultCellStyle.BackColor = Color.Empty;
                    row.DefaultCellStyle.ForeColor = Color.Empty;
                }
        }
    }

    /// <summary>The keys a screen's actions are bound to.</summary>
    public enum MyKeyValue { None, Show, Print, Exit }

    /// <summary>A key of a screen and the action it stands for.</summary>
    public class KeyButton
    {
        public MyKeyValue Button { get; set; }
    }

    /// <summary>The colours the history lines are marked with (their Color_ID is the colour's ARGB).</summary>
    public enum BedB_MyColor { White, Orange, Blue, Red }

    /// <summary>Conversions of colours: a named colour to its number and back, and the text colour readable on a colour.</summary>
    public static class GatC_Color
    {
        public static int cInt(BedB_MyColor color)
        {
            return cColor(color).ToArgb();
        }

        public static int cInt(object value)
        {
            return GatC_int.cInt(value);
        }

        public static Color cColor(BedB_MyColor color)
        {
            return Color.FromName(color.ToString());
        }

        public static Color cColor(int argb)
        {
            return Color.FromArgb(argb);
        }

        /// <summary>Black on a light colour, white on a dark one.</summary>
        public static Color cContrastColor(Color color)
        {
            return color.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }
    }

    /// <summary>A cell's or field's value as a number or text: 0 (or "") where it holds none.</summary>
    public static class GatC_long
    {
        public static long cLong(object value)
        {
            long number;
            return value == null || value == DBNull.Value ? 0 : long.TryParse(Convert.ToString(value), out number) ? number : Convert.ToInt64(Convert.ToDecimal(value));
        }
    }

    public static class GatC_int
    {
        public static int cInt(object value)
        {
            int number;
            return value == null || value == DBNull.Value ? 0 : int.TryParse(Convert.ToString(value), out number) ? number : Convert.ToInt32(Convert.ToDecimal(value));
        }
    }

    public static class GatC_double
    {
        public static double cDbl(object value)
        {
            double number;
            return value == null || value == DBNull.Value ? 0 : double.TryParse(Convert.ToString(value), out number) ? number : 0;
        }
    }

    public static class GatC_str
    {
        public static string cStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }

    /// <summary>The site's settings: its language, kind of sales documents, money format and report folder.</summary>
    public static class UserConstants
    {
        public static EnLanguage CurrentLanguage { get { return EnLanguage.Farsi; } }
        public static EnSalesType SalesType { get { return EnSalesType.Factor; } }
        public static string MoneyFormat { get { return "#,0"; } }
        public static string NumberFormat { get { return "#,0.##"; } }
        public static string ReportPath { get { return System.IO.Path.DirectorySeparatorChar + "Reports" + System.IO.Path.DirectorySeparatorChar; } }
    }

    /// <summary>
    /// The user's grants on a screen's rows: to see rows outside the record (RestrictOutSideRow), to see only
    /// (RestrictReadOnly), to see (RestrictRead) or not at all (RestrictNoRead): the administrator has the first and
    /// may see all; the others see only.
    /// </summary>
    public class AccessGrant
    {
        private readonly Func<bool> granted;

        private AccessGrant(Func<bool> granted)
        {
            this.granted = granted;
        }

        public bool Granted { get { return granted(); } }

        private static bool Admin { get { return Program.User != null && Program.User.IsAdmin; } }

        public static AccessGrant RestrictOutSideRow { get; } = new AccessGrant(() => Admin);
        public static AccessGrant RestrictReadOnly { get; } = new AccessGrant(() => !Admin);
        public static AccessGrant RestrictRead { get; } = new AccessGrant(() => true);
        public static AccessGrant RestrictNoRead { get; } = new AccessGrant(() => false);
    }

    /// <summary>Numbers written in Arabic digits.</summary>
    public static class Class_khhesab
    {
        public static string NumberToArabicString(decimal number)
        {
            return new string(number.ToString(System.Globalization.CultureInfo.InvariantCulture).Select(c => c >= '0' && c <= '9' ? (char)('\u0660' + c - '0') : c).ToArray());
        }
    }

    /// <summary>Shows or prints a report design (.rpt) of the drive given with the data set's table and the report's values.</summary>
    public static class ReportTools
    {
        public static void doPrint(string drive, string reportPath, DataSet data, string tableName, string[] names, string title, string value, bool preview)
        {
            var document = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            document.Load(reportPath);
            document.SetDataSource(data);
            for (int i = 0; i < names.Length; i++)
                document.SetParameterValue(names[i], i == 0 ? title : value);
            document.Content.Title = title;
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(document.Content, preview);
        }
    }

    /// <summary>Fills the screens' controls.</summary>
    public static class GatControls
    {
        /// <summary>The combo box shows the table's rows by the display column and hands back the value column.</summary>
        public static void LoadMyCombobox<T>(ComboBox combo, string valueMember, string displayMember, DataTable table)
        {
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
            combo.DataSource = table;
        }
    }

    /// <summary>How the screens' controls take numbers.</summary>
    public static class ComponentHelper
    {
        /// <summary>The grid's numbers may be entered, unless the user may only look (readOnly).</summary>
        public static void SabteArghami(bool readOnly, DataGridView grid)
        {
            grid.ReadOnly = readOnly;
        }
    }
}

