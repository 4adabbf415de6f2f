/*
 * Shows ViewMojodiKalaPrice rows in a read-only grid bound through the BindingSource ds to an
 * Amin8BindingList, and keeps vkp and the summary labels in step with that source. In Browse mode
 * the constructor stores the filter inputs (codeAnbar, codeGroupKala, AzCodeKala, TaCodeKala,
 * TaTarikh and the condition). It then registers the searchable property names and assigns the
 * list to ds, which raises DataSourceChanged and runs the handler that sets vkp and the count
 * label. filterMethod builds a LINQ predicate from the stored codeAnbar and codeGroupKala plus a
 * search text. Bubble bar clicks are routed by item name to the Do methods.
 */
using DataBaseControlers;
using DevComponents.DotNetBar;
using ServiceControlers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using KarinWirelessAPI;
using Utilities;

namespace Elsanex
{
    public  class Browse_MojodiKalaPrice:Amin8Form
    {
         private Dictionary<string, string> paraPrint = new Dictionary<string, string>();
        /// <summary>
        /// Holds the row the grid is on, as last set by dataGridView1_DataSourceChanged, and is
        /// reset to a new empty instance when there is no current position.
        /// </summary>
        private ViewMojodiKalaPrice vkp = new ViewMojodiKalaPrice();       
        /// <summary>
        /// fetch returns at once while this is null.
        /// </summary>
        private DataView dv;
        private int codeAnbar;
        private string nameAnbar;
        private clsMojodi objMojodi;
       private string TaTarikh;
        /// <summary>
        /// Set from pobjMojodi.Condition for the values 0 to 3. Any other value leaves it at its
        /// default of 0, the same as case 0.
        /// </summary>
        private int condAnbar;
        private int codeGroupKala;
        private int AzCodeKala;
        private int TaCodeKala;
       /// <summary>
       /// The three level objects are stored from the constructor parameters in every mode, not
       /// only in Browse.
       /// </summary>
       private ViewLevelAfloat vLevelAfloat1 = null;
        private ViewLevelAfloat vLevelAfloat2 = null;
        private ViewLevelAfloat vLevelAfloat3 = null;
        /// <summary>
        /// The bound row list. The constructor assigns it to ds, and fetch appends to it.
        /// </summary>
        private Amin8BindingList<ViewMojodiKalaPrice> ListViewMojodiKalaPrice;

        public Browse_MojodiKalaPrice(user pCurrentUser, Utilities.EnSetrr ESetrr, string titleString, int pcodeAnbar, int pcodeGroupKala,
            int pAzCodeKala, int pTaCodeKala, string nameAnbar,  string pTaTarikh, Utilities.clsMojodi pobjMojodi,ViewLevelAfloat pvLevelAfloat1,ViewLevelAfloat pvLevelAfloat2,ViewLevelAfloat pvLevelAfloat3)
        {
              
            // The list is created before InitializeComponent so it already exists when the
            // constructor later binds it to ds.
            this.ListViewMojodiKalaPrice =
                new Amin8BindingList<ViewMojodiKalaPrice>();         
            InitializeComponent();
            // Reads the font from the parameter directly, because CurrentUser is only assigned on
            // the next line.
            this.Font = pCurrentUser.SetingsView.ViewFont;
            this.CurrentUser = pCurrentUser;
            this.ESetrr = ESetrr;
            this.vLevelAfloat1 = pvLevelAfloat1;
            this.vLevelAfloat2 =pvLevelAfloat2;
            this.vLevelAfloat3 =pvLevelAfloat3;
            // Only Browse mode copies the filter inputs and binds the list. In other modes these
            // fields keep their defaults (0 or null) and ds keeps the designer's type source.
            if (ESetrr == Utilities.EnSetrr.Browse)
            {
                    
                this.FormSetrr.Text = titleString + "  فهرست موجودی کالا ";
                this.codeAnbar =pcodeAnbar;
                this.codeGroupKala = pcodeGroupKala;
                this.AzCodeKala = pAzCodeKala;
                TaTarikh = pTaTarikh;
                this.nameAnbar = nameAnbar;
                this.objMojodi = pobjMojodi;
                this.TaCodeKala = pTaCodeKala;

                // Condition is read here, so in Browse mode pobjMojodi must not be null. Cases 0
                // to 3 copy the value unchanged, for example a Condition of 2 gives a condAnbar of
                // 2.
                switch (pobjMojodi.Condition){
                    // همه موجودی ها
                  case 0:
                        condAnbar = 0;
                      break;
                    // موجودی منفی
                    case 1:
                      condAnbar = 1;
                      break;
                    // موجودی مثبت
                    case 2:
                      condAnbar = 2;
                      break;
                    // موجودی صفر
                    case 3:
                      condAnbar = 3;
                      break;
                  }

                // Registers these property names with AddToSearchStack in this order.
                AddToSearchStack("RecordID");
                AddToSearchStack("Code");
                AddToSearchStack("Name");
                AddToSearchStack("CodeUnitsMainUnit");
                AddToSearchStack("UnitsName");
                AddToSearchStack("CodeCommodityGroups");
                AddToSearchStack("CodegCommodityGroups");
                AddToSearchStack("CommodityGroupsName");
                AddToSearchStack("OtherNames");
             
                // InitializeComponent sets LoadAllOnce to false; because the constructor runs
                // afterwards, this true value is the one that stays.
                dataGridView1.LoadAllOnce = true;
                // Assigning the DataSource raises ds.DataSourceChanged, which InitializeComponent
                // wired to dataGridView1_DataSourceChanged, so that handler runs right here while
                // the list is still empty.
                this.ds.DataSource = ListViewMojodiKalaPrice;
               
            }
        }

