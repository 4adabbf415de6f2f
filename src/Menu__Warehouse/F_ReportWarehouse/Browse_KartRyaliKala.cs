/*
 * Shows, for each item and warehouse up to the date in TaTarikh, the quantity held before,
 * received, issued and remaining, with quantity and value totals under the grid. The constructor
 * only stores the filter values. Fetch runs on Load: it first calls one of three report routines
 * chosen by the item codes and the group-ID lists, then reads the rows with SelectAll, filters and
 * flags them, binds them, and fills the total labels and the title. The bottom bar dispatches its
 * buttons by numeric Tag to sort, search, print, row navigation and a report dialog given the same
 * item and warehouse values.
 */
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using DataBaseControlers.Enums;
using Utilities;
using DataBaseControlers.Define;
using Elsanex.Report;
using FileHelpers;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    public partial class Browse_KartRyaliKala : Amin8Form
    {
        #region ---------------- Variable --------------------

        /// <summary>
        /// Every row read by Fetch before filtering; the grid is bound to a filtered copy, not to
        /// this list.
        /// </summary>
        Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala> AlistView;
        DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala Vi;
        /// <summary>
        /// Column definitions kept as fields and reused by each SetGrid call; they come first in
        /// the grid, in the order row index, code, name.
        /// </summary>
        Utilities.ClsColumnProperties
           Col_code_cala = new ClsColumnProperties("code_cala", 120, "کد کالا")
           , Col_name_cala = new ClsColumnProperties("name_cala", 250, "نام کالا")
           ,Col_RowIndex = new ClsColumnProperties("RowIndex", 60, "ردیف");

        /// <summary>
        /// Filter values given to the constructor and read by Fetch and DoInsert; nothing else in
        /// this form assigns them.
        /// </summary>
        private string TaTarikh;
        private int Code_Cala;
        private string NameCala;
        private int Code_Anbar;
        private string NameAnbar;
        /// <summary>
        /// Group ID lists; when all three are empty, Fetch passes fresh empty lists instead of
        /// these.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private int CodeKala2;
        private string NameKala2;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lblSumTedadInp;
        private UserControls.UCLabel lblRowCountTitle;
        private UserControls.UCLabel lblSumPredictPriceWorkDayTotalTitle;
        private UserControls.UCLabel lblSumRealPriceWorkDayTotalTitle;
        private UserControls.UCLabel lblSumMoghayeratTitle;
        private UserControls.UCLabel lblSumTedadOut;
        private UserControls.UCLabel lblMandehTedad;
        private UserControls.UCLabel lblMandehPrice;

        #endregion
        #region ---------------- Function --------------------
        /// <summary>
        /// Reads and writes the Tag of the cell at column 3, row 1 of the totals table, which is
        /// lblSumPredictPriceWorkDayTotalTitle. The getter unboxes that Tag with a decimal cast, so
        /// it must hold a boxed decimal. Fetch overwrites the label's Text but never its Tag, so a
        /// value set here survives a reload.
        /// </summary>
        public decimal DayCount
        {
            get
            {
                return (decimal)tableLayoutPanel1.GetControlFromPosition(3, 1).Tag;
            }
            set
            {
                tableLayoutPanel1.GetControlFromPosition(3, 1).Tag = value;
            }
        }
        public Browse_KartRyaliKala(
            string TaTarikh        ,
            int Code_Cala,
            string NameCala,
            int CodeKala2,
            string NameKala2,
            int Code_Anbar,
            string NameAnbar,
            List<long> ListIDLevel1,
            List<long> ListIDLevel2,
            List<long> ListIDLevel3, 
            user CurrentUsers, 
            EnSetrr ESetrr)
        {
            // The controls are created first because DayCount and Fetch read them; the parameters
            // are only stored here, and loading waits for Load.
            this.InitializeComponent();
            this.ESetrr = ESetrr;
            this.CurrentUsers = CurrentUsers;
            this.TaTarikh = TaTarikh;
            this.Code_Cala = Code_Cala;
            this.NameCala = NameCala;
            this.Code_Anbar = Code_Anbar;
            this.NameAnbar = NameAnbar;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            this.CodeKala2 = CodeKala2;
            this.NameKala2 = NameKala2;

        }
        private void NewAmin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
        }
        private void SetGrid()
        {
            Utilities.ClsColumnProperties[] Structure = new Utilities.ClsColumnProperties[] 
            {
               Col_RowIndex
               ,Col_code_cala
               ,Col_name_cala
            ,new ClsColumnProperties("CodeKala2",250,"کد جایگزین")
            ,new ClsColumnProperties("NameKala2",250,"نام جایگزین")
            ,new ClsColumnProperties("name_anbar",200,"نام انبار")
            ,new ClsColumnProperties("NamevahedAsli",150,"نام واحد اصلی")
            ,new ClsColumnProperties("NamevahedFari",150,"نام واحد فرعی")
            , new ClsColumnProperties("InitCount",200,"موجودی قبل ")
            , new ClsColumnProperties("InpCount",200,"رسید")
            , new ClsColumnProperties("OutCount",200,"حواله")
            ,new ClsColumnProperties("InitAnbar",200,"موجودی انبار")

           ,new ClsColumnProperties("Total",200,"مانده انبار")

            };

            this.newAmin8DataGridView1.SetStructure(Structure);
            // The last column, Total, fills the remaining width.
            this.newAmin8DataGridView1.Columns[newAmin8DataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.newAmin8DataGridView1.EnumGridEvents = EnGridSummaryCall.BySelectedChanged;
        }
        private void Fetch()
        {
            SetGrid();
            Invalid_Refresh();
            // Both branches pick the routine the same way: Code_Cala equal to -20 calls
            // User_Browse_Gr_Kala, which takes no item code; otherwise CodeKala2 equal to -20
            // calls the Cala1 routine with Code_Cala; any other value calls the Kala2 routine with
            // CodeKala2. Example: Code_Cala 5 and CodeKala2 -20 call the Cala1 routine with 5. The
            // branches differ only in passing the three group lists or fresh empty ones. The rows
            // bound later come from the SelectAll that follows these calls.
            if (ListIDLevel1.Count == 0
                && ListIDLevel2.Count == 0
                && ListIDLevel3.Count == 0)
            {
                if (Code_Cala == -20)
                {
                    Class_GetList.F_ReportWarehouse
                             .User_Browse_Gr_Kala(
                            TaTarikh, Code_Anbar
                            , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                            , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                            , new List<long>(),
                             new List<long>(),
                            new List<long>());
                }
                else if (CodeKala2 ==-20)
                {
                    Class_GetList.F_ReportWarehouse
                             .Cala1_User_Browse_Gr_Kala_DateRange(
                            TaTarikh, Code_Cala, Code_Anbar
                            , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                            , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                            , new List<long>(),
                             new List<long>(),
                            new List<long>());
                }
                else
                {
                    Class_GetList.F_ReportWarehouse
                            .Kala2_User_Browse_Gr_Kala_DateRange(
                           TaTarikh,CodeKala2, Code_Anbar
                           , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                           , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                           ,
                            new List<long>(),
                             new List<long>(),
                            new List<long>());
                } 

            }
            else
            {
                if (Code_Cala == -20)
                {
                    Class_GetList.F_ReportWarehouse
                             .User_Browse_Gr_Kala(
                            TaTarikh, Code_Anbar
                            , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                            , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                            , ListIDLevel1,
                             ListIDLevel2,
                             ListIDLevel3);
                }
                else if (CodeKala2 ==-20)
                {
                    Class_GetList.F_ReportWarehouse
                            .Cala1_User_Browse_Gr_Kala_DateRange(
                           TaTarikh,this.Code_Cala, Code_Anbar
                           , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                           , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                           , ListIDLevel1,
                            ListIDLevel2,
                            ListIDLevel3);
                }
                else 
                {
                    Class_GetList.F_ReportWarehouse
                            .Kala2_User_Browse_Gr_Kala_DateRange(
                           TaTarikh,CodeKala2, Code_Anbar
                           , CurrentUsers.UserCode1, CurrentUsers.UserCode2, CurrentUsers.UserCode3
                           , EnTypeCalaInBrowse.normalCala, EnHesabDariFlagOfTables.useFinantial
                           , ListIDLevel1,
                            ListIDLevel2,
                            ListIDLevel3);
                }
                    
            }

            // All rows of the view are read into AlistView.
            AlistView = new Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala>(
                BaseDataFactory.SingleDataBase()
                .SelectAll<DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala>(EnDataBaseTypes.SqlServer));
            // Rows with InpPrace equal to -30, a zero Total, or an empty or null name_cala are
            // left out. A row with a null Total is kept, because a lifted != on a null nullable
            // value against 0 is true.
            Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala> VKartRyali = new Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala>(
                AlistView.Where(w =>
                w.InpPrace != -30
                && w.Total != 0
                && w.name_cala != ""
                && w.name_cala != null).ToList());

            // The filtered list is passed by ref, so CalculationCurrencyAccountSummary can replace
            // it, and the rest of Fetch uses whatever list it leaves.
            Void_Calculate.CalculationCurrencyAccountSummary(ref VKartRyali);
            foreach (clsViewKartRyaliKala item in VKartRyali)
            {
                // Rows whose IndexOverbar is -10 are flagged NotActive before binding.
                if (item.IndexOverbar == -10)
                {
                    item.NotActive = true;
                }
            }
            
            // The filtered list, not AlistView, is bound, so the totals that follow describe
            // exactly the rows on screen.
            this.newAmin8DataGridView1.DataSource = VKartRyali;
            Invalid_Refresh();
            // Sum of issues only; a null OutCount counts as zero.
            lblSumTedadOut.Text = (decimal)VKartRyali.Sum(pai => (pai.OutCount == null ? 0 : pai.OutCount))+"";
            // Receipts are summed the same way as issues, with a null InpCount counted as zero.
            lblSumTedadInp.Text = (decimal)VKartRyali.Sum(pai => (pai.InpCount == null ? 0 : pai.InpCount)) + "";
            // Quantity balance: for each row, InpCount plus InitAnbar minus OutCount, with null
            // parts as zero, then summed over all rows. Example: 10 received, 5 on hand and 3
            // issued give 12.
            lblMandehTedad.Text = (decimal)VKartRyali.Sum(pai =>(pai.InpCount==null?0 : pai.InpCount)
                +(pai.InitAnbar==null?0:pai.InitAnbar)
                -(pai.OutCount == null ? 0 : pai.OutCount)) +"";
            // Value balance: InpCount times InpPrace, plus InitAnbar times NewForoshAmount, minus
            // OutCount times OutPrace. A null factor makes its term zero. Example: 10 in at 15, 5
            // on hand at 20 and 3 out at 10 give 150 + 100 - 30 = 220. The result is kept in
            // decal as well as shown.
            decal = VKartRyali.Sum(p => ((p.InpCount == null ? 0 : (decimal)p.InpCount) * (p.InpPrace == null ? 0 : (decimal)p.InpPrace))
                    + (p.InitAnbar == null ? 0 : p.InitAnbar * p.NewForoshAmount ?? 0) - ((p.OutPrace == null ? 0 : (decimal)p.OutPrace) * (p.OutCount == null ? 0 : (decimal)p.OutCount)));
                lblMandehPrice.Text= decal+"";

            // The title changes only for 30, 60, 180 or 365 days; any other DayCount leaves
            // gpMain's text as it was. The cast to int drops any fraction, so 30.5 also selects
            // the 30-day title.
            switch ((int)DayCount)
            {
                case 30:
                    gpMain.Text = "گردش کالا-1 : 30 روز مشاهده تاریخچه فعالیت روزانه کالا در انبار ";
                    break;
                case 60:
                    gpMain.Text = "گردش کالا-2 : 60 روز مشاهده تاریخچه فعالیت روزانه کالا در انبار";
                    break;
                case 180:
                    gpMain.Text = "گردش کالا-3 : 180 روز مشاهده تاریخچه فعالیت روزانه کالا در انبار";
                    break;
                case 365:
                    gpMain.Text = "گردش کالا-4 : 365 روز مشاهده تاریخچه فعالیت روزانه کالا در انبار";
                    break;
            }

            // This label's Text shows the warehouse and item names; DayCount lives in its Tag, so
            // writing Text here does not change it.
            lblSumPredictPriceWorkDayTotalTitle.Text ="<<"+ this.NameAnbar+" >>"+ "<<"+this.NameCala + ">>";


        }
        private void DefineKey()
        {
        }
        /// <summary>
        /// Builds the predicate that DoSearch hands to FormSearchingData. Only an empty
        /// propertyName gets a predicate; any other name returns null for every operand. The
        /// predicate tests KarwardShomareh, Shomareh_Factor, Shomareh_Sanad and
        /// Name_Factor_Searshi, skips fields that are null, and the leading false only starts the
        /// chain of ORs.
        /// </summary>
        public Expression<Func<clsViewKartRyaliKala, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            {
                // Contains and Equals match a row when any one of the four non-null fields matches
                // the text.
                if (filterOperand == FilterOperand.Contains)
                {
                    if (propertyName == "")
                        return w => false
                            || (w.KarwardShomareh != null && w.KarwardShomareh.Contains(filterString))
                            || (w.Shomareh_Factor != null && w.Shomareh_Factor.Contains(filterString))
                            || (w.Shomareh_Sanad != null && w.Shomareh_Sanad.Contains(filterString))
                            || (w.Name_Factor_Searshi != null && w.Name_Factor_Searshi.Contains(filterString))
                            ;
                    else
                        return null;
                }
                else if (filterOperand == FilterOperand.Equals)
                {
                    if (propertyName == "")
                        return w => false
                            || (w.KarwardShomareh != null && w.KarwardShomareh.Equals(filterString))
                            || (w.Shomareh_Factor != null && w.Shomareh_Factor.Equals(filterString))
                            || (w.Shomareh_Sanad != null && w.Shomareh_Sanad.Equals(filterString))
                            || (w.Name_Factor_Searshi != null && w.Name_Factor_Searshi.Equals(filterString))
                            ;
                    else
                        return null;
                }
                else if (filterOperand == FilterOperand.NotContains)
                {
                    // NotContains matches a row when any one non-null field lacks the text, even
                    // if another field contains it. Example: a row with Shomareh_Factor "A12" and
                    // Shomareh_Sanad "B7", searched with "A1", still matches through
                    // Shomareh_Sanad.
                    if (propertyName == "")
                        return w => false
                            || (w.KarwardShomareh != null && !w.KarwardShomareh.Contains(filterString))
                            || (w.Shomareh_Factor != null && !w.Shomareh_Factor.Contains(filterString))
                            || (w.Shomareh_Sanad != null && !w.Shomareh_Sanad.Contains(filterString))
                            || (w.Name_Factor_Searshi != null && !w.Name_Factor_Searshi.Contains(filterString))
                            ;
                    else
                        return null;
                }
                else
                {
                    // Any other operand is handled as not-equal, under the same any-field rule.
                    if (propertyName == "")
                        return w => false
                            || (w.KarwardShomareh != null && !w.KarwardShomareh.Equals(filterString))
                            || (w.Shomareh_Factor != null && !w.Shomareh_Factor.Equals(filterString))
                            || (w.Shomareh_Sanad != null && !w.Shomareh_Sanad.Equals(filterString))
                            || (w.Name_Factor_Searshi != null && !w.Name_Factor_Searshi.Equals(filterString))
                            ;
                    else
                        return null;
                }
            }
        }
        #endregion


        ///////////////////////Alt+A
        private void DoInsert()
        {
            // Opens the report dialog modally with the item codes and names, the warehouse, the
            // user and ESetrr of this form.
            frmReport_KartRyali myF_Show = new frmReport_KartRyali
                (Code_Cala, NameCala, CodeKala2, NameKala2,
                Code_Anbar, NameAnbar, CurrentUsers, ESetrr);
            myF_Show.ShowDialog();
        }

        private void DoExit()
        {
            this.Close();
        }
        private void DoHome()
        {
            this.newAmin8DataGridView1.SelectFirstRow();
        }
        private void DoEnd()
        {
            this.newAmin8DataGridView1.SelectLastRow();
        }

        private void DoSort()
        {
            (new FormSortingData(DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala.VSortMethod))
                .ShowDialog();
        }
        private void DoSearch()
        {
            // FindCenter is true when at least one grid row is selected, and it is passed on to
            // the search form.
            bool FindCenter = newAmin8DataGridView1.SelectedRows.Count > 0;
            (new FormSearchingData(this.filterMethod, newAmin8DataGridView1.SearchMethodObject, RPT_Search.RowMember, FindCenter)
                 ).ShowDialog();
        }

        /// <summary>
        /// Builds the print files from the grid name with a FileHelpers engine for the row type and
        /// points the print dialog at them. It then copies the rows chosen in that dialog into new
        /// objects holding only the listed fields and sorts the copies by NamevahedAsli, then
        /// IndexOverbar. Printing happens only when the dialog returns OK; Preview only sets the
        /// dialog's preview option.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            var wList = new List<clsViewKartRyaliKala>();
            var engine = new FileHelperEngine(typeof(clsViewKartRyaliKala));
            var oPrintFormat = new frmprint(frmprint.NumberFormatType.ViewFormat);
            DataBaseControlers.Class.F_Factor.View.clsViewKartRyaliKala[] res = null;
            string FileSource;
            string FileReport;

            oPrintFormat.ShowPreviewOption = Preview;
            FileSource = ValidationManager.BaseValidator.Create_TxtFile
                    (BaseAppPath,
                    newAmin8DataGridView1.Name,
                    engine,
                    res,
                    out FileReport);
            oPrintFormat.cmb_TypeReport.Text = "Portrait";
            oPrintFormat.AdjustFilesURL(FileSource, FileReport);

            foreach (clsViewKartRyaliKala x in oPrintFormat.ChoosedRow)
            {
                clsViewKartRyaliKala p = new clsViewKartRyaliKala()
                {
                    NamevahedAsli = x.NamevahedAsli,
                    InitCount = x.InitCount,
                    InpCount = x.InpCount,
                    OutCount = x.OutCount,
                    code_cala = x.code_cala,
                    name_cala = x.name_cala,
                    FactorShomareh = x.FactorShomareh,
                    IndexOverbar =x.IndexOverbar,
                    InitAnbar = x.InitAnbar,
                    NamevahedFari = x.NamevahedFari,
                    InitCost = x.InitCost,
                    InpPrace =x.InpPrace,
                    NewForoshAmount =x.NewForoshAmount,
                    OutPrace =x.OutPrace,
                    RowIndex = x.RowIndex
                };
                wList.Add(p);
            }

            // Example: copies with unit and index B/1, A/2 and A/1 come out as A/1, A/2, B/1.
            res = wList.OrderBy(
                pp => pp.NamevahedAsli)
                .ThenBy(p => p.IndexOverbar).ToArray();

            if (oPrintFormat.ShowDialog() == DialogResult.OK)
                oPrintFormat.DoPrint();
        }
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        private void DoPrintF2()
        {
            DoPrint(false);
        }
        /// <summary>
        /// Value balance from the last Fetch; it starts at zero and is overwritten, not added to,
        /// on each load.
        /// </summary>
        private decimal decal=0;

        /// <summary>
        /// Tags come from the buttons added by AddBarButtons; a code with no case here does
        /// nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (Convert.ToInt32(((BubbleButton)e.Item).Tag))
            {
                case 1101:
                    DoInsert(); break;
                case 1103:
                    break;
                case 1104:
                    DoExit(); break;
                case 1105:
                    DoHome(); break;
                case 1106:
                    DoEnd(); break;
                case 1107:
                    DoSort(); break;
                case 1109:
                    DoSearch(); break;
                case 1121:
                    DoPrintPreviesF2(); break;
                case 1122:
                    DoPrintF2(); break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid above a four-by-two totals table, with the search label and the bar
        /// docked at the bottom, and hooks Load to Fetch so the report is read once the form loads.
        /// The label at column 3, row 1 is the one whose Tag DayCount uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSumTedadInp = new UserControls.UCLabel();
            this.lblRowCountTitle = new UserControls.UCLabel();
            this.lblSumPredictPriceWorkDayTotalTitle = new UserControls.UCLabel();
            this.lblSumRealPriceWorkDayTotalTitle = new UserControls.UCLabel();
            this.lblSumMoghayeratTitle = new UserControls.UCLabel();
            this.lblSumTedadOut = new UserControls.UCLabel();
            this.lblMandehTedad = new UserControls.UCLabel();
            this.lblMandehPrice = new UserControls.UCLabel();
            this.gpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.newAmin8DataGridView1);
            this.gpMain.Controls.Add(this.tableLayoutPanel1);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            // 
            // newAmin8DataGridView1
            // 
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.lblRowCountTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTedadInp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumTedadOut, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMandehTedad, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSumRealPriceWorkDayTotalTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSumMoghayeratTitle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMandehPrice, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPredictPriceWorkDayTotalTitle, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 60;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // lblRowCountTitle
            // 
            this.lblRowCountTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRowCountTitle.Name = "lblRowCountTitle";
            // 
            // lblSumTedadInp
            // 
            this.lblSumTedadInp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumTedadInp.Name = "lblSumTedadInp";
            // 
            // lblSumTedadOut
            // 
            this.lblSumTedadOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumTedadOut.Name = "lblSumTedadOut";
            // 
            // lblMandehTedad
            // 
            this.lblMandehTedad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMandehTedad.Name = "lblMandehTedad";
            // 
            // lblSumRealPriceWorkDayTotalTitle
            // 
            this.lblSumRealPriceWorkDayTotalTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumRealPriceWorkDayTotalTitle.Name = "lblSumRealPriceWorkDayTotalTitle";
            // 
            // lblSumMoghayeratTitle
            // 
            this.lblSumMoghayeratTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumMoghayeratTitle.Name = "lblSumMoghayeratTitle";
            // 
            // lblMandehPrice
            // 
            this.lblMandehPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMandehPrice.Name = "lblMandehPrice";
            // 
            // lblSumPredictPriceWorkDayTotalTitle
            // 
            this.lblSumPredictPriceWorkDayTotalTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSumPredictPriceWorkDayTotalTitle.Name = "lblSumPredictPriceWorkDayTotalTitle";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Parent = this.amin8BubbleBar1;
            AddBarButtons(this.bubbleBarTab1);
            // 
            // Browse_KartRyaliKala
            // 
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_KartRyaliKala";
            this.Load += (s, e) => this.Fetch();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
