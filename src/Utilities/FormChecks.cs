using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Checks a screen's boxes before it saves: each box that must be filled is.</summary>
    public static class CheckControl
    {
        /// <summary>False, with a message and the focus on the box, when a box that must be filled is empty.</summary>
        public static bool CheckControls(IContainer components, Control form)
        {
            foreach (var box in All(form).OfType<Elsanex.Amin8TextBox>())
                if (box.txtMandatory && box.Text.Trim().Length == 0)
                {
                    MsgBox.MsgWarning("مقدار نباید خالی باشد");
                    box.Focus();
                    return false;
                }
            return true;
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

    /// <summary>Enables or removes a panel's controls.</summary>
    public static class GFunction
    {
        public static void SetChilEnable(Control parent, bool enabled)
        {
            foreach (Control c in parent.Controls)
                c.Enabled = enabled;
        }

        public static void RemoveChildControl(Control form, Control child, Control parent)
        {
            parent.Controls.Remove(child);
        }
    }

    /// <summary>The program's messages by their keys; a key with no message stands for itself.</summary>
    public static class _Set
    {
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "W_FailedToInsertNewData", "ثبت انجام نشد: {0}" },
            { "E_FailedToInsertNewData", "خطا در ثبت داده" },
            { "Existeds", "تکراری است" },
            { "Warning", "هشدار" },
            { "Try Again", "دوباره تلاش کنید" },
            { "NotSaveData", "اطلاعات ذخیره نشده است" },
            { "SureClose", "آیا از بستن اطمینان دارید؟" },
            { "Remove", "خروج" },
        };

        public static string GetMsg(string key)
        {
            string message;
            return messages.TryGetValue(key, out message) ? message : key;
        }
    }
}
