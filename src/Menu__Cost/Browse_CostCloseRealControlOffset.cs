/*
 * Lists the cost relation headings fetched for a date range in a read-only grid, and totals their
 * control, real and offset amounts for each of three kinds of cost. The constructor stores its
 * arguments and then calls fetch. fetch reloads the rows, keeps those whose kind has its check box
 * ticked, rebinds the grid and refreshes the nine total labels through ShowSums. SetGrid then lays
 * out the grid columns. After that first load, ticking or clearing any of the three check boxes
 * calls fetch again, so the grid and the totals follow the boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers;
using System.Linq.Expressions;
using Utilities;
using UserControls;

namespace Elsanex.Menu__Cost
{
    // کنترل،واقعی و آفست
    public class Browse_CostCloseRealControlOffset : Amin8Form
    {
        #region تعاریف
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private System.Windows.Forms.BindingSource bndCostRelationHesab;
        private NewAmin8DataGridView dgvCostRelationHesab;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel laSangFromKup;
        private UserControls.UCLabel laSumSang;
        private UserControls.UCLabel laSumKup;
        internal UserControls.UCLabel labSangFromKup;
        internal UserControls.UCLabel labSumSang2;
        internal UserControls.UCLabel labSumKup;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel1;
        private System.Windows.Forms.TableLayoutPanel tlpKupSang;
        private UserControls.UCLabel ucLabel3;
        private System.Windows.Forms.TableLayoutPanel tlpCRE;
        private UserControls.MyCheckBox cbKalaMasrafi;
        private UserControls.UCLabel laControl;
        private UserControls.UCLabel laOffset;
        private UserControls.UCLabel laReal;
        private UserControls.MyCheckBox cbSarbar;
        private UserControls.MyCheckBox cbMozd;
        internal UserControls.UCLabel labMablagOffsetKalaMasrafi;
        internal UserControls.UCLabel labMablagRealKalaMasrafi;
        internal UserControls.UCLabel labMablagControlKalaMasrafi;
        internal UserControls.UCLabel labMablagOffsetSarbar;
        internal UserControls.UCLabel labMablagRealSarbar;
        internal UserControls.UCLabel labMablagControlSarbar;
        internal UserControls.UCLabel labMablagOffsetMozd;
        internal UserControls.UCLabel labMablagRealMozd;
        internal UserControls.UCLabel labMablagControlMozd;
        internal UserControls.UCLabel labSumSang3;
        internal UserControls.UCLabel labSumSang4;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel5;
        private System.Windows.Forms.DataGridViewButtonColumn ColBtnBRiz;
        private UserControls.UCLabel laSumProduct;

        private DataBaseControlers.Class.F_Cost.clsViewCostDomain viewCostDomain;
        private DataBaseControlers.Class.F_Cost.clsViewCostWorkStation viewCostWorkStation;
        long costDomainID;
        /// <summary>
        /// Date bounds given to the constructor; azTarikh and taTarikh are passed unchanged to
        /// FetchCostRelationHesab on each fetch.
        /// </summary>
        string azTarikh;
        string taTarikh;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabKalaMasrafi;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabMozd;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabSarbar;

        /// <summary>
        /// Binding wrapper over lstCostRelationHesab that the grid's binding source shows. It stays
        /// null until the constructor's first fetch, and _CheckedChanged uses that to skip
        /// reloading before then.
        /// </summary>
        Amin8BindingList<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab> lstbndCostRelationHesab;
        /// <summary>
        /// Rows left after the check-box filter. ShowSums totals from this same list, so the labels
        /// match what the grid shows.
        /// </summary>
        List<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab> lstCostRelationHesab;

        private Utilities.ClsColumnProperties ColBRiz;
        private Utilities.ClsColumnProperties ColCodeHesabControl;
        private Utilities.ClsColumnProperties ColOnvanHesabControl;
        private Utilities.ClsColumnProperties ColMablagHesabControl;
        private Utilities.ClsColumnProperties ColCodeHesabReal;
        private Utilities.ClsColumnProperties ColOnvanHesabReal;
        private Utilities.ClsColumnProperties ColMablagHesabReal;
        private Utilities.ClsColumnProperties ColCodeHesabOffset;
        private Utilities.ClsColumnProperties ColOnvanHesabOffset;
        private Utilities.ClsColumnProperties ColMablagHesabOffset;

        /// <summary>
        /// Replaced on each fetch and built from CurrentUsers, so CurrentUsers must be set before
        /// fetch runs.
        /// </summary>
        private DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab VCostRelationHesab;

        #endregion تعاریف

        #region توابع سیستمی
        /// <summary>
        /// Releases the designer container only when disposing is true, that is when called through
        /// Dispose rather than from the finalizer. The base form then releases the rest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion 

        #region فرم
        /// <summary>
        /// Builds the controls. The grid fills a group panel, and a 4 by 4 table docked at the
        /// bottom holds a header row (control, real, offset) and one row per kind of cost. The fill
        /// panel is added before the bottom-docked table, so the table keeps its 110 pixels and the
        /// grid takes the rest. Each check box is ticked before its CheckedChanged handler is
        /// attached, so the first load shows all three kinds without firing _CheckedChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gp1 = new UserControls.NewUCGroupPanel();
            dgvCostRelationHesab = new NewAmin8DataGridView();
            bndCostRelationHesab = new System.Windows.Forms.BindingSource(components);
            tlpCRE = new System.Windows.Forms.TableLayoutPanel();
            laControl = new UserControls.UCLabel(); laReal = new UserControls.UCLabel(); laOffset = new UserControls.UCLabel();
            cbKalaMasrafi = new UserControls.MyCheckBox(); cbMozd = new UserControls.MyCheckBox(); cbSarbar = new UserControls.MyCheckBox();
            labMablagControlKalaMasrafi = new UserControls.UCLabel(); labMablagRealKalaMasrafi = new UserControls.UCLabel(); labMablagOffsetKalaMasrafi = new UserControls.UCLabel();
            labMablagControlMozd = new UserControls.UCLabel(); labMablagRealMozd = new UserControls.UCLabel(); labMablagOffsetMozd = new UserControls.UCLabel();
            labMablagControlSarbar = new UserControls.UCLabel(); labMablagRealSarbar = new UserControls.UCLabel(); labMablagOffsetSarbar = new UserControls.UCLabel();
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
            dgvCostRelationHesab.ReadOnly = true;
            // tlpCRE: a row a kind of cost (its check box, then its control, real and offset totals)
            tlpCRE.ColumnCount = 4;
            tlpCRE.RowCount = 4;
            tlpCRE.Dock = DockStyle.Bottom;
            tlpCRE.Height = 110;
            tlpCRE.Name = "tlpCRE";
            laControl.Text = "کنترل"; laReal.Text = "واقعی"; laOffset.Text = "آفست";
            cbKalaMasrafi.Text = "کالای مصرفی"; cbMozd.Text = "دستمزد"; cbSarbar.Text = "سربار";
            tlpCRE.Controls.Add(laControl, 1, 0); tlpCRE.Controls.Add(laReal, 2, 0); tlpCRE.Controls.Add(laOffset, 3, 0);
            tlpCRE.Controls.Add(cbKalaMasrafi, 0, 1); tlpCRE.Controls.Add(labMablagControlKalaMasrafi, 1, 1); tlpCRE.Controls.Add(labMablagRealKalaMasrafi, 2, 1); tlpCRE.Controls.Add(labMablagOffsetKalaMasrafi, 3, 1);
            tlpCRE.Controls.Add(cbMozd, 0, 2); tlpCRE.Controls.Add(labMablagControlMozd, 1, 2); tlpCRE.Controls.Add(labMablagRealMozd, 2, 2); tlpCRE.Controls.Add(labMablagOffsetMozd, 3, 2);
            tlpCRE.Controls.Add(cbSarbar, 0, 3); tlpCRE.Controls.Add(labMablagControlSarbar, 1, 3); tlpCRE.Controls.Add(labMablagRealSarbar, 2, 3); tlpCRE.Controls.Add(labMablagOffsetSarbar, 3, 3);
            foreach (var cb in new[] { cbKalaMasrafi, cbMozd, cbSarbar })
            {
                cb.Checked = true;
                cb.CheckedChanged += _CheckedChanged;
            }
            // Browse_CostCloseRealControlOffset
            Controls.Add(gp1);
            Controls.Add(tlpCRE);
            Name = "Browse_CostCloseRealControlOffset";
            Text = "کنترل، واقعی و آفست";
            Load += Browse_CostRelationHesab_Load;
            gp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvCostRelationHesab).EndInit();
            ((System.ComponentModel.ISupportInitialize)bndCostRelationHesab).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region دریافت داده
        /// <summary>
        /// Clears the grid's columns and describes nine read-only columns in display order 1 to 9:
        /// the code, title and amount of the control heading, then the same three for the real
        /// heading and the offset heading. The amount columns are integer columns, and each caption
        /// comes from CaptionColumn for its field name. SetColumns and SetCols then apply these
        /// descriptions to the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            dgvCostRelationHesab.CleanColumns();

            ColCodeHesabControl = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABCONTROL, ColOrder = 1, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABCONTROL), ColWidth = 120, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabControl = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABCONTROL, ColOrder = 2, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABCONTROL), ColWidth = 200, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColMablagHesabControl = new ClsColumnProperties() { ColFieldName = "MablagHesabControl", ColOrder = 3, ColCaption = CaptionColumn("MablagHesabControl"), ColWidth = 120, ColEnable = false, ColType = EnType.Integer, ColVisible = true };
            ColCodeHesabReal = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABREAL, ColOrder = 4, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABREAL), ColWidth = 120, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabReal = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABREAL, ColOrder = 5, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABREAL), ColWidth = 200, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColMablagHesabReal = new ClsColumnProperties() { ColFieldName = "MablagHesabReal", ColOrder = 6, ColCaption = CaptionColumn("MablagHesabReal"), ColWidth = 120, ColEnable = false, ColType = EnType.Integer, ColVisible = true };
            ColCodeHesabOffset = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.CODEHESABOFFSET, ColOrder = 7, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.CODEHESABOFFSET), ColWidth = 120, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColOnvanHesabOffset = new ClsColumnProperties() { ColFieldName = clsViewCostRelationHesab.MCons.ONVANHESABOFFSET, ColOrder = 8, ColCaption = CaptionColumn(clsViewCostRelationHesab.MCons.ONVANHESABOFFSET), ColWidth = 200, ColEnable = false, ColType = EnType.Text, ColVisible = true };
            ColMablagHesabOffset = new ClsColumnProperties() { ColFieldName = "MablagHesabOffset", ColOrder = 9, ColCaption = CaptionColumn("MablagHesabOffset"), ColWidth = 120, ColEnable = false, ColType = EnType.Integer, ColVisible = true };

            dgvCostRelationHesab.SetColumns();
            SetCols(dgvCostRelationHesab, colCaption: true, hideExcept: true, setWidth: true);
        }
        #endregion

        #region توابع دریافت داده
        /// <summary>
        /// Order matters here: CurrentUsers must be assigned before fetch builds the view object
        /// with it, and the rows are bound before SetGrid sets up the columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Browse_CostCloseRealControlOffset(long pCostDomainID, DataBaseControlers.Class.F_Cost.clsViewCostWorkStation pViewCostWorkStation, string pAzTarikh, string pTaTarikh,
            Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            InitializeComponent();
            this.costDomainID = pCostDomainID;
            this.viewCostWorkStation = pViewCostWorkStation;
            this.azTarikh = pAzTarikh;
            this.taTarikh = pTaTarikh;
            this.pESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;

            fetch();

            // Runs the base form's load step directly, after the first fetch has already bound
            // data to the grid.
            this.Amin8BaseForm_Load(null, null);

            #region تعاریف لیست
            // Empties the list held by MessageList before defining this form's E001 message, keyed
            // by the form's type name, in the current thread's culture.
            MessageList.messages.Clear();
            var messages = MessageList.messages;
            var currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;


            MessageList.defineMessage(typeof(Browse_CostCloseRealControlOffset).Name, "E001", "Browse_CostCloseRealControlOffset.E001", currentCultureInfo); //جمع

            #endregion

            SetGrid();

        }


        /// <summary>
        /// Reads from the data view on every call, so ticking a box re-reads the data rather than
        /// filtering cached rows. Example: with only wages ticked, rows of kind 1 and kind 3 are
        /// dropped and the grid shows only kind 2 rows. The consumed-materials and overhead totals
        /// then become 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {
            VCostRelationHesab = new clsViewCostRelationHesab(CurrentUsers);
            // The headings of the kinds whose box is checked: 1 consumed materials, 2 wages, 3 overhead.
            lstCostRelationHesab = VCostRelationHesab.FetchCostRelationHesab(azTarikh, taTarikh)
                .Where(r => (r.TypeHazineh == 1 && cbKalaMasrafi.Checked) || (r.TypeHazineh == 2 && cbMozd.Checked) || (r.TypeHazineh == 3 && cbSarbar.Checked)).ToList();
            // A new binding list is made each time, so the grid sees the new set of rows.
            lstbndCostRelationHesab = new Amin8BindingList<clsViewCostRelationHesab>(lstCostRelationHesab);
            bndCostRelationHesab.DataSource = lstbndCostRelationHesab;
            ShowSums(1, labMablagControlKalaMasrafi, labMablagRealKalaMasrafi, labMablagOffsetKalaMasrafi);
            ShowSums(2, labMablagControlMozd, labMablagRealMozd, labMablagOffsetMozd);
            ShowSums(3, labMablagControlSarbar, labMablagRealSarbar, labMablagOffsetSarbar);
        }

        /// <summary>Shows the control, real and offset totals of the shown headings of one kind.</summary>
        private void ShowSums(int typeHazineh, UserControls.UCLabel control, UserControls.UCLabel real, UserControls.UCLabel offset)
        {
            var rows = lstCostRelationHesab.Where(r => r.TypeHazineh == typeHazineh).ToList();
            // The #,0 format groups thousands, so 1234567 shows as 1,234,567 with the current
            // culture's separator. A kind with no rows sums to 0 and shows "0".
            control.Text = rows.Sum(r => r.MablagHesabControl).ToString("#,0");
            real.Text = rows.Sum(r => r.MablagHesabReal).ToString("#,0");
            offset.Text = rows.Sum(r => r.MablagHesabOffset).ToString("#,0");
        }
        #endregion

        #region فیلتر
        /// <summary>
        /// Returns no expression for any property, filter text or operand.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion

        #region کلیدها
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {

        }
        #endregion

        #region ناوبری
        /// <summary>
        /// Moves the current cell to column 1 of the row above and gives the grid focus. Nothing
        /// happens on the first row or in an empty grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPre()
        {
            if (dgvCostRelationHesab.Rows.Count > 0 && dgvCostRelationHesab.CurrentRow.Index > 0)
            {
                dgvCostRelationHesab.CurrentCell = dgvCostRelationHesab[1, dgvCostRelationHesab.CurrentRow.Index - 1];
                dgvCostRelationHesab.Focus();
            }
        }

        /// <summary>
        /// Works like DoPre but moves toward the row below; on the last row the selection stays
        /// where it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoNext()
        {
            if (dgvCostRelationHesab.Rows.Count > 0 && dgvCostRelationHesab.CurrentRow.Index < dgvCostRelationHesab.Rows.Count - 1)
            {
                dgvCostRelationHesab.CurrentCell = dgvCostRelationHesab[1, dgvCostRelationHesab.CurrentRow.Index + 1];
                dgvCostRelationHesab.Focus();
            }
        }

        /// <summary>
        /// IsCanceled tells the caller whether the exit was refused. It is reset to false, the form
        /// closes when the user confirms with OK, and it becomes true on Cancel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            IsCanceled = false;
            if (ToplamMessage.Show(ToplamMessage.MessageExit, ToplamMessage.MessageTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                Close();
            else
                IsCanceled = true;
        }
        #endregion

        #region رویداد
        /// <summary>
        /// Shared by all three check boxes. The null check skips reloading until the constructor's
        /// first fetch has run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _CheckedChanged(object sender, EventArgs e)
        {
            if (lstbndCostRelationHesab != null)
                fetch();
        }


        /// <summary>
        /// Attached to Load in InitializeComponent. By the time it runs, the constructor has
        /// already fetched the rows and laid out the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_CostRelationHesab_Load(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_OnListChanged(EnGridSummaryCall CallAs)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        #endregion

    }
}
