/*
 * A Windows Forms browse window that lists machinery interruption reasons from the cost database
 * in a read-only grid and lets the user reload, add, edit, delete, select and export them. The
 * constructor creates the cost domain object and binds an initially empty list to the grid through
 * a BindingSource. The Load event then calls fetch, which refills that same list sorted by id and
 * selects a row. Toolbar clicks reach amin8BubbleBar1_ButtonClick, which dispatches on the clicked
 * item's Name. The add and edit dialogs and a successful delete each end with another fetch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Drawing;
using Elsanex;
using DataBaseControlers;
using Utilities;
using DataBaseControlers.Class.F_Cost;

namespace Elsanex.Menu__Cost
{
    public partial class Browse_CostMachineryInteruptionReason : Amin8Form
    {
        /// <summary>
        /// Container for the components that take it in InitializeComponent (the BindingSource and
        /// the bubble bar tab), so that Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private global::UserControls.NewUCGroupPanel gp1;
        private System.Windows.Forms.BindingSource bndcostmachineryinteruptionreason;
        private NewAmin8DataGridView dgvcostmachineryinteruptionreason;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Domain object created once in the constructor; fetch and DoDelete go through it for
        /// every read and delete.
        /// </summary>
        private costdomain cCostDomain;
        /// <summary>
        /// Filled once in the constructor from the cost domain's account view list.
        /// </summary>
        private List<ViewCnfHesab> ListViewCnfHesab;
        /// <summary>
        /// The grid's data, reached through bndcostmachineryinteruptionreason. fetch clears and
        /// refills this same instance, so the binding set up in the constructor stays valid across
        /// reloads.
        /// </summary>
        private Amin8BindingList<clsViewCostMachineryInteruptionReason> lstbndcostmachineryinteruptionreason;
        private clsViewCostMachineryInteruptionReason Vcostmachineryinteruptionreason;
        private List<int> lstKala;
        /// <summary>
        /// Id of the reason to preselect after every fetch. It keeps the constructor's value, 0 by
        /// default, for the life of the form.
        /// </summary>
        private int CostMachineryInteruptionReasonID;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// and then lets the base form release its own resources.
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
        /// Builds the layout: the 68-pixel bubble bar is docked at the top, and the group panel
        /// fills the rest. The grid fills the panel, is read-only, selects whole rows and takes its
        /// rows from the BindingSource. The bar's ButtonClick and the form's Load event are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gp1 = new UserControls.NewUCGroupPanel();
            this.dgvcostmachineryinteruptionreason = new Elsanex.NewAmin8DataGridView();
            this.bndcostmachineryinteruptionreason = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvcostmachineryinteruptionreason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndcostmachineryinteruptionreason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gp1
            // 
            this.gp1.BackColor = System.Drawing.Color.White;
            this.gp1.Controls.Add(this.dgvcostmachineryinteruptionreason);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp1.DockSide = DevComponents.DotNetBar.eDockSide.Right;
            this.gp1.Location = new System.Drawing.Point(0, 68);
            this.gp1.Name = "gp1";
            this.gp1.Size = new System.Drawing.Size(635, 538);
            this.gp1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.gp1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(155)))), ((int)(((byte)(225)))));
            this.gp1.Style.BackColorGradientAngle = 90;
            this.gp1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.gp1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderBottomColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            this.gp1.Style.BorderBottomWidth = 1;
            this.gp1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            this.gp1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderLeftColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            this.gp1.Style.BorderLeftWidth = 1;
            this.gp1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderRightColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            this.gp1.Style.BorderRightWidth = 1;
            this.gp1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderTopColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(125)))), ((int)(((byte)(195)))));
            this.gp1.Style.BorderTopWidth = 1;
            this.gp1.Style.CornerDiameter = 4;
            this.gp1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp1.Title = "لیست توقف";
            // 
            // dgvcostmachineryinteruptionreason
            // 
            this.dgvcostmachineryinteruptionreason.AllowUserToAddRows = false;
            this.dgvcostmachineryinteruptionreason.AllowUserToDeleteRows = false;
            this.dgvcostmachineryinteruptionreason.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(98)))), ((int)(((byte)(170)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("B Zar", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcostmachineryinteruptionreason.AxpHeaderStyle = dataGridViewCellStyle1;
            this.dgvcostmachineryinteruptionreason.AxpMonitorPropertyChanges = true;
            this.dgvcostmachineryinteruptionreason.BackgroundColor = System.Drawing.Color.White;
            this.dgvcostmachineryinteruptionreason.DataSource = this.bndcostmachineryinteruptionreason;
            this.dgvcostmachineryinteruptionreason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvcostmachineryinteruptionreason.Location = new System.Drawing.Point(0, 0);
            this.dgvcostmachineryinteruptionreason.Name = "dgvcostmachineryinteruptionreason";
            this.dgvcostmachineryinteruptionreason.ReadOnly = true;
            this.dgvcostmachineryinteruptionreason.RowHeadersWidth = 30;
            this.dgvcostmachineryinteruptionreason.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvcostmachineryinteruptionreason.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvcostmachineryinteruptionreason.ShowCellErrors = false;
            this.dgvcostmachineryinteruptionreason.ShowCellToolTips = false;
            this.dgvcostmachineryinteruptionreason.ShowEditingIcon = false;
            this.dgvcostmachineryinteruptionreason.ShowRowErrors = false;
            this.dgvcostmachineryinteruptionreason.Size = new System.Drawing.Size(635, 538);
            this.dgvcostmachineryinteruptionreason.TabIndex = 0;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(635, 68);
            this.amin8BubbleBar1.TabIndex = 1;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_CostMachineryInteruptionReason
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(635, 606);
            this.Controls.Add(this.gp1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_CostMachineryInteruptionReason";
            this.ShowInTaskbar = false;
            this.Tag = "BARDASHT 74 Bank Note";
            this.Text = "BARDASHT 74 Bank Note";
            this.Load += new System.EventHandler(this.Browse_CostSarbar_Load);
            this.gp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvcostmachineryinteruptionreason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndcostmachineryinteruptionreason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Returns the bound item of the first entry in SelectedRows, or null when nothing is
        /// selected. The cast holds because every grid row comes from the
        /// clsViewCostMachineryInteruptionReason binding list.
        /// </summary>
        public clsViewCostMachineryInteruptionReason SelectedCostMachineryInteruptionReason
        {
            get { return (this.dgvcostmachineryinteruptionreason.SelectedRows.Count > 0 ? (clsViewCostMachineryInteruptionReason)this.dgvcostmachineryinteruptionreason.SelectedRows[0].DataBoundItem : null); }
        }
        /// <summary>
        /// The order matters: InitializeComponent must create the BindingSource before its
        /// DataSource is set, and SetGrid runs once the grid exists. Data is not loaded here but in
        /// the Load handler.
        /// </summary>
        public Browse_CostMachineryInteruptionReason(Utilities.EnSetrr pESetrr, user pCurrentUsers, int costMachineryInteruptionReasonID = 0) : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            CostMachineryInteruptionReasonID = costMachineryInteruptionReasonID;
            // The domain is resolved for the current user's cost group, so each user sees only
            // that group's data.
            this.cCostDomain = DomainFactory.GetDomain(CommonData.DamaDataBase.C_Cost, new DataBaseControlers.data_base1(DataBaseControlers.LinqDataBaseDataContext.ConnectionString), pCurrentUsers.tbluser.CurrentCostGroup) as costdomain;
            this.ListViewCnfHesab = cCostDomain.GetLstViewHesab(CommonData.DamaDataBase.C_Cost, CommondataMenu.SysMenu.FrmCostCnfHesab);
            this.lstbndcostmachineryinteruptionreason = new Amin8BindingList<clsViewCostMachineryInteruptionReason>();
            this.bndcostmachineryinteruptionreason.DataSource = this.lstbndcostmachineryinteruptionreason;
            this.SetGrid();
        }
        /// <summary>
        /// Maps grid columns to properties of clsViewCostMachineryInteruptionReason by
        /// DataPropertyName, with Persian header texts.
        /// </summary>
        private void SetGrid()
        {
            DGVManager.Instance.SetGridColumns(this.dgvcostmachineryinteruptionreason,
                new DGVColumn { Index = 1, Header = "شماره توقف", DataPropertyName = "costmachineryinteruptionreason_id" },
                new DGVColumn { Index = 1, Header = "نام توقف", DataPropertyName = "costmachineryinteruptionreason_toghofname" },
                new DGVColumn { Index = 3, Header = "حسابداری توقف", DataPropertyName = "costmachineryinteruptionreason_toghofhesabdari" },
                new DGVColumn { Index = 2, Header = "نام حسابداری", DataPropertyName = "cnfhesabPName" },
                new DGVColumn { Index = 3, Header = "حسابداری Bتوقف", DataPropertyName = "costmachineryinteruptionreason_toghofBHesabdari" },
                new DGVColumn { Index = 2, Header = "نام حسابداری", DataPropertyName = "cnfhesabBName" });
        }
        /// <summary>
        /// Reloads the whole list from the domain with fixed filter arguments (two empty strings
        /// and two zeros), then restores a selection.
        /// </summary>
        private void fetch()
        {
            xTrace.WriteLine();
            string fCostMachineryInteruptionReason_id = string.Empty;
            string fCostMachineryInteruptionReason_toghofName = string.Empty;
            int fCosthesabdariToghof = 0;
            int fCosthesabBToghof = 0;
            List<clsViewCostMachineryInteruptionReason> llstCostMachineryInteruptionReason = this.cCostDomain.GetListCostMachineryInteruptionReason(CommonData.DamaDataBase.C_Cost,
                    fCostMachineryInteruptionReason_id, fCostMachineryInteruptionReason_toghofName,fCosthesabdariToghof,fCosthesabBToghof );

            this.lstbndcostmachineryinteruptionreason.Clear();
            // Sorts by id before the rows are added, so ids 7, 2, 5 come back in the grid as 2, 5,
            // 7.
            llstCostMachineryInteruptionReason.Sort((v1, v2) => v1.costmachineryinteruptionreason_id.CompareTo(v2.costmachineryinteruptionreason_id));
            this.lstbndcostmachineryinteruptionreason.AddRange(llstCostMachineryInteruptionReason);
            this.dgvcostmachineryinteruptionreason.UpdateGrid();

            // Clears the selection first so that, after the branch below, only the chosen row is
            // selected.
            this.dgvcostmachineryinteruptionreason.ClearSelection();
            if (dgvcostmachineryinteruptionreason.Rows.Count > 0)
            {
                // Finds the list item whose id equals the constructor's id. With the default 0,
                // and no reason stored under id 0, this is null and the else branch picks the
                // first row.
                var viewsarkargah = (from r in this.lstbndcostmachineryinteruptionreason
                                     where r.costmachineryinteruptionreason_id == CostMachineryInteruptionReasonID
                                     select r).FirstOrDefault();
                // Maps the list item to its grid row by reference equality of DataBoundItem.
                DataGridViewRow dgvCostSarbarRow =
                    (from r in this.dgvcostmachineryinteruptionreason.Rows
                        .Cast<DataGridViewRow>()
                     where (clsViewCostMachineryInteruptionReason)r.DataBoundItem == viewsarkargah
                     select r).FirstOrDefault();
                if (dgvCostSarbarRow != null)
                {
                    dgvCostSarbarRow.Selected = true;
                    // Setting CurrentCell also scrolls the chosen row into view.
                    this.dgvcostmachineryinteruptionreason.CurrentCell = dgvCostSarbarRow.Cells[1];
                }
                else
                {
                    // The current cell is set before Selected, because in full-row mode moving the
                    // current cell changes the selection.
                    this.dgvcostmachineryinteruptionreason.CurrentCell = this.dgvcostmachineryinteruptionreason.Rows[0].Cells[1];
                    this.dgvcostmachineryinteruptionreason.Rows[0].Selected = true;
                }
            }
        }
        /// <summary>
        /// Builds a predicate that keeps items whose task_name contains filterString, using the
        /// ordinal, case-sensitive string.Contains.
        /// </summary>
        public Expression<Func<clsViewCostMachineryInteruptionReason, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return x => (x.task_name.Contains(filterString));
        }
        /// <summary>
        /// Binds the base form's shortcut keys to its list actions.
        /// </summary>
        private void DefineKey()
        {
            #region Register shortcut keys
            this.KCtrlB.Action = p_SortBtn;
            this.KCtrlF.Action = p_SearchBtn;
            this.KF4.Action = p_UnSelectAll;
            this.KCtrlY.Action = p_ExportToExcel;
            this.KCtrlH.Action = p_ExportToWord;
            this.KEnd.Action = p_ListBoxEnd;
            this.KHome.Action = p_ListBoxHome;
            this.KPageDown.Action = p_ListBoxNext;
            this.KPageUp.Action = p_ListBoxPre;
            #endregion

        }
        #region Action
        #region PreviousRow
        /// <summary>
        /// Moves the current cell to column 0 of the previous row. It does nothing without a
        /// current cell or when already on the first row.
        /// </summary>
        private void DoPre()
        {
            if (dgvcostmachineryinteruptionreason.CurrentCell != null && dgvcostmachineryinteruptionreason.Rows.Count > 0 &&
            dgvcostmachineryinteruptionreason.CurrentCell.RowIndex > 0)
            {
                dgvcostmachineryinteruptionreason.CurrentCell = dgvcostmachineryinteruptionreason[0, dgvcostmachineryinteruptionreason.CurrentCell.RowIndex - 1];
            }
        }
        #endregion

        #region NextRow
        /// <summary>
        /// Moves to column 0 of the next row and stops at the last row.
        /// </summary>
        private void DoNext()
        {
            if (dgvcostmachineryinteruptionreason.CurrentCell != null && dgvcostmachineryinteruptionreason.Rows.Count > 0 &&
           dgvcostmachineryinteruptionreason.CurrentCell.RowIndex < dgvcostmachineryinteruptionreason.Rows.Count - 1)
            {
                dgvcostmachineryinteruptionreason.CurrentCell = dgvcostmachineryinteruptionreason[0, dgvcostmachineryinteruptionreason.CurrentCell.RowIndex + 1];
            }
        }
        #endregion

        #region F4 Key
        private void DoExit()
        {
            this.Close();
        }
        #endregion Exit

        #region SelectAll
        /// <summary>
        /// Selects every row. SelectedCostMachineryInteruptionReason still returns only the first
        /// selected one.
        /// </summary>
        private void DoSelectAll()
        {
            dgvcostmachineryinteruptionreason.SelectAll();
        }
        /// <summary>
        /// Opens the add dialog only while the first toolbar item is visible.
        /// </summary>
        private void DoInsert()
        {
            if (this.amin8BubbleBar1.Items[0].Visible)
                this.DoAdd();
        }

        /// <summary>
        /// Copies the selected row's id, name and two accounting fields into a new entity and opens
        /// the edit dialog with it. It returns at once when no row is selected.
        /// </summary>
        private void DoEdit()
        {
            var row = this.SelectedCostMachineryInteruptionReason;
            if (row == null)
                return;
            var reason = new clsAmin8CostMachineryInteruptionReason { costmachineryinteruptionreason_id = row.costmachineryinteruptionreason_id, costmachineryinteruptionreason_toghofname = row.costmachineryinteruptionreason_toghofname,
                costmachineryinteruptionreason_toghofhesabdari = row.costmachineryinteruptionreason_toghofhesabdari, costmachineryinteruptionreason_toghofBHesabdari = row.costmachineryinteruptionreason_toghofBHesabdari };
            using (var dialog = new Browse_AddCostInteruptionReason(this.ESetrr, this.CurrentUser, reason))
                dialog.ShowDialog(this);
            // Reloads whatever the dialog result, so saved changes appear. The selection then goes
            // back to the constructor's id or the first row, not necessarily the edited row.
            this.fetch();
        }
        #endregion

        #region Add
        /// <summary>
        /// Opens the same dialog with a blank entity. The grid is reloaded after the dialog closes,
        /// whether or not it returned OK.
        /// </summary>
        private void DoAdd()
        {
            clsAmin8CostMachineryInteruptionReason cMachineryInteruptionReasonElsanex = new clsAmin8CostMachineryInteruptionReason();
            using (Browse_AddCostInteruptionReason cAddFrmMachineryInteruptionReason = new Browse_AddCostInteruptionReason(this.ESetrr, this.CurrentUser, cMachineryInteruptionReasonElsanex))
            {
                if (cAddFrmMachineryInteruptionReason.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {

                }
            }
            this.fetch();

        }
        #endregion

        #region Delete
        /// <summary>
        /// Steps run in this order: delete permission check, selected id, Yes/No confirmation,
        /// domain delete. Each failed step returns before the next one runs.
        /// </summary>
        private void DoDelete()
        {
            int Res = 0;
            if (!this.CurrentUser.tbluser.AllowDelete)
            {
                MsgBox.ShowError("کاربر مورد نظر دسترسي به حذف اطلاعات را ندارد");
                return;
            }
            int costmachineryinteruptionreason_id = 0;
            if (dgvcostmachineryinteruptionreason.SelectedRows.Count > 0)
            {
                costmachineryinteruptionreason_id = this.SelectedCostMachineryInteruptionReason.costmachineryinteruptionreason_id;
            }
            // An id of 0 means no row was selected: nothing is deleted, and nothing is asked.
            if (costmachineryinteruptionreason_id == 0)
                return;
            // Any answer other than No goes on to the delete.
            if (MsgBox.ShowQuestion(@"آیا مایل به حذف اطلاعات جاری می باشید؟", "پیغام", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return ;
            if (costmachineryinteruptionreason_id != 0)
            {
                // The grid is refreshed only when the domain reports success. Res receives a value
                // by reference from that call.
                if (cCostDomain.DeleteMachineryInteruptionReason(CommonData.DamaDataBase.C_Cost, costmachineryinteruptionreason_id,
                    ref Res))
                {
                    this.fetch();
                }


            }
        }
        #endregion
        #region Search
        private void DoPrint(bool Preview)
        {
        }
        /// <summary>
        /// Shows a message and stops when the grid is empty. Otherwise it adds each item to the
        /// report in list order (sorted by id), then previews or prints according to Preview.
        /// </summary>
        private void PrintF3(bool Preview)
        {

            if (this.dgvcostmachineryinteruptionreason.Rows.Count == 0)
            {
                MsgBox.ShowInformation("اطلاعاتی جهت نمایش در گزارش وجود ندارد", "گزارشگیری");
                return;
            }
            Elsanex.Report_Cost.Report_CostSarbargah cStfWorkGruopReport =
                new Elsanex.Report_Cost.Report_CostSarbargah();
            using (Elsanex.Report_Cost.Print_CostSarbargah cUCPrintReport = new Elsanex.Report_Cost.Print_CostSarbargah())
            {


                foreach (clsViewCostMachineryInteruptionReason costMachineryInteruptionReason in lstbndcostmachineryinteruptionreason)
                {
                    cStfWorkGruopReport.FillData(CommonData.DamaDataBase.C_Cost, costMachineryInteruptionReason);
                }
                cUCPrintReport.printreport(cStfWorkGruopReport, Preview);

            }
        }
        #endregion Search

        #region HomeMoveKey
        private void DoEnter()
        {
        }

        /// <summary>
        /// Jumps to column 0 of the last row, and does nothing on an empty grid.
        /// </summary>
        private void DoEnd()
        {
            if (dgvcostmachineryinteruptionreason.Rows.Count > 0)
            {
                dgvcostmachineryinteruptionreason.CurrentCell = this.dgvcostmachineryinteruptionreason[0, dgvcostmachineryinteruptionreason.Rows.Count - 1];
            }
        }
        /// <summary>
        /// Jumps to column 0 of the first row, and does nothing on an empty grid.
        /// </summary>
        private void DoHome()
        {
            if (dgvcostmachineryinteruptionreason.Rows.Count > 0)
            {
                dgvcostmachineryinteruptionreason.CurrentCell = this.dgvcostmachineryinteruptionreason[0, 0];
            }

        }
        #endregion

        #region F3
        private void DoSort()
        {
            amin8BubbleBar1_ButtonClick("ButtonItemSortGrid", null);
        }
        private void DoSearch()
        {
            amin8BubbleBar1_ButtonClick("ButtonItemSearchGrid", null);
        }
        #endregion
        #region F5
        /// <summary>
        /// Clears the selection, so SelectedCostMachineryInteruptionReason returns null until a row
        /// is picked again.
        /// </summary>
        private void DoUnSelectAll()
        {
            this.dgvcostmachineryinteruptionreason.ClearSelection();
        }
        #endregion

        #region Export To Word
        /// <summary>
        /// Exports the grid as it is shown, not the underlying list.
        /// </summary>
        private void DoExportToWord()
        {
            clsExportData exportData = new clsExportData(dgvcostmachineryinteruptionreason);
            exportData.ToWord();
        }
        #endregion

        #region Export To Excel
        /// <summary>
        /// Uses the same grid-based export, but to Excel.
        /// </summary>
        private void DoExportToExcel()
        {
            clsExportData exportData = new clsExportData(dgvcostmachineryinteruptionreason);
            exportData.ToExcel();
        }
        #endregion
        #endregion
        /// <summary>
        /// Loads the data once the form is loading and gives the grid keyboard focus, so the
        /// navigation keys act on it at once.
        /// </summary>
        private void Browse_CostSarbar_Load(object sender, EventArgs e)
        {
            this.fetch();
            dgvcostmachineryinteruptionreason.Focus();


        }

        /// <summary>
        /// Ignores calls without event args or whose sender is not a toolbar item. An item name
        /// that is not listed does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e == null)
                return;
            DevComponents.DotNetBar.BaseItem clickedItem = sender as DevComponents.DotNetBar.BaseItem;
            if (clickedItem == null)
                return;
            switch (clickedItem.Name)
            {
                case "ButtonItemReload":
                    this.fetch();
                    break;
                case "ButtonItemAddNew":
                    this.DoAdd();
                    break;
                case "ButtonItemEdit":
                    this.DoEdit();
                    break;
                case "ButtonItemDelete":
                    this.DoDelete();
                    break;
                case "ButtonItemPreview":
                    this.DoPrint(true);
                    break;
                case "ButtonItemPrint":
                    this.DoPrint(false);
                    break;
                case "ButtonItemSortGrid":
                    break;
                case "ButtonItemSearchGrid":
                    break;
                case "ButtonItemSelectAll":
                    this.DoSelectAll();
                    break;
                case "ButtonItemUnSelectAll":
                    this.DoUnSelectAll();
                    break;
                case "ButtonItemExportToWord":
                    this.DoExportToWord();
                    break;
                case "ButtonItemExportToExcel":
                    this.DoExportToExcel();
                    break;
            }
        }
    }
}
