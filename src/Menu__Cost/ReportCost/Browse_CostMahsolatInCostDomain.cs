/*
 * Shows a read-only cost report of products for one goods group, one warehouse and one cost
 * domain, with column totals and a print preview. The constructor stores the three codes with
 * their names. Load sets the styles, title and grid columns. Shown then runs fetch, so columns
 * exist before rows are bound. fetch turns each row of the cost-domain procedure's table into a
 * view object, binds the list to the grid and sets up the summary line, whose totals OnListChanged
 * keeps in step with the list. The bubble bar button prints the grid with a preview under the
 * form's title.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;

using Utilities;
using DataBaseControlers;
using System.Data.SqlClient;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Cost.ReportCost
{
    public class Browse_CostMahsolatInCostDomain : Fennotro8Form
    {
        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dgvKalaForoushBazaryab;
        private UserControls.UCLabel lab_search;
        private UserControls.UCLabel la1;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private System.Windows.Forms.BindingSource bndKalaForoushBazaryab;
        private UserControls.UCLabel lab1;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab6;

        /// <summary>
        /// Rebuilt by each fetch and bound as the grid's data source; the current-cell step and the
        /// summary setup in fetch read the grid after this list is bound.
        /// </summary>
        Fennotro8BindingList<clsviewCostMahsolatInCostDomain> lstbndKalaForoushBazaryab;

        /// <summary>
        /// The codes, set once by the constructor, are the three filters sent to the report
        /// procedure in fetch; each name arrives from the caller along with its code.
        /// </summary>
        int codeGorouhKala;
        string nameGorouhKala;
        int codeAnbar;
        string nameAnbar;
        int CostDomain_ID;
        string nameDomain;
        /// <summary>
        /// Used only to call fromDataRow, which turns each DataRow of the procedure's table into a
        /// view object for the binding list.
        /// </summary>
        clsviewCostMahsolatInCostDomain view = new clsviewCostMahsolatInCostDomain();
        /// <summary>
        /// Set on Load, and used both as the form's caption and as the print header in DoPrint.
        /// </summary>
        string title;

        /// <summary>
        /// Disposes the container that owns the binding source and the bubble bar tab, then lets
        /// the base form release the rest.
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
        /// Docking is laid out in reverse of Controls.Add order. The bubble bar takes the bottom
        /// before the group panel fills the rest. Inside the group panel, the table of labels takes
        /// the top, the search label sits under it and the grid fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvKalaForoushBazaryab = new NewFennotro8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.la1 = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndKalaForoushBazaryab = new System.Windows.Forms.BindingSource(this.components);
            this.lab1 = new UserControls.UCLabel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab4 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.lab6 = new UserControls.UCLabel();
            this.SuspendLayout();

            this.dgvKalaForoushBazaryab.Name = "dgvKalaForoushBazaryab";
            this.dgvKalaForoushBazaryab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKalaForoushBazaryab.OnListChanged += this.dgvKalaForoushBazaryab_OnListChanged;

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Top;

            this.la1.Name = "la1";
            this.la2.Name = "la2";
            this.la3.Name = "la3";
            this.la4.Name = "la4";
            this.la5.Name = "la5";
            this.la6.Name = "la6";
            this.lab1.Name = "lab1";
            this.lab2.Name = "lab2";
            this.lab3.Name = "lab3";
            this.lab4.Name = "lab4";
            this.lab5.Name = "lab5";
            this.lab6.Name = "lab6";

            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.Height = 60;
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la2);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab2);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la3);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab3);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la4);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab4);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la5);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab5);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la6);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lab6);

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Controls.Add(this.dgvKalaForoushBazaryab);
            this.newFennotro8GroupPanel1.Controls.Add(this.lab_search);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);

            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            // the print preview button that fennotro8BubbleBar1_ButtonClick answers
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "barbtnAddFromBazaryab", Text = "پیش نمایش چاپ", Tooltip = "پیش نمایش چاپ" });
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;

            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_CostMahsolatInCostDomain";
            this.Load += new System.EventHandler(this.Browse_CostMahsolatInCostDomain_Load);
            this.Shown += new System.EventHandler(this.Browse_CostMahsolatInCostDomain_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls and stores the filter values; no data is read here, because fetch
        /// only runs once the form is shown.
        /// </summary>
        public Browse_CostMahsolatInCostDomain(EnSetrr pESetrr, user pCurrentUsers, int codeGorouhKala, string nameGorouhKala, int codeAnbar, string nameAnbar, int CostDomain_ID, string nameDomain)
        {
            InitializeComponent();
            this.DBAccess = new DataBaseAccess();
            {
                this.codeGorouhKala = codeGorouhKala;
                this.nameGorouhKala = nameGorouhKala;
                this.codeAnbar = codeAnbar;
                this.nameAnbar = nameAnbar;
                this.CostDomain_ID = CostDomain_ID;
                this.nameDomain = nameDomain;
            }
        }

        private void Browse_CostMahsolatInCostDomain_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // A missing icon file leaves the form's default icon; otherwise the icon is loaded at
            // 20 by 20.
            if (System.IO.File.Exists(Application.StartupPath + "\\Icon\\Icon\\Operation.ico"))
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\Icon\\Icon\\Operation.ico", 20, 20);
            title = "گزارش فاکتورهای فروش";

            this.Text = title;

            this.IsTransferEnabled = true;
            this.IsEnterEnable = true;
            this.IsArrowDownEnable = true;
            this.IsArrowUpEnable = true;
            this.DBAccess = new DataBaseAccess();

            // Columns must exist before fetch binds rows, and Shown, which runs fetch, fires only
            // after Load.
            setGrid();
        }
        private void Browse_CostMahsolatInCostDomain_Shown(object sender, EventArgs e)
        {
            fetch();
        }
        /// <summary>
        /// Each listed name must match a property of clsviewCostMahsolatInCostDomain for its bound
        /// column to fill. Each Columns lookup below needs a column of that name, because the
        /// indexer returns null for an unknown name and setting HeaderText on null throws.
        /// </summary>
        public void setGrid()
        {
            List<string> header = new string[]{
                    "CodeMahsolat","CodeGorouh","nameGorouh","NameMahsolat","CodeAnbar","NameAnbar","Mojodi",
                    "MinMojodi","GheymatForosh","GheymatTamamShodeTolid","DiffGheymatForosh","DarsadDiffGheymatForosh","CosstDomainName"}.ToList();
            dgvKalaForoushBazaryab.CreateColumnPropertyFromList(header);

            dgvKalaForoushBazaryab.Columns["CodeMahsolat"].HeaderText = "کد محصول";
            dgvKalaForoushBazaryab.Columns["NameMahsolat"].HeaderText = "نام محصول";

            dgvKalaForoushBazaryab.Columns["CodeGorouh"].HeaderText = "کد گروه";
            dgvKalaForoushBazaryab.Columns["nameGorouh"].HeaderText = "گروه کالا";
            dgvKalaForoushBazaryab.Columns["CodeAnbar"].HeaderText = "کد انبار";
            dgvKalaForoushBazaryab.Columns["NameAnbar"].HeaderText = "نام انبار";
            dgvKalaForoushBazaryab.Columns["Mojodi"].HeaderText = "موجودی";
            dgvKalaForoushBazaryab.Columns["MinMojodi"].HeaderText = "کمترین موجودی";
            dgvKalaForoushBazaryab.Columns["GheymatForosh"].HeaderText = "  قیمت فروش ";
            dgvKalaForoushBazaryab.Columns["GheymatTamamShodeTolid"].HeaderText = "قیمت تمام شده";
            dgvKalaForoushBazaryab.Columns["DiffGheymatForosh"].HeaderText = "اختلاف قیمت ";
            dgvKalaForoushBazaryab.Columns["DarsadDiffGheymatForosh"].HeaderText = "سود";
            dgvKalaForoushBazaryab.Columns["CosstDomainName"].HeaderText = "دامنه هزینه";
            // Only the product and group codes can be sorted or filtered in the grid.
            dgvKalaForoushBazaryab.sortableColumns.Add("CodeMahsolat");
            dgvKalaForoushBazaryab.sortableColumns.Add("CodeGorouh");
            dgvKalaForoushBazaryab.filterableColumns.Add("CodeMahsolat");
            dgvKalaForoushBazaryab.filterableColumns.Add("CodeGorouh");

        }

        /// <summary>
        /// Each call replaces the grid's data source with a fresh list, so earlier rows are dropped
        /// rather than merged.
        /// </summary>
        private void fetch()
        {
            // The procedure's rows come from the context, so the connection stays closed; the finally
            // block closes it in every case as well.
            SqlConnection sqlConnection = new SqlConnection(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
            try
            {
                SqlCommand sqlCommand = new SqlCommand()
                {
                    Connection = sqlConnection,
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandText = "Cost_uspIncreaseCostDomainSelect"
                };
                sqlCommand.Parameters.Add("@CodeGorouhKala", System.Data.SqlDbType.NVarChar).Value = codeGorouhKala;
                sqlCommand.Parameters.Add("@CodeAnbar", System.Data.SqlDbType.NVarChar).Value = codeAnbar;
                sqlCommand.Parameters.Add("@pCostDomain_ID", System.Data.SqlDbType.Int).Value = CostDomain_ID;

                System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter(sqlCommand);
                lstbndKalaForoushBazaryab = new DataBaseControlers.Fennotro8BindingList<DataBaseControlers.clsviewCostMahsolatInCostDomain>();
                System.Data.DataTable dt = new System.Data.DataTable();
                // the procedure is computed by the context over the configured database (Functions.Cost.cs)
                dt = db.Cost_uspIncreaseCostDomainSelect(codeGorouhKala.ToString(), codeAnbar.ToString(), CostDomain_ID);

                // An empty table adds nothing and leaves an empty grid; otherwise rows keep the
                // order the procedure returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lstbndKalaForoushBazaryab.Add(view.fromDataRow(dt.Rows[i]));
                }

                dgvKalaForoushBazaryab.DataSource = lstbndKalaForoushBazaryab;

                // Rows[0] exists only when something came back, so on an empty result no current
                // cell is set.
                if (dgvKalaForoushBazaryab.Rows.Count != 0)
                {
                    dgvKalaForoushBazaryab.CurrentCell = dgvKalaForoushBazaryab.Rows[0].Cells[dgvKalaForoushBazaryab.Columns["CodeMahsolat"].Name];
                }

                // The summary line totals Mojodi, GheymatForosh, GheymatTamamShodeTolid and
                // DiffGheymatForosh. Each item is placed from the grid's width at this moment plus
                // a fixed offset, and each item's column name must match a grid column.
                mySummarylaObject.HeaderLString(dgvKalaForoushBazaryab.Width - 50, 30, "مجموع", "", "");
                mySummarylaObject.ItemLString("Mojodi", dgvKalaForoushBazaryab.Width, 50, "موجودی", dgvKalaForoushBazaryab, EnFormatNumericRight.DigitNumber, true, System.Drawing.Color.Red, mylblInfo);
                mySummarylaObject.ItemLString("GheymatForosh", dgvKalaForoushBazaryab.Width, 370, "  قیمت فروش", dgvKalaForoushBazaryab, EnFormatNumericRight.DigitNumber, true, System.Drawing.Color.Red, mylblInfo);
                mySummarylaObject.ItemLString("GheymatTamamShodeTolid", dgvKalaForoushBazaryab.Width, 230, "قیمت تمام شده", dgvKalaForoushBazaryab, EnFormatNumericRight.DigitNumber, true, System.Drawing.Color.Red, mylblInfo);
                mySummarylaObject.ItemLString("DiffGheymatForosh", dgvKalaForoushBazaryab.Width, 230, "اختلاف قیمت", dgvKalaForoushBazaryab, EnFormatNumericRight.DigitNumber, true, System.Drawing.Color.Red, mylblInfo);




            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// Hands the grid and the kind of call to the summary object's ListChanged, which ties the
        /// totals set up in fetch to changes in the bound list.
        /// </summary>
        private void dgvKalaForoushBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            mySummarylaObject.ListChanged(dgvKalaForoushBazaryab, CallAs);

        }
        /// <summary>
        /// Lower-cases the search text and returns a predicate that passes a row when the text
        /// occurs in any of six code or name fields, each also lower-cased. A blank search becomes
        /// the empty string, which IndexOf finds at 0 in every field, so every row passes. A search
        /// of "ab" passes a row whose NameAnbar is "Main AB", since "main ab" holds "ab" at index
        /// 5.
        /// </summary>
        public Expression<Func<clsviewCostMahsolatInCostDomain, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {

            if (string.IsNullOrWhiteSpace(filterString))
                filterString = string.Empty;
            else
                filterString = filterString.ToLower();
            if (string.IsNullOrWhiteSpace(propertyName))
                propertyName = "Title";



            Expression<Func<clsviewCostMahsolatInCostDomain, bool>> returnExpression = p => ((p.CodeMahsolat.ToString().ToLower().IndexOf(filterString) > -1 ||
                                                                               p.NameMahsolat.ToString().ToLower().IndexOf(filterString) > -1 ||
                                                                               p.CodeGorouh.ToString().ToLower().IndexOf(filterString) > -1 ||

                                                                               p.nameGorouh.ToString().ToLower().IndexOf(filterString) > -1 ||
                                                                               p.CodeAnbar.ToString().ToLower().IndexOf(filterString) > -1 ||
                                                                               p.NameAnbar.ToString().ToLower().IndexOf(filterString) > -1
                                                                           ));





            return returnExpression;
        }

        /// <summary>
        /// Prints the grid on A4 portrait with narrow margins under the form's title; Preview
        /// chooses whether the grid's printing shows a preview first.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            dgvKalaForoushBazaryab.PreviewHeader = title;
            dgvKalaForoushBazaryab.DoPrint(PrintOrientation.Vertical, PageSize.A4, PageMargin.Narrow, Preview);
        }

        /// <summary>
        /// This is what the bubble bar button runs.
        /// </summary>
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            cc = 0;
            DoPrint(false);
        }

        /// <summary>
        /// Moves focus back to the bubble bar when it was the previous control, then closes the
        /// form.
        /// </summary>
        private void DoExit()
        {
            switch (this.PreviousControlName)
            {
                case "fennotro8BubbleBar1": fennotro8BubbleBar1.Focus(); break;
                default: break;

            }
            this.Close();
        }

        /// <summary>
        /// Selects the first row only when the grid has rows; selecting a row leaves the current
        /// cell where it was.
        /// </summary>
        private void DoHome()
        {

            if (dgvKalaForoushBazaryab.RowCount > 0)
                dgvKalaForoushBazaryab.Rows[0].Selected = true;


        }

        /// <summary>
        /// Selects the row at index RowCount - 1, so a grid of 10 rows selects row 9; an empty grid
        /// is left alone.
        /// </summary>
        private void DoEnd()
        {
            if (dgvKalaForoushBazaryab.RowCount > 0)
                dgvKalaForoushBazaryab.Rows[dgvKalaForoushBazaryab.RowCount - 1].Selected = true;
        }



        /// <summary>
        /// Clears the search label text, then refocuses through DefineKey.
        /// </summary>
        private void DoSort()
        {
            lab_search.Text = string.Empty;
            DefineKey();
        }

        private void DoSearch()
        {
            DefineKey();

        }

        private void DoSelectRow()
        {
            DefineKey();
        }

        private void DoSelectAll()
        {
            DefineKey();

        }

        private void DoReverseSelect()
        {
            DefineKey();
        }

        /// <summary>
        /// Gives focus back by the active control's name; only the two names in the cases act, and
        /// any other name does nothing.
        /// </summary>
        private void DefineKey()
        {
            switch (this.ActiveControl.Name)
            {
                case "fennotro8DataGridView1": dgvKalaForoushBazaryab.Focus(); break;
                case "fennotro8BubbleBar1": fennotro8BubbleBar1.Focus(); break;
                default: break;
            }
        }

        /// <summary>
        /// Answers only the button whose name was set in InitializeComponent; clicks on any other
        /// button are ignored.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (e.Button.Name == "barbtnAddFromBazaryab")
            {
                DoPrintWithPreview();
            }
        }
    }
}
