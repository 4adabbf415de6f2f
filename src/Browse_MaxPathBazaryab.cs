/*
 * Shows rows carrying a route code and name with sales, row discounts, prizes, other discounts and
 * net amounts for a date range and warehouse code, then opens a report preview of the selected
 * rows. The constructor stores the range and the warehouse code and name. Load only builds columns
 * and key bindings; Shown queries, binds, selects every row and previews. fetch fills the list
 * lstbndMaxPathBazaryab, five footer totals and a row count. DoPrintWithPreview takes rows from
 * that list by the grid's selected indices and passes the title captured in fetch, the dates and
 * the warehouse to the report.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;

namespace Elsanex
{
    public class Browse_MaxPathBazaryab : Amin8Form
    {
        #region ------ Enum & Struct ------
        #endregion

        #region ------ Fields ------
        /// <summary>
        /// Rows returned by FillSchShatPath. The grid binding, the footer totals in fetch and the
        /// print path all read this one list.
        /// </summary>
        private Amin8BindingList<clsViewMaxPathBazaryab> lstbndMaxPathBazaryab;
        private string  azTarikh, taTarikh;
        /// <summary>
        /// The warehouse code goes to both the query and the report, while nameAnbar goes only to
        /// the report.
        /// </summary>
        private int codeAnbar; 
        private string nameAnbar;
        #endregion

        #region ------ Columns ------
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColCodeStreet;
        private ClsColumnProperties ColNameStreet;
        private ClsColumnProperties ColMablagForoush;
        private ClsColumnProperties ColTakhfifRadifi;
        private ClsColumnProperties ColJavayez;
        private ClsColumnProperties ColTakhfifHF;
        private ClsColumnProperties ColKhales;
        #endregion

        private clsViewMaxPathBazaryab VMaxPathBazaryab;
        /// <summary>
        /// A copy of Title taken in fetch and later handed to the report.
        /// </summary>
        private string title;

        #region ------ Constructor ------
        /// <summary>
        /// Nothing is queried here; the query runs in fetch when the form is shown.
        /// </summary>
        public Browse_MaxPathBazaryab(EnSetrr pESetrr, user pCurrentUsers,
            string azTarikh,
            string taTarikh,
            int codeAnbar, string nameAnbar)
            : base(pESetrr, pCurrentUsers)
        {
            VMaxPathBazaryab = new clsViewMaxPathBazaryab(_CurrentUsers);
            InitializeComponent();
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
        }
        #endregion
      
        #region ------ Events ------
        /// <summary>
        /// Prepares only the columns and key bindings; the data arrives later, in Shown.
        /// </summary>
        private void Browse_MaxPathBazaryab_Load(object sender, EventArgs e)
        {
            setGrid();
            DefineKey();
        }

        /// <summary>
        /// fetch must bind the rows before dgvSelectAll can mark them. The preview built from that
        /// selection then covers every fetched row.
        /// </summary>
        private void Browse_MaxPathBazaryab_Shown(object sender, EventArgs e)
        {
            fetch();
            dgvMaxPathBazaryab.dgvSelectAll();
            this.DoPrint(true);                        
        }
        #endregion

        #region ------ Methods ------
        /// <summary>
        /// Column names come from the b_ViewMaxPathBazaryab constants.
        /// dgvMaxPathBazaryab_OnListChanged asks the grid for its sums using these same names.
        /// </summary>
        public void setGrid()
        {
            ColRadif = new ClsColumnProperties(b_ViewMaxPathBazaryab.Radif, "ردیف");
            ColCodeStreet = new ClsColumnProperties(b_ViewMaxPathBazaryab.CodeStreet, "کد مسیر");
            ColNameStreet = new ClsColumnProperties(b_ViewMaxPathBazaryab.NameStreet, "نام مسیر");
            ColMablagForoush = new ClsColumnProperties(b_ViewMaxPathBazaryab.MablagForoush, "مبلغ فروش");
            ColTakhfifRadifi = new ClsColumnProperties(b_ViewMaxPathBazaryab.TakhfifRadifi, "تخفیف ردیفی");
            ColJavayez = new ClsColumnProperties(b_ViewMaxPathBazaryab.Javayez, "جوایز");
            ColTakhfifHF = new ClsColumnProperties(b_ViewMaxPathBazaryab.TakhfifHF, "تخفیف ها و فرآورده ها");
            ColKhales = new ClsColumnProperties(b_ViewMaxPathBazaryab.Khales, "خالص");
            dgvMaxPathBazaryab.NewColumnProperties(true, ColRadif, ColCodeStreet, ColNameStreet, ColMablagForoush, ColTakhfifRadifi, ColJavayez, ColTakhfifHF, ColKhales);
        }

        /// <summary>
        /// Runs the query with the stored range and warehouse code and binds the result. It then
        /// fills the footer: lab_search gets the row count, lab1 the net total, and lab2 to lab5
        /// the four amount totals. The captions la2 to la5 are set in code because the designer
        /// leaves them blank.
        /// </summary>
        private void fetch()
        {
            // Title is read at fetch time, so later changes to it do not reach the report.
            title=Title;
            
            // ToList copies the result into a list, so the footer totals below iterate that list
            // rather than the query result.
            this.lstbndMaxPathBazaryab = new Amin8BindingList<clsViewMaxPathBazaryab>(
                VMaxPathBazaryab.FillSchShatPath(azTarikh, taTarikh, codeAnbar, true).ToList());
            bndMaxPathBazaryab.DataSource = lstbndMaxPathBazaryab;
            lab_search.Text=this.lstbndMaxPathBazaryab.Count.ToString();
            lab1.Text =lstbndMaxPathBazaryab.Sum(d => Convert.ToDouble(d.Khales)).ToString("n0");

            #region ----------------Summarise----------------
            la2.Text = "مبلغ فروش";
            // Each amount total sums the list's own property without conversion. An empty list
            // gives 0, shown as 0.
            lab2.Text = lstbndMaxPathBazaryab.Sum(z => z.MablagForoush).ToString("n0");

            la3.Text = "تخفیف ردیفی";
            lab3.Text = lstbndMaxPathBazaryab.Sum(z => z.TakhfifRadifi).ToString("n0");

            la4.Text = "جوایز";
            lab4.Text = lstbndMaxPathBazaryab.Sum(z => z.Javayez).ToString("n0");

            la5.Text = "تخفیف ها و فرآورده ها";
            lab5.Text = lstbndMaxPathBazaryab.Sum(z => z.TakhfifHF).ToString("n0");
            #endregion
        }

        /// <summary>
        /// Refills all six footer values from the grid's column sums and row count instead of the
        /// list: Khales is read as double and the four amounts as decimal. CallAs is not consulted.
        /// </summary>
        void dgvMaxPathBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            lab1.Text = dgvMaxPathBazaryab.dgvSumcolumn<double>(b_ViewMaxPathBazaryab.Khales).ToString("n0"); ;
            lab_search.Text = dgvMaxPathBazaryab.dgvCountRow().ToString();

            la2.Text = "مبلغ فروش";
            lab2.Text = dgvMaxPathBazaryab.dgvSumcolumn<decimal>(b_ViewMaxPathBazaryab.MablagForoush).ToString("n0"); ;

            la3.Text = "تخفیف ردیفی";
            lab3.Text = dgvMaxPathBazaryab.dgvSumcolumn<decimal>(b_ViewMaxPathBazaryab.TakhfifRadifi).ToString("n0"); ;

            la4.Text = "جوایز";
            lab4.Text = dgvMaxPathBazaryab.dgvSumcolumn<decimal>(b_ViewMaxPathBazaryab.Javayez).ToString("n0"); ;

            la5.Text = "تخفیف ها و فرآورده ها";
            lab5.Text = dgvMaxPathBazaryab.dgvSumcolumn<decimal>(b_ViewMaxPathBazaryab.TakhfifHF).ToString("n0"); ;
        }

        /// <summary>
        /// Only IsEqualTo yields a predicate built on KeepInside; any other operand yields null.
        /// </summary>
        public Expression<Func<clsViewMaxPathBazaryab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (filterOperand)
            {
                case FilterOperand.IsEqualTo:
                    return z => KeepInside(z, propertyName, filterString);
                default:
                    return null;
            }
        }

        public void DoPrint(bool Preview)
        {
            if (Preview == true)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        /// <summary>
        /// Rows are picked from lstbndMaxPathBazaryab by selected grid index. A null index list
        /// produces a report with no rows.
        /// </summary>
        private void DoPrintWithPreview()
        {
            List<clsViewMaxPathBazaryab> lst = new List<clsViewMaxPathBazaryab>();
            if (dgvMaxPathBazaryab.dgvIndexSelectMore() != null)
                foreach (int item in dgvMaxPathBazaryab.dgvIndexSelectMore())
                    lst.Add(lstbndMaxPathBazaryab[item]);

            PublicFunction.RptMaxPathBazaryab(_CurrentUsers.RecordCompany.Branch_Name, lst,
                title, azTarikh, taTarikh, codeAnbar, nameAnbar, PublicFunction.IsHesabDar(_CurrentUsers.RecordCompany), _CurrentUsers.GroupNerkhCode,
                _CurrentUsers.RecordCompany.CodeShobe);
        }

        private void DoPrintWithOutPreview()
        {

        }

        /// <summary>
        /// Under ShowDialog, setting DialogResult closes the form.
        /// </summary>
        private void DoExit()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Home and End go through the bar items B_First and B_End instead of calling the grid
        /// directly.
        /// </summary>
        private void DoHome()
        {
            amin8BubbleBar1.SelectItem("B_First");
        }

        private void DoEnd()
        {
            amin8BubbleBar1.SelectItem("B_End");
        }

        /// <summary>
        /// Each grid action calls Select() first, so focus moves to the grid before the dialog or
        /// selection change.
        /// </summary>
        private void DoSort()
        {
            dgvMaxPathBazaryab.Select();
            dgvMaxPathBazaryab.dgvSortDialog();
        }

        private void DoSearch()
        {
            dgvMaxPathBazaryab.Select();
            dgvMaxPathBazaryab.dgvSearchDialog();
        }

        private void DoSelectRow()
        {
            dgvMaxPathBazaryab.Select();
            dgvMaxPathBazaryab.dgvSelectCurrentRow();
        }

        private void DoSelectAll()
        {
            dgvMaxPathBazaryab.Select();
            dgvMaxPathBazaryab.dgvSelectAll();
        }

        private void DoReverseSelect()
        {
            dgvMaxPathBazaryab.Select();
            dgvMaxPathBazaryab.dgvSelectReverse();
        }
        #endregion

        #region ------ Defined Procedure ------
        /// <summary>
        /// Called once from Load; a second call would attach both handlers again and double every
        /// action.
        /// </summary>
        private void DefineKey()
        {
            dgvMaxPathBazaryab.KeyDown += (sender, e) => 
            {
                #region ------ F8 ------
                // F8 and F9 need at least one row counted by dgvCountSelectCurrentRow. Escape,
                // Home, End and F7 ignore modifiers.
                if (e.KeyCode == Keys.F8)
                {
                    if (dgvMaxPathBazaryab.dgvCountSelectCurrentRow() > 0)
                        DoPrint(true);
                }
                #endregion

                #region ------ F9 ------
                if (e.KeyCode == Keys.F9)
                {
                    if (dgvMaxPathBazaryab.dgvCountSelectCurrentRow() > 0)
                        DoPrint(false);
                }
                #endregion

                #region ------ Esc ------
                if (e.KeyCode == Keys.Escape)
                    DoExit();
                #endregion

                #region ------ Home ------
                if (e.KeyCode == Keys.Home)
                    DoHome();
                #endregion

                #region ------ End ------
                if (e.KeyCode == Keys.End)
                    DoEnd();
                #endregion

                #region ------ F7 ------
                if (e.KeyCode == Keys.F7)
                    DoSort();
                #endregion

                #region ------ Ctrl+F ------
                // The letter shortcuts act only together with Ctrl.
                if (e.Control && e.KeyCode == Keys.F)
                    DoSearch();
                #endregion

                #region ------ Ctrl+S ------
                if (e.Control && e.KeyCode == Keys.S)
                    DoSelectRow();
                #endregion

                #region ------ Ctrl+A ------
                if (e.Control && e.KeyCode == Keys.A)
                    DoSelectAll();
                #endregion

                #region ------ Ctrl+R ------
                if (e.Control && e.KeyCode == Keys.R)
                    DoReverseSelect();
                #endregion
            };
            amin8BubbleBar1.ButtonClick += new ClickEventHandler(amin8BubbleBar1_ButtonClick);
        }

        /// <summary>
        /// Focus returns to the grid first, and unknown item names fall through the switch
        /// untouched. B_First and B_End move the selection on the grid itself.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            dgvMaxPathBazaryab.Select();
            switch (e.ButtonItem.Name.ToString())
            {
                case "B_Print":
                    DoPrint(true);
                    break;
                case "B_Direct_Print":
                    DoPrint(false);
                    break;
                case "B_Sort":
                    DoSort();
                    break;
                case "B_Search":
                    DoSearch();
                    break;
                case "B_First":
                    dgvMaxPathBazaryab.dgvSelectFirstRow();
                    break;
                case "B_End":
                    dgvMaxPathBazaryab.dgvSelectLastRow();
                    break;
                case "B_SelectRow":
                    DoSelectRow();
                    break;
                case "B_SelectAll":
                    DoSelectAll();
                    break;
                case "B_ReverseSelect":
                    DoReverseSelect();
                    break;
                case "B_Close":
                    DoExit();
                    break;
            }            
        }
        #endregion

        #region ------ Designer ------
        private IContainer components = null;
        private NewAmin8DataGridView dgvMaxPathBazaryab;
        private UCLabel lab_search;
        private UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndMaxPathBazaryab;
        private UCLabel lab1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel la2;
        private UCLabel la3;
        private UCLabel la4;
        private UCLabel la5;
        private UCLabel lab2;
        private UCLabel lab3;
        private UCLabel lab4;
        private UCLabel lab5;

        /// <summary>
        /// Disposing the container also releases the BindingSource and the bubble-bar tab
        /// registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The footer table has two columns and six rows. Caption and value pairs la1/lab1 through
        /// la5/lab5 fill rows 0 to 4, and lab_search sits alone in the value column of row 5. The
        /// grid was added before the two bottom-docked controls, so it docks last and takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.dgvMaxPathBazaryab = new NewAmin8DataGridView();
            this.bndMaxPathBazaryab = new BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.la1 = new UCLabel();
            this.lab1 = new UCLabel();
            this.la2 = new UCLabel();
            this.lab2 = new UCLabel();
            this.la3 = new UCLabel();
            this.lab3 = new UCLabel();
            this.la4 = new UCLabel();
            this.lab4 = new UCLabel();
            this.la5 = new UCLabel();
            this.lab5 = new UCLabel();
            this.lab_search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMaxPathBazaryab)).BeginInit();
            ((ISupportInitialize)(this.bndMaxPathBazaryab)).BeginInit();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvMaxPathBazaryab);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Location = new Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new Size(900, 600);
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // dgvMaxPathBazaryab
            // 
            this.dgvMaxPathBazaryab.DataSource = this.bndMaxPathBazaryab;
            this.dgvMaxPathBazaryab.Dock = DockStyle.Fill;
            this.dgvMaxPathBazaryab.Name = "dgvMaxPathBazaryab";
            this.dgvMaxPathBazaryab.TabIndex = 0;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.amin8TableLayoutPanel1.RowCount = 6;
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66F));
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 16.70F));
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2, 0, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2, 1, 1);
            this.amin8TableLayoutPanel1.Controls.Add(this.la3, 0, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab3, 1, 2);
            this.amin8TableLayoutPanel1.Controls.Add(this.la4, 0, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab4, 1, 3);
            this.amin8TableLayoutPanel1.Controls.Add(this.la5, 0, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab5, 1, 4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab_search, 1, 5);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new Size(900, 150);
            this.amin8TableLayoutPanel1.TabIndex = 1;
            // 
            // la1
            // 
            this.la1.Dock = DockStyle.Fill;
            this.la1.Name = "la1";
            this.la1.TabIndex = 0;
            this.la1.Text = "جمع خالص";
            // 
            // lab1
            // 
            this.lab1.Dock = DockStyle.Fill;
            this.lab1.Name = "lab1";
            this.lab1.TabIndex = 1;
            // 
            // la2
            // 
            this.la2.Dock = DockStyle.Fill;
            this.la2.Name = "la2";
            this.la2.TabIndex = 2;
            // 
            // lab2
            // 
            this.lab2.Dock = DockStyle.Fill;
            this.lab2.Name = "lab2";
            this.lab2.TabIndex = 3;
            // 
            // la3
            // 
            this.la3.Dock = DockStyle.Fill;
            this.la3.Name = "la3";
            this.la3.TabIndex = 4;
            // 
            // lab3
            // 
            this.lab3.Dock = DockStyle.Fill;
            this.lab3.Name = "lab3";
            this.lab3.TabIndex = 5;
            // 
            // la4
            // 
            this.la4.Dock = DockStyle.Fill;
            this.la4.Name = "la4";
            this.la4.TabIndex = 6;
            // 
            // lab4
            // 
            this.lab4.Dock = DockStyle.Fill;
            this.lab4.Name = "lab4";
            this.lab4.TabIndex = 7;
            // 
            // la5
            // 
            this.la5.Dock = DockStyle.Fill;
            this.la5.Name = "la5";
            this.la5.TabIndex = 8;
            // 
            // lab5
            // 
            this.lab5.Dock = DockStyle.Fill;
            this.lab5.Name = "lab5";
            this.lab5.TabIndex = 9;
            // 
            // lab_search
            // 
            this.lab_search.Dock = DockStyle.Fill;
            this.lab_search.Name = "lab_search";
            this.lab_search.TabIndex = 10;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new Size(900, 60);
            this.amin8BubbleBar1.TabIndex = 2;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // Browse_MaxPathBazaryab
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "Browse_MaxPathBazaryab";
            this.Load += new EventHandler(this.Browse_MaxPathBazaryab_Load);
            this.Shown += new EventHandler(this.Browse_MaxPathBazaryab_Shown);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.bndMaxPathBazaryab)).EndInit();
            ((ISupportInitialize)(this.dgvMaxPathBazaryab)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
