/*
 * Lets the user put phone-book customers into a customer-club group. On load, the grid lists every
 * phone-book entry with its first mobile number and current group. Typing a group code and leaving
 * the box looks the group up and keeps its code in ID. Saving writes that code onto each selected
 * customer's row, then reloads the grid so the new group names show. ID stays 0 until a code
 * matching a group is entered, and saving is refused while it is 0.
 */
namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    // Namespaces

    using DataBaseControlers;
    using Janus.Windows.GridEX;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class frmAddEditClubCustomerToClubGroup : Amin8Form
    {
        /// <summary>
        /// Code of the group found by txtGroupID_Leave; 0 when the text names no group, which
        /// BtnSave treats as no group chosen.
        /// </summary>
        public int ID { get; set; }

        public string NameGroup { get; set; }

        // Methods

        public frmAddEditClubCustomerToClubGroup(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
        }

        /// <summary>
        /// The selected customers join the group whose code is entered.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Blocks saving until a group lookup has succeeded, and returns focus to the code box.
            if (ID == 0)
            {
                UCMessageBox.Show("کد گروه باشگاه را وارد کنید");
                txtGroupID.Select();
                return;
            }
            // Only selected rows bound to a clsViewCustomerClub count; with none selected, the
            // save silently does nothing.
            var ids = amin8DataGridView1.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<clsViewCustomerClub>().Select(c => c.TelID).ToList();
            if (ids.Count == 0)
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                // A customer already in another group is moved, because the group column is
                // overwritten; e.g. selected TelIDs 3 and 7 with ID 12 both end with
                // ClienteleClubGroupID 12 in one SubmitChanges.
                foreach (var t in db.tels.Where(t => ids.Contains(t.ID)).ToList())
                    t.ClienteleClubGroupID = ID;
                db.SubmitChanges();
            }
            // Reloads from the database and rebinds, so the GroupName column shows the new group.
            fetch(true, true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DefaultValue()
        {
            pnlAdd.Visible = false;
            LabGroupName.Text = "";
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ProcessTabKey moves focus to the next control in tab order; a Tab keystroke is sent only
        /// when it cannot.
        /// </summary>
        private void DoDown()
        {
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        private void DoEnter()
        {
            if (!this.ProcessTabKey(true))
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// A first call only hides pnlAdd if it is showing; the form closes on a later call.
        /// </summary>
        private void DoExit_Cancel()
        {
            if (pnlAdd.Visible)
            {
                pnlAdd.Visible = false;
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Moves focus backward; failing that, it sends an Up keystroke rather than Shift+Tab.
        /// </summary>
        private void DoUp()
        {
            if (!this.ProcessTabKey(false))
                SendKeys.Send("{Up}");
        }

        private void EvaluateForm()
        {
            txtGroupID.Select();
        }

        /// <summary>
        /// loadeData reads the phone book's customers with the club group each is in; SetData shows
        /// them in the grid.
        /// </summary>
        private void fetch(bool SetData, bool loadeData)
        {
            // Groups and mobiles are read whole and matched in memory for each entry. The mobile
            // with the lowest ID is taken, or null when the entry has none. No group set gives
            // GroupID 0, and a group code with no matching group row gives a null GroupName.
            if (loadeData)
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    var groups = db.clienteleclubgroups.ToList();
                    var mobiles = db.telmobiles.ToList();
                    ListvSelectHesab = db.tels.OrderBy(t => t.ID).ToList().Select(t => new clsViewCustomerClub
                    {
                        TelID = t.ID,
                        CustomerName = t.Name,
                        Mobile = mobiles.Where(m => m.TelID == t.ID).OrderBy(m => m.ID).Select(m => m.Mobile).FirstOrDefault(),
                        GroupID = t.ClienteleClubGroupID ?? 0,
                        GroupName = groups.Where(g => g.Code == t.ClienteleClubGroupID).Select(g => g.GroupName).FirstOrDefault(),
                    }).ToList();
                }
            }
            // Copies the loaded list into a new binding list each time; calling with SetData alone
            // needs an earlier load, since ListvSelectHesab starts out null.
            if (SetData)
            {
                ListclsViewCustomerClub = new DataBaseControlers.Amin8BindingList<clsViewCustomerClub>();
                foreach (var item in ListvSelectHesab)
                    ListclsViewCustomerClub.Add(item);
                amin8DataGridView1.DataSource = ListclsViewCustomerClub;
            }
        }

        public System.Linq.Expressions.Expression<Func<clsViewCustomerClub, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// setGrid runs before fetch so the columns exist before rows are bound; DefaultValue runs
        /// after EvaluateForm, leaving the code box focused with an empty group label.
        /// </summary>
        private void frmAddEditClubCustomerToClubGroup_Load(object sender, EventArgs e)
        {
            setGrid();
            EvaluateForm();
            DefaultValue();
            fetch(true, true);
        }

        /// <summary>
        /// Docking runs from the last added control to the first, so the group panel takes the top
        /// edge, then the search label; the buttons row and pnlAdd stack at the bottom, and the
        /// grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.BtnSave = new UCButton();
            this.btnEdit = new UCButton();
            this.btnExit = new UCButton();
            this.LabGroupName = new UCLabel();
            this.lblSearch = new UCLabel();
            this.pnlAdd = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.amin8Label1 = new UCLabel();
            this.txtGroupID = new Amin8TextBox();
            this.SuspendLayout();

            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "کد گروه";
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Leave += new EventHandler(this.txtGroupID_Leave);
            this.LabGroupName.Name = "LabGroupName";
            this.LabGroupName.AutoSize = true;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.ColumnCount = 3;
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.txtGroupID, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabGroupName, 2, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Top;
            this.newAmin8GroupPanel1.Height = 45;
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;

            this.amin8DataGridView1.Name = "amin8DataGridView1";
            this.amin8DataGridView1.Dock = DockStyle.Fill;

            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ثبت در گروه";
            this.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "اصلاح";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 36;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.BtnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 2, 0);

            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Dock = DockStyle.Bottom;
            this.pnlAdd.Height = 40;

            this.Controls.Add(this.amin8DataGridView1);
            this.Controls.Add(this.pnlAdd);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.KeyPreview = true;
            this.Name = "frmAddEditClubCustomerToClubGroup";
            this.Text = "اعضای گروه های باشگاه";
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Load += new EventHandler(this.frmAddEditClubCustomerToClubGroup_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With AutoGenerateColumns off, only these four properties become columns; TelID keeps its
        /// default header.
        /// </summary>
        private void setGrid()
        {
            amin8DataGridView1.AutoGenerateColumns = false;
            amin8DataGridView1.CreateColumnPropertyFromList(new List<string> { "TelID", "CustomerName", "Mobile", "GroupName" });
            amin8DataGridView1.Columns["CustomerName"].HeaderText = "نام مشتری";
            amin8DataGridView1.Columns["Mobile"].HeaderText = "همراه";
            amin8DataGridView1.Columns["GroupName"].HeaderText = "گروه باشگاه";
            amin8DataGridView1.AllowUserToDeleteRows = false;
            amin8DataGridView1.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Text that is not a number gives code 0. Example: ' 12 ' trims to 12; if group 12 exists,
        /// ID becomes 12 and its name shows, otherwise ID is 0 and the label shows the not-found
        /// text.
        /// </summary>
        private void txtGroupID_Leave(object sender, EventArgs e)
        {
            int code;
            int.TryParse(txtGroupID.Text.Trim(), out code);
            using (var db = new LinqDataBaseDataContext())
                NameGroup = db.clienteleclubgroups.Where(g => g.Code == code).Select(g => g.GroupName).FirstOrDefault();
            ID = NameGroup == null ? 0 : code;
            LabGroupName.Text = NameGroup ?? "گروه یافت نشد";
        }

        // Fields

        private NewUCGroupPanel newAmin8GroupPanel1;

        private UCTableLayoutPanel amin8TableLayoutPanel1;

        private NewAmin8DataGridView amin8DataGridView1;

        private UCButton BtnSave;

        private UCButton btnEdit;

        private UCButton btnExit;

        private IContainer components;

        private UCLabel LabGroupName;

        /// <summary>
        /// Rebuilt from ListvSelectHesab on every SetData call and bound to the grid.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewCustomerClub> ListclsViewCustomerClub;

        /// <summary>
        /// Rows read by the last load; reused when fetch is called with SetData only.
        /// </summary>
        private List<clsViewCustomerClub> ListvSelectHesab;

        private UCLabel lblSearch;

        private Panel pnlAdd;

        private TableLayoutPanel tableLayoutPanel1;

        private UCLabel amin8Label1;

        private Amin8TextBox txtGroupID;
    }
}
