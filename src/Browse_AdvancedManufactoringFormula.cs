/*
 * Lists manufacturing formulas, either those of one goods code or all of them, and lets the user
 * pick one row so the caller can read back its code, wage and overhead values. The base form's
 * StartForm event runs setGrid, which builds fixed columns, and its ShowForm event runs fetch.
 * fetch queries the formulas joined to their goods names, binds them through a BindingSource and
 * moves the current cell to the formula code passed in. Fetch, Select and Exit buttons, or a
 * double-click, drive the rest. DoSelectRow copies the chosen row into the public properties and
 * closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;
using System.Runtime.CompilerServices;
using System.Diagnostics;


namespace Elsanex
{
    public class Browse_AdvancedManufactoringFormula : Amin8Form
    {
        /// <summary>
        /// On entry this is the formula code whose row fetch makes current. After a Select it holds
        /// the code the user chose.
        /// </summary>
        public long SelectCodeFormul
        {
            get { return selectCodeFormul; }
            set { selectCodeFormul = value; }
        }
        // Private WithEvents
        private Amin8BindingList<clsViewAdvancedManufactoringFormula> lstbndAdvancedManufactoringFormula;
        // BindingList from VAdvancedManufactoringFormula

        // PrivateColumns
        private ClsColumnProperties ColCodeFormul;
        private ClsColumnProperties ColNameFormul;
        private ClsColumnProperties ColCode_cala;
        private ClsColumnProperties ColNameKala;
        private ClsColumnProperties ColDefaultFormul;
        private ClsColumnProperties ColMozd;
        private ClsColumnProperties ColSarbar;

        // PrivateVariables
        private clsViewAdvancedManufactoringFormula VAdvancedManufactoringFormula;
        private clsViewAdvancedManufactoringFormula VAdvancedManufactoringFormulaTmpCopy;
        private List<ViewSubCode> lstFormulaDetails;
        /// <summary>
        /// Zero means no goods filter, so fetch lists the formulas of every goods item.
        /// </summary>
        private int codeKala;
        /// <summary>
        /// A new data context is created on each fetch, replacing the one from the previous fetch.
        /// </summary>
        private LinqDataBaseDataContext db;
        private string title;


        public Browse_AdvancedManufactoringFormula(EnSetrr pESetrr, user pCurrentUsers, int codeKala = 0, long CodeFormul = 0) : base(pCurrentUsers, pESetrr)
        {
            InitializeComponent();


            // fetch binds into the columns setGrid created, because AutoGenerateColumns is
            // switched off there.
            StartForm += Browse_AdvancedManufactoringFormula_Load;
            ShowForm += Browse_AdvancedManufactoringFormula_Shown;
            // me code kalai ke dar in group ahamyat darad
            this.codeKala = codeKala;
            SelectCodeFormul = CodeFormul;
            title = "";

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_AdvancedManufactoringFormula_Load(object sender, EventArgs e)
        {
            setGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_AdvancedManufactoringFormula_Shown(object sender, EventArgs e)
        {
            fetch();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setGrid()
        {
            // With auto-generation off, only the seven columns added below appear, whatever other
            // properties the view class has.
            dgvAdvancedManufactoringFormula.AutoGenerateColumns = false;
            dgvAdvancedManufactoringFormula.Columns.Clear();
            // Each column's first argument is the same name as a property set in fetch's
            // projection.
            ColCodeFormul = new ClsColumnProperties("CodeFormul", 80, "کد فرمول");
            ColNameFormul = new ClsColumnProperties("NameFormul", 200, "نام فرمول");
            ColCode_cala = new ClsColumnProperties("Code_cala", 80, "کد کالا");
            ColNameKala = new ClsColumnProperties("NameKala", 200, "نام کالا");
            ColDefaultFormul = new ClsColumnProperties("DefaultFormul", 70, "پیش فرض") { DataType = typeof(bool) };
            // "#,0" shows a thousands separator and no decimals, so 1234567.8 is displayed as
            // 1,234,568.
            ColMozd = new ClsColumnProperties("Mozd", 100, "دستمزد") { Format = "#,0" };
            ColSarbar = new ClsColumnProperties("Sarbar", 100, "سربار") { Format = "#,0" };
            foreach (ClsColumnProperties col in new[] { ColCodeFormul, ColNameFormul, ColCode_cala, ColNameKala, ColDefaultFormul, ColMozd, ColSarbar })
                dgvAdvancedManufactoringFormula.Columns.Add(col.Column);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // The formulas of the goods item the screen was opened for, or of every item.
            db = new LinqDataBaseDataContext();
            // The left join with DefaultIfEmpty keeps formulas that have no matching Kala row.
            // Rows are ordered by goods code, then formula code, so each item's formulas stay
            // together.
            var formulas = from f in db.AdvancedManufactoringFormulas
                           join k in db.Kalas on f.Code_cala equals k.idKala into kalas
                           from k in kalas.DefaultIfEmpty()
                           where codeKala == 0 || f.Code_cala == codeKala
                           orderby f.Code_cala, f.CodeFormul
                           select new clsViewAdvancedManufactoringFormula
                           {
                               CodeFormul = f.CodeFormul,
                               NameFormul = f.NameFormul,
                               Code_cala = f.Code_cala,
                               NameKala = k.NameKala,
                               DefaultFormul = f.DefaultFormul,
                               Mozd = f.Mozd,
                               Sarbar = f.Sarbar
                           };
            // The query runs here, once. The grid works on this materialised list until the next
            // fetch rebuilds it.
            lstbndAdvancedManufactoringFormula = new Amin8BindingList<clsViewAdvancedManufactoringFormula>(formulas.ToList());
            bndAdvancedManufactoringFormula.DataSource = lstbndAdvancedManufactoringFormula;
            dgvAdvancedManufactoringFormula.DataSource = bndAdvancedManufactoringFormula;
            // The loop has no break, so if several rows carry the code, the last one becomes
            // current. If none matches, the current cell stays where binding left it.
            foreach (DataGridViewRow row in dgvAdvancedManufactoringFormula.Rows)
                if (((clsViewAdvancedManufactoringFormula)row.DataBoundItem).CodeFormul == SelectCodeFormul)
                    dgvAdvancedManufactoringFormula.CurrentCell = row.Cells[0];
            // The label shows the row count of the list just loaded, for example "تعداد فرمول ها:
            // 12".
            lab_search.Text = "تعداد فرمول ها: " + lstbndAdvancedManufactoringFormula.Count;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvAdvancedManufactoringFormula_OnListChanged(EnGridSummaryCall CallAs)
        {
        }
       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewAdvancedManufactoringFormula, Boolean>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Whatever propertyName and filterOperand are passed, the returned predicate keeps
            // rows whose NameFormul contains filterString.
            return func =>
                        func.NameFormul.Contains(filterString);
        }




        #region print

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoPrint(Boolean Preview)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
            // Current is null when the list is empty. The method then returns without setting any
            // value and without closing the form.
            VAdvancedManufactoringFormula = bndAdvancedManufactoringFormula.Current as clsViewAdvancedManufactoringFormula;
            if (VAdvancedManufactoringFormula == null)
                return;
            // Writing SelectCodeFormul back means a later fetch would make this same row current
            // again.
            SelectCodeFormul = VAdvancedManufactoringFormula.CodeFormul;
            Mozd = VAdvancedManufactoringFormula.Mozd;
            Sarbar = VAdvancedManufactoringFormula.Sarbar;
            // The caller checks DialogResult.OK before reading SelectCodeFormul, Mozd, Sarbar or
            // SelectedFormula.
            DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoAdd()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DoSaveData()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEdit()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoDelete()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DoSaveDetails(int cod_a, int cod_b, double ttedd, long CodeFormul = 0)
        {

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSubKala()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoDefaultFormul()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoCopy()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void DefineKey()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void DoSaveToExcel()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // The cases match the button names created in InitializeComponent. Any other name
            // falls through with no action.
            switch (e.ButtonName)
            {
                case "btnFetch":
                    // A refetch re-queries the database, rebuilds the list and reselects the
                    // SelectCodeFormul row.
                    fetch();
                    break;
                case "btnSelect":
                    DoSelectRow();
                    break;
                case "btnExit":
                    DoExit();
                    break;
            }
        }

        #region Windows Form Designer generated code

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose sits in finally, so the form is still disposed if disposing the
            // components throws.
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;
        private NewAmin8DataGridView dgvAdvancedManufactoringFormula;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndAdvancedManufactoringFormula;
        private DevComponents.DotNetBar.BubbleButton bubbleButtonCopy;
        private DevComponents.DotNetBar.BubbleButton mbtnSaveToExcel;

        //Required by the Windows Form Designer

        
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.dgvAdvancedManufactoringFormula = new NewAmin8DataGridView();
            this.lab_search = new UCLabel();
            this.bndAdvancedManufactoringFormula = new BindingSource(this.components);
            this.SuspendLayout();
            foreach (string[] button in new[] { new[] { "btnFetch", "بازخوانی" }, new[] { "btnSelect", "انتخاب" }, new[] { "btnExit", "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button[0], Text = button[1], TooltipText = button[1] });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Fill;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            this.newAmin8GroupPanel1.Dock = DockStyle.Top;
            this.newAmin8GroupPanel1.Height = 70;
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.dgvAdvancedManufactoringFormula.Dock = DockStyle.Fill;
            this.dgvAdvancedManufactoringFormula.ReadOnly = true;
            this.dgvAdvancedManufactoringFormula.AllowUserToAddRows = false;
            this.dgvAdvancedManufactoringFormula.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdvancedManufactoringFormula.CellDoubleClick += (s, e) => DoSelectRow();
            this.lab_search.Dock = DockStyle.Bottom;
            this.Controls.Add(this.dgvAdvancedManufactoringFormula);
            this.Controls.Add(this.lab_search);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "Browse_AdvancedManufactoringFormula";
            this.Text = "فرمول های تولید";
            this.RightToLeft = RightToLeft.Yes;
            this.ResumeLayout(false);
        }

        /// <summary>The formula the user chose with Select (null until then).</summary>
        internal clsViewAdvancedManufactoringFormula SelectedFormula
        {
            // DoSelectRow assigns this before its null check, so it stays null after a Select on
            // an empty grid.
            get { return VAdvancedManufactoringFormula; }
        }

        #endregion

        long selectCodeFormul;
        decimal mozd;
        decimal sarbar;
        /// <summary>
        /// Holds zero until DoSelectRow copies the chosen row's Mozd into it.
        /// </summary>
        public decimal Mozd
        {
            get { return mozd; }
            set { mozd = value; }
        }

        /// <summary>
        /// Like Mozd, holds zero until a row is selected.
        /// </summary>
        public decimal Sarbar
        {
            get { return sarbar; }
            set { sarbar = value; }
        }
    }
}
