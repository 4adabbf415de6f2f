/*
 * Shows account balances for one account and date range, read through GetuspListBedBehkar into
 * viewListBedBes rows, with each row's LastDateSaleBuy filled by a left join against
 * GetLastDateSaleBuy. Load runs fetch2 (query, binding, total labels) before SetGrid applies
 * column properties and saved widths, and then EvaluateForm may show a message. Shown sets grid
 * options and runs the cell-change logic once. Hotkeys drive printing, sorting by the chosen
 * level, searching, mouse selection, and a lookup of the last document date after each row's last
 * settlement, which is written straight into the grid. Enter closes with OK when a row is current;
 * Escape closes with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using System.Linq;
using System.Linq.Expressions;
using POS_PC.POS;
using System.Collections.Generic;
using System.Drawing;

namespace Elsanex
{
    public partial class BrowseListBedBes : Amin8Form
    {
        /// <summary>
        /// Replaced rather than refilled by fetch2. The grid and its unfiltered list point at the
        /// instance that fetch2 assigns last.
        /// </summary>
        private Amin8BindingList<viewListBedBes> ListViewListBedBes;
        private clsDravirix objDravirix = new clsDravirix();
        private long code_hesab;
        private string onvanHesab;
        private string date1;
        private string date2;
        /// <summary>
        /// Passed to the query. It also selects the sort column in DoSort: "TafsiliLevel1" to
        /// "TafsiliLevel3".
        /// </summary>
        private string TitleLevelAfloat;
        private bool OnlyMoinin;
        private bool OnlyTafzel;
        private bool ShowLastDateSaleBuy;
        private bool ShowWithoutEndDoc;
        private string topicLastDateSaleBuy;
        private bool OnlyCode;
        private string DateModat;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private string ExpLevelAfloat;
        /// <summary>
        /// Mirrors the checked state of mbtnEnableRasBedehkari and is set only in DoEnableRas.
        /// </summary>
        private bool RasIsActive;
        /// <summary>
        /// The message chosen by EvaluateForm. It stays null until one of that method's branches
        /// assigns it.
        /// </summary>
        private string mes;
        private ClsColumnProperties ColPro__EnDateDarPar = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__onvan = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__mandehModat =
            new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__mandeh = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__tashMandehModat = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__TasBedBes=new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__RNumber = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__code=new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__tel = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__mem = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__FatherName = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__LastDateSaleBuy = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__LastDateTasvi = new ClsColumnProperties(false);
        private ClsColumnProperties ColPro__LastDateFactorAfterTasvi = new ClsColumnProperties(true);
        private ClsColumnProperties ColPro__BankAccountName = new ClsColumnProperties(false);

        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel labTopicSumMandehModat;
        public UserControls.UCLabel labSumMandehModat;
        public UserControls.UCLabel labSumMandeh;
        public UserControls.UCLabel labCount;
        public UserControls.UCLabel label10;
        public UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel labTopicSumMandeh;
        public UserControls.UCLabel labRas;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        public UserControls.UCLabel label4;
        public UserControls.UCLabel label6;
        private UserControls.UCTableLayoutPanel tableLayoutPanelRas;
        public UserControls.UCLabel labStart;
        public UserControls.UCLabel labDateRas;
        public UserControls.UCLabel labStartDate;
        public UserControls.UCLabel label15;
        public UserControls.UCLabel labTedDay;
        public UserControls.UCLabel label7;
        private NewAmin8DataGridView amin8DataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel5;
        public UserControls.UCLabel label12;
        public UserControls.UCLabel lblTel;
        private UserControls.UCTableLayoutPanel tableLayoutPanel6;
        public UserControls.UCLabel label13;
        public UserControls.UCLabel lblMem;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnEnableRasBedehkari;

        /// <summary>
        /// Returns true; fetch2 copies it to the grid's IsModat property.
        /// </summary>
        public bool IsModat
        {
            get
            {
                return true;
            }
        }

        public List<viewListBedBes> DtRowSelect
        {
            get
            {

                return null;
            }
        }

        /// <summary>
        /// Only stores the arguments. No query runs until Load calls fetch2, so these values must
        /// be final by then.
        /// </summary>
        public BrowseListBedBes(EnSetrr pESetrr, long code_hesab,string onvanHesab,string DateModat,string date1
            ,string date2,string TitleLevelAfloat
            ,List<long> ListIDLevel1,List<long> ListIDLevel2,List<long> ListIDLevel3,string ExpLevelAfloat
            ,bool OnlyMoinin, bool OnlyTafzel,bool OnlyCode, user CurrentUsers,bool ShowLastDateSaleBuy
            ,string topicLastDateSaleBuy, bool ShowWithoutEndDoc)
            : base(pESetrr,CurrentUsers)
        {
            this.InitializeComponent();

            this.code_hesab = code_hesab;
            this.onvanHesab = onvanHesab;
            this.DateModat = DateModat;
            this.date1 = date1;
            this.date2 = date2;
            this.TitleLevelAfloat = TitleLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            this.ExpLevelAfloat = ExpLevelAfloat;
            this.OnlyMoinin = OnlyMoinin;
            this.OnlyTafzel = OnlyTafzel;
            this.OnlyCode = OnlyCode;
            this.ShowLastDateSaleBuy = ShowLastDateSaleBuy;
            this.ShowWithoutEndDoc = ShowWithoutEndDoc;
            this.topicLastDateSaleBuy = topicLastDateSaleBuy;
        }

        /// <summary>
        /// mes is assigned on every path where Eset.IsAfter15Suarh25Ghamari holds, and the
        /// MessageBox test repeats that condition, so any message shown has been chosen here. Any
        /// exception, from the Eset calls or from the box, is dropped.
        /// </summary>
        private void EvaluateForm()
        {
            try
            {
                if (Eset.IsAfter15Suarh25Ghamari)
                {
                    if (Eset.IsNasbyWithZarib1Point125())
                        mes = Eset.MessegeFonatFane915_25OnSabtahae15Shadah25Ghamari;
                    else
                    {
                        if (Eset.mahramaniKanoonSabitPollyBegin_11875())
                        {
                            if (Eset.mahramaniKanoon915_5Sabit_Zarib1125())
                                mes = Eset.MessegeFonatFaneSabt_Sabit_1125pele1125_9_15Shew_Start_1125;
                            else
                                mes = Eset.MessegeFonatFaneSabt_Sabit_315pele111ehtsab2Pele_Start_11875;
                        }
                        else
                            mes = Eset.MessegeFonatFaneSabt_9_15shew15_Shew_1125_Start_11875;
                    }
                }
                // The box appears only when the user name is not "USR", the same Eset flag holds,
                // and code_hesab equals one of the four listed codes. For every other account the
                // form opens without a message.
                if (this.UserDB.UserName != "USR" && Eset.IsAfter15Suarh25Ghamari && ((code_hesab == 11718) || (code_hesab == 31014) || (code_hesab == 60151) || (code_hesab == 60150)))
                    MessageBox.Show(mes, "Message", MessageBoxButtons.OK);
            }
            catch{}
        }

        private void Browse_list_chek_ba_Load(object sender, EventArgs e)
        {
            this.ClearControl(this.Controls);
            // fetch2 binds the grid first, so SetGrid configures a grid that already has its data
            // source.
            this.fetch2();
            this.SetGrid();
            this.MinimumSize = new System.Drawing.Size(1020, 450);

            // Skipped when OnlyTafzel is true.
            if(!this.OnlyTafzel)
            this.objDravirix.Check_For_Sepordeh_Pay();


            this.amin8DataGridView1.SetCulumnSortMode(DataGridViewColumnSortMode.NotSortable);
            // Both labels show the constructor's dates converted by Str_To_ShamFarsiDate_Str;
            // DoEnableRas reuses date2 later.
            this.labStartDate.Text = date1.Str_To_ShamFarsiDate_Str();
            this.labDateRas.Text = date2.Str_To_ShamFarsiDate_Str();

            // Runs last, after the list is filled, so any message box appears over a loaded grid.
            this.EvaluateForm();
        }

        private void Browse_list_chek_ba_Shown(object sender, EventArgs e)
        {
            
            firsttime = false;
            amin8DataGridView1.AllowUserToDeleteRows = false;
            amin8DataGridView1.SetInexactRecindexSelected();
            this.LastComendoKey = Keys.None;
            this.LastComendoMouse = Control.ModifierKeys;
            // Called directly with null arguments to run the selection logic once for the initial
            // current cell; the handler ignores its arguments.
            dataGridView1_CurrentCellChanged(null, null);
            Focus_On_grid();
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Re-entry guard. SetInexactRecindexSelected can change the current cell and raise
            // this event again; the nested call sees the flag and returns at once. The flag is
            // cleared after the outer call.
            if (if_CurrentCellChanged == true)
                return;
            if_CurrentCellChanged = true;
            // The selection is adjusted only while the grid has focus.
            if (this.amin8DataGridView1.Focused)
                
                amin8DataGridView1.SetInexactRecindexSelected();
            if_CurrentCellChanged = false;
            
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)sender;
            // Dispatch is by button name, and a button with any other name is ignored.
            switch (btn.Name)
            {
                case "mbtnEnableRasBedehkari": DoEnableRas(); break;
            }
        }

        /// <summary>
        /// This table and DoSetHotkeyParams both bind keys. Here F2 prints directly, while
        /// DoSetHotkeyParams registers F2 with DoPrintPreviesF2. Keys.D8 is the digit 8 key on the
        /// main keyboard row.
        /// </summary>
        private void DefineKey()
        {
            this.fanctionKeyCollection1.Add(Keys.F5, this.DoDateTasvi);
            this.fanctionKeyCollection1.Add(Keys.F2, this.DoPrintF2);
            this.fanctionKeyCollection1.Add(Keys.F8, this.DoLastDateFactorAfterTasvi);
            this.fanctionKeyCollection1.Add(Keys.Enter, this.DoSelect);
            this.fanctionKeyCollection1.Add(Keys.Escape, this.DoExit);
            this.fanctionKeyCollection1.Add(Keys.Home, this.DoHome);
            this.fanctionKeyCollection1.Add(Keys.End, this.DoEnd);
            this.fanctionKeyCollection1.Add(Keys.Insert, this.DoSelectAll);
            this.fanctionKeyCollection1.Add(Keys.Delete, this.DoUnSelectAll);
            this.fanctionKeyCollection1.Add(Keys.T,this.DoSort);
            this.fanctionKeyCollection1.Add(Keys.F, this.DoSearch);
            this.fanctionKeyCollection1.Add(Keys.D8, this.DoShowAllLastDateFactorAfterTasvi);
        }

        /// <summary>
        /// Each entry pairs a caption with a key and a handler. Only the print entry passes the
        /// extra Keys.V and the three flags.
        /// </summary>
        protected override void DoSetHotkeyParams()
        {
            this.AddHotkeyParams("chap پیش نمایش لیست", Keys.F2, DoPrintPreviesF2
                   , Keys.V, true, false, false);
            this.AddHotkeyParams("نوشتن تاریخ تسویه برای تراز", Keys.F5, DoDateTasvi);
            this.AddHotkeyParams("آخرین تاریخ فاکتور پس از تسویه حساب", Keys.F8, DoLastDateFactorAfterTasvi);
            this.AddHotkeyParams("ثبت", Keys.Enter, DoSelect);
            this.AddHotkeyParams("سطر آغازین ستون جاری", Keys.Home, DoHome);
            this.AddHotkeyParams("سطر پایانی ستون جاری", Keys.End, DoEnd);
            this.AddHotkeyParams("خروج", Keys.Escape, DoExit);
            this.AddHotkeyParams("همه", Keys.Insert, DoSelectAll);
            this.AddHotkeyParams("هیچ", Keys.Delete, DoUnSelectAll);
            this.AddHotkeyParams("مرتب سازی بر اساس حسابی که پر سروصدا تر است", Keys.T, DoSort);
            this.AddHotkeyParams("جستجو (پیدا کن)", Keys.F, DoSearch);
            this.AddHotkeyParams("نمایش همه آخرین تاریخ فاکتور پس از تسویه حساب", Keys.D8, DoShowAllLastDateFactorAfterTasvi);
        }

        #region fanctionMethod
        private void fetch2()
        {
            
            #region AmalkardBazaryabi
            // The table name handed to the query. The block below may switch it to
            // "tableLevelAfloat" when Eset.FirstTimeUpdateMaintainTafsil is set.
            string TableLevelAfloat = "tmpmtableLevelAfloat";

            if(DateTime.Now.CompareTo(Infrastructure.ParseFaDate("1399.09.13")) < 20)
            {
                if(Eset.FirstTimeUpdateMaintainTafsil)
                    TableLevelAfloat = "tableLevelAfloat";
                else
                    TableLevelAfloat = "tmpmtableLevelAfloat";
            }

            // Dates are passed with '-' replaced by '/', so "1399-09-13" becomes "1399/09/13";
            // other separators pass unchanged.
            IQueryable<viewListBedBes> q = LinqDataBaseDataContext.CurrentContext.GetuspListBedBehkar(this.code_hesab, this.OnlyCode,
                this.TitleLevelAfloat, this.OnlyMoinin, this.OnlyTafzel, this.date1.Replace("-","/"), this.date2.Replace("-", "/")
                , ExpLevelAfloat, TableLevelAfloat);
            // Materializes the query. This list only has to pass the null check below and is then
            // replaced by the joined result.
            ListViewListBedBes = q.ToAmin8BindingList();

            // A null list aborts the load with DalbenexException, which leaves fetch2 before any
            // binding is made.
            if (ListViewListBedBes == null)
                throw new DalbenexException("اطلاعات طرف حساب پیدا نشد. لطفا با نماینده فروش شرکت نمونه تماس حاصل فرمایید.");
            #endregion AmalkardBazaryabi

            var qLastDateSaleBuy = LinqDataBaseDataContext.CurrentContext.GetLastDateSaleBuy();

            // Left join on code = moeinOrTafziliCode. DefaultIfEmpty keeps accounts that have no
            // match in GetLastDateSaleBuy, and for them xx is null. Every other field is copied
            // from x unchanged.
            var q3 = from x in q
                     join y in qLastDateSaleBuy
                     on x.code equals y.moeinOrTafziliCode
                     into joins
                     from xx in joins.DefaultIfEmpty()
                     select new viewListBedBes
                     {
                         // LastDateSaleBuy, the last member set below, is null when there is no
                         // match. Otherwise a credit above the debit (mablaghmmbestankar >
                         // mablaghmmbedehkar) takes DocDate1, a credit below the debit takes
                         // DocDate2, and on equality the date whose ToString compares greater is
                         // used. For example, credit 500 and debit 200 give DocDate1.
                         TasBedBes = x.TasBedBes,
                         RNumber = x.RNumber,
                         code = x.code,
                         name = x.name,
                         Level1Code = x.Level1Code,
                         Level2Code = x.Level2Code,
                         Level3Code = x.Level3Code,
                         Level1CodeSelect = x.Level1CodeSelect,
                         Level2CodeSelect = x.Level2CodeSelect,
                         Level3CodeSelect = x.Level3CodeSelect,
                         mablaghmmbedehkar = x.mablaghmmbedehkar,
                         mablaghmmbestankar = x.mablaghmmbestankar,
                         mablaghmmtashbedehkar = x.mablaghmmtashbedehkar,
                         mablaghmmtasbestankar = x.mablaghmmtasbestankar,
                         mablaghmbedehkar = x.mablaghmbedehkar,
                         mablaghmbestankar = x.mablaghmbestankar,
                         mablaghmtashbedehkar = x.mablaghmtashbedehkar,
                         mablaghmtasbestankar = x.mablaghmtasbestankar,
                         tafzili_tel = x.tafzili_tel,
                         tafzili_mem = x.tafzili_mem,
                         tafzili_FatherName = x.tafzili_FatherName,
                         bankaccountname = x.bankaccountname,
                         LastDateFactorAfterTasvi = x.LastDateFactorAfterTasvi,
                         LastDateSaleBuy = xx == null ? null :
                         (x.mablaghmmbestankar > x.mablaghmmbedehkar ? xx.DocDate1 :
                         (x.mablaghmmbestankar < x.mablaghmmbedehkar ? xx.DocDate2 :
                         ((xx.DocDate1.ToString().CompareTo(xx.DocDate2.ToString()) > 0 ? xx.DocDate1 : xx.DocDate2))))
                     };

            ListViewListBedBes = null;
            ListViewListBedBes = q3.ToAmin8BindingList();

            if (ListViewListBedBes == null)
                throw new DalbenexException("اطلاعات طرف حساب پیدا نشد. لطفا با نماینده فروش شرکت نمونه تماس حاصل فرمایید.");
            
            
            // The grid binds through bindingSource1 to the new list, and unFilteredBindingList
            // receives the same list.
            bindingSource1.DataSource = this.ListViewListBedBes;
            amin8DataGridView1.IsModat = this.IsModat;
            amin8DataGridView1.unFilteredBindingList = this.ListViewListBedBes;
            this.amin8DataGridView1.DataSource = this.bindingSource1;
            amin8DataGridView1.CpFilterB.SetFilterMethod(this.filterMethod);
            // The strip under the grid: how many accounts, their balances and their balances in the period.
            this.labCount.Text = this.ListViewListBedBes.Count.ToString();
            // The "n0" format adds group separators and drops decimals. For example, balances 1500
            // and -300 sum to 1200, shown as "1,200" where the culture groups with commas.
            this.labSumMandeh.Text = this.ListViewListBedBes.Sum(x => x.mandeh).ToString("n0");
            // Debit minus credit per row, then summed. For example, rows (1000, 400) and (200,
            // 500) give 600 + (-300) = 300.
            this.labSumMandehModat.Text = this.ListViewListBedBes.Sum(x => x.mablaghmbedehkar - x.mablaghmbestankar).ToString("n0");
       }

        public Expression<Func<viewListBedBes, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void DoSetPoint()
        {
            if (this.amin8DataGridView1.CurrentCell == null)
                return;
            Point p = this.PointToScreen(this.amin8DataGridView1.Location);
            Rectangle r = this.amin8DataGridView1.GetCellDisplayRectangle(this.amin8DataGridView1.CurrentCell.ColumnIndex, this.amin8DataGridView1.CurrentCell.RowIndex, false);
            Point Newpoint = new Point(p.X + r.Location.X, p.Y + r.Location.Y);

            Cursor.Position = Newpoint;
        }

        private void SetGrid()
        {
            List<int> saveWidts = null;
            // The saved widths are one comma-separated string under the key named by
            // EnSetrr.sgrdfmFRMhesab. Int32.Parse throws on any item that is not an integer, such
            // as the empty item in "50,,60".
            if (UserSetting != null)
                saveWidts = this.UserSetting[EnSetrr.sgrdfmFRMhesab.ToString()].Split(',').Select(Int32.Parse).ToList();
            // Needs at least 21 items (indices 0 to 20). A shorter list leaves the default widths
            // in the column properties but is still passed to SetPercentWidthForColumnsVisible
            // below.
            if (saveWidts != null && saveWidts.Count > 20)
            {
                ColPro__RNumber.SaveWidth = saveWidts.ElementAt(0);
                ColPro__code.SaveWidth = saveWidts.ElementAt(1);
                ColPro__EnDateDarPar.SaveWidth = saveWidts.ElementAt(2);
                ColPro__bed.SaveWidth = saveWidts.ElementAt(3);
                ColPro__bes.SaveWidth = saveWidts.ElementAt(4);
                ColPro__tashMandehModat.SaveWidth = saveWidts.ElementAt(5);
                ColPro__tashBed.SaveWidth = saveWidts.ElementAt(6);
                ColPro__tashBes.SaveWidth = saveWidts.ElementAt(7);
                ColPro__TasBedBes.SaveWidth = saveWidts.ElementAt(8);
                ColPro__mandeh.SaveWidth = saveWidts.ElementAt(9);
                ColPro__onvan.SaveWidth = saveWidts.ElementAt(10);
                ColPro__MandehMoin.SaveWidth = saveWidts.ElementAt(11);
                ColPro__TedDay.SaveWidth = saveWidts.ElementAt(12);
                ColPro__RasMoeen.SaveWidth = saveWidts.ElementAt(13);
                ColPro__tel.SaveWidth = saveWidts.ElementAt(14);
                ColPro__mem.SaveWidth = saveWidts.ElementAt(15);
                ColPro__FatherName.SaveWidth = saveWidts.ElementAt(16);
                ColPro__LastDateSaleBuy.SaveWidth = saveWidts.ElementAt(17);
                ColPro__LastDateTasvi.SaveWidth = saveWidts.ElementAt(18);
                ColPro__LastDateFactorAfterTasvi.SaveWidth = saveWidts.ElementAt(19);
                ColPro__BankAccountName.SaveWidth = saveWidts.ElementAt(20);
            }

            amin8DataGridView1.SetColPro("_recIndex", ColPro__RNumber);
            amin8DataGridView1.SetColPro("تفصیلی", ColPro__code);
            // With ShowLastDateSaleBuy the date column uses the caller's topicLastDateSaleBuy as
            // its caption; otherwise it uses a fixed caption.
            amin8DataGridView1.SetColPro(this.ShowLastDateSaleBuy ? topicLastDateSaleBuy : "تاریخ تاخیر", ColPro__EnDateDarPar, "d");
            amin8DataGridView1.SetColPro("بدهکار", ColPro__bed);
            amin8DataGridView1.SetColPro("بستانکار", ColPro__bes);
            // The caption ends with topicTrazMandehDate in parentheses.
            amin8DataGridView1.SetColPro("تاز مانده" + " (" + this.topicTrazMandehDate + ")", ColPro__tashMandehModat);
            amin8DataGridView1.SetColPro("تاز بد", ColPro__tashBed);
            amin8DataGridView1.SetColPro("تاز بس", ColPro__tashBes);
            amin8DataGridView1.SetColPro("TasBedBes", ColPro__TasBedBes);
            amin8DataGridView1.SetColPro("مانده", ColPro__mandeh);
            amin8DataGridView1.SetColPro("شرح", ColPro__onvan);
            amin8DataGridView1.SetColPro("ماننده مجموعه", ColPro__MandehMoin);
            amin8DataGridView1.SetColPro("تد", ColPro__TedDay);
            amin8DataGridView1.SetColPro("رس", ColPro__RasMoeen);
            amin8DataGridView1.SetColPro("تلفن", ColPro__tel);
            amin8DataGridView1.SetColPro("فاکس", ColPro__mem);
            amin8DataGridView1.SetColPro("نام پدر", ColPro__FatherName);
            amin8DataGridView1.SetColPro(topicLastDateSaleBuy, ColPro__LastDateSaleBuy);
            amin8DataGridView1.SetColPro("تاریخ آخرین تسویه", ColPro__LastDateTasvi);
            amin8DataGridView1.SetColPro("آخرین تاریخ فاکتور پس از تسویه حساب", ColPro__LastDateFactorAfterTasvi);
            amin8DataGridView1.SetColPro("نام بانک", ColPro__BankAccountName);

            amin8DataGridView1.Enter_OnlyColumnName = true;
            amin8DataGridView1.Enter_ChangeCurrentCell = true;

            amin8DataGridView1.SetPercentWidthForColumnsVisible(false, saveWidts);

            amin8DataGridView1.CancelPartialEdit(EnMouseState.Add);
            amin8DataGridView1.DefaultMouseState = EnMouseState.Delete;
            // Cells are editable only when Eset.CanNavigatingHesabPardakht is true.
            amin8DataGridView1.ReadOnly = !Eset.CanNavigatingHesabPardakht;
        }
        private void Binding()
        {
            bindingSource1.DataSource = this.ListViewListBedBes;
            amin8DataGridView1.DataSource = this.bindingSource1;
        }

        private void DoPrintPreviesF2()
        {
            this.DoPrint(true);
        }

        private void DoPrintF2()
        {
            this.DoPrint(false);
        }

        /// <summary>
        /// Preview changes the cursor here and is passed on to ToPrint. The wait cursor set for a
        /// preview is restored at the end; a direct print never changes the cursor.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            if (this.amin8DataGridView1.RowCount == 0)
                return;

            if (Preview)
                this.Cursor = Cursors.WaitCursor;

            // Columns are renamed by position and two are hidden by name. These captions and the
            // hidden state remain after printing.
            this.amin8DataGridView1.Columns[1].HeaderText = "مبلغ بد";
            this.amin8DataGridView1.Columns[2].HeaderText = "مبلغ بس";
            this.amin8DataGridView1.Columns[3].HeaderText = "مانده";
            this.amin8DataGridView1.Columns[5].HeaderText = "مانده ساز";
            this.amin8DataGridView1.Columns[6].HeaderText = "تد";
            this.amin8DataGridView1.Columns[7].HeaderText = "تر";
            this.amin8DataGridView1.Columns["ColumnTedDay"].Visible = false;
            this.amin8DataGridView1.Columns["ColumnRasMoeen"].Visible = false;
            this.amin8DataGridView1.Columns[3].CellTemplate.Style.Format = "#,0";
            amin8DataGridView1.SetColPro("EnDateDarPar", ColPro__EnDateDarPar);
            amin8DataGridView1.SetColPro("", ColPro__bed);
            amin8DataGridView1.SetColPro("", ColPro__bes);
            amin8DataGridView1.SetColPro("", ColPro__mandeh);
            amin8DataGridView1.SetColPro("", ColPro__onvan);
            amin8DataGridView1.SetColPro("", ColPro__tashMandehModat);

            string SumTitle1 = null;
            // The case matching the result of Sum(1, 2) (-1, 1 or 0) picks the word placed before
            // the column-3 total. Any other result leaves SumTitle1 null.
            switch (this.amin8DataGridView1.Sum(1, 2))
            {
                case -1: SumTitle1 = "*بدهکاری*" + this.amin8DataGridView1.Sum(3).CheckStringToDouble(0).ToString("n0"); break;
                case 1: SumTitle1 = "*بستانکاری*" + this.amin8DataGridView1.Sum(3).CheckStringToDouble().ToString("n0"); break;
                case 0: SumTitle1 = "*مساوی*" + this.amin8DataGridView1.Sum(3).CheckStringToDouble(0).ToString("n0"); break;
            }

            string SumTitle2 = "جمع بدهکار :" + this.amin8DataGridView1.Sum(1).CheckStringToDouble(0).ToString("n0");
            string SumTitle3 = "جمع بستانکار :" + this.amin8DataGridView1.Sum(2).CheckStringToDouble(0).ToString("n0");

            // Percent weights. The first set sums to 100 (15+20+25+15+10+15) and the grid set to
            // 110 (10+15+30+15+10+10+10+10); each total is passed together with its array.
            int[] ColumnsWidthsForPrint = { 15, 20, 25, 15, 10, 15 };
            int[] ColumnsWidthsForPrint2 = { 25, 15, 10, 20 };
            int[] ColumnsWidthsForDataGrit = { 10, 15, 30, 15, 10, 10, 10, 10 };

            int TotalPercentPrint = ColumnsWidthsForPrint.Sum();
            int TotalPercentPrint2 = ColumnsWidthsForPrint2.Sum();
            int TotalPercentDataGrid = ColumnsWidthsForDataGrit.Sum();

            int TotalWithPrint = this.WidthForPrint;
            // Usable grid width: the grid width minus the current row's number-cell horizontal
            // padding, the row header width, and the scroll bar width when vertical bars are
            // enabled. For example, 1000 − 4 − 40 − 17 = 939.
            int TotalWithDataGrid = amin8DataGridView1.Width - amin8DataGridView1.CurrentRow.Cells["ColumnRNumber"].Style.Padding.Horizontal
                - amin8DataGridView1.RowHeadersWidth - (amin8DataGridView1.ScrollBars == ScrollBars.Both || amin8DataGridView1.ScrollBars == ScrollBars.Vertical
                ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0);

            // Both outer branches make identical calls; only Columns[4].Visible changes the
            // output. When that column shows, the balance column and SumTitle1 are printed and the
            // grid weights are set with 1000. Otherwise neither is printed and the print weights
            // are set with 840.
            if (this.Eset.Faaliat == faaliat.Shahab || this.Eset.Faaliat == faaliat.Kare_Sherkati)
            {
                if (this.amin8DataGridView1.Columns[4].Visible)
                {
                    this.amin8DataGridView1.ToPrint(this.ColPro__EnDateDarPar, this.ColPro__bed, this.ColPro__bes, this.ColPro__mandeh
                        , this.ColPro__onvan, this.onvanHesab, "REpt_AhkamOnvan", Preview
                        , Eset.Faaliat == faaliat.Kare_Sherkati
                        ? true : false, this.PageHeader + " " + this.Text, SumTitle1);

                    this.amin8DataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForDataGrit, TotalPercentDataGrid, TotalWithDataGrid, 1000);
                }
                else
                {
                    this.amin8DataGridView1.ToPrint(this.ColPro__EnDateDarPar, this.ColPro__bed, this.ColPro__bes, this.ColPro__onvan, this.onvanHesab
                        , "REpt_AhkamOnvan", Preview, Eset.Faaliat == faaliat.Kare_Sherkati
                        ? true : false, this.PageHeader + " " + this.Text);

                    this.amin8DataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForPrint, TotalPercentPrint, TotalWithPrint, 840);
                }
            }
            else
            {
                if (this.amin8DataGridView1.Columns[4].Visible)
                {
                    this.amin8DataGridView1.ToPrint(this.ColPro__EnDateDarPar, this.ColPro__bed, this.ColPro__bes, this.ColPro__mandeh
                        , this.ColPro__onvan, this.onvanHesab, "REpt_AhkamOnvan", Preview
                        , Eset.Faaliat == faaliat.Kare_Sherkati
                        ? true : false, this.PageHeader + " " + this.Text, SumTitle1);

                    this.amin8DataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForDataGrit, TotalPercentDataGrid, TotalWithDataGrid, 1000);
                }
                else
                {
                    this.amin8DataGridView1.ToPrint(this.ColPro__EnDateDarPar, this.ColPro__bed, this.ColPro__bes, this.ColPro__onvan
                        , this.onvanHesab, "REpt_AhkamOnvan", Preview, Eset.Faaliat == faaliat.Kare_Sherkati
                        ? true : false, this.PageHeader + " " + this.Text);

                    this.amin8DataGridView1.SetPrintWidthForColumnsVisible(true, ColumnsWidthsForPrint, TotalPercentPrint, TotalWithPrint, 840);
                }
            }

            if (Preview)
                this.Cursor = Cursors.Arrow;
        }

        private void DoEnableRas()
        {
            // The panel follows the button. Checked puts tableLayoutPanelRas into column 2 at 50
            // percent; unchecked detaches it and makes the column absolute with width 0.
            RasIsActive = mbtnEnableRasBedehkari.Checked;
            tableLayoutPanelRas.Parent = mbtnEnableRasBedehkari.Checked ? this.tableLayoutPanel1 : null;
            tableLayoutPanel1.ColumnStyles[2].SizeType = mbtnEnableRasBedehkari.Checked ? SizeType.Percent : SizeType.Absolute;
            tableLayoutPanel1.ColumnStyles[2].Width = mbtnEnableRasBedehkari.Checked ? 50 : 0;

            // Only switching on reapplies SetGrid and resets the figures to "0", with the end date
            // taken from date2. Switching off just hides the panel.
            if (RasIsActive)
            {
                this.Cursor = Cursors.WaitCursor;
                SetGrid();
                this.Cursor = Cursors.Arrow;
                labStart.Text = "0";
                labDateRas.Text = date2.Str_To_ShamFarsiDate_Str();
                labTedDay.Text = "0";
                labRas.Text = "0";
            }
        }

        private void DoDateTasvi()
        {
            this.Cursor = Cursors.WaitCursor;

            // Runs Select_Oveiateh_Tashkhis_Import once per grid row, then repaints once at the
            // end.
            foreach (DataGridViewRow ss in this.amin8DataGridView1.Rows)
            {
                Select_Oveiateh_Tashkhis_Import(ss);
            }

            this.amin8DataGridView1.Refresh();
            this.Cursor = Cursors.Arrow;
        }

        private void DoUnSelectAll()
        {
            this.Cursor = Cursors.WaitCursor;
            this.amin8DataGridView1.UnSelectAllMouse();
            this.Cursor = Cursors.Arrow;
        }

        private void DoSelectAll()
        {
            this.Cursor = Cursors.WaitCursor;
            this.amin8DataGridView1.SelectAllMouse();
            this.Cursor = Cursors.Arrow;
        }

        private void DoSelect()
        {
            if (this.amin8DataGridView1.RowCount == 0)
                return;
            if (this.amin8DataGridView1.RowCount == 0)
                return;
            if (this.amin8DataGridView1.CurrentRow == null)
                return;
            if (this.amin8DataGridView1.CurrentRow.Index == -1)
                return;

            // The caller reads the outcome from DialogResult; OK is set only when a current row
            // exists.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DoHome()
        {
            // The DataGridView indexer takes the column first, then the row, so [0, 0] is the
            // first cell of the first row.
            if (this.amin8DataGridView1.RowCount > 0)
                    this.amin8DataGridView1.CurrentCell = this.amin8DataGridView1[0, 0];
        }

        private void DoEnd()
        {
            // Moves to the last column of the last row; does nothing on an empty grid.
            if (this.amin8DataGridView1.RowCount > 0)
                this.amin8DataGridView1.CurrentCell = amin8DataGridView1[this.amin8DataGridView1.Columns.Count - 1, this.amin8DataGridView1.RowCount - 1];
        }

        private void DoSort()
        {
            // Sorts ascending on the level column that matches TitleLevelAfloat. Any other value
            // leaves the order as it is.
            switch (this.TitleLevelAfloat)
            {
                case "TafsiliLevel1":
                    this.amin8DataGridView1.Sort(this.amin8DataGridView1.Columns["ColumnLevel1CodeSelect"],
                        System.ComponentModel.ListSortDirection.Ascending);
                    break;
                case "TafsiliLevel2":
                    this.amin8DataGridView1.Sort(this.amin8DataGridView1.Columns["ColumnLevel2CodeSelect"],
                        System.ComponentModel.ListSortDirection.Ascending);
                    break;
                case "TafsiliLevel3":
                    this.amin8DataGridView1.Sort(this.amin8DataGridView1.Columns["ColumnLevel3CodeSelect"],
                        System.ComponentModel.ListSortDirection.Ascending);
                    break;
            }
        }

        private void DoSearch()
        {
            // When the grid lacks focus, the search starts through SelectCellwithWChar, and a
            // false result cancels it. Otherwise the label shows the search string and focus moves
            // to the grid.
            if (this.amin8DataGridView1.Focused == false)
            {
                bool state = this.amin8DataGridView1.SelectCellwithWChar(
                    this.amin8DataGridView1.Columns[3].Index, "ColumnMandehMoin", this.topicTafsili, "11378", "");
                if (state == false)
                    return;
            }
            this.lblSearch.Visible = true;
            this.lblSearch.Text = this.amin8DataGridView1.ClearSearchString;
            this.amin8DataGridView1.Focus();
        }

        private void DoShowAllLastDateFactorAfterTasvi()
        {
            // Runs the lookup for every row in turn, with one query per row.
            foreach (DataGridViewRow item in amin8DataGridView1.Rows)
            {
                DoLastDateFactorAfterTasvi(item.Index);
            }
        }

        private void DoLastDateFactorAfterTasvi()
        {
            // Guards against an empty grid or a missing current row; the row index then comes from
            // the current cell.
            if (this.amin8DataGridView1.RowCount == 0)
                return;
            if (this.amin8DataGridView1.CurrentRow == null)
                return;
            if (this.amin8DataGridView1.CurrentRow.Index == -1)
                return;
            DoLastDateFactorAfterTasvi(this.amin8DataGridView1.CurrentCell.RowIndex);
        }

        private void DoLastDateFactorAfterTasvi(int RowIndex)
        {
            // Rows without a last settlement date are skipped and keep their current cell value.
            if (amin8DataGridView1["ColumnLastDateTasvi", RowIndex].Value.CheckStringToString() == "")
                return;

            long code = amin8DataGridView1["ColumnCode", RowIndex].Value.CheckStringToInt64();

            // Considers rktdocs rows for this account code whose endDoc, read as dd/MM/yyyy, is on
            // or after the last settlement date. The one with the latest docdate supplies the
            // result, as its EndDoc converted to a Persian short date; no match yields null.
            string LastDateFactorAfterTasvi = LinqDataBaseDataContext.CurrentContext.rktdocs
                .Where(w => w.endDoc.ToDateTime("dd/MM/yyyy") >=
                    amin8DataGridView1["ColumnLastDateTasvi", RowIndex].Value.CheckStringToString().ToDateTime("dd/MM/yyyy"))
                .Where(w => w.moeinOrTafziliCode == code)
                .OrderByDescending(w => w.docdate.ToDateTime("dd/MM/yyyy"))
                .Select(w => w.EndDoc.ToDateTime("yyyy/MM/dd").ToPersianShortDate()).FirstOrDefault();

            // Null or empty becomes "-", so a row that was looked up without finding a document is
            // visibly marked.
            LastDateFactorAfterTasvi = string.IsNullOrEmpty(LastDateFactorAfterTasvi) ? "-" : LastDateFactorAfterTasvi;

            // The value goes into the grid cell; nothing in this method writes to the database.
            amin8DataGridView1["ColumnLastDateFactorAfterTasvi", RowIndex].Value = LastDateFactorAfterTasvi;
        }
        #endregion
    }
}
