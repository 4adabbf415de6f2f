/*
 * Lists the saved cheque print templates of TblTemplate, ordered by bank name, and lets the user
 * add, edit, delete or lay out the fields of the current one. Load sets the grid's fixed read-only
 * columns, and Shown runs the first Fetch, which reads all templates through a LINQ to SQL context
 * into a binding list. Add and Edit open frmAEVosol modally and refetch only when it returns OK,
 * while Delete asks first and then refetches. Design opens FrmVosolTextBox as a separate window on
 * the chosen template. Bubble buttons and the form's KeyDown both route to the same Do methods.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;

namespace Elsanex
{
    public class Browse_Vosol_Check : Amin8Form
    {
        #region VarAndCons
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel myPanel1;
        private DataBaseControlers.DstAmin dstAmin;
        private Amin8DataGridView tblChkTemplateDataGridView;
        public UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDesign;
        /// <summary>
        /// Templates from the last Fetch. Each Fetch builds a new list and rebinds it, so rows held
        /// from before refer to objects the grid no longer shows.
        /// </summary>
        private Amin8BindingList<TblTemplate> AListTemplate;
        #endregion VarAndCons

        #region InitiliazeComponents
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myPanel1 = new NewUCGroupPanel(this.components);
            this.dstAmin = new DataBaseControlers.DstAmin();
            this.tblChkTemplateDataGridView = new Amin8DataGridView();
            this.lblSearch = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDesign = new DevComponents.DotNetBar.BubbleButton();

            this.tblChkTemplateDataGridView.Name = "tblChkTemplateDataGridView";
            this.tblChkTemplateDataGridView.Dock = DockStyle.Fill;
            this.tblChkTemplateDataGridView.SizeChanged += new EventHandler(this.tblChkTemplateDataGridView_SizeChanged);
            this.tblChkTemplateDataGridView.DataSourceChanged += new EventHandler(this.tblChkTemplateDataGridView_DataSourceChanged);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Bottom;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Title = "الگوهای چاپ چک";
            this.myPanel1.Dock = DockStyle.Fill;
            this.myPanel1.Controls.Add(this.tblChkTemplateDataGridView);
            this.myPanel1.Controls.Add(this.lblSearch);

            this.mbtnDesign.Name = "_Design";
            this.mbtnDesign.Text = "طراحی";
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_New", Text = "جدید" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Edit", Text = "ویرایش" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Delete", Text = "حذف" });
            this.bubbleBarTab1.Buttons.Add(this.mbtnDesign);
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Home", Text = "خانه" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_End", Text = "انتها" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Exit", Text = "پایان" });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_Vosol_Check";
            this.Text = "الگوهای چاپ چک";
            this.RightToLeft = RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new EventHandler(this.Browse_Vosol_Check_Load);
            this.Shown += new EventHandler(this.Browse_Vosol_Check_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_Vosol_Check_KeyDown);
        }
        #endregion InitiliazeComponents

        #region Constractor
        /// <summary>
        /// CurrentUser is handed on to every form this list opens.
        /// </summary>
        public Browse_Vosol_Check(DataBaseControlers.user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;
        }
        #endregion Constractor


        #region Methods

        private void DoEnter()
        {
        }

        private void DoDesign()
        {
            // Without a current template row there is nothing to design.
            TblTemplate template = CurrentTemplate();
            if (template == null)
                return;
            // The designer opens with Show, not ShowDialog, under this form's MDI parent, so this
            // list stays usable and is not refetched when the designer saves. ArchiveTemplate is
            // left false, so the designer works on the cheque fields stored under Template_ID.
            new FrmVosolTextBox(CurrentUser) { FormState = FormState.Edit, Template_ID = template.Template_ID, MdiParent = MdiParent }.Show();
        }

        private void DoDelete()
        {
            TblTemplate template = CurrentTemplate();
            // The prompt names the template's bank, and any answer but Yes leaves the data alone.
            if (template == null || MessageBoxEx.Show("الگوی " + template.BankName + " حذف شود؟", "حذف الگو", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<TblTemplate>();
                // DeleteAllOnSubmit enumerates the query here, loading the matching rows into this
                // context. SubmitChanges then deletes them, and Fetch reloads the grid.
                table.DeleteAllOnSubmit(System.Linq.Queryable.Where(table, t => t.Template_ID == template.Template_ID));
                db.SubmitChanges();
            }
            Fetch();
        }

        private void DoEdit()
        {
            TblTemplate template = CurrentTemplate();
            if (template == null)
                return;
            // The dialog gets the template's id in Update state. The list is requeried only on OK,
            // and using disposes the dialog either way.
            using (var frm = new frmAEVosol(CurrentUser, EnSetrr.Edit) { FormState = FormState.Update, Template_ID = template.Template_ID })
                if (frm.ShowDialog() == DialogResult.OK)
                    Fetch();
        }

        private void DoAdd()
        {
            // Add mode carries no id, so a new template appears only if the dialog returns OK.
            using (var frm = new frmAEVosol(CurrentUser, EnSetrr.Add) { FormState = FormState.Insert })
                if (frm.ShowDialog() == DialogResult.OK)
                    Fetch();
        }

        private TblTemplate CurrentTemplate()
        {
            // Returns null when there is no current row or its bound item is not a TblTemplate;
            // every caller checks for null before using the result.
            return tblChkTemplateDataGridView.CurrentRow == null ? null : tblChkTemplateDataGridView.CurrentRow.DataBoundItem as TblTemplate;
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnd()
        {
            // Guards an empty grid; Cells[0] is the bank name column.
            if (tblChkTemplateDataGridView.Rows.Count > 0)
                tblChkTemplateDataGridView.CurrentCell = tblChkTemplateDataGridView.Rows[tblChkTemplateDataGridView.Rows.Count - 1].Cells[0];
        }

        private void DoHome()
        {
            if (tblChkTemplateDataGridView.Rows.Count > 0)
                tblChkTemplateDataGridView.CurrentCell = tblChkTemplateDataGridView.Rows[0].Cells[0];
        }

        private void SetGrid()
        {
            // Columns are fixed here in Load, before Shown binds data, and each DataPropertyName
            // must match a TblTemplate property.
            tblChkTemplateDataGridView.AutoGenerateColumns = false;
            tblChkTemplateDataGridView.AllowUserToAddRows = false;
            // The whole grid is read-only, so all changes go through the dialogs.
            tblChkTemplateDataGridView.ReadOnly = true;
            tblChkTemplateDataGridView.Columns.Clear();
            tblChkTemplateDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "BankName", DataPropertyName = "BankName", HeaderText = "نام بانک" });
            tblChkTemplateDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Width", DataPropertyName = "Width", HeaderText = "عرض" });
            tblChkTemplateDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Height", DataPropertyName = "Height", HeaderText = "ارتفاع" });
            tblChkTemplateDataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Multi", DataPropertyName = "Multi", HeaderText = "چند چک" });
            tblChkTemplateDataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Count", DataPropertyName = "Count", HeaderText = "تعداد روز" });
        }

        private void SetGridSize()
        {
        }
        #endregion Methods
        #region Events

        private void Browse_Vosol_Check_Load(object sender, System.EventArgs e)
        {
            SetGrid();
        }

        /// <summary>The saved cheque print templates (dbo.TblTemplate), by bank name.</summary>
        private void Fetch()
        {
            // ToList runs the query before the using disposes the context, so the binding list
            // holds loaded objects and needs no open connection.
            using (var db = new LinqDataBaseDataContext())
                AListTemplate = new Amin8BindingList<TblTemplate>(System.Linq.Enumerable.ToList(System.Linq.Queryable.OrderBy(db.GetTable<TblTemplate>(), t => t.BankName)));
            tblChkTemplateDataGridView.DataSource = AListTemplate;
        }

        private void Browse_Vosol_Check_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while the grid has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape: DoExit(); break;
                case Keys.Insert: DoAdd(); break;
                case Keys.Enter: DoEdit(); break;
                case Keys.Delete: DoDelete(); break;
                case Keys.Home: DoHome(); break;
                case Keys.End: DoEnd(); break;
            }
        }

        private void tblChkTemplateBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void Browse_Vosol_Check_Shown(object sender, System.EventArgs e)
        {
            Fetch();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatch is by button Name; _Design is the mbtnDesign button.
            switch (e.Button.Name)
            {
                case "_New":
                    DoAdd();
                    break;
                case "_Edit":
                    DoEdit();
                    break;
                case "_Delete":
                    DoDelete();
                    break;
                case "_Home":
                    DoHome();
                    break;
                case "_End":
                    DoEnd();
                    break;
                case "_Exit":
                    DoExit();
                    break;
                case "_Design":
                    DoDesign();
                    break;
            }
        }

        private void tblChkTemplateDataGridView_SizeChanged(object sender, EventArgs e)
        {
        }

        private void tblChkTemplateDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
        }
        #endregion Events
    }
}
