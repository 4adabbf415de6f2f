/*
 * Small modal dialogs and one save helper, all working against LinqDataBaseDataContext. FrmGetBank
 * loads the bank rows once in its constructor and leaves the choice in the static BankName, which
 * the caller reads after ShowDialog returns. EditeDasteChek checks the typed range, writes it into
 * the dastechek it was given and submits through the shared CurrentContext, so that record must be
 * tracked by that context. frmWarning only returns Yes or No. EditOrCreate queues an insert or
 * delete on the same shared context and submits.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>A code with its name, as a list of banks holds it.</summary>
    public class SimpleCodeName
    {
        public long Code { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// No DisplayMember is set, so the list box shows each item by ToString; returning Name is
        /// what makes bank names appear.
        /// </summary>
        public override string ToString() => Name;
    }

    /// <summary>Picks a bank by name from the banks kept; BankName is the bank picked last.</summary>
    public class FrmGetBank : Form
    {
        /// <summary>
        /// Static, so one value is shared by every FrmGetBank and outlives the form. Cancelling
        /// leaves the previous pick in place, and OK with nothing selected sets it to null.
        /// </summary>
        public static string BankName { get; set; }

        private readonly ListBox lstBanks = new ListBox { Dock = DockStyle.Fill };

        public FrmGetBank()
        {
            Text = "انتخاب بانک";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 360);
            // The first ToList runs the query while the short-lived context is open, and the
            // projection then runs in memory. The list box therefore holds plain SimpleCodeName
            // objects that need no context once it is disposed.
            using (var db = new LinqDataBaseDataContext())
                lstBanks.DataSource = db.bank.OrderBy(b => b.code).ToList().Select(b => new SimpleCodeName { Code = b.code, Name = b.name }).ToList();
            var ok = new Button { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // Runs on OK before ShowDialog returns, so BankName is already set when the caller
            // reads it.
            ok.Click += (s, e) => BankName = (lstBanks.SelectedItem as SimpleCodeName)?.Name;
            // A double-click goes through the same OK path, so it sets BankName and closes the
            // dialog with OK.
            lstBanks.DoubleClick += (s, e) => ok.PerformClick();
            Controls.Add(lstBanks);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>Edits a cheque book's account number, serial and first and last numbers; OK saves them.</summary>
    public class EditeDasteChek : Form
    {
        private readonly TextBox txtShomareHesab = new TextBox(), txtSerial = new TextBox(), txtShomareAval = new TextBox(), txtShomareAkhar = new TextBox();
        private readonly Button btnOK = new Button { Text = "ثبت" };

        public EditeDasteChek(EsetSettings eset, user currentUser, dastechek dasteChek)
        {
            Text = "اصلاح دسته چک";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            // Two columns: each label is followed by its text box, and btnOK takes the first cell
            // of the row after them.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            foreach (var row in new[] { ("شماره حساب", txtShomareHesab), ("سریال", txtSerial), ("شماره اول", txtShomareAval), ("شماره آخر", txtShomareAkhar) })
            {
                table.Controls.Add(new Label { Text = row.Item1, AutoSize = true });
                table.Controls.Add(row.Item2);
            }
            table.Controls.Add(btnOK);
            Controls.Add(table);
            AcceptButton = btnOK;
            txtShomareHesab.Text = dasteChek.ShomareHesab;
            txtSerial.Text = dasteChek.serial;
            txtShomareAval.Text = dasteChek.ShomareAval.ToString();
            txtShomareAkhar.Text = dasteChek.ShomareAkhar.ToString();
            btnOK.Click += (s, e) =>
            {
                long first, last;
                // Both numbers must parse as long, and the last may not be below the first. First
                // 100 and last 100 pass. First 100 and last 99 show the warning, save nothing and
                // keep the dialog open.
                if (!long.TryParse(txtShomareAval.Text, out first) || !long.TryParse(txtShomareAkhar.Text, out last) || last < first)
                {
                    MessageBox.Show(this, "شماره اول و آخر دسته چک درست نیست", "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                dasteChek.ShomareHesab = txtShomareHesab.Text;
                dasteChek.serial = txtSerial.Text;
                dasteChek.ShomareAval = first;
                dasteChek.ShomareAkhar = last;
                // Commits every pending change the shared context tracks, not only this record. If
                // it throws, DialogResult stays unset and the form stays open.
                LinqDataBaseDataContext.CurrentContext.SubmitChanges();
                DialogResult = DialogResult.OK;
            };
        }
    }

    /// <summary>Asks whether to go on with what the text names: Yes or No.</summary>
    public class frmWarning : Form
    {
        public frmWarning(string text)
        {
            Text = "هشدار";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            var yes = new Button { Text = "بله", DialogResult = DialogResult.Yes, Dock = DockStyle.Right };
            var no = new Button { Text = "خیر", DialogResult = DialogResult.No, Dock = DockStyle.Left };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(yes);
            buttons.Controls.Add(no);
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            Controls.Add(buttons);
            // Enter answers Yes and Escape answers No. Closing with the window's close box gives
            // Cancel, which is neither.
            AcceptButton = yes;
            CancelButton = no;
        }
    }

    /// <summary>What a screen does with a record: adds it, saves its changes or deletes it.</summary>
    public enum PosWorkMode { Create, Edit, Delete }

    public static class RecordWork
    {
        /// <summary>Adds the record to its table, saves its changes or deletes it, in the program's context.</summary>
        public static void EditOrCreate<T>(this Amin8Form screen, T record, PosWorkMode mode) where T : class
        {
            var table = LinqDataBaseDataContext.CurrentContext.GetTable<T>();
            // Edit queues nothing, so the record's changes are saved only if CurrentContext
            // already tracks it. Delete likewise needs a record read through that context.
            if (mode == PosWorkMode.Create)
                table.InsertOnSubmit(record);
            else if (mode == PosWorkMode.Delete)
                table.DeleteOnSubmit(record);
            // One submit also commits whatever else is pending in the shared context.
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();
        }
    }
}
