using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>How a level operation ended.</summary>
    public enum enmError
    {
        Success,
        Errorinmethod,
        DuplicateEntry
    }

    /// <summary>The end of a level operation: its code and, on an error, the message to show.</summary>
    public class LevelAfloatResult
    {
        public LevelAfloatResult() : this(enmError.Success, "") { }

        public LevelAfloatResult(enmError code, string argumentException)
        {
            Code = code;
            ArgumentException = argumentException;
        }

        public enmError Code { get; set; }
        public string ArgumentException { get; set; }
    }

    /// <summary>Conversions the level screen makes on its texts; a zone's texts are written with Persian letters.</summary>
    public static class C_Int
    {
        public static string GetString(int zone, string text)
        {
            return (text ?? "").ArabiantoIran();
        }

        /// <summary>The part of the text from start (0 first) with this length.</summary>
        public static string GetString(int zone, string text, int start, int length)
        {
            return GetString(zone, text.Substring(start, length));
        }

        public static byte ToByte(int value)
        {
            return Convert.ToByte(value);
        }

        /// <summary>The number in the text; 0 for an empty text.</summary>
        public static long ToInt64(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? 0 : Convert.ToInt64(text);
        }

        /// <summary>Trims the text box's text and writes it with Persian letters.</summary>
        public static void FixTextBox(object sender)
        {
            var box = sender as Control;
            if (box != null)
                box.Text = GetString(0, box.Text).Trim();
        }
    }

    public enum MessageBoxUCButtonType { OK, OKCancel }

    public enum MessageBoxUCPicType { Information, Warning, Error }

    /// <summary>A message that closes by itself after its time.</summary>
    public static class MessageBoxUC
    {
        /// <summary>Shows the message until OK or the time (ms) ends; true unless it was cancelled.</summary>
        public static bool ShowMessage(string text, string caption, int timeout, MessageBoxUCButtonType buttons, MessageBoxUCPicType picture)
        {
            using (var box = new Form { Text = caption, RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterScreen, Width = 320, Height = 140 })
            using (var timer = new Timer { Interval = Math.Max(1, timeout) })
            {
                box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
                var ok = new Button { Text = "تایید", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                if (buttons == MessageBoxUCButtonType.OKCancel)
                    box.Controls.Add(new Button { Text = "انصراف", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom });
                timer.Tick += (s, e) => { box.DialogResult = DialogResult.OK; box.Close(); };
                timer.Start();
                return box.ShowDialog() != DialogResult.Cancel;
            }
        }
    }

    /// <summary>The logged-in user's branch.</summary>
    public static class modLPCsecurity
    {
        public static class USER_BRANCH_BRANCHS_RECORD
        {
            /// <summary>The branch's name, the root of the level tree.</summary>
            public static string FBrName
            {
                get { return Program.User == null || string.IsNullOrEmpty(Program.User.Branch_Name) ? "شعبه" : Program.User.Branch_Name; }
            }
        }
    }

    /// <summary>Reads levels for the level screen.</summary>
    public static class LoadDataController
    {
        /// <summary>The type (EnTypeAfloat) of the level of this ID.</summary>
        public static byte GettypeLevel(long idLevelAfloat)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<levelafloat>().Where(l => l.IDLevelafloat == idLevelAfloat).Select(l => l.typeafloat).FirstOrDefault();
        }
    }

    public partial class frmAddLevelAfloat
    {
        /// <summary>The end of the last add, edit or delete.</summary>
        private LevelAfloatResult CurrentErr = new LevelAfloatResult();

        private readonly ToolTip balon = new ToolTip { IsBalloon = true };

        /// <summary>Shows the text in a balloon on the control and puts the caret there.</summary>
        private void ShowBalon(string text, Control control)
        {
            balon.Show(text, control, control.Width / 2, control.Height / 2, 2500);
            control.Focus();
        }
    }
}
