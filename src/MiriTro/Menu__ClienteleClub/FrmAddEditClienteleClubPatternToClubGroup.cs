/*
 * Links prestige patterns to a clientele club group pattern: the grid shows the prestige patterns,
 * ticks mark the chosen ones, and Save inserts a group-pattern row for each ticked pattern the
 * group does not already have. The constructor resolves the user's access to this form, and
 * EvaluateForm picks the visible buttons from it and puts 1000 in the group code box. On load,
 * setGrid and fetch(false, true) build the grid, then DefaultValue ticks the patterns already
 * linked to that group. Before Save or Edit read the ticks, fetch(true, false) copies pending grid
 * cell changes into each pattern's IsDefault flag.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Utilities;
using UserControls;
using Microsoft.VisualBasic;
using DataBaseControlers;
using Janus.Windows.GridEX;
using System.Linq.Expressions;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    public class FrmAddEditClienteleClubPatternToClubGroup : Amin8Form
    {
        /// <summary>
        /// Scratch list for the new link rows built in BtnSave_Click; it is cleared before each row
        /// is added, so it holds one row at a time.
        /// </summary>
        private List<DataBaseControlers.clienteleclubgrouppattern> ListGroupPattern = new List<DataBaseControlers.clienteleclubgrouppattern>();
        /// <summary>
        /// Prestige patterns loaded by fetch(false, true); their IsDefault flags are the selection
        /// that Save counts and walks, so this is null until the form has loaded.
        /// </summary>
        private Amin8BindingList<DataBaseControlers.clienteleclubprestigepattern> AListClubPattern;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnSave;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEdit;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private System.Windows.Forms.Panel pnlAdd;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView amin8DataGridView1;
        private Amin8TextBox txtGroupID;
        private UserControls.UCLabel LabGroupName;
        /// <summary>
        /// Id handed to the log and to DataBase.SaveAdd and SaveEdit; SaveAdd can write a new value
        /// back through its ref argument.
        /// </summary>
        public int ID { get; set; }
        public string NameGroup { get; set; }
        /// <summary>
        /// Access is resolved first so that EvaluateForm, called last, can choose buttons from
        /// EAccess. On no-enter access the message box runs on a worker task so the constructor
        /// does not wait on it, and the close is queued with BeginInvoke from Load so it runs once
        /// the form handle exists.
        /// </summary>
        public FrmAddEditClienteleClubPatternToClubGroup(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            EAccess = clsAccess.GetFormTypeAccess(EnFormName.A4_01_13_009, ESetrr, CurrentUsers);
            if (EAccess == EnAccess.A4_NoEnter)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() => MessageBox.Show("شما قادر به مشاهده این فرم نمی باشید."));
                Load += (s, e) => BeginInvoke(new Action(() => Close()));
            }
            EvaluateForm();

        }
        /// <summary>
        /// Lookup order: first from the digits in the form's Text (the title set just below), then
        /// from the digits of txtGroupID, which is set to 1000 and overrides whatever the first
        /// lookup found. Example: "1000" gives codeid1 = 1000, and the group with that code has its
        /// name appended to LabGroupName. setGrid and fetch must fill the grid before DefaultValue
        /// ticks rows. Any exception, such as a failed number conversion, is shown in a message
        /// box.
        /// </summary>
        private void FrmAddEditClienteleClubPatternToClubGroup_Load(object sender, EventArgs e)
        {
            this.Text = "تعریف الگوهای باشگاه مشتریان دارای الگوی گروهی";
            Utilities.clsDesign.StyleGridEX(amin8DataGridView1, false);
            Utilities.clsDesign.SetStyle(this.txtGroupID, EnumStyle.Identifier);
            txtGroupID.MaxLength = 15;
            amin8DataGridView1.AllowEdit = InheritableBoolean.True;
            amin8DataGridView1.GroupByBoxVisible = true;
            try
            {
                DataBaseControlers.clienteleclubgrouppattern rec = null;
                // Removes every non-digit character; an empty result skips this first lookup.
                var reg = new Regex(@"[^\d]");
                var ID = reg.Replace(Text, "");
                if (!string.IsNullOrEmpty(ID))
                {
                    long codeID = Convert.ToInt64(ID);
                    rec = LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Where(a => a.code == codeID).FirstOrDefault();
                }
                txtGroupID.Text = "1000";
                var reg1 = new Regex(@"[^\d]");
                var sb = reg1.Replace(txtGroupID.Text, "");
                if (sb != null)
                {
                    Int64 codeid1 = Convert.ToInt64(sb);
                    rec = LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Where(a => a.code == codeid1).FirstOrDefault();
                }
                // Only a found group adds its name, appended after the label's existing text.
                if (rec != null)
                    LabGroupName.Text += " " + rec.name;
                setGrid();
                fetch(false, true);
                DebugHelper.Helper.ExecuteMethod(() =>
                {
                    this.DefaultValue();
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtGroupID_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SetData takes precedence over loadeData. With SetData, each pending GridEX item change
        /// sets IsDefault on its rows' prestige patterns: false only when the new value's text is
        /// "False", true for anything else, including a null value, which becomes an empty string.
        /// Example: clearing a tick gives NewValue false, text "False", IsDefault false. With
        /// loadeData the grid data and AListClubPattern are reloaded from the data context. The
        /// control's ItemChanges list is cleared in every call, even when both flags are false.
        /// </summary>
        private void fetch(bool SetData, bool loadeData)
        {
            if (SetData == true)
            {
                foreach (var item in amin8DataGridView1.getGridEx().ItemChanges)
                {
                    DataBaseControlers.clienteleclubprestigepattern row;
                    foreach (Janus.Windows.GridEX.GridEXRow selectedRow in item.LoadRows)
                    {
                        row = selectedRow.DataRow as DataBaseControlers.clienteleclubprestigepattern;
                        string A = (item.NewValue ?? "").ToString();
                        row.IsDefault = A == "False" ? false : true;
                    }
                }
            }
            else if (loadeData == true)
            {
                amin8DataGridView1.DataSource = LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.ToList();
                // A new binding list replaces the old one, so IsDefault flags set before a reload
                // are not carried over.
                AListClubPattern = new Amin8BindingList<clienteleclubprestigepattern>(LinqDataBaseDataContext.CurrentContext.clienteleclubprestigepattern.ToList());
                amin8DataGridView1.AddItems(AListClubPattern);
                // the patterns' code and name columns, titled as the pattern's boxes name them
                foreach (DataGridViewColumn column in amin8DataGridView1.Columns)
                    column.HeaderText = column.DataPropertyName == "code" ? "کد الگو" : column.DataPropertyName == "name" ? "نام الگو" : column.HeaderText;
            }
            amin8DataGridView1.ItemChanges.Clear();
        }
        /// <summary>
        /// Builds a filter expression for a column name. For name, every operand gives a Contains
        /// test on name. For code, Contains tests the id list from GetListIDByCode, and other
        /// operands test whether the code's text contains filterString. Any other property name
        /// yields a fixed Id comparison.
        /// </summary>
        public Expression<Func<clienteleclubprestigepattern, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "name":
                    switch (filterOperand)
                    {
                        case Utilities.FilterOperand.Contains:
                            return p => p.name.Contains(filterString);

                        default:
                            return p => p.name.Contains(filterString);
                    }

                case "code":
                    switch (filterOperand)
                    {
                        case Utilities.FilterOperand.Contains:

                            // The List<long>.Contains call is built on convert's body and the
                            // lambda reuses convert's parameter, so the result keeps a single
                            // parameter p; filterString must parse as a long or Convert.ToInt64
                            // throws.
                            Expression<Func<clienteleclubprestigepattern, List<long>>> convert = p => DataBaseControlers.clienteleclubprestigepattern.GetListIDByCode(p.code.ToString());

                            var method = typeof(List<long>).GetMethod("Contains", new[] { typeof(long) });

                            var methodCall = Expression.Call(convert.Body, method, Expression.Constant(Convert.ToInt64(filterString), typeof(long)));


                            return Expression.Lambda<Func<clienteleclubprestigepattern, bool>>(methodCall, convert.Parameters);

                        default:
                            return (p => p.code.ToString().Contains(filterString));
                    }
                default:
                    // Builds item => item.Id <= 35 by hand from a parameter, a property access and
                    // a constant.
                    var item = Expression.Parameter(typeof(clienteleclubprestigepattern), "item");

                    var property = Expression.Property(item, "Id");
                    var constant = Expression.Constant(35);


                    var dateIdCheck = Expression.LessThanOrEqual(property, constant);
                    return Expression.Lambda<Func<clienteleclubprestigepattern, bool>>(dateIdCheck, item);
            }
        }

        /// <summary>
        /// Turns off the grid's own operations and configures the code column: bound to code,
        /// filtered through a text box, edited as a combo with its drop-down hidden, 80 wide.
        /// Columns["code"] must already exist when this runs.
        /// </summary>
        private void setGrid()
        {
            amin8DataGridView1.setAllowOperation(false);
            amin8DataGridView1.getGridEx().Columns["code"].DataMember = "code";
            amin8DataGridView1.getGridEx().Columns["code"].FilterEditType = FilterEditType.TextBox;
            amin8DataGridView1.getGridEx().Columns["code"].EditType = Janus.Windows.GridEX.EditType.Combo;
            amin8DataGridView1.getGridEx().Columns["code"].ShowDropDown = false;
            amin8DataGridView1.getGridEx().Columns["code"].Width = 80;
        }
        /// <summary>
        /// Called from the constructor once EAccess is set; for the three listed levels it also
        /// puts 1000 in the group code box, which Load sets again.
        /// </summary>
        private void EvaluateForm()
        {
            // Add shows Save. Edit shows Edit. NoAccess shows neither. Any other level leaves both
            // buttons as the designer set them.
            switch (EAccess)
            {
                case EnAccess.A4_NoAccess:
                    txtGroupID.Text = "1000";
                    BtnSave.Visible = false;
                    btnEdit.Visible = false;
                    break;
                case EnAccess.A4_Add:
                    txtGroupID.Text = "1000";
                    BtnSave.Visible = true;
                    btnEdit.Visible = false;
                    break;
                case EnAccess.A4_Edit:
                    txtGroupID.Text = "1000";
                    BtnSave.Visible = false;
                    btnEdit.Visible = true;
                    break;
                default:
                    break;
            }
            txtGroupID.Focus();
        }
        /// <summary>
        /// Ticks the rows whose prestige pattern is already linked to the group in txtGroupID. It
        /// takes the pattern codes from the group's link rows with the same group code, keeps those
        /// that also exist in the prestige pattern table, and marks a row checked and IsDefault
        /// when its code matches one. Example: group 1000 linked to codes 5 and 7 ticks the rows
        /// with codes 5 and 7 and leaves others unchanged. If no group has that code, the catch
        /// shows the exception's message.
        /// </summary>
        private void DefaultValue()
        {
            try
            {
                var sb = Regex.Replace(txtGroupID.Text, @"[^\d]", "");
                if (sb != null)
                {
                    var codeid1 = Convert.ToInt64(sb);
                    var rec = LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Where(a => a.code == codeid1).FirstOrDefault();
                    txtGroupID.Text = rec.code.ToString();
                    var getPrestigeCode = rec.clienteleclubgrouppattern_clienteleclubprestigepattern.Where(p => p.code == rec.code).Select(a => a.clienteleclubprestigepattern_code).ToList();
                    // query is deferred, so its existence checks run again for each grid row in
                    // the outer loop.
                    var query = (from s in getPrestigeCode
                                 where s == LinqDataBaseDataContext.CurrentContext.clienteleclubprestigepattern.Where(a => a.code == s).Select(a => a.code).FirstOrDefault()
                                 select s);
                    foreach (var item in amin8DataGridView1.getGridEx().GetRows())
                    {
                        foreach (var item2 in query)
                        {
                            var p = item.DataRow as DataBaseControlers.clienteleclubprestigepattern;
                            if (Convert.ToInt64(p.code.ToString()) == item2)
                            {
                                item.IsChecked = true;
                                p.IsDefault = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Add mode uses the cancel-entry message and log event, any other mode the cancel-edit
        /// ones. Only a Yes logs the cancel with ID and disposes the form; any other answer leaves
        /// it open.
        /// </summary>
        private void DoExit_Cancel()
        {
            if (EAccess == EnAccess.A4_Add)
            {
                var vMess = Utilities.clsMessages.RuleQueStr(EnumMessagesP.MsgCancelMessages, ESetrr);
                var vMessageBoxResult = clsMessages.CancelMessageDialogResult(vMess);
                switch (vMessageBoxResult)
                {
                    case DialogResult.Yes:
                        Logs.InsertLog(EventTypes.Cancell_Entry, ID, "انصراف از ثبت گروه الگوی باشگاه مشتریان", EnumTableName.Table_ClienteleClubPatternToClubGroup);
                        this.Dispose();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                var vMess = Utilities.clsMessages.RuleQueStr(EnumMessagesP.MsgCancelEdit, ESetrr);
                var vMessageBoxResult = clsMessages.CancelMessageDialogResult(vMess);
                switch (vMessageBoxResult)
                {
                    case DialogResult.Yes:
                        Logs.InsertLog(EventTypes.Cancell_Edit, ID, "انصراف از ویرایش گروه الگوی باشگاه مشتریان", EnumTableName.Table_ClienteleClubPatternToClubGroup);
                        this.Dispose();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// KeyPreview lets the form receive key presses before the focused control, and
        /// DefaultKeyDown handles them.
        /// </summary>
        private void DefineKey()
        {
            KeyPreview = true;
            KeyDown += new KeyEventHandler(DefaultKeyDown);
        }
        /// <summary>
        /// Enter does nothing while Save is disabled; on the Save button it clicks Save, elsewhere
        /// AutoDoEnter takes it.
        /// </summary>
        private void DoEnter()
        {
            if (!BtnSave.Enabled)
                return;
            if (ActiveControl == BtnSave)
                DoSave();
            else
                AutoDoEnter();

        }
        private void DoSave()
        {
            BtnSave.PerformClick();
        }
        /// <summary>
        /// Down moves focus forward one Tab from a text or decimal box and two Tabs from a button;
        /// other controls are left alone.
        /// </summary>
        private void DoDown()
        {
            if (ActiveControl is Amin8TextBox || ActiveControl is decimaltxt)
            {
                SendKeys.Send("{TAB}");
            }
            else if (ActiveControl is UCButton)
            {
                SendKeys.Send("{TAB}");
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// "+{TAB}" sends Shift+Tab, moving focus back, only from text or decimal boxes.
        /// </summary>
        private void DoUp()
        {
            if (ActiveControl is Amin8TextBox || ActiveControl is decimaltxt)
                SendKeys.Send("+{TAB}");
        }

        /// <summary>
        /// Runs only with at least one tick, a passing questionnaire inspection of the group code,
        /// and a Yes to the insert prompt. The group is then looked up by the digits in txtGroupID.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Pending grid edits are copied into IsDefault first, so this count sees the ticks.
            fetch(true, false);
            if (AListClubPattern.Where(p => p.IsDefault).ToList().Count == 0)
            {
                MessageBox.Show("از جدول الگوها یک الگو را انتخاب کنید.");
                return;
            }
            Questionnaires_BusinessLogic QuestionnairesBussiness = new Questionnaires_BusinessLogic();
            if (QuestionnairesBussiness.InspectionsQuestionnaire(txtGroupID.Text))
            {
                fetch(true, false);

                var vMess = Utilities.clsMessages.RuleQueStr(EnumMessagesP.MsgDoINSERT, ESetrr);
                var vMessageBoxResult = clsMessages.InsertMessageDialogResult(vMess);
                switch (vMessageBoxResult)
                {
                    case DialogResult.Yes:
                        clienteleclubgrouppattern rec = null;
                        var reg = new Regex(@"[^\d]");
                        var sb = reg.Replace(txtGroupID.Text, "");
                        if (sb != null)
                        {
                            var codeid1 = Convert.ToInt64(sb);
                            rec = LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.Where(a => a.code == codeid1).FirstOrDefault();
                        }
                        // A ticked pattern is queued only when none of the group's link rows has
                        // both this group code and its pattern code. Example: group 1000 already
                        // linked to 5, ticks on 5 and 9, queues one new row for 9 carrying the
                        // group's code, name and IsActive.
                        foreach (var item in AListClubPattern.Where(p => p.IsDefault).ToList())
                        {
                            var isentry = false;
                            foreach (var item2 in rec.clienteleclubgrouppattern_clienteleclubprestigepattern)
                            {
                                if (item2.clienteleclubgrouppattern_code == rec.code && item2.clienteleclubprestigepattern_code == item.code)
                                {
                                    isentry = true;
                                }
                            }
                            if (!isentry)
                            {
                                ListGroupPattern.Clear();
                                ListGroupPattern.Add(new clienteleclubgrouppattern() { code = rec.code, clienteleclubprestigepattern_code = item.code, name = rec.name });
                                foreach (var item3 in ListGroupPattern)
                                {
                                    rec.code = item3.code;
                                    item3.IsActive = rec.IsActive;
                                    LinqDataBaseDataContext.CurrentContext.clienteleclubgrouppattern.InsertOnSubmit(item3);
                                }

                            }
                        }
                        // SaveAdd receives ID by reference; on true a completion message shows and
                        // the group box is emptied, and ID takes vID either way.
                        int vID = ID;
                        if (DataBase.SaveAdd(EventTypes.A4_Event_Add, ref vID, EnglishName, EnumTableName.Table_ClienteleClubPatternToClubGroup, "گروه الگوی باشگاه مشتریان"))
                        {
                            clsMessages.MsgInsertCompleted();
                            txtGroupID.Text = "";
                        }
                        ID = vID;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Inspects the group code, copies pending grid edits into IsDefault, asks for
        /// confirmation, then calls DataBase.SaveEdit with the current ID; on success it shows a
        /// completion message and empties the group box. This handler queues no rows itself.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            Questionnaires_BusinessLogic QuestionnairesBussiness = new Questionnaires_BusinessLogic();
            if (QuestionnairesBussiness.InspectionsQuestionnaire(txtGroupID.Text))
            {
                fetch(true, false);
                var vMess = Utilities.clsMessages.RuleQueStr(EnumMessagesP.MsgDoEdit, ESetrr);
                var vMessageBoxResult = clsMessages.EditMessageDialogResult(vMess);
                switch (vMessageBoxResult)
                {
                    case DialogResult.Yes:
                        if (DataBase.SaveEdit(EventTypes.A4_Event_Edit, ID, EnglishName, EnumTableName.Table_ClienteleClubPatternToClubGroup, "گروه الگوی باشگاه مشتریان"))
                        {
                            clsMessages.MsgEditCompleted();
                            txtGroupID.Text = "";
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit_Cancel();
        }

        /// <summary>
        /// The designer's container is disposed only on an explicit Dispose, not from the
        /// finalizer, then the base form is disposed.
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
        /// pnlAdd is added before the Top and Bottom panels, so it docks last and its Fill takes
        /// the space they leave. The form is right-to-left, centered on screen, and its Load event
        /// is wired to the load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.txtGroupID = new Amin8TextBox();
            this.LabGroupName = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.amin8DataGridView1 = new NewAmin8DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.BtnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // BtnSave
            // 
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ثبت";
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1);
            this.amin8TableLayoutPanel1.Controls.Add(this.txtGroupID);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabGroupName);
            this.amin8TableLayoutPanel1.Controls.Add(this.lblSearch);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "کد گروه";
            // 
            // txtGroupID
            // 
            this.txtGroupID.Name = "txtGroupID";
            this.txtGroupID.Leave += new System.EventHandler(this.txtGroupID_Leave);
            // 
            // LabGroupName
            // 
            this.LabGroupName.Name = "LabGroupName";
            this.LabGroupName.AutoSize = true;
            this.LabGroupName.Text = "نام گروه:";
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // amin8DataGridView1
            // 
            this.amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8DataGridView1.Name = "amin8DataGridView1";
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.amin8DataGridView1);
            this.pnlAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdd.Name = "pnlAdd";
            // 
            // FrmAddEditClienteleClubPatternToClubGroup
            // 
            this.Controls.Add(this.pnlAdd);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmAddEditClienteleClubPatternToClubGroup";
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.FrmAddEditClienteleClubPatternToClubGroup_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlAdd.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
