/*
 * A grid browser that loads every record returned by mGetAllClienteleClubTownship_Buy_Prestige
 * into a binding list and shows it through the BindingSource ds. A bottom panel shows count, sum
 * and average figures for the selected cells and for all rows. When the form is first shown,
 * SetGrid restores the saved column layout, then Evaluate calls fetch to load the data. Toolbar
 * buttons and keyboard shortcuts both route to the same Do* methods. Because fetch builds a new
 * list and rebinds it on every call, DoSelectRow saves the selected record ids before reloading
 * and selects the matching rows again afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar.Controls;
using UserControls;
using Elsanex;

namespace Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport
    {
    public partial class Browse_ClienteleClubTownship_Buy_Prestige : Amin8Form {

        /// <summary>
        /// Township, group and guild context and the two With* flags are set only by the
        /// constructor; the methods below do not pass them to the query.
        /// </summary>
        long TownshipID;
        string TownshipName;

        int GroupID;
        string GroupName;

        int GuildId;
        string GuildName;

        bool WithGuild;
        bool WithTownship;

        #region EntityDefinition

        public clsViewClienteleClubTownship_Buy_Prestige clsViewClienteleClubTownship_Buy_Prestige { get; set; }

        /// <summary>
        /// Replaced by a new instance on every fetch, so any reference to the old list stops
        /// matching the grid after a reload.
        /// </summary>
        private Amin8BindingList<clsViewClienteleClubTownship_Buy_Prestige> AListclsViewClienteleClubTownship_Buy_Prestige        ;


        #endregion EntityDefinition

        #region Controls

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labPrestigeRemain;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel labMemberCountSelect;
        private UserControls.UCLabel laMablag;
        private UserControls.UCLabel amin8Label6;
        private UserControls.UCLabel labMemberFamilyCountSelect;
        private UserControls.UCLabel laStatus;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel labMemberFamilyCount;
        private UserControls.UCLabel labMemberCount;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel labPrestigeRemainSelect;

        #endregion Controls

        #region Initialize

        /// <summary>
        /// Copies the caller's user, township, group and guild values into fields; any exception
        /// during designer setup or assignment is swallowed, so the form can still open partly
        /// initialised.
        /// </summary>
        public Browse_ClienteleClubTownship_Buy_Prestige(

            EnSetrr pESetrr,
            user pCurrentUser,

            long TownshipID,
            string TownshipName,

            int GroupID,
            string GroupName,

            bool WithGuild,
            bool WithTownship,

            int GuildId,
            string GuildName

            ) {

            try {
                // this is required for Windows Form Designer support
                InitializeComponent();

                //add any constructor code after InitializeComponent call

                ESetrr = pESetrr;
                this.CurrentUser = pCurrentUser;

                this.TownshipID=TownshipID;
                this.TownshipName=TownshipName;

                this.GroupID=GroupID;
                this.GroupName=GroupName;

                this.WithGuild = WithGuild;
                this.WithTownship = WithTownship;

                this.GuildId = GuildId;
                this.GuildName = GuildName;
            }
            catch {}
        }

        #endregion Initialize

        #region Basic Events
        private void Browse_ClienteleClubTownship_Buy_Prestige_Load(object sender, EventArgs e)
        {

            try
            {
            }
            catch {}
        }


        /// <summary>
        /// Runs once when the form first appears. SetGrid goes first so that the restored column
        /// layout is in place before fetch binds data to the grid.
        /// </summary>
        private void Browse_ClienteleClubTownship_Buy_Prestige_Shown(object sender, EventArgs e)
        {
            SetGrid();
            Evaluate();
        }

        /// <summary>
        /// تعریف شیوه تسلط بر برخی کلیدها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Browse_ClienteleClubTownship_Buy_Prestige_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys before the grid does.
            // Setting Handled stops the grid's own handling (for example its Home/End navigation),
            // and each return makes one key press run one action.
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.Handled = true;
                DoSearch();
                return;
            }
            if (e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                DoSelectAll();
                return;
            }
            if (e.Control && e.KeyCode == Keys.R)
            {
                e.Handled = true;
                DoReverseSelect();
                return;
            }
            if (e.Control && e.KeyCode == Keys.S)
            {
                e.Handled = true;
                DoSelectRow();
                return;
            }



            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                DoExit();
                return;
            }

            if (e.KeyCode == Keys.End)
            {
                e.Handled = true;
                DoEnd();
                return;
            }

            if (e.KeyCode == Keys.Home)
            {
                e.Handled = true;
                DoHome();
                return;
            }
        }

        private void Browse_ClienteleClubTownship_Buy_Prestige_KeyUp(object sender, KeyEventArgs e)
        {
        }


        /// <summary>
        /// Saves the grid layout so that RestoreSetting in SetGrid can apply it the next time the
        /// form opens.
        /// </summary>
        private void Browse_ClienteleClubTownship_Buy_Prestige_FormClosing(object sender, FormClosingEventArgs e)
        {
            dataGridView1.SaveSetting();
        }


        #endregion Events

        #region Raise
        /// <summary>
        /// Actions are chosen by comparing the button's Name string, so designer names must match
        /// exactly. The designer here adds only mbtnDeleteAll, which reloads the data through
        /// Evaluate rather than deleting anything.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == "mbtnClose")
                DoExit();
            if (e.Button.Name == "mbtnPrint")
                DoPrint(false);
            if (e.Button.Name == "mbtnPrintPreview")
                DoPrint(true);
            if (e.Button.Name == "mbtnHome")
                DoHome();
            if (e.Button.Name == "mbtnEnd")
                DoEnd();
            if (e.Button.Name == "mbtnSearch")
                DoSearch();
            if (e.Button.Name == "mbtnSort")
                DoSort();
            if (e.Button.Name == "mbtnSelectRow")
                DoSelectRow();
            if (e.Button.Name == "mbtnSelectAll")
                DoSelectAll();
            if (e.Button.Name == "mbtnReverseSelect")
                DoReverseSelect();
            if (e.Button.Name == "mbtnDeleteAll")
                Evaluate();

        }
        #endregion Raise
        #region localMethods
        private void Evaluate()
        {
            fetch();
        }

        private void fetch()
        {

            // The wait cursor is set and DoEvents is called so the UI repaints before the blocking
            // query runs.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                UseWaitCursor = true;


                UISetting.Initialize();
                // A fresh list starts with empty added/deleted tracking lists, and the modified
                // list for the township table is reset, so nothing from the previous load stays
                // marked as pending.
                AListclsViewClienteleClubTownship_Buy_Prestige = new Amin8BindingList<clsViewClienteleClubTownship_Buy_Prestige>();

                AListclsViewClienteleClubTownship_Buy_Prestige.lstAdded.Clear();
                AListclsViewClienteleClubTownship_Buy_Prestige.lstDeleted.Clear();
                UISetting.ModifiedList_Clear(BL.enTName.ClienteleClubTownship);




                // The records are copied into the list inside the using block, so the data context
                // is no longer read after it is disposed.
                using (LinqDataBaseDataContext dbContext = new LinqDataBaseDataContext())
                {

                    var clsViewClienteleClubTownship_Buy_Prestigees = dbContext.mGetAllClienteleClubTownship_Buy_Prestige();


                    foreach (var item in clsViewClienteleClubTownship_Buy_Prestigees)
                    {
                        AListclsViewClienteleClubTownship_Buy_Prestige.Add(item);
                    }
                }

                // Rebinding ds to the new list replaces every grid row, which drops the current
                // selection (see DoSelectRow).
                ds.DataSource = AListclsViewClienteleClubTownship_Buy_Prestige;
                dataGridView1.ForceRefresh();
                Methods.clearTextBox(panel1);
                fillTextBox(FrmMode.EnList, -1);

            }
            catch
            {
            }
            finally
            {
                UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
        }

    #region FilteringMothod
    /// <summary>
    /// Builds a row predicate for a property name and filter text. A filter of "*" matches every
    /// row. Names are trimmed but compared case-sensitively, so "cost" falls to the default branch,
    /// which also matches every row. filterOperand is used only by the string case. Example: ("Cost
    /// ", " 12.5") becomes "Cost", and the decimal filter is built from GetFilterDecimal("12.5").
    /// </summary>
    public Expression<Func<clsViewClienteleClubTownship_Buy_Prestige, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
            {
              string defaultFilter =
                  string.Format("Text2.ToLower().Contains(\"{0}\") || "+
                  "Text3.ToLower().Contains(\"{0}\") || "+
                  "Text4.ToLower().Contains(\"{0}\") || "+
                  "Text5.ToLower().Contains(\"{0}\") || "+
                  "Text6.ToLower().Contains(\"{0}\") || "+
                                    "Cost.ToString().ToLower().Contains(\"{0}\") || "+
                  "Text1.ToLower().Contains(\"{0}\")", filterString.ToLower());

            
                  if (filterString.ToLower() == "*")
                  {
                      return e => true;
                  };

                  switch (propertyName.Trim())
                  {
                       case "TownshipName":
                                return mGetFilterByBaseTypeString<clsViewClienteleClubTownship_Buy_Prestige>(propertyName, filterString, filterOperand);
                  case "FromMember":
                                return mGetFilterByTypeInt32<clsViewClienteleClubTownship_Buy_Prestige>(propertyName, GetFilterInt(filterString.Trim()));
                  case "untoMember":
                                return mGetFilterByTypeInt32<clsViewClienteleClubTownship_Buy_Prestige>(propertyName, GetFilterInt(filterString.Trim()));
                  case "Cost":
                                return mGetFilterByTypeDecimal<clsViewClienteleClubTownship_Buy_Prestige>(propertyName, GetFilterDecimal((filterString.Trim())));
                        default:
                      return e => true;
                            }
            }
        #endregion


        /// <summary>
        /// The summary table is looked up by the name of the CallAs value. Count, Sum and Avrage
        /// fill the column for the selection, and AllCount, AllSum and AllAvrage fill the column
        /// for all rows, following the label grid laid out in InitializeComponent.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            labMemberCountSelect.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.Count].ToString();
            labMemberFamilyCountSelect.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.Sum].ToString();
            labPrestigeRemainSelect.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.Avrage].ToString();

            labMemberCount.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.AllCount].ToString();
            labMemberFamilyCount.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.AllSum].ToString();
            labPrestigeRemain.Text = ApplicationSummary.CellSelectedSummary[CallAs.ToString()][SummaryResult.AllAvrage].ToString();
            Cursor.Current = Cursors.Default;

        }


        private void SetGrid()
        {
            try
            {
                UISetting.GetSetting(this, dataGridView1);
                // Turning off auto-generation stops the binding from adding a column for every
                // property, so only the columns restored from settings appear. A failure here
                // leaves the grid with its default layout.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.RestoreSetting();
            }
            catch
            {

            }
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }
        #endregion localMethods

        #region GlobalMethods

        private void DoPrint( bool Preview )
        {
            {
                // Both branches end in DoPrintWithOutPreview, because DoPrintWithPreview only
                // forwards to it.
                if (Preview)
                    DoPrintWithPreview();
                else
                    DoPrintWithOutPreview();
            }
        }


        private void DoPrintWithPreview()
        {
            DoPrintWithOutPreview();
        }


        private void DoPrintWithOutPreview()
        {
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnd()
        {
            // Moving the BindingSource position also moves the grid's current row, because the
            // grid is bound to ds.
            ds.MoveLast();
        }

        private void DoHome()
        {
            ds.MoveFirst();
        }


        private void DoSelectRow()
        {
            // Ids are collected before fetch, because fetch rebinds a new list and the old row
            // selection is lost.
            List<long> lstSelectedRecIndexes = new List<long>();


            foreach (DataGridViewRow dgr in dataGridView1.SelectedRows)
            {
                long RecIndex = ( (clsViewClienteleClubTownship_Buy_Prestige)(dgr.DataBoundItem) ).Id;
                lstSelectedRecIndexes.Add(RecIndex);
            }


            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            fetch();

            // Each reloaded record whose Id was selected is found by its list position, and that
            // position is used as the grid row index; this assumes grid rows follow list order.
            // Example: if ids 7 and 12 were selected and id 12 now sits at position 3, row 3 is
            // selected. A record that no longer exists is skipped.
            foreach (clsViewClienteleClubTownship_Buy_Prestige s in AListclsViewClienteleClubTownship_Buy_Prestige.Where(w => lstSelectedRecIndexes.Any(a => a == w.Id)).ToList())
            {
                clsViewClienteleClubTownship_Buy_Prestige v = s;
                int index = AListclsViewClienteleClubTownship_Buy_Prestige.IndexOf(v);
                dataGridView1.Rows[index].Selected = true;
            }
            Cursor.Current = Cursors.Default;
        }


        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }


        private void DoReverseSelect()
        {
            // Toggles each row on its own, so selected rows become unselected and the rest become
            // selected; with no rows, nothing happens.
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                r.Selected = !r.Selected;
            }
        }

        #endregion GlobalMethods

        #region Designer

        /// <summary>
        /// components owns the containers created with it, such as ds and bubbleBarTab1, so
        /// disposing it releases them along with the form.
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
        /// Docked controls are laid out in reverse order of addition. The top bar and search label
        /// are placed first and the bottom panel next, so the Fill grid added first gets the space
        /// that remains. The 4×3 table puts a caption in column 0, the all-rows value in column 1,
        /// a caption in column 2 and the selection value in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labPrestigeRemain = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.labMemberCountSelect = new UserControls.UCLabel();
            this.laMablag = new UserControls.UCLabel();
            this.amin8Label6 = new UserControls.UCLabel();
            this.labMemberFamilyCountSelect = new UserControls.UCLabel();
            this.laStatus = new UserControls.UCLabel();
            this.laTedad = new UserControls.UCLabel();
            this.labMemberFamilyCount = new UserControls.UCLabel();
            this.labMemberCount = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.labPrestigeRemainSelect = new UserControls.UCLabel();
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;

            this.labPrestigeRemain.Name = "labPrestigeRemain";
            this.amin8Label1.Name = "amin8Label1";
            this.labMemberCountSelect.Name = "labMemberCountSelect";
            this.laMablag.Name = "laMablag";
            this.amin8Label6.Name = "amin8Label6";
            this.labMemberFamilyCountSelect.Name = "labMemberFamilyCountSelect";
            this.laStatus.Name = "laStatus";
            this.laTedad.Name = "laTedad";
            this.labMemberFamilyCount.Name = "labMemberFamilyCount";
            this.labMemberCount.Name = "labMemberCount";
            this.ucLabel1.Name = "ucLabel1";
            this.labPrestigeRemainSelect.Name = "labPrestigeRemainSelect";

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labMemberCount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labMemberCountSelect, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.laMablag, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labMemberFamilyCount, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labMemberFamilyCountSelect, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.laStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labPrestigeRemain, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labPrestigeRemainSelect, 3, 2);

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 90;
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_ClienteleClubTownship_Buy_Prestige";
            this.Load += new System.EventHandler(this.Browse_ClienteleClubTownship_Buy_Prestige_Load);
            this.Shown += new System.EventHandler(this.Browse_ClienteleClubTownship_Buy_Prestige_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_ClienteleClubTownship_Buy_Prestige_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_ClienteleClubTownship_Buy_Prestige_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_ClienteleClubTownship_Buy_Prestige_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
    }