        #region --EVENT--

        private void Browse_KholaseForoush_Load(object sender, EventArgs e)
        {
        }

        private void Browse_KholaseForoush_Shown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes vkp and the labels whenever the data source of ds is replaced.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // RowCount is never negative, so CurrentRecordPosition alone decides which branch
            // runs.
            if (dataGridView1.RowCount >= 0 && CurrentRecordPosition >= 0)
            {
                // vkp is first taken from ds.Current and then overwritten from the grid's current
                // row, so the grid row's bound item is the value that stays.
                ViewMojodiKalaPrice vgalaPrice = (ViewMojodiKalaPrice)this.ds.Current;
                this.vkp = vgalaPrice;
                ViewMojodiKalaPrice vgalaPrice2 = (ViewMojodiKalaPrice)dataGridView1.CurrentRow.DataBoundItem;
                this.vkp = vgalaPrice2;
                // Shows the grid row count as text, for example 12 rows gives "12".
                lblDtlCount.Text = dataGridView1.RowCount+"";
            }
            else
            {
                // With no current position, every summary label shows "0" and vkp gets a fresh
                // empty row, so later reads of vkp never find the previous row.
                this.lblTtlCount.Text = "0";
                this.lblTtlSumKeraye.Text = "0";
                this.lblTtlSumTedad.Text = "0";
                lblLastPrice.Text = "0";
                this.vkp = new ViewMojodiKalaPrice();
            }
        }

        #endregion

        #region "AMIN8BUBLEBAR EVENT'S"

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Focus moves to btnCancel before any action runs, whichever item was clicked.
            this.btnCancel.Focus();

