using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    // The program's helpers under the names the goods exit slip dialog gives them: its database, settings, formats,
    // messages and checks of dates (dates written as eight digits, yyyymmdd).
    public static class CoreSystem
    {
        /// <summary>The company database as the dialog reads it.</summary>
        public static Fennotro2DB objFennotro2DB
        {
            get { return new Fennotro2DB(); }
        }

        public static readonly CoreSetting clSetting = new CoreSetting();
        public static readonly ConfigCenter clConfigCenter = new ConfigCenter();

        /// <summary>Today (Shamsi) as eight digits.</summary>
        public static string CurrentDateTimeSt
        {
            get { return PersianDate.ToShamsi(DateTime.Today).Replace("/", ""); }
        }

        public static string TitleMessage
        {
            get { return "پیام"; }
        }

        /// <summary>Whether the box holds a code of the format (digits, no longer than its length); a wrong one is marked
        /// on the box unless only checked.</summary>
        public static bool ChechFormat(ConfigCenter.Format format, TextBox box, ChekMode mode, bool showMessage)
        {
            string text = box.Text.Trim();
            bool valid = text.Length <= format.MaxLen && text.All(char.IsDigit);
            if (!valid && mode != ChekMode.Check)
                new ModCore._ValidationErrorHandling(box, "کد وارده معتبر نیست", ModCore.ErrorType.Warning);
            return valid;
        }

        /// <summary>The program's message box: the text (or the caption where there is no text) under the title.</summary>
        public static DialogResult MessageBoxEx(string text, string caption, string title, ModCore.ErrorType type, string button1, string button2, string button3,
            Color foreColor, Color backColor, bool option1, bool option2, bool option3, bool option4, bool option5, bool option6)
        {
            return UCMessageBox.Show(string.IsNullOrEmpty(text) ? caption : text, title);
        }

        /// <summary>Asks the question about the text; "تایید" when the user agrees.</summary>
        public static string M_GetHoseInfo(string text, string question)
        {
            return UCMessageBox.Show(question + " " + text, TitleMessage, MessageBoxButtons.YesNo) == DialogResult.Yes ? "تایید" : "";
        }
    }

    public class CoreSetting
    {
        public DisplaySetting display { get; } = new DisplaySetting();

        public class DisplaySetting
        {
            /// <summary>The display switches the user turned on.</summary>
            public List<string> Switches { get; } = new List<string>();
        }
    }

    public class ConfigCenter
    {
        public FormatList EnFormat { get; } = new FormatList();

        public class FormatList
        {
            /// <summary>An invoice's code: up to ten digits, padded with zeros.</summary>
            public Format Code { get; } = new Format { MaxLen = 10, Pouchkey = '0' };
        }

        public class Format
        {
            public int MaxLen { get; set; }
            public char Pouchkey { get; set; }
        }
    }

    /// <summary>The company database as the dialog reads it: the invoices, the saved exit slip reports and their report.</summary>
    public class Fennotro2DB
    {
        /// <summary>The number in the text (0 for none).</summary>
        public decimal Val(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        public IEnumerable<ViewFactorAmaliat> ViewFactorAmaliat
        {
            get { using (var db = new LinqDataBaseDataContext()) return db.ViewFactorAmaliats.ToList(); }
        }

        public IEnumerable<DataBaseControlers.Class.F_ReportBargKhorojKala.View.ClsViewReportBargKhorojKala> ViewReportBargKhorojKala
        {
            get { using (var db = new LinqDataBaseDataContext()) return db.GetTable<DataBaseControlers.Class.F_ReportBargKhorojKala.View.ClsViewReportBargKhorojKala>().ToList(); }
        }

        /// <summary>The saved exit slip rows: of the report (its number given), else of the account (0: all), the invoice
        /// (none: all) and the days (a bound left empty: none).</summary>
        public DataTable repReportBargKhorojKala(decimal codeHesab, string factor, string azTarikh, string taTarikh, DataTable selected, int reportID)
        {
            var rows = ViewReportBargKhorojKala.Where(r => reportID != 0 ? r.ReportID == reportID :
                (codeHesab == 0 || r.PersonalCode == codeHesab) && (string.IsNullOrEmpty(factor) || r.FactorCode == factor) && r.InDays(azTarikh, taTarikh));
            return DataBaseControlers.Class.F_ReportBargKhorojKala.View.ClsViewReportBargKhorojKala.ToTable(rows);
        }
    }

    public class ModCore
    {
        public enum ErrorType { Warning, Error, Information }

        /// <summary>Marks the control with the message (the error sign beside it) until its text changes.</summary>
        public class _ValidationErrorHandling
        {
            public _ValidationErrorHandling(Control control, string message, ErrorType type)
            {
                var provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                provider.SetError(control, message);
                EventHandler clear = null;
                clear = (s, e) => { provider.SetError(control, ""); control.TextChanged -= clear; };
                control.TextChanged += clear;
            }
        }
    }

    /// <summary>Checks of Shamsi dates written as eight digits (or yyyy/mm/dd).</summary>
    public class SDate
    {
        private static bool Valid(string text)
        {
            string digits = (text ?? "").Replace("/", "");
            return digits.Length == 8 && digits.All(char.IsDigit) && PersianDate.IsValid(digits.Substring(0, 4) + "/" + digits.Substring(4, 2) + "/" + digits.Substring(6, 2));
        }

        /// <summary>Whether the date is valid; the message shows where it is not and showMessage is set.</summary>
        public bool Check_Date(string text, bool showMessage, string message)
        {
            bool valid = Valid(text);
            if (!valid && showMessage)
                UCMessageBox.Show(message, CoreSystem.TitleMessage);
            return valid;
        }

        /// <summary>The date where it is valid, else "ERROR" (the message shown unless quiet).</summary>
        public string IsPersianDate(string text, string message, bool quiet)
        {
            if (Valid(text))
                return text;
            if (!quiet)
                UCMessageBox.Show(message, CoreSystem.TitleMessage);
            return "ERROR";
        }
    }

    /// <summary>Picks a day between the two given: the day typed as eight Shamsi digits.</summary>
    public class frmGetDate : Form
    {
        public readonly TextBox txtDate = new TextBox { Dock = DockStyle.Top };
        private readonly DateTime from, to;

        public frmGetDate(DateTime from, DateTime to)
        {
            this.from = from;
            this.to = to;
            Text = "تاریخ";
            Size = new Size(240, 110);
            StartPosition = FormStartPosition.CenterParent;
            RightToLeft = RightToLeft.Yes;
            txtDate.Text = CoreSystem.CurrentDateTimeSt;
            var ok = new Button { Text = "تایید", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                DateTime? day = PersianDate.ToMiladi(txtDate.Text.Length == 8 ? txtDate.Text.Insert(6, "/").Insert(4, "/") : txtDate.Text);
                if (day == null || day < this.from || day > this.to)
                    return;
                DialogResult = DialogResult.OK;
            };
            Controls.Add(txtDate);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>Lays the dialog's controls of a kind in the program's look (right to left, its font).</summary>
    public static class SetProperty
    {
        public static void SetDefaultObject<T>(Control owner) where T : Control
        {
            foreach (var control in All(owner).OfType<T>())
                control.RightToLeft = RightToLeft.Inherit;
        }

        public static void SetDefaultObject(Form form)
        {
            form.RightToLeft = RightToLeft.Yes;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }
    }

    /// <summary>The days the dialog starts with: the server's (this machine's) day, and the day a month before, both Shamsi
    /// as eight digits.</summary>
    public static class Class_BasicOperation
    {
        public static string ServerDate()
        {
            return CoreSystem.CurrentDateTimeSt;
        }

        public static string GetDateMonthAgoShamsi(string day)
        {
            DateTime? date = PersianDate.ToMiladi(day.Insert(6, "/").Insert(4, "/"));
            return PersianDate.ToShamsi((date ?? DateTime.Today).AddMonths(-1)).Replace("/", "");
        }
    }

    public static class clsFunction
    {
        /// <summary>Asks whether to leave the screen.</summary>
        public static DialogResult MessageBoxForExit()
        {
            return UCMessageBox.Show("آیا از خروج اطمینان دارید؟", CoreSystem.TitleMessage, MessageBoxButtons.YesNo);
        }
    }

    /// <summary>A text box for numbers and a radio button, under the names the dialog's look gives them.</summary>
    public class NumTextBox : Amin8TextBox
    {
    }

    public class UCRadioButton : MyRadioButton
    {
    }
}
