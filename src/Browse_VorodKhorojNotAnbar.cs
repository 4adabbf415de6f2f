/*
 * Shows every row of the non-warehouse entry and exit view in an editable grid, with a label that
 * counts the rows found. The constructor registers the form with the current user's menu and
 * closes it if that fails. fetch loads the view into a binding list that the grid reaches through
 * a BindingSource, and the list's change event updates the count. filterMethod builds per-column
 * search predicates, with integer matching for the goods code and warehouse columns. The keyboard
 * shortcuts and toolbar buttons call the Do methods through the base form's lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using ServiceControlers;

namespace Elsanex
{
    public partial class Browse_VorodKhorojNotAnbar : Amin8Form
    {
        /// <summary>
        /// Rebuilt by each fetch; its OnListChanged event keeps the row count label up to date.
        /// </summary>
        Amin8BindingList<clsViewVorodKhorojNotAnbar> lstbndVorodKhorojNotAnbar;
        /// <summary>
        /// The title field initializer has already run when DefineNewFormAndUpdateMenu receives it,
        /// because field initializers run before the constructor body.
        /// </summary>
        public Browse_VorodKhorojNotAnbar(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            InitializeParts();
            ESetrr = pESetrr;
            Application.DoEvents();
            CurrentUsers = pCurrentUsers;
            if (!CurrentUsers.DefineNewFormAndUpdateMenu(title))
                Close();
        }
        /// <summary>
        /// Kept as fields because filterMethod compares propertyName with their Alias values, so
        /// setGrid must run before any filter is built.
        /// </summary>
        Utilities.ClsColumnProperties
            ColRadif, ColKh_for, ColFactor, ColDate, ColCode_cala, ColTedad, ColBaste, ColAnbar, ColRadifFactor, ColMablagForoush;
        clsViewVorodKhorojNotAnbar VVorodKhorojNotAnbar;

        private void Browse_VorodKhorojNotAnbar_Load(object sender, EventArgs e)
        {
            // The count is taken from the grid rows after fetch has bound the data.
            fetch();
            lab_search.Text = dgvVorodKhorojNotAnbar.Rows.Count + " ردیف یافت شد ";
        }

        /// <summary>
        /// Update forces a repaint before focus moves to the grid, and the count is refreshed once
        /// the form is visible.
        /// </summary>
        private void Browse_VorodKhorojNotAnbar_Shown(object sender, EventArgs e)
        {
            this.Update();
            dgvVorodKhorojNotAnbar.Focus();
            lab_search.Text = dgvVorodKhorojNotAnbar.Rows.Count + "  ردیف یافت شد ";
        }

        string title = "گزارش ورود و خروج";
        /// <summary>
        /// Ten columns are defined. Code_cala and Anbar show names through combo columns fed from
        /// the view's source lists, and MablagForoush is hidden. The columns are then added in one
        /// range, widths are set to Auto and CreateGrid builds the grid from the view's property
        /// list.
        /// </summary>
        public void setGrid()
        {
            var o = VVorodKhorojNotAnbar.PropertiesToList();

            //برای اضافه کردن ستونها و فعال و غیر فعال کردن آنهار Column  از
            ColRadif = new ClsColumnProperties("Radif", "ردیف", true, null, null);
            ColKh_for = new ClsColumnProperties("Kh_for", "کد مشتری", true, null, null);
            ColFactor = new ClsColumnProperties("Factor", "فاکتور", true, null, null);
            ColDate = new ClsColumnProperties("Date", "تاریخ", true, null, null) { TypeColumnDataGrid = EnTypeColumnDataGrid.TextColWithLabel };
            ColCode_cala = new ClsColumnProperties("Code_cala", "کالا", true, null, null) { TypeColumnDataGrid = EnTypeColumnDataGrid.ComboColWithTextSorc, CellTextDataSource = VVorodKhorojNotAnbar.lstSrcCode_cala, CellValueDataSource = VVorodKhorojNotAnbar.lstSrcCode_cala, AliasHeadMember = "NameSrcCode_cala" };
            ColTedad = new ClsColumnProperties("Tedad", "تعداد", true, null, null);
            ColBaste = new ClsColumnProperties("Baste", "بسته", true, null, null);
            ColAnbar = new ClsColumnProperties("Anbar", "انبار", true, null, null) { TypeColumnDataGrid = EnTypeColumnDataGrid.ComboColWithTextSorc, CellTextDataSource = VVorodKhorojNotAnbar.lstSrcAnbar, CellValueDataSource = VVorodKhorojNotAnbar.lstSrcAnbar, AliasHeadMember = "NameSrcAnbar" };
            ColRadifFactor = new ClsColumnProperties("RadifFactor", "ردیف فاکتور", true, null, null);
            ColMablagForoush = new ClsColumnProperties("MablagForoush", "مبلغ فروش", true, null, null) { Visible = false };
            this.Navigator.GridColumns.AddRange(new ClsColumnProperties[] { ColRadif, ColKh_for, ColFactor, ColDate, ColCode_cala, ColTedad, ColBaste, ColAnbar, ColRadifFactor, ColMablagForoush });
            Navigator.SetColumnWidth(Grid_columns_Width.Auto);

            Navigator.CreateGrid(dgvVorodKhorojNotAnbar, o, true, true, "کلیه رکوردها را نشان بده",
                     new List<int>(new int[] { 0, 0 }),
                     new List<Color> { Color.Yellow, Color.SpringGreen },
                     new List<Color> { Color.Red, Color.Red }, anbar.pcode);
            Navigator.EditGridShow();
            bndVorodKhorojNotAnbar.DataSource = typeof(aspnet_Users);
        }
        /// <summary>
        /// Replacing the BindingSource's DataSource rebinds the grid, since the designer bound the
        /// grid to that source. The first cell is selected only when rows exist. The search flag
        /// and the saved search expressions are reset, so each reload starts with no search in
        /// effect.
        /// </summary>
        private void fetch()
        {
            lstbndVorodKhorojNotAnbar = new Amin8BindingList<clsViewVorodKhorojNotAnbar>(clsViewVorodKhorojNotAnbar.SelectAll());
            lstbndVorodKhorojNotAnbar.OnListChanged += new Amin8ListChangedEventHandler(dgvVorodKhorojNotAnbar_OnListChanged);

            bndVorodKhorojNotAnbar.DataSource = lstbndVorodKhorojNotAnbar;
            lab_search.Text = lstbndVorodKhorojNotAnbar.Count + " ردیف یافت شد ";
            if (dgvVorodKhorojNotAnbar.Rows.Count > 0)
                dgvVorodKhorojNotAnbar.CurrentCell = this.dgvVorodKhorojNotAnbar.Rows[0].Cells[0];
            goSearch = false;
            lstSearchExpresion = new List<Expression<Func<clsViewVorodKhorojNotAnbar, bool>>>();
        }
        /// <summary>
        /// Only the ListChanged case updates the label; any other summary call is ignored.
        /// </summary>
        private void dgvVorodKhorojNotAnbar_OnListChanged(EnGridSummaryCall CallAs)
        {
            switch (CallAs)
            {

                case EnGridSummaryCall.ListChanged:
                    lab_search.Text = dgvVorodKhorojNotAnbar.Rows.Count + "  ردیف یافت شد ";
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// The hidden sales-amount column uses a search typed as int. Every column without a branch
        /// falls back to the general property search.
        /// </summary>
        public Expression<Func<clsViewVorodKhorojNotAnbar, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (propertyName == ColMablagForoush.Alias)
                return (Radif) => filterMethod_Or_And(filterOperand,
                    lstViewProperties(lstViewSearchProperties(propertyName, typeof(int)), filterString),
                    goSearch).Compile()(Radif);

            // The text is parsed once before the lambda is built; text that is not an integer
            // matches no row. Matching is exact equality on the code (and on the warehouse below).
            if (propertyName == ColCode_cala.Alias)
            {
                // For example, the text "12" parses to 12 and matches rows whose Code_cala is 12.
                int codeCala;
                bool isCodeCala = int.TryParse(filterString, out codeCala);
                return (Radif) => filterMethod_Or_And(filterOperand,
                    isCodeCala && Radif.Code_cala == codeCala,
                    goSearch).Compile()(Radif);
            }

            if (propertyName == ColAnbar.Alias)
            {
                int anbar;
                bool isAnbar = int.TryParse(filterString, out anbar);
                return (Radif) => filterMethod_Or_And(filterOperand,
                   isAnbar && Radif.Anbar == anbar,
                    goSearch).Compile()(Radif);
            }


            return (Radif) => filterMethod_Or_And(filterOperand,
                lstViewProperties(lstViewSearchProperties(propertyName), filterString),
                goSearch).Compile()(Radif);
        }

        /// <summary>
        /// Both paths print the same grid through DoPrint_DGV; only the preview flag differs.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }
        void DoPrintWithPreview()
        {
            DoPrint_DGV(true, dgvVorodKhorojNotAnbar);
        }
        void DoPrintWithOutPreview()
        {
            DoPrint_DGV(false, dgvVorodKhorojNotAnbar);
        }
        void DoExit()
        {
            this.Close();
        }
        void DoHome()
        {
            if (dgvVorodKhorojNotAnbar.Rows.Count != 0)
                dgvVorodKhorojNotAnbar.CurrentCell = dgvVorodKhorojNotAnbar.CurrentRow.Cells[0];
        }
        /// <summary>
        /// Moves to the second-to-last column of the current row when the grid has rows.
        /// </summary>
        void DoEnd()
        {
            if (dgvVorodKhorojNotAnbar.Rows.Count != 0)
                dgvVorodKhorojNotAnbar.CurrentCell = dgvVorodKhorojNotAnbar.CurrentRow.Cells[dgvVorodKhorojNotAnbar.Columns.Count - 2];
        }
        void DoSort()
        {
            SortGrid(dgvVorodKhorojNotAnbar);
        }
        /// <summary>
        /// The grid is selected first so that SearchGrid acts on it, and the label then reports the
        /// rows that remain.
        /// </summary>
        void DoSearch()
        {
            dgvVorodKhorojNotAnbar.Select();
            SearchGrid(true, dgvVorodKhorojNotAnbar);
            lab_search.Text = dgvVorodKhorojNotAnbar.Rows.Count + " ردیف یافت شد ";
        }
        void DoSelectRow()
        {
        }
        void DoSelectAll()
        {

        }
        void DoReverseSelect()
        {

        }
        /// <summary>
        /// Each delegate is appended to a key-specific list kept by the base form, which calls it
        /// when that key is pressed.
        /// </summary>
        void DefineKey()
        {
            lmethodexit.Add(delegate { DoExit(); });
            lMethodCtrlF.Add(delegate { DoSearch(); });
            lMethodF3.Add(delegate { DoSort(); });
            lMethodCtrlP.Add(delegate { DoPrint(true); });
            lMethodCtrlEnter.Add(delegate { DoHome(); });
            lMethodHome.Add(delegate { DoEnd(); });
            lMethodF6.Add(delegate { DoSelectRow(); });
            lMethodF7.Add(delegate { DoReverseSelect(); });
        }
        /// <summary>
        /// Hands the toolbar click to the base form's handler together with this form.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            amin8BubbleBarTool_OnClick(sender, e, this);
        }

        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dgvVorodKhorojNotAnbar;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bndVorodKhorojNotAnbar;

        /// <summary>
        /// Disposing the container also disposes the BindingSource and the bubble bar tab, which
        /// were created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgvVorodKhorojNotAnbar = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndVorodKhorojNotAnbar = new System.Windows.Forms.BindingSource(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVorodKhorojNotAnbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndVorodKhorojNotAnbar)).BeginInit();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvVorodKhorojNotAnbar);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // dgvVorodKhorojNotAnbar
            // 
            this.dgvVorodKhorojNotAnbar.DataSource = this.bndVorodKhorojNotAnbar;
            this.dgvVorodKhorojNotAnbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVorodKhorojNotAnbar.Name = "dgvVorodKhorojNotAnbar";
            // 
            // lab_search
            // 
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_search.Name = "lab_search";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // Browse_VorodKhorojNotAnbar
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_VorodKhorojNotAnbar";
            this.Load += new System.EventHandler(this.Browse_VorodKhorojNotAnbar_Load);
            this.Shown += new System.EventHandler(this.Browse_VorodKhorojNotAnbar_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVorodKhorojNotAnbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bndVorodKhorojNotAnbar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
