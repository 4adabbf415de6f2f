/*
 * A read-only WinForms browser for government tax report rows of one fiscal year. The string
 * passed to the constructor is kept until the form is first shown. Then fetch loads the rows
 * through clsViewGovTaxReport.GetList and wraps them in a binding list. That list is bound through
 * the BindingSource ds to the grid, and SetGrid relabels the generated columns. Keyboard shortcuts
 * close the form or move the BindingSource to its first or last row, and filterMethod builds
 * filter expressions over the same row type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using System.Linq.Expressions;
using System.Drawing.Printing;
using DataBaseControlers;
using DevComponents.DotNetBar;
using ServiceControlers;
using DevExpress.XtraGauges.Base;
using POS_PC;





using Microsoft.Office.Interop.Excel;
using CrystalDecisions.CrystalReports.Engine;


namespace Elsanex.IxlaFen._Factor._Detial_.Form
{
    public partial class Browse_ViewFactorHeaderGovTaxe : Amin8Form
    {
        clsShowMessage objShowMessage;
        /// <summary>
        /// The raw rows from GetList. AList wraps them for binding and is replaced on every fetch.
        /// </summary>
        System.Collections.Generic.List<DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport> ListTaxStuff;
        Amin8BindingList<DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport> AList;
        DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport v;
        /// <summary>
        /// The fiscal-year key that fetch passes to GetList. It is assigned once in the
        /// constructor.
        /// </summary>
        string SalMali;
        ClsColumnProperties ColPro__TaxBillStatus;
        ClsColumnProperties ColPro__FactorHeaderGovTaxeID;
        ClsColumnProperties ColPro__kh_for;
        ClsColumnProperties ColPro__Factor;
        ClsColumnProperties ColPro__TaxBillPacketType;
        ClsColumnProperties ColPro__TaxBillInquiryData;
        ClsColumnProperties ColPro__strTaxBillSubject;
        ClsColumnProperties ColPro__DataSend;
        ClsColumnProperties ColPro__TimeSend;
        ClsColumnProperties ColPro__strTaxBillPattern;

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        /// <summary>
        /// Sits between AList and the grid, so moving its position moves the grid's current row.
        /// </summary>
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.BubbleButton mbtnMyExportToExcel;

        public DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport ViewGovTaxReport { get; set; }

        /// <summary>The sendings of the fiscal year SalMali; the list is fetched when the screen is shown.</summary>
        public Browse_ViewFactorHeaderGovTaxe(EnSetrr ESetrr, user CurrentUsers, string SalMali)
        {
            InitializeComponent();
            this.Setr(CurrentUsers, ESetrr);
            // Must be stored before the Shown event fires, since fetch reads it only then.
            this.SalMali = SalMali;
        }

        private void Browse_ViewFactorHeaderGovTaxe_Load(object sender, EventArgs e)
        {
        }

        private void Browse_ViewFactorHeaderGovTaxe_Shown(object sender, EventArgs e)
        {
            // Loading on Shown instead of in the constructor lets the form appear before the rows
            // are fetched.
            fetch(true);
        }

        private void Browse_ViewFactorHeaderGovTaxe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form even while the grid has focus.
            // Escape is tested by KeyCode and closes the form with any modifier held. The arrows
            // are tested by exact KeyData, so Ctrl+Shift+Up matches nothing.
            if (e.KeyCode == Keys.Escape)
                DoExit();
            else if (e.KeyData == (Keys.Control | Keys.Up))
                DoHome();
            else if (e.KeyData == (Keys.Control | Keys.Down))
                DoEnd();
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
        }

        /// <summary>
        /// Five string properties get a String.Contains expression. That match is ordinal and
        /// case-sensitive, and it ignores filterOperand. For example, ("TaxBillStatus", "ab") keeps
        /// rows whose status contains "ab".
        /// </summary>
        public Expression<Func<DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "convertedTaxPayerKind":
                    {
                        return v => v.convertedTaxPayerKind.Contains(filterString);
                    }
                case "shenaseKhodro":
                    {
                        return v => v.shenaseKhodro.Contains(filterString);
                    }
                case "shenasaySabt":
                    {
                        return v => v.shenasaySabt.Contains(filterString);
                    }
                case "TaxpayerName":
                    {
                        return v => v.TaxpayerName.Contains(filterString);
                    }
                case "TaxBillStatus":
                    {
                        return v => v.TaxBillStatus.Contains(filterString);
                    }
                default:
                    {
                        // Every other property name, together with the operand, is handed to
                        // FilterDynamically.
                        return ServiceControlers.FilterDynamically.filterMethod<DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport>(propertyName, filterString, filterOperand); ;
                    }
            }
        }

        private void Evaluate()
        {
        }

        /// <summary>
        /// Each call fetches again and rebinds, discarding the previous list and its grid position.
        /// </summary>
        private void fetch(bool IsLoad)
        {
            ListTaxStuff = DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport.GetList(SalMali);
            AList = new Amin8BindingList<DataBaseControlers.Class.F_TaxStuff.clsViewGovTaxReport>(ListTaxStuff);
            ds.DataSource = AList;
            // Binding comes before SetGrid because the columns it renames exist only after the
            // grid is bound.
            dataGridView1.DataSource = ds;
            SetGrid();
            // Shows the row count in parentheses; for example, 12 rows gives "(12)".
            lab_Search.Text = "(" + AList.Count + ")";
        }

        private void SetGrid()
        {
            // Each pair is a property name and its header text. Names with no matching column are
            // skipped, so a changed row type does not throw here.
            foreach (var column in new[] { new[] { "FactorHeaderGovTaxeID", "ردیف" }, new[] { "Factor", "شماره فاکتور" }, new[] { "TaxBillStatus", "وضعیت" },
                new[] { "strTaxBillSubject", "موضوع صورتحساب" }, new[] { "strTaxBillPattern", "الگوی صورتحساب" }, new[] { "TaxBillPacketType", "نوع بسته" },
                new[] { "DataSend", "تاریخ ارسال" }, new[] { "TimeSend", "زمان ارسال" }, new[] { "TaxBillInquiryData", "نتیجه استعلام" },
                new[] { "TaxpayerName", "نام مودی" }, new[] { "convertedTaxPayerKind", "نوع مودی" }, new[] { "shenasaySabt", "شناسه ثبت" }, new[] { "shenaseKhodro", "شناسه خودرو" } })
                if (dataGridView1.Columns.Contains(column[0]))
                    dataGridView1.Columns[column[0]].HeaderText = column[1];
            // sale or purchase is told by the subject
            if (dataGridView1.Columns.Contains("kh_for"))
                dataGridView1.Columns["kh_for"].Visible = false;
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }

        private void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
        }
        private void DoPrintWithOutPreview()
        {
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {
            // Works through ds, so the grid scrolls to the last bound row.
            ds.MoveLast();
        }

        private void DoHome()
        {
            ds.MoveFirst();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }

        private void DoEnter()
        {
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns ds and bubbleBarTab1. The other controls are released through the
            // form's Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid is read-only and has no new-row line. Docking runs from the
        /// last-added control backward, so panel1 takes the top 80 pixels before the group panel
        /// fills the rest. Inside panel1, lab_Search is docked at the bottom before the bubble bar
        /// fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnMyExportToExcel = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // lab_Search
            // 
            this.lab_Search.Name = "lab_Search";
            // 
            // mbtnMyExportToExcel
            // 
            this.mbtnMyExportToExcel.Name = "mbtnMyExportToExcel";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnMyExportToExcel);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 80;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Controls.Add(this.lab_Search);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Browse_ViewFactorHeaderGovTaxe
            // 
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Browse_ViewFactorHeaderGovTaxe";
            this.Load += new System.EventHandler(this.Browse_ViewFactorHeaderGovTaxe_Load);
            this.Shown += new System.EventHandler(this.Browse_ViewFactorHeaderGovTaxe_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_ViewFactorHeaderGovTaxe_KeyDown);
        }
    }
}
