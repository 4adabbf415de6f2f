using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex;
using Utilities;

namespace UserControls
{
    /// <summary>What the screens share about their controls.</summary>
    public static partial class ControlsHelper
    {
        /// <summary>The fields a barcode label may print, separated by '^'.</summary>
        public static string Z_File3 = "PriceKol^Price^Gotr^Serial^Kala^Kala2^Tul^Arz^Barcode^Anbar^Tedad^Baste^Lebel";

        // sales2: a screen's list goes to its binding source, that its grid and boxes read
        public static void BindControls(object list, BindingSource source)
        {
            source.DataSource = list;
        }

        /// <summary>The colour of a label that names what its code found (3) and of one that found nothing (2).</summary>
        public static System.Drawing.Color sampleForeColor3 = System.Drawing.Color.Navy;
        public static System.Drawing.Color sampleForeColor2 = System.Drawing.Color.Red;
    }

    /// <summary>Values the screens share.</summary>
    public static class PublicValue
    {
        /// <summary>The kind of print count a label print reads (the one the print button names).</summary>
        public static string chkCheckPrinter = "4";
    }

    /// <summary>The menus whose captions a screen loads.</summary>
    public enum DBMenu { BarcodePatternPrint, BasicString2083 }

    /// <summary>Text box and language helpers of the screens.</summary>
    public static class Helper
    {
        /// <summary>The box's number with Latin digits; without a minus sign unless the flag allows one.</summary>
        public static void ShowElsanex(Amin8TextBox box, bool allowed)
        {
            string text = ClsNumber.ToLatinDigits((box.Text ?? "").Trim());
            if (!allowed && text.StartsWith("-"))
                text = text.Substring(1);
            box.Text = text;
        }

        /// <summary>Lays the screen out for its menu's language: the program writes Persian, right to left.</summary>
        public static void LoadLanguage(DBMenu menu, LinqDataBaseDataContext db, Form form)
        {
            form.RightToLeft = RightToLeft.Yes;
        }
    }

    /// <summary>What a user may do on a screen.</summary>
    public static class PermissionHelper
    {
        /// <summary>The administrator may do all; for another user the screen only shows: its boxes are read only and
        /// its buttons but the cancel button are off.</summary>
        public static void SetPermission(Form form, int permission)
        {
            var user = (form as Elsanex.Amin8Form)?.CurrentUser;
            if (user != null && user.IsAdmin)
                return;
            foreach (Control control in All(form))
            {
                if (control is TextBoxBase box)
                    box.ReadOnly = true;
                else if (control is ButtonBase button && button != form.CancelButton)
                    button.Enabled = false;
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }
    }

    public enum PopupButtons { OK }
    public enum PopupImage { Info }

    /// <summary>The program's message box with its buttons and picture.</summary>
    public static class UCError
    {
        public static DialogResult Show(string text, string caption, PopupButtons buttons, PopupImage image)
        {
            return UCMessageBox.Show(text, caption, MessageBoxButtons.OK);
        }
    }
}
