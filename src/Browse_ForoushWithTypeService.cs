/*
 * Lists sales rows for a date range and keeps only those whose TypeService code is switched on by
 * one of three flags, then sends the selected rows to a report preview. The constructor only
 * stores the dates and flags. Load queries the table for the range and prepares the grid columns
 * and keys. Shown binds the filtered list, selects every row and opens the preview, so the report
 * appears as soon as the form does. The bound list lstbndForoushWithTypeService feeds the grid,
 * the footer labels and the print path. Keys and bubble-bar buttons all lead into the same Do*
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using clsDataBase;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;

namespace Elsanex
{
    public class Browse_ForoushWithTypeService : Amin8Form
    {
        #region ------ Enum & Struct ------
        #endregion

        #region ------ Fields ------
        /// <summary>
        /// Rows left after the type filter in fetch. The grid binds to this list, and
        /// DoPrintWithPreview reads from it using the grid's selected indices, so positions in it
        /// are taken to match grid rows.
        /// </summary>
        private Amin8BindingList<clsViewForoushWithTypeService> lstbndForoushWithTypeService;
        private string azTarikh, taTarikh;
        /// <summary>
        /// Source table for fetch. Load overwrites the table given to the constructor with a fresh
        /// query for the stored range.
        /// </summary>
        private DataTable dtSelected;
        private List<user> ListUser;
        private List<long> ListUserID = new List<long>();
        /// <summary>
        /// Flags that decide which TypeService codes fetch keeps: salon keeps 1, beronBar keeps 2,
        /// hozouri keeps 3.
        /// </summary>
        private bool salon, beronBar, hozouri;
        #endregion

        #region ------ Columns ------
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColNameOperation;
        private ClsColumnProperties ColFactor;
        private ClsColumnProperties ColCodeHesab;
        private ClsColumnProperties ColOnvanHesab;
        private ClsColumnProperties ColKhales;
        private ClsColumnProperties ColServiceType;
        #endregion

        private clsViewForoushWithTypeService VForoushWithTypeService;
        private string title;
        #region ------ Constructor ------
        /// <summary>
        /// The view helper is created before InitializeComponent, and the remaining arguments are
        /// only stored; no data is read until the Load event.
        /// </summary>
        public Browse_ForoushWithTypeService(EnSetrr pESetrr, user pCurrentUsers,
            string azTarikh,
            string taTarikh,
            DataTable pDtSelected, List<user> pListUser, bool Salon, bool BeronBar, bool Hozouri)
            : base(pESetrr, pCurrentUsers)
        {
            VForoushWithTypeService = new clsViewForoushWithTypeService(_CurrentUsers);
            InitializeComponent();
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.dtSelected = pDtSelected;
            this.ListUser = pListUser;
            salon = Salon;
            beronBar = BeronBar;
            hozouri = Hozouri;
        }
        #endregion
      
        #region ------ Events ------
        /// <summary>
        /// setGrid runs here, before fetch binds any data in Shown, so the columns, the Khales
        /// format and the OnListChanged hook are already in place. The footer labels are blanked
        /// until then.
        /// </summary>
        private void Browse_ForoushWithTypeService_Load(object sender, EventArgs e)
        {
            dtSelected = VForoushWithTypeService.Get_ForoushWithTypeService(azTarikh,taTarikh, true);
            lab_search.Text = "";
            lab1.Text = "";
            setGrid();
            DefineKey();
        }

        /// <summary>
        /// The order matters. fetch binds the rows, dgvSelectAll can then mark them, and
        /// DoPrint(true) builds the report from that selection. The first preview therefore covers
        /// every row that passed the filter, or an empty list if none did.
        /// </summary>
        private void Browse_ForoushWithTypeService_Shown(object sender, EventArgs e)
        {
            fetch();
            dgvForoushWithTypeService.dgvSelectAll();
            this.DoPrint(true);                        
        }
        #endregion

        #region ------ Methods ------
        /// <summary>
        /// Builds the eight captioned columns and gives Khales the "n0" format: group separators
        /// and no decimals, so 1234567.6 shows as 1,234,568.
        /// </summary>
        public void setGrid()
        {
            ColRadif = new ClsColumnProperties("Radif", "ردیف");
            ColDate = new ClsColumnProperties("Date", "تاریخ");
            ColNameOperation = new ClsColumnProperties("NameOperation", "نام عملیات");
            ColFactor = new ClsColumnProperties("Factor", "شماره فاکتور");
            ColCodeHesab = new ClsColumnProperties("CodeHesab", "کد حساب");
            ColOnvanHesab = new ClsColumnProperties("OnvanHesab", "عنوان حساب");
            ColKhales = new ClsColumnProperties("Khales", "خالص");
            ColServiceType = new ClsColumnProperties("ServiceType", "نوع سرویس");
            dgvForoushWithTypeService.NewColumnProperties(true, ColRadif, ColDate, ColNameOperation, ColFactor, ColCodeHesab, ColOnvanHesab, ColKhales, ColServiceType);
            dgvForoushWithTypeService.SetGridColumnsFormat(new List<xGridCoulmnFormat> { new xGridCoulmnFormat() { ColName = ColKhales.Name, Format = "n0" } });
            // The handler is added on every call to setGrid, and setGrid is only called from Load,
            // so it is added once.
            dgvForoushWithTypeService.OnListChanged += dgvForoushWithTypeService_OnListChanged;
        }

        private void fetch()
        {
            // Example: with salon and hozouri true and beronBar false, codes 1 and 3 are kept and
            // code 2 is dropped. No other code is ever kept. With all three flags false the list
            // is empty, and both footer labels show 0.
            this.lstbndForoushWithTypeService = new Amin8BindingList<clsViewForoushWithTypeService>(VForoushWithTypeService.ListViewForoushWithTypeService(dtSelected)
                .Where(w => (((salon && w.TypeService == 1)
                || (beronBar && w.TypeService == 2)
                || (hozouri && w.TypeService == 3))
                 )
                ).ToList());
            bndForoushWithTypeService.DataSource = lstbndForoushWithTypeService;
            lab_search.Text =this.lstbndForoushWithTypeService.Count.ToString();
            // This sum comes from the bound list, not from the grid. Khales values 1500.4 and 2000
            // give 3500.4, displayed as 3,500.
            lab1.Text = lstbndForoushWithTypeService.Sum(d => d.Khales).ToString("n0");
        }

        /// <summary>
        /// Recomputes both footer labels from the grid's own Khales sum (read as double) and its
        /// row count rather than from the list. CallAs is not consulted.
        /// </summary>
        void dgvForoushWithTypeService_OnListChanged(EnGridSummaryCall CallAs)
        {
            lab1.Text = dgvForoushWithTypeService.dgvSumcolumn<double>(b_ForoushWithTypeService.Khales).ToString("n0"); ;
            lab_search.Text = dgvForoushWithTypeService.dgvCountRow().ToString();
        }

        /// <summary>
        /// Only IsEqualTo produces a predicate, which defers to KeepInside with the property name
        /// and text. Every other operand returns null.
        /// </summary>
        public Expression<Func<clsViewForoushWithTypeService, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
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
        /// Each selected grid index is used as a position in lstbndForoushWithTypeService. If
        /// dgvIndexSelectMore returns null, lst stays empty and the empty list is still sent to the
        /// report.
        /// </summary>
        private void DoPrintWithPreview()
        {
            List<clsViewForoushWithTypeService> lst = new List<clsViewForoushWithTypeService>();
            if (dgvForoushWithTypeService.dgvIndexSelectMore() != null)
                foreach (int item in dgvForoushWithTypeService.dgvIndexSelectMore())
                    lst.Add(lstbndForoushWithTypeService[item]);

            PublicFunction.RptForoushWithTypeService(lst, azTarikh, taTarikh,
               UserControls.PublicFunction.IsHesabDar(_CurrentUsers.RecordCompany),_CurrentUsers.GroupNerkhCode, _CurrentUsers.RecordCompany.CodeShobe);
        }

        private void DoPrintWithOutPreview()
        {

        }

        /// <summary>
        /// When the form was opened with ShowDialog, setting DialogResult closes it. Both Escape
        /// and B_Close end here.
        /// </summary>
        private void DoExit()
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void DoHome()
        {
            amin8BubbleBar1.SelectItem("B_First");
        }

        private void DoEnd()
        {
            amin8BubbleBar1.SelectItem("B_End");
        }

        private void DoSort()
        {
            dgvForoushWithTypeService.Select();
            dgvForoushWithTypeService.dgvSortDialog();
        }

        private void DoSearch()
        {
            dgvForoushWithTypeService.Select();
            dgvForoushWithTypeService.dgvSearchDialog();
        }

        private void DoSelectRow()
        {
            dgvForoushWithTypeService.Select();
            dgvForoushWithTypeService.dgvSelectCurrentRow();
        }

        private void DoSelectAll()
        {
            dgvForoushWithTypeService.Select();
            dgvForoushWithTypeService.dgvSelectAll();
        }

        private void DoReverseSelect()
        {
            dgvForoushWithTypeService.Select();
            dgvForoushWithTypeService.dgvSelectReverse();
        }
        #endregion

        #region ------ Defined Procedure ------
        /// <summary>
        /// Attaches one KeyDown handler to the grid and the bar's click handler. Load calls this
        /// once; a second call would run every action twice.
        /// </summary>
        private void DefineKey()
        {
            dgvForoushWithTypeService.KeyDown += (sender, e) => 
            {
                #region ------ F8 ------
                // F8 and F9 act only when dgvCountSelectCurrentRow reports at least one row.
                if (e.KeyCode == Keys.F8)
                {
                    if (dgvForoushWithTypeService.dgvCountSelectCurrentRow() > 0)
                        DoPrint(true);
                }
                #endregion

                #region ------ F9 ------
                if (e.KeyCode == Keys.F9)
                {
                    if (dgvForoushWithTypeService.dgvCountSelectCurrentRow() > 0)
                        DoPrint(false);
                }
                #endregion

                #region ------ Esc ------
                if (e.KeyCode == Keys.Escape)
                    DoExit();
                #endregion

                #region ------ Home ------
                // Home, End, F7 and Escape do not check modifiers, so Ctrl+Home also runs DoHome.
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
                // The letter shortcuts require Ctrl; a plain F, S, A or R does nothing here.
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
        /// Focus returns to the grid before any button acts, and an item name not listed in the
        /// switch is ignored. B_First and B_End move the grid selection directly; these are the
        /// items DoHome and DoEnd select on the bar.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            dgvForoushWithTypeService.Select();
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
                    dgvForoushWithTypeService.dgvSelectFirstRow();
                    break;
                case "B_End":
                    dgvForoushWithTypeService.dgvSelectLastRow();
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
        private NewAmin8DataGridView dgvForoushWithTypeService;
        private UCLabel lab_search;
        private UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndForoushWithTypeService;
        private UCLabel lab1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;

        /// <summary>
        /// The designer container owns the BindingSource and the bubble-bar tab created with it, so
        /// disposing it releases both before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to the panel before the two bottom-docked controls, so WinForms docks
        /// it last and it fills the space they leave. The footer puts the caption, the Khales sum
        /// (lab1) and the row count (lab_search) in three near-equal columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.dgvForoushWithTypeService = new NewAmin8DataGridView();
            this.bndForoushWithTypeService = new BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.la1 = new UCLabel();
            this.lab1 = new UCLabel();
            this.lab_search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvForoushWithTypeService)).BeginInit();
            ((ISupportInitialize)(this.bndForoushWithTypeService)).BeginInit();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvForoushWithTypeService);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Location = new Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new Size(900, 560);
            this.newAmin8GroupPanel1.TabIndex = 0;
            // 
            // dgvForoushWithTypeService
            // 
            this.dgvForoushWithTypeService.DataSource = this.bndForoushWithTypeService;
            this.dgvForoushWithTypeService.Dock = DockStyle.Fill;
            this.dgvForoushWithTypeService.Name = "dgvForoushWithTypeService";
            this.dgvForoushWithTypeService.TabIndex = 0;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 3;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.34F));
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1, 1, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab_search, 2, 0);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new Size(900, 30);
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
            // lab_search
            // 
            this.lab_search.Dock = DockStyle.Fill;
            this.lab_search.Name = "lab_search";
            this.lab_search.TabIndex = 2;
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
            // Browse_ForoushWithTypeService
            // 
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "Browse_ForoushWithTypeService";
            this.Load += new EventHandler(this.Browse_ForoushWithTypeService_Load);
            this.Shown += new EventHandler(this.Browse_ForoushWithTypeService_Shown);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.bndForoushWithTypeService)).EndInit();
            ((ISupportInitialize)(this.dgvForoushWithTypeService)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
