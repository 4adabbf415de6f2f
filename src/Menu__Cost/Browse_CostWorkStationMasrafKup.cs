/*
 * Shows, in an editable grid, the rows a fetch procedure returns for one goods code, cost domain,
 * work station and date range, and saves edits back through a save procedure. The constructor only
 * stores the five filter values. On Load, SetGrid builds a fresh binding list that carries them as
 * query parameters, binds it to the grid through the binding source and lays out the columns, and
 * fetch then fills the grid. The bubble bar buttons move between rows, save, print or close; after
 * a successful save the grid is rebuilt and fetched again, so it shows what the database now
 * holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex;
using Utilities;
using DataBaseControlers.Class.F_Cost;

namespace Elsanex.Menu__Cost
{
    public partial class Browse_CostWorkStationMasrafKup : Amin8Form
    {
        /// <summary>
        /// Binding list that each SetGrid call creates anew; it carries the query parameters and is
        /// the list fetch asks the grid to refresh, so it stays null until SetGrid has run.
        /// </summary>
        Amin8BindingList<clsViewCostWorkStationMasrafKup> lstbndCostWorkStationMasrafKup;
        /// <summary>
        /// Column descriptors kept as fields. Each SetGrid call replaces every one of them with a
        /// new instance and adds them to the grid's column properties in the order they are
        /// declared here.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColKh_for;
        private ClsColumnProperties ColNameKh_for;
        private ClsColumnProperties ColFactor;
            private ClsColumnProperties ColTarikh;
        private ClsColumnProperties ColCodeKala;
        private ClsColumnProperties ColNameKala;
        private ClsColumnProperties ColGotr;
        private ClsColumnProperties ColTull;
        private ClsColumnProperties ColArzz;
        private ClsColumnProperties ColGatee;
        private ClsColumnProperties ColTon;
        private ClsColumnProperties ColMasahat;
        private ClsColumnProperties ColPrice;
        private ClsColumnProperties ColPriceKol;


        clsViewCostWorkStationMasrafKup VCostWorkStationMasrafKup = new clsViewCostWorkStationMasrafKup();

        int CodeKala;
        int CostDomainID;
        long WorkStationID;
        string AzTarikh;
        string TaTarikh;

        List<clsViewCostWorkStationMasrafKup> lstCostWorkStationMasrafKup;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private NewAmin8DataGridView dgvCostWorkStationMasrafKup;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndCostWorkStationMasrafKup;
        public UserControls.UCLabel lab_Search;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel laPriceKol;
        private UserControls.UCLabel laTon;
        private UserControls.UCLabel laGatee;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel2;


        /// <summary>
        /// Only stores the context and filter values; nothing is queried here, because SetGrid and
        /// fetch run from the Load handler.
        /// </summary>
        public Browse_CostWorkStationMasrafKup(EnSetrr pESetrr, user pCurrentUsers, int code_kala, int costDomainID, string costDomainName, long workStationID, string workStationName, string azTarikh, string taTarikh)
        {
            InitializeComponent();

            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;

            this.CodeKala = code_kala;
            this.CostDomainID = costDomainID;
            this.WorkStationID = workStationID;
            this.AzTarikh = azTarikh;
            this.TaTarikh = taTarikh;
        }


        /// <summary>
        /// Rebuilds the whole grid setup: a new parameterised binding list, the procedure and table
        /// names used for fetching and saving, and the full column list. It does not load rows
        /// itself, so fetch must follow, as it does in both Load and DoEnter.
        /// </summary>
        private void SetGrid()
        {
            this.lstbndCostWorkStationMasrafKup = new Amin8BindingList<clsViewCostWorkStationMasrafKup>(CurrentUsers);
            this.lstbndCostWorkStationMasrafKup.IgnoreConditions.Add("File_No");
            this.lstbndCostWorkStationMasrafKup.AddParameter("@CodeK", CodeKala);
            this.lstbndCostWorkStationMasrafKup.AddParameter("@CostDomainID", CostDomainID);
            this.lstbndCostWorkStationMasrafKup.AddParameter("@WorkStationID", WorkStationID);
            // The two date strings get the BetweenFirst and BetweenSecond operands, which mark
            // them as the two bounds of one range on the list.
            this.lstbndCostWorkStationMasrafKup.AddParameter("@DateAz", AzTarikh, EnOperand.BetweenFirst);
            this.lstbndCostWorkStationMasrafKup.AddParameter("@DateTa", TaTarikh, EnOperand.BetweenSecond);

            // The binding source sits between the list and the grid. The grid's DataSource is
            // pointed at it further down, after ClearColumnProperties has run.
            this.bndCostWorkStationMasrafKup.DataSource = this.lstbndCostWorkStationMasrafKup;           
            
            this.dgvCostWorkStationMasrafKup.DataSetDBScript_Fetch = "spr_Cost_CostWorkStationMasrafKup_Select";
            this.dgvCostWorkStationMasrafKup.DataSetDBScript_Save = "spr_Cost_CostWorkStationMasrafKup_Save";
            this.dgvCostWorkStationMasrafKup.DataSetDBScript_Delete = "";
            this.dgvCostWorkStationMasrafKup.Update_On_Table = "Cost_CostWorkStationMasrafKup";


            // SetGrid runs again after each successful save, so the column descriptors are cleared
            // before they are all added again below.
            dgvCostWorkStationMasrafKup.ClearColumnProperties();

            this.dgvCostWorkStationMasrafKup.DataSource = this.bndCostWorkStationMasrafKup;
            

            ColRadif = new ClsColumnProperties("RadifCostWorkStationMasrafKup_ID", "ردیف", 50, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColRadif);
            
            ColKh_for = new ClsColumnProperties("khForosh", "کد مشتری", 85, Alignment.Left, EnDataType.Integer, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColKh_for);  
            
            ColNameKh_for = new ClsColumnProperties("NameKhForosh", "نام مشتری", 120, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleLeft, false, EnTotalType.NotUse, null, null);
            // Only this column and FullKala are given the ComboBox interface type; every other
            // column keeps the default.
            ColNameKh_for.UInterfaceType = EnDataGridViewColumnKind.ComboBox;
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColNameKh_for);

            ColFactor = new ClsColumnProperties("FactorCode", "شماره فاکتور", 100, Alignment.Left, EnDataType.Integer, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColFactor);

            ColTarikh = new ClsColumnProperties("Tarikh", "تاریخ", 90, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColTarikh);

            ColCodeKala = new ClsColumnProperties("CodeKala", "کد کالا", 80, Alignment.Left, EnDataType.Integer, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColCodeKala);

            ColNameKala = new ClsColumnProperties("FullKala", "نام کالا", 120, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleLeft, false, EnTotalType.NotUse, null, null);
            ColNameKala.UInterfaceType = EnDataGridViewColumnKind.ComboBox;
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColNameKala);

            ColGotr = new ClsColumnProperties("GotrKala", "قطر کالا", 90, Alignment.Left, EnDataType.String, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColGotr);

            // Tull is the only column totalled with Avg. Gatee and PriceKol use Sum, and every
            // other column is NotUse.
            ColTull = new ClsColumnProperties("Tull", "تولید", 90, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.Avg, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColTull);           

            ColArzz = new ClsColumnProperties("Arzz", "ارزش پول کالا", 200, Alignment.Left, EnDataType.String, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColArzz);

            ColGatee = new ClsColumnProperties("Gatee", "قطعه", 50, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.Sum, lstCostWorkStationMasrafKup, f => f.Gatee);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColGatee);

            ColTon = new ClsColumnProperties("Ton", "تن", 120, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColTon);

            ColMasahat = new ClsColumnProperties("Masahat", "مصرف", 70, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColMasahat);

            ColPrice = new ClsColumnProperties("Price", "قیمت", 90, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColPrice);           

            ColPriceKol = new ClsColumnProperties("PriceKol", "قیمت کل", 70, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.Sum, lstCostWorkStationMasrafKup, f => f.PriceKol);
            dgvCostWorkStationMasrafKup.ColumnProperties.Columns.Add(ColPriceKol);


            // Turns on the summary row for the per-column totals chosen above.
            // ApplyToColumnProperties runs only after every descriptor has been added, and the
            // filter and list-changed handlers are hooked up last.
            dgvCostWorkStationMasrafKup.IsSummaryRowVisible = true;
            dgvCostWorkStationMasrafKup.Update_On_Table = "Cost_CostWorkStationMasrafKup";
            dgvCostWorkStationMasrafKup.IsVisibleSpecialPanel = false;
            dgvCostWorkStationMasrafKup.ApplyToColumnProperties();
            dgvCostWorkStationMasrafKup.OnFilterMethodColumn += new Amin8DataGridView.FilterMethodEvent(filterMethod);
            dgvCostWorkStationMasrafKup.OnListChanged += new ListChanged(dgvCostWorkStationMasrafKup_OnListChanged);
        }

        /// <summary>
        /// Refreshes the grid from the binding list that SetGrid created. Calling it before SetGrid
        /// would pass a null list.
        /// </summary>
        private void fetch()
        {
            dgvCostWorkStationMasrafKup.DataBindRefresh(lstbndCostWorkStationMasrafKup);
        }

        /// <summary>
        /// Every call returns null, so this form supplies no filter expression for any column.
        /// </summary>
        public Expression<Func<clsViewCostWorkStationMasrafKup, bool>> filterMethod(System.String propertyName, System.String filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// KeyPreview lets the form see key presses before the focused grid does. Alt+R moves to
        /// the next row and Alt+P to the previous one.
        /// </summary>
        private void DefineKey()
        {
            this.KeyPreview = true;

            this.KeyDown += (sender, e) =>
            {

                if (e.Alt && e.KeyCode == Keys.R)
                    DoNext();

                if (e.Alt && e.KeyCode == Keys.P)
                    DoPre();
            };
        }

        private void DoPre()
        {
            dgvCostWorkStationMasrafKup.DataMovePrevious();
        }

        private void DoNext()
        {
            dgvCostWorkStationMasrafKup.DataMoveNext();
        }

        /// <summary>
        /// The grid is rebuilt and refetched only when DataSave returns true. A failed save leaves
        /// the current list and grid setup untouched.
        /// </summary>
        private void DoEnter()
        {
            if (dgvCostWorkStationMasrafKup.DataSave() == true)
            {
                SetGrid();
                fetch();
            }
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing when the grid has no rows; otherwise Preview picks the preview or direct
        /// path. The bubble bar always passes true.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (dgvCostWorkStationMasrafKup.Rows.Count > 0)
            {
                if (Preview == true)
                    DoPrintWithPreview();
                else
                    DoPrintWithOutPreview();
            }
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void dgvCostWorkStationMasrafKup_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Order matters: SetGrid creates the list and columns that fetch then loads, and swapping
        /// the two calls would refresh from a null list.
        /// </summary>
        private void Browse_CostWorkStationMasrafKup_Load(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
        }

        /// <summary>
        /// Dispatches on the clicked button's Name, and an unlisted name does nothing. EndEdit runs
        /// after every click, whichever button it was, and commits any edit still open on the
        /// binding source's current item.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.ButtonItem.Name)
            {
                case "btnPre":
                    DoPre(); break;
                case "btnNext":
                    DoNext(); break;
                case "btnEnter":
                    DoEnter(); break;
                case "btnExit":
                    DoExit(); break;
                case "btnPrint":
                    DoPrint(true); break;                   
            }
            this.bndCostWorkStationMasrafKup.EndEdit();
        }

        /// <summary>
        /// Releases the designer's component container only on an explicit Dispose, not during
        /// finalization, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
