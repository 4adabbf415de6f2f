// Copies of Browse_CostUsedMaterialInMonth members that Browse_CostUsedMaterialInMonth.Layout.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost
{
    partial class Browse_CostUsedMaterialInMonth
    {
        Amin8BindingList<clsViewCostUsedMaterialInMonth> lstbndCostUsedMaterialInMonth;
        clsViewCostUsedMaterialInMonth VAnalyzeEstimatedKalaMasrafi;
        string AzTarikh;
        string TaTarikh;
        long WorkStationID;
        string WorkStationName;
        List<Decimal> CodeCalaList;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// SetGrid runs before Fetch because the grid does not generate columns, so the bound rows
        /// need their columns in place first.
        /// </summary>
        public Browse_CostUsedMaterialInMonth(user CurrentUsers, EnSetrr ESetrr, string azTarikh, string taTarikh,long workStationID,string workStationName,List<decimal> codeCalaList)
            : base(ESetrr, CurrentUsers)
        {
            InitializeComponent();

            AzTarikh = azTarikh;
            TaTarikh = taTarikh;
            WorkStationID = workStationID;
            WorkStationName = workStationName;
            CodeCalaList = codeCalaList;
            
            SetGrid();
            SetProperty.SetDefaultObject<UCGroupPanel>(this);
            SetProperty.SetDefaultObject<UCLabel>(this);
            lblSearch.FontName = ESetrr.Font.Farsi;
            Fetch();
            DefineKey();
        }
        /// <summary>
        /// The first argument of each column matches a member of clsViewCostUsedMaterialInMonth and
        /// a case in filterMethod, so keep all three in step. The first seven columns are frozen so
        /// codes, names and per-unit figures stay in view while scrolling right. Efficiency shows 2
        /// decimals on screen, while the export uses 4.
        /// </summary>
        private void SetGrid()
        {
            AddColumn("BBCodeCoorasheNaghsh", "کد صنعت", 90, align: ColumnAlignment.Center).Set_Frozen();
            AddColumn("BBNameCoorasheNaghsh", "نام صنعت", 120).Set_Frozen();
            AddColumn("BBCodeCala", "کد کالا", 90, align: ColumnAlignment.Center).Set_Frozen();
            AddColumn("BBNameCala", "نام کالا", 120).Set_Frozen();
            AddColumn("BBStandardUseForPlan", "واحد مصرفی در قطعه", 140, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBEqivalentUseAmount", "واقعی تر مصرف", 120, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBCountBackForUse", "میزان تولید", 120, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBUseAmountOfMonth", "مصرف واقعی در ماه", 140, align: ColumnAlignment.Center);
            AddColumn("BBUseAmountOfThirtyDay", "مصرف در مدت 30 روزه", 140, align: ColumnAlignment.Center);
            AddColumn("BBEstimatedUseAmount", "مصرف برآوردی بر اساس مبنای تولید", 140, align: ColumnAlignment.Center);
            AddColumn("BBActualEfficiency", "عملکرد", 140).Set_Decimal(2);
            AddColumn("BBMinimumInventory", "حداقل موجودی", 140, align: ColumnAlignment.Center);
            AddColumn("BBActualExistence", "موجودی واقعی در انبار", 140, align: ColumnAlignment.Center);
            AddColumn("BBRequftment", "نیازمندی در حال پیگیری", 140, align: ColumnAlignment.Center);
        }
        /// <summary>
        /// Columns are not generated automatically, so only the ones SetGrid added are shown.
        /// </summary>
        private void Fetch()
        {
            lstbndCostUsedMaterialInMonth = clsCostUsedMaterialInMonth.objInstance.GetAllCostUsedMaterialInMonth(AzTarikh,TaTarikh,WorkStationID,CodeCalaList);
            this.newAmin8DataGridView1.AutoGenerateColumns = false;
            this.newAmin8DataGridView1.DataSource = lstbndCostUsedMaterialInMonth;
        }
        /// <summary>
        /// Ctrl+Enter sends Alt+Tab ("%" is Alt in SendKeys), which leaves this window. Plain Enter
        /// moves to the next control. Home and End jump rows only with Ctrl, leaving plain Home and
        /// End to the focused control.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        {
                            if (e.Control)
                                SendKeys.SendWait("%{TAB}");
                            else
                                SendKeys.SendWait("{TAB}");
                            break;
                        }
                    case Keys.Escape:
                        {
                            if (clsFunction.MessageBoxForExit() == System.Windows.Forms.DialogResult.Yes)
                                this.Close();
                            break;
                        }
                    case Keys.Home:
                        {
                            if (e.Control)
                                DoHome();
                            break;
                        }
                    case Keys.End:
                        {
                            if (e.Control)
                                DoEnd();
                            break;
                        }
                    case Keys.F2:
                        {
                            DoPrintF2();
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
        private void DoExit()
        {
            this.Close();
        }
        private void DoHome()
        {
            this.newAmin8DataGridView1.CurrentCell = this.newAmin8DataGridView1[0, 0];
        }
        private void DoEnd()
        {
            // On an empty grid, RowCount - 1 is -1.
            this.newAmin8DataGridView1.CurrentCell = this.newAmin8DataGridView1[0, this.newAmin8DataGridView1.RowCount - 1];
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
            newAmin8DataGridView1.DisplayAndSelectDataGridViewColumnSeacrh(this.lblSearch);
        }
        private void DoPrint(bool Preview)
        {
        }
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
        }
    }
}
