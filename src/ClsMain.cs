using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>Helpers the screens share: their captions from the string resources, number and menu text
    /// clean-up, and the common look of their grids.</summary>
    public static class ClsMain
    {
        static readonly ResourceManager strings = new ResourceManager("Elsanex.ClsMain", typeof(ClsMain).Assembly) { IgnoreCase = true };

        /// <summary>The caption stored under key (ClsMain.resx), in any case of its letters; the key itself where none is stored.</summary>
        public static string GetResourceStr(string key)
        {
            string text = null;
            try
            {
                text = strings.GetString(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return string.IsNullOrEmpty(text) ? key : text;
        }

        /// <summary>A menu caption without its access-key marks ('&amp;').</summary>
        public static string MenuTextRemoveUnderLine(string text)
        {
            return (text ?? "").Replace("&&", "\0").Replace("&", "").Replace("\0", "&");
        }

        /// <summary>Persian or Arabic digits written as 0-9, so dates and numbers typed in Persian can be read.</summary>
        public static string ReplaceNumberWithStandard(string text)
        {
            return ClsNumber.ToLatinDigits(text ?? "");
        }

        /// <summary>True when the value (a grid cell, say) holds a number, in any digits.</summary>
        public static bool IsNumeric(object value)
        {
            if (value == null || value == DBNull.Value)
                return false;
            decimal d;
            return decimal.TryParse(ReplaceNumberWithStandard(Convert.ToString(value, CultureInfo.InvariantCulture)).Trim(),
                NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>The look every list grid shares: right to left, read only, whole rows selected.</summary>
        public static void DataGridViewSetting(DataGridView grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.AutoGenerateColumns = false;
        }

        /// <summary>Asks the user with the program's message box and gives the answer.</summary>
        public static DialogResult MyMessageBox(string text, string caption, EnMessageBoxButtons buttons, EnMessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons == EnMessageBoxButtons.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK,
                icon == EnMessageBoxIcon.Question ? MessageBoxIcon.Question : MessageBoxIcon.None,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }

        // marketer net performance report
        /// <summary>The title of the kind of factors applied, and its number.</summary>
        public static string[] GetTitleApplyAvamelType(ApplyAvamelType type)
        {
            return new[] { type.ToString(), ((int)type).ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>The values of the value column of the rows whose select column is ticked, joined with commas.</summary>
        public static string ListSelectValueInColumn(BindingSource source, string selectColumn, string valueColumn, string prefix)
        {
            var values = new System.Collections.Generic.List<string>();
            foreach (IGMainTable row in source.List)
                if (true.Equals(row.GetValue(selectColumn)))
                    values.Add(prefix + Convert.ToString(row.GetValue(valueColumn), CultureInfo.InvariantCulture));
            return string.Join(",", values);
        }

        // subsidiary accounts: the account and cost centre whose detail figures the account screen reads
        public static decimal ValueLocation { get; set; }
        public static int CenterLocarion { get; set; }

        // floating-level balance report: which level's list the picker opens, and the accounts code 197 stands for
        public static EnLevelAfloatPresentState EnFloatState { get; set; } = EnLevelAfloatPresentState.non;

        /// <summary>The codes of the accounts under the general account 197.</summary>
        public static System.Collections.Generic.List<decimal> GetListCodeHesab()
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                return db.viewhesabs.Where(h => h.Code_Hesab_kol == 197).Select(h => h.code).ToList();
        }
    }
}
