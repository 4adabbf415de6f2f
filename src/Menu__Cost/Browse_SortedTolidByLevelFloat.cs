/*
 * Shows a read-only analysis grid for one cost area over a date range, loaded by FetchAnalyzeFloat
 * with the direct type and workstation given to the constructor. Each loaded row gets a formula
 * text when it has none, and its PredictionUnitPrice is multiplied by 100 before binding. Moving
 * the current cell writes the row's account name and its two reference estimates into lblSearch.
 * The button column opens a detailed browse of the row's goods group for the same dates. Grid rows
 * are matched back to list items by Radif.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.ViewClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Cost
{
    public class Browse_SortedTolidByLevelFloat : Amin8Form
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private BindingSource bindingSource1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblPredictionUnitPriceValue;
        private UserControls.UCLabel lblPredictionUnitPriceTitle;
        private UserControls.UCLabel lblRealUnitPriceValue;
        private UserControls.UCLabel lblRealUnitPriceTitle;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DataGridViewButtonColumn colBtnShowMavad;

        /// <summary>
        /// Releases the designer container and the components created with it before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button column is added here and named ColBtnShowMavad, the name SetGrid and the
        /// click handler use to look it up. Both grid events are wired here; the grid is filled
        /// later by Fetch.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gpMain = new UserControls.NewUCGroupPanel();
            newAmin8DataGridView1 = new NewAmin8DataGridView();
            colBtnShowMavad = new DataGridViewButtonColumn();
            bindingSource1 = new BindingSource(components);
            tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            lblPredictionUnitPriceTitle = new UserControls.UCLabel();
            lblPredictionUnitPriceValue = new UserControls.UCLabel();
            lblRealUnitPriceTitle = new UserControls.UCLabel();
            lblRealUnitPriceValue = new UserControls.UCLabel();
            lblSearch = new UserControls.UCLabel();
            amin8BubbleBar1 = new Amin8BubbleBar();
            bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(components);
            gpMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)newAmin8DataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // gpMain
            gpMain.Controls.Add(newAmin8DataGridView1);
            gpMain.Controls.Add(lblSearch);
            gpMain.Controls.Add(tableLayoutPanel1);
            gpMain.Dock = DockStyle.Fill;
            gpMain.Name = "gpMain";
            // newAmin8DataGridView1
            newAmin8DataGridView1.Columns.AddRange(new DataGridViewColumn[] { colBtnShowMavad });
            newAmin8DataGridView1.Dock = DockStyle.Fill;
            newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            newAmin8DataGridView1.CellClick += newAmin8DataGridView1_CellClick;
            newAmin8DataGridView1.CurrentCellChanged += newAmin8DataGridView1_CurrentCellChanged;
            // colBtnShowMavad
            colBtnShowMavad.Name = "ColBtnShowMavad";
            colBtnShowMavad.UseColumnTextForButtonValue = true;
            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblPredictionUnitPriceTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(lblPredictionUnitPriceValue, 1, 0);
            tableLayoutPanel1.Controls.Add(lblRealUnitPriceTitle, 2, 0);
            tableLayoutPanel1.Controls.Add(lblRealUnitPriceValue, 3, 0);
            tableLayoutPanel1.Dock = DockStyle.Bottom;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // labels
            lblPredictionUnitPriceTitle.Dock = DockStyle.Fill;
            lblPredictionUnitPriceTitle.Name = "lblPredictionUnitPriceTitle";
            lblPredictionUnitPriceValue.Dock = DockStyle.Fill;
            lblPredictionUnitPriceValue.Name = "lblPredictionUnitPriceValue";
            lblRealUnitPriceTitle.Dock = DockStyle.Fill;
            lblRealUnitPriceTitle.Name = "lblRealUnitPriceTitle";
            lblRealUnitPriceValue.Dock = DockStyle.Fill;
            lblRealUnitPriceValue.Name = "lblRealUnitPriceValue";
            // lblSearch
            lblSearch.Dock = DockStyle.Bottom;
            lblSearch.Name = "lblSearch";
            // amin8BubbleBar1
            amin8BubbleBar1.Dock = DockStyle.Bottom;
            amin8BubbleBar1.Name = "amin8BubbleBar1";
            amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
            amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;
            // bubbleBarTab1
            bubbleBarTab1.Name = "bubbleBarTab1";
            // Browse_SortedTolidByLevelFloat
            Controls.Add(gpMain);
            Controls.Add(amin8BubbleBar1);
            Name = "Browse_SortedTolidByLevelFloat";
            tableLayoutPanel1.ResumeLayout(false);
            gpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)newAmin8DataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The loaded rows, bound directly as the grid's DataSource.
        /// </summary>
        Amin8BindingList<clsViewAnalyzeEstimatedKalaMasrafi> lstbndCostDomain;
        clsViewAnalyzeEstimatedKalaMasrafi VAnalyzeEstimatedKalaMasrafi;
        long CostDomainID;
        string CostDomainName;
        /// <summary>
        /// The date range as text, passed unchanged to the loader and to the detail browse.
        /// </summary>
        string AzTarikh, TaTarikh;
        ClsColumnProperties ColRadif = new ClsColumnProperties();
        ClsColumnProperties ColShowMavad = new ClsColumnProperties();
        /// <summary>
        /// Backing fields read by Fetch; the public properties only wrap them.
        /// </summary>
        EnDirectType directType;
        public EnDirectType EDirectType { get { return directType; } set { directType = value; } }
        long workStation;
        public long workStationID { get { return workStation; } set { workStation = value; } }

        #region Constructor
        /// <summary>
        /// All inputs are stored before Fetch runs, because Fetch reads the cost area, dates,
        /// direct type and workstation fields.
        /// </summary>
        public Browse_SortedTolidByLevelFloat(
            user CurrentUsers, EnSetrr ESetrr, long CostDomainID, string CostDomainName,
            string azTarikh, string taTarikh, EnDirectType pEDirectType, long pWorkStationID)
        {
            InitializeComponent();
            ApexCurrentUsers = CurrentUsers;
            txt(lblCaption); txt(this);
            this.CostDomainID = CostDomainID;
            this.CostDomainName = CostDomainName;
            EApexSetrr = ESetrr;
            EDirectType = pEDirectType;
            workStationID = pWorkStationID;
            AzTarikh = azTarikh;
            TaTarikh = taTarikh;
            IsInView = true;
            SetGrid();
            Fetch();
            DefineKey();
            amin8BubbleBar1.ShowKeyShortCut();
            amin8BubbleBar1.ShowIcone();
        }
        #endregion
        #region SetGrid
        /// <summary>
        /// ReadOnly is first set from Browse access, then forced to true after SetCols, so the grid
        /// ends read-only either way. The button column still receives clicks through CellClick.
        /// </summary>
        private void SetGrid()
        {
            newAmin8DataGridView1.CleanColumns();
            ColRadif = new ClsColumnProperties()
            {
                ColFieldName = clsViewAnalyzeEstimatedKalaMasrafi.MCons.RADIF,
                ColOrder = 2,
                ColCaption = clsViewAnalyzeEstimatedKalaMasrafi.MCaption.RADIF,
                ColWidth = 50,
                ColEnable = true,
                ColType = EnType.Integer,
                ColVisible = true
            };
            // ColFieldName matches the designer column's Name, so the Columns lookup finds the
            // button column.
            ColShowMavad = new ClsColumnProperties() { ColFieldName = "ColBtnShowMavad", ColOrder = 7, ColCaption = CaptionColumn("C_Tolid_ColShowMavad"), ColWidth = 80, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            newAmin8DataGridView1.ReadOnly = !CheckAccessUsers(EnOperation.Browse);
            newAmin8DataGridView1.SetColumns();
            // colOrdered lists field names in display order, ending with the button column.
            SetCols(newAmin8DataGridView1, colCaption: true, hideExcept: true, setWidth: true, DeleteExcept: true, colOrdered: "ColRadif,ColKeyZirsakht,ColRadifZirsakht,ColNameZirsakht," + clsViewAnalyzeEstimatedKalaMasrafi.MCons.NAMEHASTE + ",RealQuantity,PredictionQuantity,RealUnitPrice,PredictionUnitPrice,ColBtnShowMavad");
            // The button caption set next shows on every row because the designer set
            // UseColumnTextForButtonValue.
            newAmin8DataGridView1.ReadOnly = true;
            ((DataGridViewButtonColumn)newAmin8DataGridView1.Columns[ColShowMavad.ColFieldName]).Text = " › " + CaptionColumn("C_Tolid_BtnShowMavad");
        }
        #endregion
        #region Fetch
        /// <summary>
        /// Loads the rows for the stored filter and adjusts each one before binding.
        /// </summary>
        private void Fetch()
        {
            IProccessState = IState.WaitLong;
            VAnalyzeEstimatedKalaMasrafi = new clsViewAnalyzeEstimatedKalaMasrafi(ApexCurrentUsers, true);
            lstbndCostDomain = VAnalyzeEstimatedKalaMasrafi.FetchAnalyzeFloat(CostDomainID, AzTarikh, TaTarikh, directType, workStation);
            foreach (var item in lstbndCostDomain)
            {
                // A blank FFormula gets a readable formula text built from the two totals; nothing
                // is calculated. For example, MasrafGheyreMostaghimKol 250 and MasrafMostaghimKol
                // 1000 give the text 250×100÷1000.
                item.FFormula = string.IsNullOrWhiteSpace(item.FFormula) ? item.FFormula = $"{item.MasrafGheyreMostaghimKol}×100÷{item.MasrafMostaghimKol}" : item.FFormula;
                // Each fetch builds a new list, so the factor is applied once per item; for
                // example, 0.35 becomes 35.
                item.PredictionUnitPrice *= 100;
            }

            newAmin8DataGridView1.DataSource = lstbndCostDomain;
        }

        #endregion
        #region DefineKey
        void DefineKey()
        {
        }
        #endregion
        #region filterMethod
        /// <summary>
        /// Marks the form busy and always returns null, so no filter is built.
        /// </summary>
        public Expression<Func<clsViewAnalyzeEstimatedKalaMasrafi, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            IProccessState = IState.WaitLong;
            Expression<Func<clsViewAnalyzeEstimatedKalaMasrafi, bool>> expression = null;
            return expression;
        }

        #endregion
        #region DoExit
        void DoExit()
        {
            IsCanceled = false;
            if ((ToplamMessage.Show(ToplamMessage.MessageExit, ToplamMessage.MessageTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) == true)
            {
                Close();
            }
            else
            {
                IsCanceled = true;
            }
        }

        #endregion
        #region DoHome
        /// <summary>
        /// Jumps to the top-left cell when the grid has rows.
        /// </summary>
        void DoHome()
        {
            if (newAmin8DataGridView1.RowCount > 0)
            {
                newAmin8DataGridView1.CurrentCell = newAmin8DataGridView1[0, 0];
                newAmin8DataGridView1.Focus();
            }
        }
        #endregion
        #region DoEnd
        /// <summary>
        /// Jumps to the first column of the last row when the grid has rows.
        /// </summary>
        void DoEnd()
        {
            if (newAmin8DataGridView1.RowCount > 0)
            {
                newAmin8DataGridView1.CurrentCell = newAmin8DataGridView1[0, newAmin8DataGridView1.RowCount - 1];
                newAmin8DataGridView1.Focus();
            }
        }
        #endregion
        #region DoSort
        /// <summary>
        /// Sorting is left to the grid's own DoSort.
        /// </summary>
        void DoSort()
        {
            newAmin8DataGridView1.DoSort();
        }
        #endregion
        #region DoSearch
        void DoSearch()
        {
            newAmin8DataGridView1.DoSearch();
        }
        #endregion
        #region DoPrint
        void DoPrint(bool Preview)
        {
        }
        #endregion

        #region DoPrintPreviesF2
        void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        #endregion
        #region DoPrintF2
        void DoPrintF2()
        {
            DoPrint(false);
        }
        #endregion
        #region amin8BubbleBar1_ButtonClick
        /// <summary>
        /// Only exit, home, end, sort and search are handled; other Tags do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Tag)
            {
                case BubbleBar.btnExit:
                    DoExit(); break;
                case BubbleBar.btnHome:
                    DoHome(); break;
                case BubbleBar.btnEnd:
                    DoEnd(); break;
                case BubbleBar.btnSort:
                    DoSort(); break;
                case BubbleBar.btnSearch:
                    DoSearch(); break;
            }
        }
        #endregion

        #region newAmin8DataGridView1_CellClick
        /// <summary>
        /// Opens the goods-group detail when the button column is clicked. The first list item with
        /// the row's Radif is used, and if none matches, nothing opens.
        /// </summary>
        private void newAmin8DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == newAmin8DataGridView1.Columns[ColShowMavad.ColFieldName].Index)
            {
                // Reads Radif from the current row's cell, so the match holds after sorting.
                int selectedRadif = (int)newAmin8DataGridView1.CurrentRow.Cells[clsViewAnalyzeEstimatedKalaMasrafi.MCons.RADIF].Value;
                var view = lstbndCostDomain.FirstOrDefault(i => i.Radif == selectedRadif);
                if (view == null)
                    return;
                // Before the report call, the detail browse receives the row's quantities, its F6
                // visibility, and this form's direct type and form ID. The report call itself gets
                // the row's AmoodEstimatedKalaMasrafetcID and the same date range.
                Menu__Water.Browse_EstimatedKalaMasrafetc vBrowse = new Menu__Water.Browse_EstimatedKalaMasrafetc(view.KalaGroupID, view.NameKalaGroup, EnSetrr.SelectFromAll, ApexCurrentUsers);
                vBrowse.REalQuantityInputMode = view.RealQuantity;
                vBrowse.PredictionQuantityInputMode = view.PredictionQuantity;
                vBrowse.IsVisibleModeF6 = view.IsVisibleModeF6;
                vBrowse.EDirectType = EDirectType;
                vBrowse.TFormID = TFormID;
                vBrowse.Browse_EstimatedKalaMasrafetc_IDKalaGroup_Report(view.AmoodEstimatedKalaMasrafetcID, AzTarikh, TaTarikh);
            }
        }
        #endregion
        #region newAmin8DataGridView1_CurrentCellChanged
        /// <summary>
        /// Shows the current row's PersianName and its two reference estimates, one per line, in
        /// lblSearch; the row is found by Radif, as in the click handler.
        /// </summary>
        private void newAmin8DataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (newAmin8DataGridView1.CurrentRow != null)
            {
                var rows = newAmin8DataGridView1.CurrentRow;
                var selectedRadif = (int)rows.Cells[clsViewAnalyzeEstimatedKalaMasrafi.MCons.RADIF].Value;
                var selectedItem = lstbndCostDomain.FirstOrDefault(i => i.Radif == selectedRadif);
                if (selectedItem == null)
                    return;

                var information = $" حساب هزینه :   {selectedItem.PersianName}\n";
                information = $"{ information } برآورد مرجع ---(تحلیل, مبنا) -> {selectedItem.DesPredictionQuantity}\n";
                information = $"{ information } برآورد مرجع ---(واقعی, تجمعی) -> {selectedItem.DesRealQuantity}";

                if (lblSearch.Text.Trim() != information)
                    lblSearch.Text = information;
            }
        }
        #endregion

        /// <summary>
        /// A predicate that accepts every item.
        /// </summary>
        bool AcceptAll(clsViewAnalyzeEstimatedKalaMasrafi i) { return true; }
    }
}
