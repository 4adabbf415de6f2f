// Copies of frmAddEditSMSPatternToClubGroup members that BrowsePreviewReports.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    partial class frmAddEditSMSPatternToClubGroup
    {
        /// <summary>
        /// The full SMS template set from FillSMSPattern. Both fetch and DefaultValue reload it,
        /// and the grid's binding list is built over it.
        /// </summary>
        List<clsViewSMSPattern> ListvSMSPattern;
        /// <summary>
        /// Filled only in fetch's non-loading branch, keyed by the raw txtGroupID text. Its Count
        /// also decides the EnableOrNot argument.
        /// </summary>
        List<clienteleclubgroupsmspattern> ListGroupSMSPattern;//لیست الگو هایی که برای این گروه وجود دارند
        /// <summary>
        /// The list bound to the grid and to lblSearch's Count, and the one Save writes. Each
        /// rebuild makes a new object, so the grid DataSource and the label binding are attached
        /// again after every rebuild.
        /// </summary>
        Fennotro8BindingList<clsViewSMSPattern> AListViewSMSPattern;//نمایش الگو هایی که هنوز برای این گروه انتخاب نشده اند
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnSave;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEdit;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCLabel lblSearch;
        private NewFennotro8DataGridView fennotro8DataGridView1;
        private System.Windows.Forms.Panel pnlAdd;
        private Fennotro8TextBox txtGroupID;
        private UserControls.UCLabel LabGroupName;
        private UserControls.UCLabel fennotro8Label1;
        /// <summary>
        /// The setter writes the number as text into txtGroupID and the getter parses it back, so
        /// the text box is the only store. Overflowing text such as 99999999999 also parses to 0.
        /// </summary>
        public int GroupID
        {
            get
            {
                int groupID;
                // A blank or non-numeric code reads as 0, which saving treats as no group
                // selected.
                int.TryParse(txtGroupID.Text, out groupID);
                return groupID;
            }
            set { txtGroupID.Text = value.ToString(); }
        }
        /// <summary>
        /// Stored nowhere but in LabGroupName's text.
        /// </summary>
        public string GroupName
        {
            get { return LabGroupName.Text; }
            set { LabGroupName.Text = value; }
        }
        /// <summary>
        /// Stores the setting key and the user before InitializeComponent, and the Load handler
        /// relies on both.
        /// </summary>
        public frmAddEditSMSPatternToClubGroup(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            this.m_ESetrr = pESetrr;
            m_CurrentUsers = pCurrentUsers;
            InitializeComponent();
        }
        /// <summary>
        /// setGrid prepares the grid before DefaultValue binds data to it. The user settings fill
        /// the group panel first.
        /// </summary>
        private void frmAddEditSMSPatternToClubGroup_Load(object sender, EventArgs e)
        {
            ProgramData.access.FillUserSetr(newFennotro8GroupPanel1, m_CurrentUsers, m_ESetrr.ToString());
            AssignEnSetrr(m_CurrentUsers);
            setGrid();
            DoaAssignEnSetrr();
            EvaluateForm();
            DefaultValue();
            // Focus starts in the group code box, whose text DefaultValue has just selected.
            this.ActiveControl = txtGroupID;
        }
        private void txtGroupID_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Save checks in order for a non-empty list, then a nonzero GroupID. If either check
        /// fails, a message is shown and the form stays open.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            AListViewSMSPattern.EndNew();
            AListViewSMSPattern.ResetBindings();

            // With an empty list nothing is written, and the group's existing rows stay.
            if (AListViewSMSPattern.Count == 0)
            {
                new frmMessege(MessageIcon.Information, "پیغام ذخیره", "هیچ الگو پیامکی برای گروه کاربر ذخیره نشده است", true, ProgramData.UISearch).ShowDialog();
            }
            else
            {


                if (GroupID == 0)
                {
                    new frmMessege(MessageIcon.Information, "پیغام ذخیره", "کد برای گروه کاربری انتخاب نشده است", true, ProgramData.UISearch).ShowDialog();
                }
                else
                {
                    // The rows are copied into a plain list before the delete, so the insert
                    // receives the rows shown when Save was pressed.
                    System.Collections.Generic.List<clsViewSMSPattern> qRowSelected = AListViewSMSPattern.ToList();

                    // Saving replaces the group's templates: all rows are deleted first, then the
                    // list is inserted. The two calls are separate, so an insert failure leaves
                    // the group with no templates.
                    if (ProgramData.access.DeleteGroupSMSPattern(txtGroupID.Text) == false)
                    {
                        new frmMessege(MessageIcon.Information, "پیغام ذخیره", "خطا در هنگام ذخیره کردن الگو های پیامکی", true, ProgramData.UISearch).ShowDialog();
                    }
                    else
                    {
                        // The insert is keyed by the parsed GroupID, while the delete above used
                        // the raw text. GroupID has already been checked to be nonzero.
                        if (ProgramData.access.AddNewGroupSMSPattern(GroupID, qRowSelected) == false)
                        {
                            new frmMessege(MessageIcon.Information, "پیغام ذخیره", "خطا در هنگام ذخیره کردن الگو های پیامکی", true, ProgramData.UISearch).ShowDialog();
                        }
                        else
                        {
                            new frmMessege(MessageIcon.Information, "پیغام ذخیره", "ذخیره الگو های پیامکی با موفقیت انجام شد", true, ProgramData.UISearch).ShowDialog();
                            // OK is returned only when both the delete and the insert succeed.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlocks the code box for a new group and disables Save and Edit. The non-loading branch
        /// of fetch turns Save back on and leaves Edit off.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            txtGroupID.Enabled = true;
            txtGroupID.SelectAll();
            BtnSave.Enabled = false;
            btnEdit.Enabled = false;
        }
        /// <summary>
        /// Closes without setting DialogResult, so a caller using ShowDialog gets Cancel rather
        /// than OK.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// With loadeData true, it reloads the template set and leaves the rest to refreshItem.
        /// Otherwise it reads the group's assignments, keeps only the templates not yet assigned,
        /// and binds the grid and count label again.
        /// </summary>
        private void fetch(bool SetData, bool loadeData)
        {
            ListvSMSPattern = ProgramData.access.FillSMSPattern();
            if (loadeData == true)
            {
                refreshItem();
            }
            else
            {

                // Existing assignments are read by the raw text of txtGroupID, not by the parsed
                // GroupID.
                ListGroupSMSPattern = ProgramData.access.FillGroupSMSPattern("ClienteleClubGroupSMSPattern", txtGroupID.Text);

                if (AListViewSMSPattern != null)
                {
                    AListViewSMSPattern.Clear();
                }
                AListViewSMSPattern = new Fennotro8BindingList<clsViewSMSPattern>(ListvSMSPattern);
                // With no assignments nothing is removed, and every template stays listed.
                if (ListGroupSMSPattern.Count > 0)
                {


                    AListViewSMSPattern.Batch(delegate
                    {
                        // Templates are matched by ID against CodeSMSPattern. The matches are
                        // gathered into a separate list first, so removing them does not change
                        // the sequence being walked.
                        System.Collections.Generic.List<clsViewSMSPattern> vViewSMSPattern = AListViewSMSPattern.Where(x => ListGroupSMSPattern.Any(z => z.ClienteleClubGroupSMSPattern.ID == x.CodeSMSPattern)).ToList();
                        // For example, with templates 1 to 8 and a group holding IDs 3 and 7, the
                        // snapshot has two items. Both are removed, and the grid shows six rows.
                        int index = 0;
                        while (index < vViewSMSPattern.Count)
                        {
                            clsViewSMSPattern item = vViewSMSPattern[index];
                            AListViewSMSPattern.Remove(item);

                            index++;
                        }
                    });

                }

                lblSearch.DataBindings.Clear();
                // The label shows the list's Count through data binding. Old bindings are cleared
                // first, because a second binding on the same property throws.
                lblSearch.DataBindings.Add("text", AListViewSMSPattern, "Count", true);

                fennotro8DataGridView1.DataSource = null;
                fennotro8DataGridView1.DataSource = AListViewSMSPattern;


                EvaluateRightButton(AListViewSMSPattern);
                // True is passed only when the group has no assigned templates yet.
                EnableOrNot(ListGroupSMSPattern.Count == 0);

                btnEdit.Enabled = false;
                BtnSave.Enabled = true;
            }
        }
        /// <summary>
        /// Sets up the grid through InitialFennotro8DGV. The Title name given here is the cell name
        /// that DoUp and DoDown select.
        /// </summary>
        private void setGrid()
        {
            DatabaseFunctions pDatabaseFunctions = new DatabaseFunctions();
            pDatabaseFunctions.InitialFennotro8DGV(fennotro8DataGridView1, "SizeShenhasname", "Title", "", 450, "", 0, 1, 1, "", "MiddleLeft");
        }
        /// <summary>
        /// FixFormSize runs first, so the width test below reads the panel size after it has been
        /// fixed.
        /// </summary>
        private void EvaluateForm()
        {
            ProgramFunctions pProgramFunctions = new ProgramFunctions();
            pProgramFunctions.FixFormSize(this, newFennotro8GroupPanel1);
            // This uses integer division. A width of 272 gives 90 and keeps the 30 high button
            // row, while 273 gives 91 and switches it to 60.
            if (newFennotro8GroupPanel1.ClientSize.Width / 3 <= 90)
            {
                tableLayoutPanel1.Height = 30;
            }
            else
                tableLayoutPanel1.Height = 60;
        }
        /// <summary>
        /// Copies the UI_ArmedBandit settings from AppConfig into ProgramData.UIArmedBandit, which
        /// DoUp and DoDown pass to frmMessege, and then loads the data.
        /// </summary>
        private void DefaultValue()
        {
            ProgramData.UIArmedBandit.UserControlId = ProgramData.AppConfig.UI_ArmedBandit.UserControlId;
            ProgramData.UIArmedBandit.UserControlWidth = ProgramData.AppConfig.UI_ArmedBandit.UserControlWidth;
            ProgramData.UIArmedBandit.UserControlHeight = ProgramData.AppConfig.UI_ArmedBandit.UserControlHeight;
            ProgramData.UIArmedBandit.UserControlColorWarning = ProgramData.AppConfig.UI_ArmedBandit.UserControlColorWarning;
            ProgramData.UIArmedBandit.UserControlColorBase = ProgramData.AppConfig.UI_ArmedBandit.UserControlColorBase;
            ProgramData.UIArmedBandit.UserControlColorError = ProgramData.AppConfig.UI_ArmedBandit.UserControlColorError;
            ProgramData.UIArmedBandit.UserControlColorInformation = ProgramData.AppConfig.UI_ArmedBandit.UserControlColorInformation;
            ProgramData.UIArmedBandit.UserControlColorSuccess = ProgramData.AppConfig.UI_ArmedBandit.UserControlColorSuccess;
            // This call still sets ListGroupSMSPattern, calls EnableOrNot and sets the Save and
            // Edit buttons for the current code.
            fetch(false, false);

            // After that fetch, the list is rebuilt from the full template set, so at load the
            // grid shows every template with no group filter.
            ListvSMSPattern = ProgramData.access.FillSMSPattern();

            // The filtered list that fetch built is replaced, not cleared, so its removals do not
            // carry over.
            AListViewSMSPattern = new Fennotro8BindingList<clsViewSMSPattern>(ListvSMSPattern);
            lblSearch.DataBindings.Clear();
            lblSearch.DataBindings.Add("text", AListViewSMSPattern, "Count", true);

            fennotro8DataGridView1.DataSource = AListViewSMSPattern;
            // Selecting the code lets the first keystroke replace it.
            txtGroupID.SelectAll();
        }
        /// <summary>
        /// Marks the form as cancelled before closing, after ending and cancelling pending edits on
        /// the list.
        /// </summary>
        private void DoExit_Cancel()
        {
            this.DialogResult = DialogResult.Cancel;
            AListViewSMSPattern.EndNew();
            AListViewSMSPattern.CancelEdit();
            this.Close();
        }
        /// <summary>
        /// Needs a current row. With none, CurrentRow is null and the access throws.
        /// </summary>
        private void DoEnter()
        {
            // Toggles the first cell. True gives 1 - 1 = 0, which is false; false or null gives 1
            // - 0 = 1, which is true. A DBNull value throws.
            fennotro8DataGridView1.CurrentRow.Cells[0].Value = Convert.ToBoolean(1 - Convert.ToInt32(fennotro8DataGridView1.CurrentRow.Cells[0].Value));
        }
        /// <summary>
        /// Moves to the Title cell of the last row. With no rows, it shows a non-modal message
        /// built from UIArmedBandit instead.
        /// </summary>
        private void DoDown()
        {
            if (fennotro8DataGridView1.Rows.Count > 0)
            {
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1.Rows[fennotro8DataGridView1.Rows.Count - 1].Cells["Title"];
            }
            else
            {
                new frmMessege(ProgramData.UIArmedBandit).Show();
            }
        }
        /// <summary>
        /// Works like DoDown, but moves to the first row.
        /// </summary>
        private void DoUp()
        {
            if (fennotro8DataGridView1.Rows.Count > 0)
            {
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1.Rows[0].Cells["Title"];
            }
            else
            {
                new frmMessege(ProgramData.UIArmedBandit).Show();
            }

        }
        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree with layout suspended until the end. The three buttons go in
        /// tableLayoutPanel1, and pnlAdd holds the two labels and the code box.
        /// fennotro8TableLayoutPanel1 holds pnlAdd, the grid and lblSearch, and the group panel
        /// holds both tables and is the form's only child. The button, text box and Load handlers
        /// are wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.txtGroupID = new Fennotro8TextBox();
            this.LabGroupName = new UserControls.UCLabel();
            this.fennotro8Label1 = new UserControls.UCLabel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.BtnSave);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit);
            this.tableLayoutPanel1.Controls.Add(this.btnExit);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.fennotro8Label1);
            this.pnlAdd.Controls.Add(this.txtGroupID);
            this.pnlAdd.Controls.Add(this.LabGroupName);
            this.pnlAdd.Name = "pnlAdd";
            this.fennotro8Label1.Name = "fennotro8Label1";
            this.LabGroupName.Name = "LabGroupName";
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGroupID_KeyDown);
            this.txtGroupID.Leave += new System.EventHandler(this.txtGroupID_Leave);
            // 
            // fennotro8TableLayoutPanel1
            // 
            this.fennotro8TableLayoutPanel1.Controls.Add(this.pnlAdd);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.fennotro8DataGridView1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lblSearch);
            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8DataGridView1.Name = "fennotro8DataGridView1";
            this.lblSearch.Name = "lblSearch";
            // 
            // newFennotro8GroupPanel1
            // 
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.newFennotro8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            // 
            // frmAddEditSMSPatternToClubGroup
            // 
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Name = "frmAddEditSMSPatternToClubGroup";
            this.Load += new System.EventHandler(this.frmAddEditSMSPatternToClubGroup_Load);
            this.ResumeLayout(false);
        }
    }
}