            switch (e.Item.Name)
            {
                case "mbtnClose":
                    this.DoExit();
                    break;
                case "mbtnSearch":
                    DoSearch();
                    break;
                case "mbtnSort":
                    DoSort();
                    break;
                case "mbtnGridSetting":
                    DoGridSetting();
                    break;
                // The item named mbtnExportToPdf runs the Excel export.
                case "mbtnExportToPdf":
                    DoExportToExcel();
                    break;
                case "mbtnExportToWord":
                    DoExportToWord();
                    break;
                case "mbtnHome":
                    DoHome();
                    break;
                case "mbtnEnd":
                    DoEnd();
                    break;
                case "mbtnSelect":
                    this.DoSelect();
                    break;
                case "mbtnSelectAll":
                    this.DoSelectAll();
                    break;
                case "mbtnUnselectAll":
                    this.DoUnSelectAll();
                    break;
                case "mbtnedituser":
                    this.DoEdit();
                    break;
                case "mbtnAddUser":
                    this.DoAdd();
                    break;
                // mbPrint has an empty case, and a name with no case falls through the switch
                // without doing anything.
                case "mbPrint":
                    break;
            }
        }
        #endregion

        #region "EVENT METHODS "

        private void DoGridSetting()
        {
            // Clearing first keeps SetGrid from adding every column a second time.
            this.dataGridView1.ColumnProperties.Clear();
            this.SetGrid();
            this.dataGridView1.OptionsBehavior.AutoPopulateColumns = false;
            this.SetPersianGrid(dataGridView1);
        }

        private void DoExportToWord()
        {
            this.dataGridView1.ExportToWord();
        }
        private void DoExportToExcel()
        {
            dataGridView1.ExportToExcel();
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoHome()
        {
            // Moves the position of ds back by one row; at the first row it stays where it is.
            this.ds.MovePrevious();
        }
        private void DoEnd()
        {
            // Moves the position of ds forward by one row; at the last row it stays where it is.
            this.ds.MoveNext();
        }
        private void DoSort()
        {
            this.dataGridView1.OptionsBehavior.AutoPopulateColumns = true;
            frmSortGrid form = new frmSortGrid(this.dataGridView1, this.ESetrr);            
            // When this form is maximized, the dialog is placed at a fixed screen point.
            if (this.WindowState == FormWindowState.Maximized)
                form.Location = new Point(500, 300);
            form.ShowDialog();
            {
                // Ends any cell edit still open once the dialog has returned.
                this.dataGridView1.StopEditing();
            }

            this.dataGridView1.OptionsBehavior.AutoPopulateColumns = false;
        }
        private void DoSearch()
        {
            // The search dialog gets the grid and the current mode, and is placed the same way as
            // the sort dialog.
            frmSearchGrid form = new frmSearchGrid (this.dataGridView1, this.ESetrr);
            if (this.WindowState == FormWindowState.Maximized)
                form.Location = new Point(500, 300);
            form.ShowDialog();
         }
        private void DoSelect()
        {
           
        }
        private void DoSelectAll()
        {
          
        }
        private void DoUnSelectAll()
        {
          
        }

        private void DoAdd()
        {

        }
        private void DoEdit()
        {

        }
 
        #endregion 

       private void fetch()
        {          
            // Nothing is done while dv is null.
            if (dv == null)
            {
                return;
            }
            if (ESetrr == Utilities.EnSetrr.Browse)
            {
                 
                // An frmAddKala is constructed in Add mode and disposed when the using block ends.
                // Inside the block, one new empty ViewMojodiKalaPrice is appended to the bound
                // list.
                using (frmAddKala fAddKala =
                    new frmAddKala(this.CurrentUser,
                    Utilities.EnSetrr.Add, ""))
                {
                    this.ListViewMojodiKalaPrice.Add
                        (new ViewMojodiKalaPrice());
                }
            }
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
        #region Members

        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;

        private NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel lblMoadel;
        private UserControls.UCLabel lblDtlCount;
        private UserControls.UCLabel lblTtlCount;
        private UserControls.UCLabel lblTtlSumKeraye;
        private UserControls.UCLabel lblTtlSumTedad;
        private UserControls.UCLabel lblLastPrice;
        private Utilities.ClsColumnProperties ColPro__code_cala;
        private Utilities.ClsColumnProperties ColPro__nameCala;
        private Utilities.ClsColumnProperties ColPro__fanni;
        private Utilities.ClsColumnProperties ColPro__price_for;
        private Utilities.ClsColumnProperties ColPro__price_for2;
        private Utilities.ClsColumnProperties ColPro__price_for3;
        private Utilities.ClsColumnProperties ColPro__price_for4;
        private System.Windows.Forms.BindingSource ds;
        private Utilities.ClsColumnProperties ColPro__ShowConsumerPrice;
        private Utilities.ClsColumnProperties ColPro__ShowConsumerPrice2;
        private Utilities.ClsColumnProperties ColPro__ShowConsumerPrice3;
        private Utilities.ClsColumnProperties ColPro__price_kh;
        private Utilities.ClsColumnProperties ColPro__mojodi;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel amin8Label2;

        #endregion

        /// <summary>
        /// Builds the twelve column definitions. The second argument of each is the bound property
        /// name (code_cala, name_cala and so on), and the rest are passed to the grid unchanged.
        /// </summary>
        private void SetGrid()
        {
            ColPro__code_cala = new Utilities.ClsColumnProperties("کد کالا",
               "code_cala", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "1111111111111",
               60, 60, false, false);

            ColPro__nameCala = new Utilities.ClsColumnProperties("نام کالا",
                "name_cala", false,
                DataBaseControlers.Utilities.ValidationMethod.None,
                DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                StringInt.UlString,
                140, 180, false, false);

            ColPro__fanni = new Utilities.ClsColumnProperties("فنی",
                "fanni", false,
                DataBaseControlers.Utilities.ValidationMethod.None,
                DataBaseControlers.Utilities.CellContentType.Alphanumeric,
                StringInt.UlString,
                100, 150, false, false);

            ColPro__price_for = new Utilities.ClsColumnProperties(
                "قیمت فروش",
               "price_for", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__price_for2 = new Utilities.ClsColumnProperties("قیمت فروش 2",
               "price_for2", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__price_for3 = new Utilities.ClsColumnProperties("قیمت فروش 3",
               "price_for3", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__price_for4 = new Utilities.ClsColumnProperties("قیمت فروش 4",
               "price_for4", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__ShowConsumerPrice = new Utilities.ClsColumnProperties("نمایشگر 1",
               "ShowConsumerPrice", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__ShowConsumerPrice2 = new Utilities.ClsColumnProperties("نمایشگر 2",
               "ShowConsumerPrice2", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__ShowConsumerPrice3 = new Utilities.ClsColumnProperties("نمایشگر 3",
               "ShowConsumerPrice3", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__price_kh = new Utilities.ClsColumnProperties("آخرین قیمت خرید",
               "price_kh", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);

            ColPro__mojodi = new Utilities.ClsColumnProperties("تعداد موجودی"
               , "tedad_mojodi", false,
               DataBaseControlers.Utilities.ValidationMethod.Constraints_LessthanOrEqualTo,
               DataBaseControlers.Utilities.CellContentType.Numeric, "111111111", 80, 80, false, false);           
           
            // Columns are added in this order, and SetPersianGrid runs once all twelve are
            // registered.
            dataGridView1.ColumnProperties.Add(ColPro__code_cala);
            dataGridView1.ColumnProperties.Add(ColPro__nameCala);
            dataGridView1.ColumnProperties.Add(ColPro__fanni);
            dataGridView1.ColumnProperties.Add(this.ColPro__price_for);
            dataGridView1.ColumnProperties.Add(this.ColPro__price_for2);
            dataGridView1.ColumnProperties.Add(this.ColPro__price_for3);
            dataGridView1.ColumnProperties.Add(this.ColPro__price_for4);
            dataGridView1.ColumnProperties.Add(this.ColPro__ShowConsumerPrice);
            dataGridView1.ColumnProperties.Add(this.ColPro__ShowConsumerPrice2);
            dataGridView1.ColumnProperties.Add(this.ColPro__ShowConsumerPrice3);
            dataGridView1.ColumnProperties.Add(this.ColPro__price_kh);
            dataGridView1.ColumnProperties.Add(this.ColPro__mojodi);            
            SetPersianGrid(dataGridView1);
        }

        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Returns a predicate over ViewMojodiKalaPrice that the caller can apply to the rows.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<ViewMojodiKalaPrice, bool>>
      filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {

            // A null or empty filter becomes "", so the Trim calls below never run on null.
            if (string.IsNullOrEmpty(filterString))
                filterString = "";
            
            System.Linq.Expressions.Expression<Func<ViewMojodiKalaPrice, bool>> exp2 = null;
            // A row matches when AnbarCode equals codeAnbar, GroupSelectedDocCode equals
            // codeGroupKala, and the trimmed CalaName contains the trimmed filter. For example, a
            // filter of " ab " becomes "ab", and an empty filter matches every name, so only the
            // two codes restrict the result. The lambda captures this, so the codes are read when
            // the predicate runs, not when it is built.
            exp2 = g => g.AnbarCode == this.codeAnbar &&
                   g.GroupSelectedDocCode == this.codeGroupKala &&
                   g.CalaName.Trim().Contains(filterString.Trim());

           

            return exp2;

        }
        private void DefineKey()
        {
        }


        /// <summary>
        /// The designer container, which owns ds and bubbleBarTab1, is disposed only on an explicit
        /// dispose.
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
        /// Builds the controls. ds starts with the ViewMojodiKalaPrice type as its DataSource and
        /// has DataSourceChanged wired to dataGridView1_DataSourceChanged, which is why the
        /// constructor's later assignment runs that handler. The bubble bar click goes to
        /// amin8BubbleBar1_ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_MojodiKalaPrice));
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.lblMoadel = new UserControls.UCLabel();
            this.lblDtlCount = new UserControls.UCLabel();
            this.lblTtlCount = new UserControls.UCLabel();
            this.lblTtlSumKeraye = new UserControls.UCLabel();
            this.lblTtlSumTedad = new UserControls.UCLabel();
            this.lblLastPrice = new UserControls.UCLabel();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.amin8Label1 = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblSearch, 2);
            this.lblSearch.Location = new System.Drawing.Point(3, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(91, 13);
            this.lblSearch.TabIndex = 43;
            this.lblSearch.Text = "شروع جستجو با :";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.DockLightBorderColor = System.Drawing.Color.Black;
            this.dataGridView1.HeadingBackColor1 = System.Drawing.Color.Aqua;
            this.dataGridView1.HeadingBackColor2 = System.Drawing.Color.DarkBlue;
            this.dataGridView1.HeadingFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.dataGridView1.HeadingForeColor = System.Drawing.Color.Black;
            this.dataGridView1.HeadingHeight = 50;
            this.dataGridView1.HeadingTextOrintation = Elsanex.HeaderTextOrintation.Free;
            this.dataGridView1.Location = new System.Drawing.Point(3, 45);
            this.dataGridView1.LoadAllOnce = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionColor = System.Drawing.Color.Blue;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(711, 130);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 42;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.FadeEffect = true;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 285);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(717, 56);
            this.amin8BubbleBar1.TabIndex = 41;
            this.amin8BubbleBar1.TabItems.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.BubbleBarButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(717, 285);
            this.newAmin8GroupPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.newAmin8GroupPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.newAmin8GroupPanel1.Style.BackColorGradientAngle = 90;
            this.newAmin8GroupPanel1.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
            this.newAmin8GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderBottomColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(140)))), ((int)(((byte)(201)))));
            this.newAmin8GroupPanel1.Style.BorderBottomWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderLeftColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(140)))), ((int)(((byte)(201)))));
            this.newAmin8GroupPanel1.Style.BorderLeftWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderRightColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(140)))), ((int)(((byte)(201)))));
            this.newAmin8GroupPanel1.Style.BorderRightWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderTopColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(140)))), ((int)(((byte)(201)))));
            this.newAmin8GroupPanel1.Style.BorderTopWidth = 1;
            this.newAmin8GroupPanel1.Style.CornerDiameter = 4;
            this.newAmin8GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.newAmin8GroupPanel1.Style.PaddingLeft = 10;
            this.newAmin8GroupPanel1.Style.PaddingRight = 10;
            this.newAmin8GroupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.newAmin8GroupPanel1.Style.TextColor.Color = System.Drawing.Color.Black;
            this.newAmin8GroupPanel1.Style.TextTrimming = DevComponents.DotNetBar.eTextTrimming.EllipsisCharacter;
            this.newAmin8GroupPanel1.TabIndex = 40;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel2.BackgroundImage")));
            this.tableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34568F));
            this.tableLayoutPanel2.Controls.Add(this.lblMoadel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblDtlCount, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTtlCount, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTtlSumKeraye, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTtlSumTedad, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLastPrice, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.amin8Label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.amin8Label2, 2, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 181);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(711, 64);
            this.tableLayoutPanel2.TabIndex = 43;
            // 
            // lblMoadel
            // 
            this.lblMoadel.AutoSize = true;
            this.lblMoadel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.lblMoadel, 2);
            this.lblMoadel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMoadel.Location = new System.Drawing.Point(7, 7);
            this.lblMoadel.Name = "lblMoadel";
            this.lblMoadel.Size = new System.Drawing.Size(84, 13);
            this.lblMoadel.TabIndex = 1;
            this.lblMoadel.Text = "تعداد موجودی =";
            // 
            // lblDtlCount
            // 
            this.lblDtlCount.AutoSize = true;
            this.lblDtlCount.BackColor = System.Drawing.Color.Transparent;
            this.lblDtlCount.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblDtlCount.Location = new System.Drawing.Point(275, 7);
            this.lblDtlCount.Name = "lblDtlCount";
            this.lblDtlCount.Size = new System.Drawing.Size(13, 13);
            this.lblDtlCount.TabIndex = 2;
            this.lblDtlCount.Text = "0";
            // 
            // lblTtlCount
            // 
            this.lblTtlCount.AutoSize = true;
            this.lblTtlCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTtlCount.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTtlCount.Location = new System.Drawing.Point(99, 7);
            this.lblTtlCount.Name = "lblTtlCount";
            this.lblTtlCount.Size = new System.Drawing.Size(13, 13);
            this.lblTtlCount.TabIndex = 0;
            this.lblTtlCount.Text = "0";
            // 
            // lblTtlSumKeraye
            // 
            this.lblTtlSumKeraye.AutoSize = true;
            this.lblTtlSumKeraye.BackColor = System.Drawing.Color.Transparent;
            this.lblTtlSumKeraye.Location = new System.Drawing.Point(347, 7);
            this.lblTtlSumKeraye.Name = "lblTtlSumKeraye";
            this.lblTtlSumKeraye.Size = new System.Drawing.Size(13, 13);
            this.lblTtlSumKeraye.TabIndex = 3;
            this.lblTtlSumKeraye.Text = "0";
            // 
            // lblTtlSumTedad
            // 
            this.lblTtlSumTedad.AutoSize = true;
            this.lblTtlSumTedad.BackColor = System.Drawing.Color.Transparent;
            this.lblTtlSumTedad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTtlSumTedad.Location = new System.Drawing.Point(426, 7);
            this.lblTtlSumTedad.Name = "lblTtlSumTedad";
            this.lblTtlSumTedad.Size = new System.Drawing.Size(13, 13);
            this.lblTtlSumTedad.TabIndex = 4;
            this.lblTtlSumTedad.Text = "0";
            // 
            // lblLastPrice
            // 
            this.lblLastPrice.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblLastPrice, 5);
            this.lblLastPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastPrice.Location = new System.Drawing.Point(7, 47);
            this.lblLastPrice.Name = "lblLastPrice";
            this.lblLastPrice.Size = new System.Drawing.Size(697, 13);
            this.lblLastPrice.TabIndex = 5;
            this.lblLastPrice.Text = "0";
            // 
            // ds
            // 
            this.ds.DataSource = typeof(DataBaseControlers.ViewMojodiKalaPrice);
            this.ds.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // amin8Label1
            // 
            this.amin8Label1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.amin8Label1, 2);
            this.amin8Label1.Location = new System.Drawing.Point(7, 27);
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Size = new System.Drawing.Size(124, 13);
            this.amin8Label1.TabIndex = 6;
            this.amin8Label1.Text = "آخرین قیمت خرید هر دلار :";
            // 
            // amin8Label2
            // 
            this.amin8Label2.AutoSize = true;
            this.amin8Label2.Location = new System.Drawing.Point(99, 27);
            this.amin8Label2.Name = "amin8Label2";
            this.amin8Label2.Size = new System.Drawing.Size(13, 13);
            this.amin8Label2.TabIndex = 7;
            this.amin8Label2.Text = "0";
            // 
            // Browse_MojodiKalaPrice
            // 
            this.ClientSize = new System.Drawing.Size(717, 341);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.LicenseKey = "YOUR_LICENSE_KEY";
            this.Name = "Browse_MojodiKalaPrice";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
