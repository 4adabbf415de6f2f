/*
 * Shows the cost relation rows, each tying a cost kind to three account pairs named control, real
 * and offset, where each pair is a code plus a title. A user with Edit access sets a pair by
 * picking an account. A click in a row opens the account picker; for columns 2, 4 and 6 the chosen
 * code and title go into that pair, and the change is saved at once. ckEShowAllRecord chooses
 * between two loaders: Fetch, used first and again after a reload that found nothing, and
 * FetchCostRelationHesab otherwise. The Insert button reloads and resets that switch.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Cost
{
    public class Browse_CostRelationHesab : Amin8Form
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private BindingSource bndCostRelationHesab;
        private NewAmin8DataGridView dgvCostRelationHesab;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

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
        /// The grid's CellClick is wired to dgvCostRelationHesab_CellClick, which drives all
        /// editing. The Fill-docked panel is added before the bottom bar, so the bar is laid out
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gp1 = new UserControls.NewUCGroupPanel();
            dgvCostRelationHesab = new NewAmin8DataGridView();
            bndCostRelationHesab = new BindingSource(components);
            amin8BubbleBar1 = new Amin8BubbleBar();
            bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(components);
            gp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCostRelationHesab).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bndCostRelationHesab).BeginInit();
            SuspendLayout();
            // gp1
            gp1.Controls.Add(dgvCostRelationHesab);
            gp1.Dock = DockStyle.Fill;
            gp1.Name = "gp1";
            // dgvCostRelationHesab
            dgvCostRelationHesab.DataSource = bndCostRelationHesab;
            dgvCostRelationHesab.Dock = DockStyle.Fill;
            dgvCostRelationHesab.Name = "dgvCostRelationHesab";
            dgvCostRelationHesab.CellClick += dgvCostRelationHesab_CellClick;
            // amin8BubbleBar1
            amin8BubbleBar1.Dock = DockStyle.Bottom;
            amin8BubbleBar1.Name = "amin8BubbleBar1";
            amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
            amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;
            // bubbleBarTab1
            bubbleBarTab1.Name = "bubbleBarTab1";
            // Browse_CostRelationHesab
            Controls.Add(gp1);
            Controls.Add(amin8BubbleBar1);
            Name = "Browse_CostRelationHesab";
            Load += Browse_CostRelationHesab_Load;
            gp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvCostRelationHesab).EndInit();
            ((System.ComponentModel.ISupportInitialize)bndCostRelationHesab).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Define
        /// <summary>
        /// The bound list. The click handler indexes it by the grid's current row index, so list
        /// positions must line up with grid rows.
        /// </summary>
        private Amin8BindingList<clsViewCostRelationHesab> lstbndCostRelationHesab;
        private List<ViewCnfHesab> ListViewCnfHesab;
        /// <summary>
        /// Column definitions filled in by SetGrid; ColOrder gives each field its place in the
        /// grid.
        /// </summary>
        ClsColumnProperties ColID = new ClsColumnProperties();
        ClsColumnProperties ColTypeHazineh = new ClsColumnProperties();
        ClsColumnProperties ColCodeHesabControl = new ClsColumnProperties();
        ClsColumnProperties ColOnvanHesabControl = new ClsColumnProperties();
        ClsColumnProperties ColCodeHesabReal = new ClsColumnProperties();
        ClsColumnProperties ColOnvanHesabReal = new ClsColumnProperties();
        ClsColumnProperties ColCodeHesabOffset = new ClsColumnProperties();
        ClsColumnProperties ColOnvanHesabOffset = new ClsColumnProperties();
        /// <summary>
        /// The loader for the list, replaced on every fetch.
        /// </summary>
        clsViewCostRelationHesab VCostRelationHesab;
        /// <summary>
        /// Copied into the loader's TypeHazineh before each full load.
        /// </summary>
        byte typeHazineh;
        #endregion
        #region Constructor
        /// <summary>
        /// ckEShowAllRecord is set to Enable before fetch, so the first load takes the full-load
        /// branch. ApexCurrentUsers is set before fetch, which passes it to the loader.
        /// </summary>
        public Browse_CostRelationHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            ApexCurrentUsers = pCurrentUsers;
            txt(lblCaption); txt(this);
            EApexSetrr = pESetrr;
            IsInView = true;
            SetGrid();
            ckEShowAllRecord.ECheckState = EnCheckState.Enable;
            fetch();
            DefineKey();
            amin8BubbleBar1.ShowKeyShortCut();
            amin8BubbleBar1.ShowIcone();
        }
        #endregion

        #region SetGrid
        /// <summary>
        /// Defines eight columns, with ID hidden, then makes the whole grid read-only unless the
        /// user has Edit access.
        /// </summary>
        private void SetGrid()
        {
            dgvCostRelationHesab.CleanColumns();

            // the heading's number and kind come first, so the code columns stand at 2, 4 and 6, where the click handler looks for them
            ColID = new ClsColumnProperties() { ColFieldName = "ID", ColOrder = 0, ColCaption = "ردیف", ColWidth = 50, ColEnable = false, ColType = EnType.Integer, ColVisible = false };
            ColTypeHazineh = new ClsColumnProperties() { ColFieldName = "TypeHazineh", ColOrder = 1, ColCaption = "نوع هزینه", ColWidth = 80, ColEnable = false, ColType = EnType.Integer, ColVisible = true };
            ColCodeHesabControl = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABCONTROL, ColOrder = 2, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABCONTROL), ColWidth = 150, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabControl = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABCONTROL, ColOrder = 3, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABCONTROL), ColWidth = 250, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            ColCodeHesabReal = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABREAL, ColOrder = 4, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABREAL), ColWidth = 150, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabReal = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABREAL, ColOrder = 5, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABREAL), ColWidth = 250, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            ColCodeHesabOffset = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABOFFSET, ColOrder = 6, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABOFFSET), ColWidth = 150, ColEnable = true, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabOffset = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABOFFSET, ColOrder = 7, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABOFFSET), ColWidth = 250, ColEnable = true, ColType = EnType.Text, ColVisible = true };

            dgvCostRelationHesab.SetColumns();
            // With Edit access the grid is editable, but the control and real code and title
            // columns are set read-only just below, so those four change only through the account
            // picker.
            dgvCostRelationHesab.ReadOnly = !CheckAccessUsers(EnOperation.Edit);
            dgvCostRelationHesab.Columns[clsViewCostRelationHesab.MCons.CODEHESABCONTROL].ReadOnly = true;
            dgvCostRelationHesab.Columns[clsViewCostRelationHesab.MCons.ONVANHESABCONTROL].ReadOnly = true;
            dgvCostRelationHesab.Columns[clsViewCostRelationHesab.MCons.CODEHESABREAL].ReadOnly = true;
            dgvCostRelationHesab.Columns[clsViewCostRelationHesab.MCons.ONVANHESABREAL].ReadOnly = true;
            SetCols(dgvCostRelationHesab, colCaption: true, hideExcept: true, setWidth: true);
        }
        #endregion

        #region fetch
        /// <summary>
        /// Chooses between two loaders. With ckEShowAllRecord at Enable, it runs Fetch filtered by
        /// typeHazineh and then turns the switch off, so the next call uses FetchCostRelationHesab.
        /// For example, the constructor loads via Fetch and leaves the switch at Disable; the next
        /// Insert press reloads via FetchCostRelationHesab.
        /// </summary>
        private void fetch()
        {
            VCostRelationHesab = new clsViewCostRelationHesab(ApexCurrentUsers);
            if (ckEShowAllRecord.ECheckState == EnCheckState.Enable)
            {
                VCostRelationHesab.TypeHazineh = typeHazineh;
                IProccessState = IState.WaitLong;
                lstbndCostRelationHesab = VCostRelationHesab.Fetch();
                ckEShowAllRecord.ECheckState = EnCheckState.Disable;
            }
            else
            {
                dgvCostRelationHesab.ReadOnly = !CheckAccessUsers(EnOperation.Edit);
                IProccessState = IState.WaitLong;
                lstbndCostRelationHesab = VCostRelationHesab.FetchCostRelationHesab();
            }
            // The list is replaced, not merged, and bound through the BindingSource.
            bndCostRelationHesab.DataSource = lstbndCostRelationHesab;
        }
        #endregion

        #region filterMethod
        /// <summary>
        /// No filter is offered; this always returns null.
        /// </summary>
        public Expression<Func<clsViewCostRelationHesab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion
        #region DefineKey
        void DefineKey()
        {

        }

        #endregion
        #region DoInsert
        /// <summary>
        /// Run by the Insert button: reloads through fetch, then sets the switch from the result.
        /// An empty result sets it back to Enable, so the following press does the full load; any
        /// rows keep it at Disable.
        /// </summary>
        void DoRelationHesab()
        {
            dgvCostRelationHesab.ReadOnly = !CheckAccessUsers(EnOperation.Edit);
            VCostRelationHesab = new clsViewCostRelationHesab(ApexCurrentUsers);
            fetch();
            // Set again after fetch(), because its full-load branch leaves ReadOnly as it is.
            // As in SetGrid, the grid is editable only with Edit access.
            dgvCostRelationHesab.ReadOnly = !CheckAccessUsers(EnOperation.Edit);
            if (lstbndCostRelationHesab.Count > 0)
                ckEShowAllRecord.ECheckState = EnCheckState.Disable;
            else
                ckEShowAllRecord.ECheckState = EnCheckState.Enable;
        }
        /// <summary>
        /// Moves to column 1 of the row above, stopping at the first row.
        /// </summary>
        void DoPre()
        {
            if (dgvCostRelationHesab.Rows.Count > 0)
            {
                if (dgvCostRelationHesab.CurrentRow.Index > 0)
                {
                    dgvCostRelationHesab.CurrentCell = dgvCostRelationHesab[1, dgvCostRelationHesab.CurrentRow.Index - 1];
                    dgvCostRelationHesab.Focus();
                }
            }
        }

        /// <summary>
        /// Moves to column 1 of the row below, stopping at the last row.
        /// </summary>
        void DoNext()
        {
            if (dgvCostRelationHesab.Rows.Count > 0)
            {
                if (dgvCostRelationHesab.CurrentRow.Index < dgvCostRelationHesab.Rows.Count - 1)
                {
                    dgvCostRelationHesab.CurrentCell = dgvCostRelationHesab[1, dgvCostRelationHesab.CurrentRow.Index + 1];
                    dgvCostRelationHesab.Focus();
                }
            }
        }
        #endregion

        #region DoExit
        /// <summary>
        /// IsCanceled ends up true only when the user declines the exit prompt.
        /// </summary>
        void DoExit()
        {
            IsCanceled = false;
            if ((ToplamMessage.Show(ToplamMessage.MessageExit, ToplamMessage.MessageTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) == true)
                Close();
            else
                IsCanceled = true;
        }
        #endregion
        #region dgv1_CellClick
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region Browse_CostRelationHesab_Load
        private void Browse_CostRelationHesab_Load(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Lets a user with Edit access set an account by clicking. The picker opens for a click in
        /// any column, but a pick is applied only when LastControlName is cnfHesab, and only in
        /// columns 2, 4 and 6. Rows marked for deletion are not changed.
        /// </summary>
        private void dgvCostRelationHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvCostRelationHesab.CurrentRow == null || !CheckAccessUsers(EnOperation.Edit))
                return;
            // The current row's index is used as the position in the list.
            var view = lstbndCostRelationHesab[dgvCostRelationHesab.CurrentRow.Index];
            // The picker is disposed when the using block ends, after its selection has been read.
            using (Browse_HesabCompiledEntry VHesab = new Browse_HesabCompiledEntry(EnSetrr.SelectFromAll))
            {
                VHesab.SelectHesabFromCnf();
                if (VHesab.LastControlName == "cnfHesab")
                {
                    switch (e.ColumnIndex)
                    {
                        case 2:
                            if (view.EditStateCostRelationHesab != EnumEditState.DeleteRecord)
                            {
                                view.EditStateCostRelationHesab = Utilities.EnumEditState.EditRecord;
                                // The picked account's Col01 is taken as the code and Col02 as the
                                // title.
                                view.CodeHesabControl = VHesab.SelectedCnfHesab.Col01;
                                view.OnvanHesabControl = VHesab.SelectedCnfHesab.Col02;
                            }
                            break;
                        case 4:
                            if (view.EditStateCostRelationHesab != EnumEditState.DeleteRecord)
                            {
                                view.EditStateCostRelationHesab = Utilities.EnumEditState.EditRecord;
                                view.CodeHesabReal = VHesab.SelectedCnfHesab.Col01;
                                view.OnvanHesabReal = VHesab.SelectedCnfHesab.Col02;
                            }
                            break;
                        case 6:
                            if (view.EditStateCostRelationHesab != EnumEditState.DeleteRecord)
                            {
                                view.EditStateCostRelationHesab = Utilities.EnumEditState.EditRecord;
                                view.CodeHesabOffset = VHesab.SelectedCnfHesab.Col01;
                                view.OnvanHesabOffset = VHesab.SelectedCnfHesab.Col02;
                            }
                            break;
                    }
                    // RefreshEdit pushes the changed values into the grid, then Cost_Save and
                    // SaveChanges write them. This runs for any column once a pick was made.
                    dgvCostRelationHesab.RefreshEdit();
                    Cost_Save(200);
                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Insert reloads, and Previous and Next move one row; other Tags do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Tag)
            {
                case BubbleBar.btnExit:
                    DoExit(); break;
                case BubbleBar.btnInsert:
                    DoRelationHesab(); break;
                case BubbleBar.btnPrevious:
                    DoPre(); break;
                case BubbleBar.btnNext:
                    DoNext(); break;
            }
        }
    }
}
