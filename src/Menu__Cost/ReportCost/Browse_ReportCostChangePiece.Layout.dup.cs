// Copies of Browse_ReportCostChangePiece members that Browse_ReportCostChangePiece.Layout.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_ReportCostChangePiece
    {
        ClsColumnProperties ColDefaultDomain;
        ClsColumnProperties ColID;
        ClsColumnProperties ColAzTarikh;
        ClsColumnProperties ColTaTarikh;
        ClsColumnProperties ColDomainName;
        ClsColumnProperties ColWorkStationName;
        ClsColumnProperties ColcalaName;
        ClsColumnProperties ColDefaultUse;
        ClsColumnProperties ColRealUse;
        ClsColumnProperties ColDifference;
        clsDataBase.Selects objSelects = new clsDataBase.Selects();
        Amin8BindingList<clsViewCostChangePiece> lstbndCostDomain;
        private List<clsViewCostChangePiece> ListViewCostChangePiece;
        /// <summary>
        /// Filters the list loaded by fetch, which runs in the constructor. Each call builds a new
        /// list.
        /// </summary>
        public List<clsViewCostChangePiece> SelectedViewCostChangePiece { get { return ListViewCostChangePiece.Where(z => z.Cheked == true).ToList(); } }
        long ChangePieceID;
        long workStationID;
        int CostDomainID;
        string CostDomainName;
        int CodeGorouhKala;
        string NameGorouhKala;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpAll;
        private NewAmin8DataGridView dgvCostDomain;
        private System.Windows.Forms.BindingSource bndCostDomain;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCLabel lab_search;
        /// <summary>
        /// Data loads here, before Load applies the default styling. Keys are wired later, in
        /// Shown.
        /// </summary>
        public Browse_ReportCostChangePiece(long pID, long pWorkStationID,int CostDomainID,string CostDomainName ,int CodeGorouhKala,string NameGorouhKala, EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

            ChangePieceID = pID;
            this.CostDomainID = CostDomainID;
            this.CostDomainName = CostDomainName;
            this.CodeGorouhKala= CodeGorouhKala;
            this.NameGorouhKala = NameGorouhKala;

            workStationID = pWorkStationID;
            fetch(true);
        }
        private void frmCostDomain_Load(object sender, EventArgs e)
        {
            SetProperty.SetDefaultObject<UCGroupPanel>(this);
            SetProperty.SetDefaultObject<UCLabel>(this);
            SetProperty.SetDefaultObject<UCButton>(this);
            lab_search.FontName = ESetrr.Font.Farsi;

        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Text)
            {
                case "چاپ":
                    {
                        DoPrintWithPreview();
                        break;
                    }
                case "جستجو":
                    {
                        DoSearch();
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Only these three names can be searched, and any other column chosen for search throws
        /// ArgumentException. Replacing the yeh lets input typed with the Arabic letter search with
        /// the Persian one.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewCostChangePiece, bool>> filterMethod(string propertyName,
            string filterString,
            FilterOperand filterOperand)
        {

            filterString = filterString.Replace("ي", "ی").Trim();
            switch (propertyName)
            {
                case "NameCala":
                    return z => filterString.StringExpressionMethod(z.NameCala, filterOperand);
                case "NameWorkstation":
                    return z => filterString.StringExpressionMethod(z.NameWorkstation, filterOperand);
                case "CodeCala":
                    return z => filterString.StringExpressionMethod(z.CodeCala, filterOperand);

                default:
                    throw new ArgumentException();
            }
        }
        /// <summary>
        /// Escape closes at once, without the exit question the other screens ask. Enter also
        /// closes the form. Home and End act without Ctrl.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {

                    case Keys.Enter:
                        {
                            DoEnter();
                            break;
                        }
                    case Keys.Escape:
                        {
                            DoExit();
                            break;
                        }
                    case Keys.Home:
                        {
                            DoHome();
                            break;
                        }
                    case Keys.End:
                        {
                            DoEnd();
                            break;
                        }
                    case Keys.F2:
                        {

                            DoPrintWithPreview();
                            break;
                        }
                    case Keys.F3:
                        {
                            DoSearch();
                            break;
                        }
                    default:
                        break;
                }
            });
        }
        /// <summary>
        /// The four filters travel as strings: CodeFilter holds the cost domain, CodeFilter1 the
        /// change-piece ID, CodeFilter2 the goods group code and CodeFilter3 the workstation.
        /// </summary>
        private void fetch(bool setgrid)
        {
            propertyArgs lstPropertyFaal= new propertyArgs("", FilterOperand.Equal);
            BaseTableOperation pBaseOperationFaal = BaseTableOperation.PatternOperation;


            InitializedViewListArgs argsViewCostDomain = new InitializedViewListArgs();

            argsViewCostDomain.ListPropertyFaal = lstPropertyFaal;
            argsViewCostDomain.BaseTableOperationFaal = pBaseOperationFaal;

            argsViewCostDomain.CodeFilter =CostDomainID.ToString();
            argsViewCostDomain.CodeFilter1 = ChangePieceID.ToString();
            argsViewCostDomain.CodeFilter2= CodeGorouhKala.ToString();
            argsViewCostDomain.ESetrr = ESetrr;
            argsViewCostDomain.CurrentUsers = CurrentUsers;
            argsViewCostDomain.propertyName = "ID";
            argsViewCostDomain.CodeFilter3 = workStationID.ToString();
            argsViewCostDomain.filterOperand = FilterOperand.Equal;
            ListViewCostChangePiece = (List<clsViewCostChangePiece>)DataBaseControlers.Class.F_Cost.clsCostChangePiece.objInstance.GetAllDistinctCostItem(argsViewCostDomain);
            // DoSort sorts this same binding list, so the grid and sorting share one source.
            lstbndCostDomain = new Amin8BindingList<clsViewCostChangePiece>(ListViewCostChangePiece);
            bndCostDomain.DataSource = lstbndCostDomain;
            SetGrid();
        }
        /// <summary>
        /// The later TipOfTheDayForeColor assignment wins, so the tip shows in red. FilterMethod
        /// sends grid search to filterMethod, so the columns added here and the names handled there
        /// must agree.
        /// </summary>
        private void SetGrid()
        {
            this.dgvCostDomain.ShowRowNo = true;
            this.dgvCostDomain.TipOfTheDayForeColor = Color.Magenta;
            this.dgvCostDomain.TipOfTheDayText = "جهت مشاهده جزئیات مرتبط دابل کلیک کنید";
            this.dgvCostDomain.ShowTipOfTheDay = true;
            this.dgvCostDomain.ShowInGroupColumnFooter = true;
            this.dgvCostDomain.TipOfTheDayForeColor = Color.Red;

            this.dgvCostDomain.FilterMethod = filterMethod;
            this.dgvCostDomain.AutoGenerateColumns = false;
            AddColumn("ID", "شناسه", 100);
            AddColumn("CodeCala", "کد کالا", 90);
            AddColumn("NameCala", "نام کالا", 140, padDirection: PaddingDirection.Center, align: ColumnAlignment.Right);
            AddColumn("DefaultPiece", "تعداد واحد مصرفی در قطعه", 120);
            AddColumn("RealPiece", "تعداد مصرف واقعی", 120);
            AddColumn("Deffrents", "اختلاف", 120);
            
           // The context menu reuses the bubble bar tab's template.
           dgvCostDomain.ContextMenuStrip = bubbleBarTab1.ContextMenuBarTemplate;
        }
        private void DoHome()
        {
            if (this.dgvCostDomain.RowCount > 0)
                this.dgvCostDomain.CurrentCell = this.dgvCostDomain[0, 0];
        }
        private void DoEnd()
        {
            // On an empty grid, RowCount - 1 is -1: there is no row to go to.
            if (this.dgvCostDomain.RowCount > 0)
                this.dgvCostDomain.CurrentCell = this.dgvCostDomain[0, this.dgvCostDomain.RowCount - 1];
        }
        public void DoPrint(bool Preview)
        {
        }
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoAdd()
        {
            
        }
        private void DoEdit()
        {
            
        }
        private void DoEnter()
        {
            this.Close();
        }
        private void DoDelete()
        {
           
        }
        private void DoSort()
        {
            dgvCostDomain.SortClasses(lstbndCostDomain);
        }
        private void DoSearch()
        {
            dgvCostDomain.DisplayAndSelectDataGridViewColumnSeacrh(lab_search);
        }
    }
}
