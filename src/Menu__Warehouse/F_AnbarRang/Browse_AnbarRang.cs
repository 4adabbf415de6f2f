/*
 * Lists every record returned by AnbarRangControler.GetAll in a grid whose columns are declared in
 * InitializeComponent, with auto-generation turned off on Load. fetch runs when the form is first
 * shown: it binds the list, hides the technical columns and reports the row count. Sort and search
 * work on the current grid column. filterMethod turns a property name, a text and an operand into
 * a predicate over clsViewAnbarRang, and also records the last matching item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using System.Linq.Expressions;
using DataBaseControlers;
using Janus;
using DataBaseControlers.Class.F_AnbarRang;
using System.Drawing.Printing;
using FilterOperand = Utilities.FilterOperand;

namespace Elsanex.Menu__Warehouse.F_AnbarRang
{
    public class Browse_AnbarRang : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        /// <summary>
        /// Filled by fetch. v holds its last item, exposed through ViewAnbarRang, and lmq holds the
        /// last item matched by the most recent filterMethod call; each is null when nothing is
        /// found.
        /// </summary>
        Amin8BindingList<clsViewAnbarRang> AList;
        clsViewAnbarRang v;
        clsViewAnbarRang lmq;

        public clsViewAnbarRang ViewAnbarRang
        {
            get { return v; }
            set { v = value; }
        }

        public Browse_AnbarRang(EnSetrr pESetrr, user pCurrentUser)
            : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load fires before Shown, so AutoGenerateColumns is already off when fetch binds the list
        /// and only the columns declared in InitializeComponent appear.
        /// </summary>
        private void Browse_AnbarRang_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        private void Browse_AnbarRang_Shown(object sender, EventArgs e)
        {
            fetch();
        }
        private void Browse_AnbarRang_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Browse_AnbarRang_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_AnbarRang_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Names without a case here, such as mbtnDeleteAll, reach default and do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "btnEvaluate":
                    Evaluate();
                    break;
                case "btnFetch":
                    fetch();
                    break;
                case "btnSort":
                    DoSort();
                    break;
                case "btnSearch":
                    DoSearch();
                    break;

                case "btnPrintWithPreview":
                    DoPrintWithPreview();
                    break;
                case "btnPrintWithOutPreview":
                    DoPrintWithOutPreview();
                    break;
                default:
                    break;
            }
        }

        void Evaluate()
        {

        }
        void fetch()
        {
            // Each call replaces the whole list and the ViewAnbarRang value; LastOrDefault gives
            // null on an empty list.
            AList = AnbarRangControler.GetAll();
            v = AList.LastOrDefault();

            dataGridView1.DataSource = AList;

            // Columns are looked up by the names given in InitializeComponent; renaming a column
            // there without changing it here makes the indexer return null and this line throw.
            dataGridView1.Columns["Code"].Visible = false;
            dataGridView1.Columns["Amin8Color"].Visible = false;
            dataGridView1.Columns["BGColor"].Visible = false;
            dataGridView1.Columns["FGColor"].Visible = false;
            dataGridView1.Columns["JandW"].Visible = false;

            dataGridView1.Columns["Name"].Width = 170;


            lab_Search.Text = ("پیدا شدن [" + dataGridView1.RowCount + "] مورد از [" + AList.Count + "] مورد");

        }

        #region Filter
        /// <summary>
        /// The property value is read by reflection and compared as text after ToString; for
        /// example, Name with Contains and "abc" keeps rows whose Name contains "abc".
        /// </summary>
        public Expression<Func<clsViewAnbarRang, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            // The input is escaped first and, for Code and Name, also passed through
            // Persiansignachevaoart and ArabiantoIran before comparison.
            string filterString2 = filterString.ToString().EscapeString();

            // Stays the always-true predicate when the property is neither Code nor Name, or the
            // operand has no case below, so such filters keep every row.
            Expression<Func<clsViewAnbarRang, bool>> returnMethod = x => (true);
            switch (propertyName)
            {
                case "Code":
                case "Name":
                    filterString2 = filterString2.Persiansignachevaoart();
                    filterString2 = filterString2.ArabiantoIran();

                    switch (filterOperand)
                    {
                        case FilterOperand.Is:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().Eq(filterString2) == true);
                            break;
                        case FilterOperand.IsNot:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().NotEq(filterString2) == true);
                            break;
                        case FilterOperand.Contains:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().Contains(filterString2) == true);
                            break;
                        case FilterOperand.DoesNotContain:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().NotContains(filterString2) == true);
                            break;
                        case FilterOperand.Start:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().StartsWith(filterString2) == true);
                            break;
                        case FilterOperand.Finish:
                            returnMethod = x => (x.GetType().GetProperty(propertyName).GetValue(x, null).ToString().EndsWith(filterString2) == true);
                            break;
                    }
                    break;
            }

            // Runs the predicate over the in-memory list through AsQueryable, so lmq is updated
            // each time a filter is built.
            lmq = AList.AsQueryable().Where(returnMethod).LastOrDefault();

            return returnMethod;
        }
        #endregion
        void SetGrid()
        {
            dataGridView1.AutoGenerateColumns = false;
        }

        void DoSort()
        {
                        // The grid is hidden while it sorts and shown again afterwards; DoSearch
                        // below does the same.
                        dataGridView1.Visible = false;
            dataGridView1.SortByCurrentColumn();
            dataGridView1.Visible = true;

        }

        void DoSearch()
        {
            dataGridView1.Visible = false;
            dataGridView1.SearchInCurrentColumn();
            dataGridView1.Visible = true;

            // Recomputed after the search so the label reflects the grid's RowCount at that
            // moment.
            lab_Search.Text = ("پیدا شدن [" + dataGridView1.RowCount + "] مورد از [" + AList.Count + "] مورد");

        }

        #region Print
        /// <summary>
        /// LabelSetrr.PreviewLabel carries the choice between preview and direct printing into
        /// DoPrint2.
        /// </summary>
        void DoPrint(bool Preview)
        {
            LabelSetrr LSetrr = new LabelSetrr();
            LSetrr.PreviewLabel = Preview;

            DoPrint2(15, LSetrr);

           
        }
        void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        #endregion
        void DoExit()
        {
            Close();
        }
        void DoEnd()
        {

        }
        void DoHome()
        {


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
        /// Each ButtonX carries one shortcut and runs its action on Click: F8 sorts, F7 searches
        /// and Ctrl+P prints with preview.
        /// </summary>
        void DefineKey()
        {
            ButtonX btn;
            btn = new ButtonX();
            btn.Shortcut = Shortcut.F8;
            btn.Click += (oo, ee) => DoSort();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.F7;
            btn.Click += (oo, ee) => DoSearch();
            Controls.Add(btn);

            btn = new ButtonX();
            btn.Shortcut = Shortcut.CtrlP;
            btn.Click += (oo, ee) => DoPrintWithPreview();
            Controls.Add(btn);
        }

        #region Select
        /// <summary>
        /// Accepts every item.
        /// </summary>
        bool lmr(clsViewAnbarRang z)
        {

            return true;
        }



        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls dock in reverse order of Add, so amin8GroupPanel1 takes the top and panel1
        /// fills the rest; inside panel1, lab_Search holds the bottom and the grid fills above it.
        /// KeyPreview lets the form's KeyDown and KeyUp handlers see keys before the focused
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            foreach (string buttonName in new[] { "btnFetch", "btnSort", "btnSearch", "btnPrintWithPreview", "btnPrintWithOutPreview" })
            {
                DevComponents.DotNetBar.BubbleButton button = new DevComponents.DotNetBar.BubbleButton();
                button.Name = buttonName;
                this.bubbleBarTab1.Buttons.Add(button);
            }
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lab_Search.Dock = DockStyle.Bottom;

            this.dataGridView1.Dock = DockStyle.Fill;
            foreach (string column in new[] { "Code", "Name", "Amin8Color", "BGColor", "FGColor", "JandW" })
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column, DataPropertyName = column, HeaderText = column == "Name" ? "نام رنگ" : column });
            // the two goods items a link joins
            foreach (string[] column in new[] { new[] { "CodeKala", "کد کالای اول" }, new[] { "NameKala", "کالای اول" }, new[] { "CodeKala2", "کد کالای دوم" }, new[] { "NameKala2", "کالای دوم" } })
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.lab_Search);

            this.amin8GroupPanel1.Dock = DockStyle.Top;
            this.amin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);

            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.KeyPreview = true;
            this.Load += this.Browse_AnbarRang_Load;
            this.Shown += this.Browse_AnbarRang_Shown;
            this.KeyDown += this.Browse_AnbarRang_KeyDown;
            this.KeyUp += this.Browse_AnbarRang_KeyUp;
            this.FormClosing += this.Browse_AnbarRang_FormClosing;
            this.ResumeLayout(false);
        }
    }
}
