using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Utilities
{
    // The SMS pattern screen (frmAddEditDelSMSpattern): its numbers, messages, captions, look-up and checks.

    /// <summary>The buttons of a question.</summary>
    public enum MsgBoxBtnType { BtnYesNo }

    /// <summary>A text or value as a whole number (0 where it is none).</summary>
    public static class Comon
    {
        public static int cInt(object value)
        {
            return value.ToInt32();
        }
    }

    /// <summary>The messages the pattern screen shows.</summary>
    public static class MassageBoxStatic
    {
        public static void ShowWarningMessage(string text)
        {
            MessageBox.Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowExceptionMessage(Exception error, IWin32Window owner)
        {
            MessageBox.Show(owner, error.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>The caption of a screen's state (add, edit, browse).</summary>
    public static class PrilarioSetting
    {
        public static string GetDescSetrr(EnSetrr setrr)
        {
            return setrr == EnSetrr.Insert || setrr == EnSetrr.Add ? "ثبت" : setrr == EnSetrr.Edit ? "اصلاح" : "مشاهده";
        }
    }

    /// <summary>The SMS patterns to pick one from (its number goes back in the list's Tag).</summary>
    public static class SMSPattern_LookUp
    {
        public static Form frmSMSPatternLookup(out bool picked)
        {
            var form = new Form { Text = "الگوهای پیامک", RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(320, 300) };
            var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", ValueMember = "ID" };
            using (var db = new LinqDataBaseDataContext())
                list.DataSource = db.smspatterns.OrderBy(p => p.ID).ToList();
            list.DoubleClick += (s, e) => { form.Tag = list.SelectedValue; form.DialogResult = DialogResult.OK; };
            form.Controls.Add(list);
            picked = form.ShowDialog() == DialogResult.OK;
            return form;
        }
    }

    public static class SMSPatternExtensions
    {
        /// <summary>The enum member's number as a small number.</summary>
        public static sbyte ToInt8(this Enum value)
        {
            return Convert.ToSByte(value);
        }

        /// <summary>The place of a character of a text from its index (on the first line).</summary>
        public static System.Drawing.Point GetCharPoint(this int index)
        {
            return new System.Drawing.Point(index, 0);
        }

        /// <summary>The uses of the SMS pattern of that number.</summary>
        public static SMSPatternUses GetDBOpration(this int code)
        {
            return new SMSPatternUses(code);
        }
    }

    /// <summary>Where an SMS pattern is in use: the club groups' settings.</summary>
    public class SMSPatternUses
    {
        private readonly int code;

        public SMSPatternUses(int code)
        {
            this.code = code;
        }

        public int IsSMSPatternExist()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.clienteleclubgroupsmspatterns.Count(g => g.SMSPatternID == code);
        }
    }

    public partial class ListCombo
    {
        /// <summary>The text a list shows for the item.</summary>
        public string display => Name;
    }
}
