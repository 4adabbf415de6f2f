// Stands in for the cheque editor that Browse_RasChek opens, which the first commit lacks: written from what
// Browse_RasChek hands it (the receipt date), a grid of that date's received cheques whose fields are edited and
// saved. Named in README.
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>How a screen opens: first among the open screens, laid out right to left.</summary>
    public enum EnOpenClose { PriorityWithSetRtl }

    /// <summary>A tab of the main window's tabs, holding the screen opened in it.</summary>
    public class Amin8Tab : TabPage
    {
        public Control Contents { get; set; }
    }

    /// <summary>
    /// The editor of received cheques that the cheque receipts screen (Browse_RasChek) opens for a receipt date. The
    /// first commit holds no such screen: this one opens, titled with the date, in the given tabs or in the main window,
    /// over the date's receipts (dbo.raschek); their number, amount, series, branch, account, day and description are
    /// edited in the grid and saved (an amount or number of zero is refused).
    /// </summary>
    public class EditDataChekDar : Amin8Form
    {
        private readonly TabControl tabs;
        private readonly Amin8DataGridView dataGridView1 = new Amin8DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };
        private readonly UserControls.UCButton btnSave = new UserControls.UCButton { Name = "btnSave", Text = "ثبت", Dock = DockStyle.Right };
        private readonly UserControls.UCButton btnCancel = new UserControls.UCButton { Name = "btnCancel", Text = "Esc انصراف", Dock = DockStyle.Right };
        private readonly clsDBRasChek objDBRasChek = new clsDBRasChek();
        private System.Collections.Generic.List<raschek> ListRasChek = new System.Collections.Generic.List<raschek>();

        public EditDataChekDar(ScreenSetrr pESetrr, user pCurrentUsers, TabControl tabs)
            : base(pESetrr.Setrr, pCurrentUsers)
        {
            this.tabs = tabs;
            Name = "EditDataChekDar";
            Text = "چک های دریافتی";
            foreach (var column in new[] { new[] { "Radif_Chek", "ردیف" }, new[] { "Number_Chek", "شماره چک" }, new[] { "Mablagh", "مبلغ" },
                new[] { "San_No", "سری" }, new[] { "shobe", "شعبه" }, new[] { "sh_hesab", "شماره حساب" }, new[] { "Day", "روز" }, new[] { "Description", "شرح" } })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1], ReadOnly = column[0] == "Radif_Chek" });
            dataGridView1.DataError += (s, e) => e.ThrowException = false;
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            panel.Controls.Add(btnCancel);
            panel.Controls.Add(btnSave);
            Controls.Add(dataGridView1);
            Controls.Add(panel);
            btnSave.Click += (s, e) => DoSave();
            btnCancel.Click += (s, e) => DoExit();
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) DoExit(); };
            ClientSize = new System.Drawing.Size(720, 400);
        }

        /// <summary>The date of the cheques edited, as the receipts screen keeps it (MM/dd/yyyy).</summary>
        public string DateTimeChecke { get; set; }

        /// <summary>The receipts of the date, by row (none while the date is not one).</summary>
        private void fetch()
        {
            string date = DateTimeChecke != null && DateTimeChecke.Length >= 10
                ? DateTimeChecke.Substring(6, 4) + "/" + DateTimeChecke.Substring(0, 2) + "/" + DateTimeChecke.Substring(3, 2) : "";
            ListRasChek = objDBRasChek.GetDataRasChekTate(date);
            dataGridView1.DataSource = new System.ComponentModel.BindingList<raschek>(ListRasChek);
        }

        /// <summary>Saves the edited receipts and closes; a receipt without an amount or a cheque number is refused.</summary>
        private void DoSave()
        {
            dataGridView1.EndEdit();
            var wrong = ListRasChek.FirstOrDefault(r => r.Mablagh <= 0 || r.Number_Chek <= 0);
            if (wrong != null)
            {
                MyPublic.MessageBoxPersian("مبلغ و شماره چک ردیف " + wrong.Radif_Chek + " را درست وارد کنید", "خطا", MyPublic.MyMessageBoxTools.Error, this);
                return;
            }
            objDBRasChek.DoUpdate(ListRasChek);
            DoExit();
        }

        private void DoExit()
        {
            Close();
        }

        public void Open(EnOpenClose mode, bool openForm = false)
        {
            fetch();
            Text = "چک های دریافتی " + DateTimeChecke;
            RightToLeft = RightToLeft.Yes;
            if (tabs != null)
            {
                TopLevel = false;
                var tab = new Amin8Tab { Name = "tabEdtChekDar", Text = Text, Contents = this };
                tab.Controls.Add(this);
                tabs.TabPages.Insert(0, tab);
                tabs.SelectedTab = tab;
            }
            else if (Global.gMainForm != null && Global.gMainForm.IsMdiContainer)
                MdiParent = Global.gMainForm;
            if (openForm)
                Show();
        }
    }
}
