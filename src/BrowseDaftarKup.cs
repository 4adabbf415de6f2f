/*
 * Lists the goods movements of purchase or sale invoices for the choices handed to the
 * constructor, with their row count, total quantity and total amount. The constructor only stores
 * those choices. Load sizes the grid. Shown then sets up the grid, puts currency masks on the
 * total labels and zeroes them, and calls fetch. fetch asks the reports layer for the rows, copies
 * them into a DataTable behind a DataView and binds the grid to that view. The bubble bar's one
 * button opens the current row's document list in a modal dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
using Janus.Windows.GridEX;

namespace Elsanex
{
    /// <summary>
    /// Browse form built on Amin8Form. SetAllFunction, dgvColumnsWidthSaver, labelCountRecord and
    /// ShowErrorMessage are not declared in this class, so they come from that base.
    /// </summary>
    public class BrowseDaftarKup : Amin8Form
    {
        private clsDravirix objDravirix;

        /// <summary>
        /// One-row table with the two totals. Binding rebuilds it on every call, and the total
        /// labels read its single row.
        /// </summary>
        private DataTable dtSum;
        private DataTable Dt_Mabdae;

        /// <summary>
        /// View over the table that Binding builds. Each Binding call replaces it, so fetch must
        /// bind the grid again afterwards.
        /// </summary>
        private DataView dv;
        string AzTarikh;
        string TaTarikh;
        long codeHesab;
        string onvan; 
        private Int32 CodeGorouhKala;
        string NameGrohKala;

        private string CodeKala2;
        string NameKala2;

        /// <summary>
        /// The value "Kharid" picks purchase rows (kind 2) and the purchase caption. Any other
        /// value, null included, picks sale (kind 1). The string == test is ordinal and
        /// case-sensitive, so "kharid" counts as sale.
        /// </summary>
        string ForushOrKharid;
        private int codeAnbar;
        string nameAnbar;
        private string TitleLevelAfloat;
        string codeExp;

        private int SynehKar ;
        string nameSynehKar;

        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel labSumGatee;
        public UserControls.UCLabel labCount;
        public UserControls.UCLabel label10;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel label1;
        public UserControls.UCLabel labSumTedad;
        public UserControls.UCLabel label5;
        public UserControls.UCLabel labSumMablag;
        public UserControls.UCLabel label3;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        public UserControls.UCLabel label2;
        public UserControls.UCLabel labKamun;
        public UserControls.UCLabel label8;
        public UserControls.UCLabel label7;
        public UserControls.UCLabel labRann;
        public UserControls.UCLabel labBaskul;
        private UserControls.UCTableLayoutPanel tableLayoutPanel4;
        public UserControls.UCLabel label11;
        public UserControls.UCLabel labNameKala;
        public UserControls.UCLabel label14;
        public UserControls.UCLabel label4;
        public UserControls.UCLabel label6;
        public UserControls.UCLabel label9;
        public UserControls.UCLabel label27;
        public UserControls.UCLabel label28;
        public UserControls.UCLabel label21;
        public UserControls.UCLabel label22;
        public UserControls.UCLabel label23;
        public UserControls.UCLabel label24;
        public UserControls.UCLabel label25;
        public UserControls.UCLabel label26;
        public UserControls.UCLabel label12;
        public UserControls.UCLabel label13;
        public UserControls.UCLabel label15;
        public UserControls.UCLabel label16;
        public UserControls.UCLabel label17;
        public UserControls.UCLabel label18;
        public UserControls.UCLabel label19;
        public UserControls.UCLabel label20;
        public UserControls.UCLabel label29;
        public UserControls.UCLabel labGATEE;
        private UserControls.UCTableLayoutPanel tableLayoutPanelOnvan;
        public UserControls.UCLabel labKhaFo;
        public UserControls.UCLabel labCode_kf;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        public UserControls.UCLabel label30;
        public UserControls.UCLabel label31;
        public UserControls.UCLabel labOnvan;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel1;
        public UserControls.UCLabel labBarname;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        public UserControls.UCLabel ucLabel1;
        public UserControls.UCLabel LabMem4;
         
         
        /// <summary>
        /// InitializeComponent runs first so that the controls exist. The rest only copies the
        /// choices into fields; nothing is read from the database until the Shown event.
        /// </summary>
        public BrowseDaftarKup(EnSetrr pESetrr, user pCurrentUsers, string ForushOrKharid,string AzTarikh, string TaTarikh, long codeHesab, string onvan, Int32 CodeGrohKala, string NameGrohKala, string CodeKala2, string NameKala2, int codeAnbar, string nameAnbar, string TitleLevelAfloat, string codeExp, int SynehKar, string nameSynehKar)
            : base(pCurrentUsers, pESetrr)
        {
            InitializeComponent();
            this.ForushOrKharid = ForushOrKharid;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.codeHesab = codeHesab;
            this.onvan = onvan;
            this.CodeGorouhKala = CodeGrohKala;
            this.NameGrohKala = NameGrohKala;
            this.CodeKala2 = CodeKala2;
            this.NameKala2 = NameKala2;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.TitleLevelAfloat = TitleLevelAfloat;
            this.codeExp = codeExp;
            this.SynehKar = SynehKar;
            this.nameSynehKar = nameSynehKar;
        }

        /// <summary>
        /// Sets the grid to 90% of the panel's width and 80% of its height before the form is first
        /// shown.
        /// </summary>
        private void Browse_list_chek_ba_Load(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void Browse_list_chek_ba_Shown(object sender, EventArgs e)
        {
            // The grid is set up before fetch, so its filter, selection column and saved layout
            // are in place when the rows are bound.
            SetGrid();
            this.labSumGatee.InputMask = SystemSetting.FormatCurrency;
            this.label13.InputMask = SystemSetting.FormatCurrency;
            this.label15.InputMask = SystemSetting.FormatCurrency;
            this.label17.InputMask = SystemSetting.FormatCurrency;
            this.label19.InputMask = SystemSetting.FormatCurrency;
           
            // The totals show zero until fetch fills labSumTedad, labSumMablag and labCount.
            // label13 to label19 are only masked and zeroed here.
            this.labSumGatee.Value = 0;
            this.label13.Value = 0;
            this.label15.Value = 0;
            this.label17.Value = 0;
            this.label19.Value = 0;
            fetch();
            DefineKey();
        }
        #region ButtonEvent
        /// <summary>
        /// Dispatches on the clicked item's Name. A name with no case falls through and does
        /// nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string Name = e.ButtonItem.Name;
            switch (Name)
            {
                case "bubbleButton1":
                    DoShowFactor();
                    break;
            }
        }

        #endregion
       
        private void DefineKey()
        {
            ArrayList lst = new ArrayList();
            SetAllFunction(lst);
        }
        /// <summary>
        /// Binding replaces dv, so the grid is rebound after it. The empty data member binds the
        /// view itself rather than a child list.
        /// </summary>
        private void fetch()
        {
            Binding();
            dataGridView1.SetDataBinding(dv, "");
        }
        /// <summary>
        /// RestoreLayoutFromXml runs after SetupLayout, so the layout saved under
        /// "GridContolHesab.xml" is applied last. RowDoubleClick is subscribed each time this runs,
        /// and Shown calls it once.
        /// </summary>
        private void SetGrid()
        {
            
            
            GridTools.SetFilter(ref dataGridView1);
            GridTools.SetFilter(ref dataGridView1);
            GridTools.SetCurrentWidthGrid(ref this.dataGridView1, this.tableLayoutPanel1, this.lblSearch, this.dgvColumnsWidthSaver, new Control[] { labelCountRecord });
            // Multi-select grid whose selection column is named "HeaderSelector".
            GridTools.SetupGridForSelecting(ref dataGridView1, false, true, enGridSelectionProperty.MultiSelect, "HeaderSelector");
            dataGridView1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(GridTools.OnRowDoubleClick);
            this.dataGridView1.SetupLayout();
            this.dataGridView1.RestoreLayoutFromXml("GridContolHesab.xml");
          
        }
        /// <summary>
        /// The ledger's rows: the goods movements of the purchase (kind 2) or sale (kind 1) invoices of the choices,
        /// with their count and the totals of quantity and amount.
        /// </summary>
        private void Binding()
        {
            // The kind is chosen from the choice: "Kharid" passes 2 and "Forush" passes 1.
            // CodeKala2 is kept as text and only turned into a number here, through the ToInt
            // extension.
            var rows = DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala.SelectDaftarKup(ForushOrKharid == "Kharid" ? 2 : 1,
                AzTarikh, TaTarikh, codeHesab, CodeGorouhKala, CodeKala2.ToInt(), codeAnbar);
            // The column order must match the argument order of Rows.Add below: id gets Kh_code,
            // CodeFactor gets Factor, Jense gets NameKala, Tedad gets Meghdar and Mablag gets
            // PriceKol. DoShowFactor reads CodeFactor, Jense and id back by name.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(long));
            dt.Columns.Add("CodeFactor", typeof(int));
            dt.Columns.Add("Tarikh", typeof(string));
            dt.Columns.Add("CodeKala", typeof(decimal));
            dt.Columns.Add("Jense", typeof(string));
            dt.Columns.Add("Tedad", typeof(decimal));
            dt.Columns.Add("Mablag", typeof(decimal));
            foreach (var r in rows)
                dt.Rows.Add(r.Kh_code, r.Factor, r.Tarikh, r.CodeKala, r.NameKala, r.Meghdar, r.PriceKol);
            dv = new DataView(dt);
            dtSum = new DataTable();
            dtSum.Columns.Add("SumTedad", typeof(decimal));
            dtSum.Columns.Add("SumMablag", typeof(decimal));
            // Both sums run over the same rows the grid shows. Two rows with Meghdar 3 and 5 and
            // PriceKol 100 and 250 give 8 and 350. With no rows, LINQ's Sum gives 0 for both.
            dtSum.Rows.Add(rows.Sum(r => r.Meghdar), rows.Sum(r => r.PriceKol));
            this.labSumTedad.Value = dtSum.Rows[0]["SumTedad"];
            this.labSumMablag.Value = dtSum.Rows[0]["SumMablag"];
            this.labCount.Value = rows.Count;
            // The caption follows the same "Kharid" test as the kind passed to the query, so the
            // title and the rows always agree.
            this.labKhaFo.Text = ForushOrKharid == "Kharid" ? "خرید" : "فروش";
            this.labOnvan.Text = onvan;
            this.labNameKala.Text = NameKala2;
        }
       
        private string Calcul(string str_command, string where)
        {
            str_command += "= SUM(" + where + " )";
            return str_command;
        }
        /// <summary>
        /// A 1000 by 500 panel gives a 900 by 400 grid. Math.Round returns a whole double, and that
        /// text parses back to an int.
        /// </summary>
        private void SetGridSize()
        {
            this.dataGridView1.Size = new System.Drawing.Size(Int32.Parse(Math.Round(this.tableLayoutPanel1.Width * 0.9).ToString()), Int32.Parse(Math.Round(this.tableLayoutPanel1.Height * 0.8).ToString()));
        }
        /// <summary>
        /// Opens the document list for the current row's id, which is the Kh_code that Binding
        /// copied. It returns quietly when the grid has no current row. int.Parse and long.Parse
        /// throw if those cells are not numeric text.
        /// </summary>
        private void DoShowFactor()
        {
            DataRow currentRow;

            if (this.dataGridView1.CurrentPerst == null)
                return;

            currentRow = this.dataGridView1.CurrentPerst.Row;
            if (currentRow == null)
                return;
            int CodeFact = int.Parse(currentRow["CodeFactor"].ToString());
            string Jense = currentRow["Jense"].ToString();
            long id = long.Parse(currentRow["id"].ToString());
            BrowseListFact bf = new BrowseListFact(base.ESetrr, this.CurrentUsers, "لیست اسناد حسابداری عمومی", id);
            bf.ShowInTaskbar = false;
            // ShowDialog blocks this form until the list is closed. ShowInTaskbar false keeps the
            // dialog off the taskbar.
            bf.ShowDialog();
        }
      
        private void DoBeriz()
        {
        }
        private void DoSelectRow()
        {
            if (dataGridView1.GetRow() == null)
                return;

            if (((Janus.Windows.GridEX.GridEXRow)dataGridView1.GetRow()).IsRowGroup)
                return;
        }
        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }
        private void DoPrint(bool Preview=true )
        {
           

        }

        private void DoPrintWithPreview()
        {
           
        }

        private void DoPrintWithOutPreview()
        {
   
        }

        /// <summary>
        /// Errors from moving are shown as a message instead of leaving the handler. DoEnd follows
        /// the same pattern.
        /// </summary>
        private void DoHome()
        {
            try
            {
                GridTools.MoveHome(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void DoEnd()
        {
            try
            {
                GridTools.MoveEnd(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Moves to the home cell before sorting. The column width saver goes along so the saved
        /// widths take part in the sort.
        /// </summary>
        private void DoSort()
        {
            this.dataGridView1.MoveToHomeCell();
            GridTools.DoSort(ref dataGridView1, dgvColumnsWidthSaver);
        }
        private void DoSearch()
        {
        }
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            
                
        }

        /// <summary>
        /// components holds the BubbleBarTab created with it. base.Dispose disposes the controls in
        /// the form's Controls tree.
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
        /// Creates the controls and suspends layout while they are added. The grid's row in
        /// tableLayoutPanel1 is the only percent row, so it takes all room left over. Each line
        /// panel gets as many columns as it has controls, capped at 10: tableLayoutPanel4 with 19
        /// labels gets 10, and ucTableLayoutPanel1 with 2 gets 2. The Fill panel is added before
        /// the Bottom bar. WinForms docks from the end of the collection, so the 60-pixel bar
        /// claims the bottom first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labSumGatee = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.label10 = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label1 = new UserControls.UCLabel();
            this.labSumTedad = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.labSumMablag = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.label2 = new UserControls.UCLabel();
            this.labKamun = new UserControls.UCLabel();
            this.label8 = new UserControls.UCLabel();
            this.label7 = new UserControls.UCLabel();
            this.labRann = new UserControls.UCLabel();
            this.labBaskul = new UserControls.UCLabel();
            this.tableLayoutPanel4 = new UserControls.UCTableLayoutPanel();
            this.label11 = new UserControls.UCLabel();
            this.labNameKala = new UserControls.UCLabel();
            this.label14 = new UserControls.UCLabel();
            this.label4 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.label9 = new UserControls.UCLabel();
            this.label27 = new UserControls.UCLabel();
            this.label28 = new UserControls.UCLabel();
            this.label21 = new UserControls.UCLabel();
            this.label22 = new UserControls.UCLabel();
            this.label23 = new UserControls.UCLabel();
            this.label24 = new UserControls.UCLabel();
            this.label25 = new UserControls.UCLabel();
            this.label26 = new UserControls.UCLabel();
            this.label12 = new UserControls.UCLabel();
            this.label13 = new UserControls.UCLabel();
            this.label15 = new UserControls.UCLabel();
            this.label16 = new UserControls.UCLabel();
            this.label17 = new UserControls.UCLabel();
            this.label18 = new UserControls.UCLabel();
            this.label19 = new UserControls.UCLabel();
            this.label20 = new UserControls.UCLabel();
            this.label29 = new UserControls.UCLabel();
            this.labGATEE = new UserControls.UCLabel();
            this.tableLayoutPanelOnvan = new UserControls.UCTableLayoutPanel();
            this.labKhaFo = new UserControls.UCLabel();
            this.labCode_kf = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.label30 = new UserControls.UCLabel();
            this.label31 = new UserControls.UCLabel();
            this.labOnvan = new UserControls.UCLabel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleButton1 = new DevComponents.DotNetBar.BubbleButton();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.labBarname = new UserControls.UCLabel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabMem4 = new UserControls.UCLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // tableLayoutPanelOnvan
            // 
            this.tableLayoutPanelOnvan.Name = "tableLayoutPanelOnvan";
            this.tableLayoutPanelOnvan.Controls.Add(this.labOnvan);
            this.tableLayoutPanelOnvan.Controls.Add(this.labNameKala);
            this.tableLayoutPanelOnvan.Controls.Add(this.labKhaFo);
            this.tableLayoutPanelOnvan.Controls.Add(this.labCode_kf);
            this.tableLayoutPanelOnvan.Controls.Add(this.label11);
            this.tableLayoutPanelOnvan.Controls.Add(this.label14);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Controls.Add(this.label2);
            this.tableLayoutPanel2.Controls.Add(this.labKamun);
            this.tableLayoutPanel2.Controls.Add(this.label8);
            this.tableLayoutPanel2.Controls.Add(this.label7);
            this.tableLayoutPanel2.Controls.Add(this.labRann);
            this.tableLayoutPanel2.Controls.Add(this.labBaskul);
            this.tableLayoutPanel2.Controls.Add(this.label29);
            this.tableLayoutPanel2.Controls.Add(this.labGATEE);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Controls.Add(this.label1);
            this.tableLayoutPanel3.Controls.Add(this.labSumTedad);
            this.tableLayoutPanel3.Controls.Add(this.label5);
            this.tableLayoutPanel3.Controls.Add(this.labSumMablag);
            this.tableLayoutPanel3.Controls.Add(this.label3);
            this.tableLayoutPanel3.Controls.Add(this.labSumGatee);
            this.tableLayoutPanel3.Controls.Add(this.label10);
            this.tableLayoutPanel3.Controls.Add(this.labCount);
            this.tableLayoutPanel3.Controls.Add(this.label30);
            this.tableLayoutPanel3.Controls.Add(this.label31);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Controls.Add(this.label4);
            this.tableLayoutPanel4.Controls.Add(this.label6);
            this.tableLayoutPanel4.Controls.Add(this.label9);
            this.tableLayoutPanel4.Controls.Add(this.label12);
            this.tableLayoutPanel4.Controls.Add(this.label13);
            this.tableLayoutPanel4.Controls.Add(this.label15);
            this.tableLayoutPanel4.Controls.Add(this.label16);
            this.tableLayoutPanel4.Controls.Add(this.label17);
            this.tableLayoutPanel4.Controls.Add(this.label18);
            this.tableLayoutPanel4.Controls.Add(this.label19);
            this.tableLayoutPanel4.Controls.Add(this.label20);
            this.tableLayoutPanel4.Controls.Add(this.label21);
            this.tableLayoutPanel4.Controls.Add(this.label22);
            this.tableLayoutPanel4.Controls.Add(this.label23);
            this.tableLayoutPanel4.Controls.Add(this.label24);
            this.tableLayoutPanel4.Controls.Add(this.label25);
            this.tableLayoutPanel4.Controls.Add(this.label26);
            this.tableLayoutPanel4.Controls.Add(this.label27);
            this.tableLayoutPanel4.Controls.Add(this.label28);
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.ucTableLayoutPanel1.Controls.Add(this.LabMem4);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.labBarname);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelOnvan);
            this.tableLayoutPanel1.Controls.Add(this.lblSearch);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4);
            this.tableLayoutPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.tableLayoutPanel1.Controls.Add(this.panel1);
            // one column: the title row, the search, the grid taking the room left, then the rows of totals
            this.tableLayoutPanel1.ColumnCount = 1;
            for (int row = 0; row < 8; row++)
                this.tableLayoutPanel1.RowStyles.Add(row == 2 ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (UserControls.UCTableLayoutPanel line in new[] { this.tableLayoutPanelOnvan, this.tableLayoutPanel2, this.tableLayoutPanel3, this.tableLayoutPanel4, this.ucTableLayoutPanel1 })
            {
                line.ColumnCount = Math.Min(line.Controls.Count, 10);
                line.AutoSize = true;
                line.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            this.panel1.AutoSize = true;
            this.label1.Text = "جمع تعداد :";
            this.label5.Text = "جمع مبلغ :";
            this.label10.Text = "تعداد ردیف :";
            // 
            // bubbleButton1
            // 
            this.bubbleButton1.Name = "bubbleButton1";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.bubbleButton1);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            // 
            // BrowseDaftarKup
            // 
            this.Name = "BrowseDaftarKup";
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Text = "دفتر کوپ";
            this.amin8GroupPanel1.Height = 60;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Load += new System.EventHandler(this.Browse_list_chek_ba_Load);
            this.Shown += new System.EventHandler(this.Browse_list_chek_ba_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
