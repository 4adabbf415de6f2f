/*
 * Shows one account's card. The caller's viewhesab rows become clsViewKartHesab rows that carry a
 * running balance, and they are bound to a grid through the BindingSource ds, with labels for
 * debit and credit totals, balance and turnover and a bubble bar whose buttons open related forms,
 * prints and previews. The constructor only stores its arguments; the Load handler does the work
 * in order: it orders the date range, builds ListViewKartHesab, fills the labels and DicParaPrint,
 * hands a print data set to ClassPrinters, then binds the list and hooks ds.PositionChanged.
 * Clicks reach amin8BubbleBar1_ButtonClick, which dispatches on the button's Tag string. Row
 * marking is kept as recindex values in ListChecked, ListcheckedEdited and ListRadifInRas, and
 * ColorIDRas, flipped between 3 and 4 by DoFunc2, decides which list Ctrl_L and Ctrl_Q change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;
using System.Collections;
namespace Elsanex
{
    public partial class Browse_KartHesab : Amin8Form
    {
        /// <summary>
        /// Exposes the grid's ListRecIndex, the same list the form uses to turn a grid row index
        /// into a recindex in SelectRow, DoSetChecked and DoReverseSelect. Its values are decimals,
        /// which those methods cast to long before comparing with the List&lt;long&gt; fields.
        /// </summary>
        public List<decimal> ListCode { get { return dataGridView1.ListRecIndex; } }
        private string _NameSalMali;
        private string _SalMali;
        public string NameSalMali
        {
            get { return _NameSalMali; }
            // Keeps the text after the first eleven characters and turns each ".." into "-", so a
            // value whose tail is "A..B" is stored as "A-B". A value shorter than eleven
            // characters makes Substring throw ArgumentOutOfRangeException, and null throws
            // NullReferenceException. The stored text goes into the print calls as the year name.
            set { _NameSalMali = value.Substring(11).Replace("..", "-"); }
        }
        public string SalMali
        {
            get { return _SalMali; }
            set { _SalMali = value; }
        }
        private EnBedBes EBedBes;
        /// <summary>
        /// Keys of DicParaPrint. Each branch of Load's summary step adds the same eight keys:
        /// para1, para2, paraSumBed, paraSumBes, paraCodeHesab, paraNameHesab, paraMandeh and
        /// paraEndMandeh.
        /// </summary>
        private enum EnParaPrint
        {
            paraCurrentDate,
            para1,
            para2,
            paraCodeHesab,
            paraNameHesab,
            paraOnvan,
            paraEndMandeh,
            paraTashEndMandeh,
            paraSumBed,
            paraSumBes,
            paraMarkaz, paraMandeh, paraTash,
            paraEtebar, paraMablagChekNazdSandogh, paraMablagMandehEtebarWithChek, paraMandehEtebarWithOutChek
        }
        /// <summary>
        /// One picked row reduced to its date string and its debit and credit amounts. DoFunc2 adds
        /// one entry per picked card row to tabRasFactor and reads totals and earliest and latest
        /// dates back from it; getClsΚartΗesabRas builds a single entry from the rows in
        /// ListRadifInRas.
        /// </summary>
        private class clsΚartΗesabRas
        {
            public decimal bed;
            public decimal bes;
            public string date;
        }
        /// <summary>
        /// Starts true and is flipped by DoFactorNotPrice. Its value is passed to the
        /// CreateDTKartHesab calls in Load and to the non-TarafDari ClassPrinters constructors of
        /// the F2 and F4 prints.
        /// </summary>
        private bool flagNotPrice = true;
        private string TitleLevelAfloat = "";
        /// <summary>
        /// Set in Load to the code of the last card row, in both branches of the range test.
        /// </summary>
        private string codeExp;
        private List<long> ListID_level1 = new List<long>();
        private List<long> ListID_level2 = new List<long>();
        private List<long> ListID_level3 = new List<long>();
        private String onvanHesab;
        /// <summary>
        /// Print parameters keyed by EnParaPrint. Dictionary.Add throws ArgumentException on a key
        /// that is already present, so these entries can be written only once per form, and that
        /// happens in Load.
        /// </summary>
        private Dictionary<EnParaPrint, string> DicParaPrint = new Dictionary<EnParaPrint, string>();
        /// <summary>
        /// Card rows in the order of the caller's list. Each row's mandeh is the running balance up
        /// to that row, so the order of pListViewHesab decides the balances. This list feeds the
        /// grid, the labels, the prints and the marking methods.
        /// </summary>
        private List<clsViewKartHesab> ListViewKartHesab = new List<clsViewKartHesab>();
        /// <summary>
        /// Binding wrapper over ListViewKartHesab. It is created in Load and put back as
        /// ds.DataSource when the search text is emptied.
        /// </summary>
        private Amin8BindingList<clsViewKartHesab> AListViewKartHesab;
        /// <summary>
        /// Gets its twelve columns at the end of Load. It is passed to the detail forms opened by
        /// DoShowSanad, DoShowFactor, DoShowSharh and the altF5 to altF8 handlers.
        /// </summary>
        private DataTable dtCodeHesab = new DataTable();
        /// <summary>
        /// Colour ids written into a row's BackColor cell. 0 is written for rows placed in
        /// ListChecked and 2 for rows that DoReverseSelect takes out of a list; ColorIDCheckedEdit
        /// holds 1.
        /// </summary>
        private int ColorIDChecked = 0;
        private int ColorIDCheckedEdit = 1;
        private int ColorIDNewChecked = 2;
        /// <summary>
        /// recindex values of marked rows. SelectRow adds the current row, DoSelectAll replaces the
        /// list, DoReverseSelect toggles entries, DoRasFactor clears it, and DoFunc2 builds
        /// tabRasFactor from it. SelectRow and DoReverseSelect test Contains before adding, so they
        /// never add a duplicate.
        /// </summary>
        private List<long> ListChecked = new List<long>();
        /// <summary>
        /// recindex values whose checkbox state differs from their membership in ListChecked;
        /// DoSetChecked maintains this list. While it holds any entry, closing the form asks
        /// whether to save.
        /// </summary>
        private List<long> ListcheckedEdited = new List<long>();
        /// <summary>
        /// Marking mode, 3 or 4. DoFunc2 flips it. While it is 3, DoSelectAll and DoReverseSelect
        /// change ListRadifInRas and colour rows with it; otherwise they change ListChecked.
        /// </summary>
        private int ColorIDRas = 3;
        /// <summary>
        /// recindex values picked for the summary in mode 3. getClsΚartΗesabRas sums over them, the
        /// graph form in DoFunc2 opens only when the list is not empty, and the altF5 to altF8
        /// forms receive it.
        /// </summary>
        private List<long> ListRadifInRas = new List<long>();
        /// <summary>
        /// clsΚartΗesabRas entries, one per card row found for a recindex in ListChecked. DoFunc2
        /// replaces it with a new ArrayList each time it leaves mode 4. The F2 print and the H12
        /// path in Load read its first three entries.
        /// </summary>
        private ArrayList tabRasFactor = new ArrayList();
        private List<viewhesab> ListViewHesab;
        private clsPublicFunction.Common objCommon;
        /// <summary>
        /// Date range as strings. The range tests in Load's summary, DoSelectAll and the graph
        /// count compare them with string.Compare, while the tash sums at the end of Load convert
        /// them with WMShamsiDateConvert. Load swaps them when TaTarikh sorts before AzTarikh.
        /// </summary>
        string AzTarikh, TaTarikh;
        /// <summary>
        /// When true, the san_no column is taken out of the column list handed to the prints.
        /// </summary>
        bool MergChekInSanad;
        /// <summary>
        /// Picks how Load computes labTash: when true, it uses bed - bes of the rows dated on or
        /// after AzTarikh.
        /// </summary>
        bool isDateModat;
        /// <summary>
        /// A non-null value hides labMablagAshari and the kh_for column. It also switches printing
        /// to the CreateDTKartHesabTarafDari form, filled with the first row's codeMeli and
        /// codeAgh.
        /// </summary>
        byte? IDSubstation;
        string NameSubstation;
        /// <summary>
        /// When true, and isDateModat is false, labTash repeats the debit total from labSumBed.
        /// </summary>
        bool ShowOldMandeh;
        bool WithOutSanadEf;

        #region ColPropOfGrid
        /// <summary>
        /// Column properties that Load reads back with CRooz.GetCulPro from the grid's DBCul, by
        /// column name. Load replaces these initial instances.
        /// </summary>
        private ClsColumnProperties ColPro__date = new ClsColumnProperties();
        private ClsColumnProperties ColPro__recIndex = new ClsColumnProperties();
        private ClsColumnProperties ColPro__san_no = new ClsColumnProperties();
        private ClsColumnProperties ColPro__Radif = new ClsColumnProperties();
        private ClsColumnProperties ColPro__kh_for = new ClsColumnProperties();
        private ClsColumnProperties ColPro__Factor = new ClsColumnProperties();
        private ClsColumnProperties ColPro__sharh = new ClsColumnProperties();
        private ClsColumnProperties ColPro__bedeh = new ClsColumnProperties();
        private ClsColumnProperties ColPro__code = new ClsColumnProperties();
        private ClsColumnProperties ColPro__onvan = new ClsColumnProperties();
        private ClsColumnProperties ColPro__bestan = new ClsColumnProperties();
        private ClsColumnProperties ColPro__tash = new ClsColumnProperties();
        private ClsColumnProperties ColPro__mandeh = new ClsColumnProperties();

        private ClsColumnProperties ColPro__nameTypeLevelAfloatL1 = new ClsColumnProperties();
        private ClsColumnProperties ColPro__nameLevelAfloatL1 = new ClsColumnProperties();
        private ClsColumnProperties ColPro__nameTypeLevelAfloatL2 = new ClsColumnProperties();
        private ClsColumnProperties ColPro__nameLevelAfloatL2 = new ClsColumnProperties();
        private ClsColumnProperties ColPro__nameTypeLevelAfloatL3 = new ClsColumnProperties();
        private ClsColumnProperties ColPro__nameLevelAfloatL3 = new ClsColumnProperties();

        private ClsColumnProperties ColPro__checked = new ClsColumnProperties();
        private ClsColumnProperties ColPro__dateModat = new ClsColumnProperties();
        private ClsColumnProperties ColPro__dateRas = new ClsColumnProperties();
        private ClsColumnProperties ColPro__codeMeli = new ClsColumnProperties();
        private ClsColumnProperties ColPro__codeAgh = new ClsColumnProperties();
        #endregion

        /// <summary>
        /// Obtained in the constructor. Load uses it to format a lock record's lockref2 as a full
        /// Shamsi date for the dateModat column.
        /// </summary>
        clsUTRooz objUTRooz;

        /// <summary>
        /// Designer controls, created, tagged and wired in InitializeComponent. The bubble buttons'
        /// Tag strings are the keys that amin8BubbleBar1_ButtonClick switches on.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource ds;
        private UserControls.UCLabel labCodeAndName;
        private UserControls.UCLabel labSumBes;
        private UserControls.UCLabel labSumBed;
        private UserControls.UCLabel laSumBes;
        private UserControls.UCLabel laSumBed;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.UCLabel labEndMandeh;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel labEndTash;
        private UserControls.UCLabel labSharh;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCLabel laSearch;
        private UserControls.UCLabel laSearchSumBed;
        private UserControls.UCLabel laSearchSumBes;
        private UserControls.UCLabel labSearchSumBes;
        private UserControls.UCLabel labSearchSumBed;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private UserControls.UCLabel labDeferent;
        private UserControls.UCLabel laDeferent;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bBarTabKartHesab;
        private DevComponents.DotNetBar.BubbleButton MBtnF7;
        private DevComponents.DotNetBar.BubbleButton MBtnF6;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlF;
        private DevComponents.DotNetBar.BubbleButton MBtnInsert;
        private DevComponents.DotNetBar.BubbleButton MBtnBackSpace;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlL;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlQ;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlF6;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlF3;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlT;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlS;
        private DevComponents.DotNetBar.BubbleButton bBtnCtrlEnter;
        private UserControls.UCLabel labCheckedNew;
        private UserControls.UCLabel labChecked2;
        private UserControls.UCLabel labChecked1;
        private UserControls.UCLabel labSearchDeferent;
        private UserControls.UCLabel laSearchDeferent;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.BubbleButton mbtnCtrlB;
        private UserControls.UCShowLevelAfloat aminShowLevelAfloat1;
        private UserControls.UCTableLayoutPanel tLPanelRowSelected;
        private UserControls.UCLabel lblMandeh;
        private UserControls.UCLabel lblSumBes;
        private UserControls.UCLabel lblSumBed;
        private UserControls.UCLabel amin8Label7;
        private UserControls.UCLabel amin8Label8;
        private UserControls.UCLabel amin8Label9;
        private UserControls.UCTableLayoutPanel tLPanelRasFactor;
        private UserControls.UCLabel lblSumRasBes;
        private UserControls.UCLabel LblRasBes;
        private UserControls.UCLabel lblTarikhMabRasBes;
        private UserControls.UCLabel LblRasBed;
        private UserControls.UCLabel lblSumRasBed;
        private UserControls.UCLabel lblTarikhMabRasBed;
        private UserControls.UCLabel lblTpicMabTarikhRasBed;
        private UserControls.UCLabel lblTpicSumRasBed;
        private UserControls.UCLabel LblTpicRasBed;
        private UserControls.UCLabel lblTpicTarikhMabRasBes;
        private UserControls.UCLabel lblTpicSumRasBes;
        private UserControls.UCLabel LblTpicRasBes;
        private UserControls.UCLabel lblTpicTarikhRasBed;
        private UserControls.UCLabel lblTarikhRasBed;
        private UserControls.UCLabel lblTpicTarikhRasBes;
        private UserControls.UCLabel lblTarikhRasBes;
        private System.Windows.Forms.Panel panel4;
        private UserControls.UCLabel LabTashDeferent;
        private UserControls.UCLabel amin8Label1;
        private System.Windows.Forms.Panel panel5;
        private UserControls.UCLabel LabMandeh;
        private UserControls.UCLabel labTash;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlD;
        private DevComponents.DotNetBar.BubbleButton MBtnF4;
        private DevComponents.DotNetBar.BubbleButton MBtnCtrlF4;
        private DevComponents.DotNetBar.BubbleButton MBTNALTF5;
        private DevComponents.DotNetBar.BubbleButton MBTNALTF6;
        private DevComponents.DotNetBar.BubbleButton MBTNALTF7;
        private DevComponents.DotNetBar.BubbleButton MBTNALTF8;
        private UserControls.UCLabel labMablagAshari;

        /// <summary>
        /// Stores the arguments and builds the controls; no data is loaded here. date1 and date2
        /// may arrive in either order, since Load swaps them, and WindowState is set before
        /// InitializeComponent runs.
        /// </summary>
        public Browse_KartHesab(EnSetrr pESetrr, user pCurrentUsers, List<viewhesab> pListViewHesab, string pOnvanHesab, byte? IDSubstation, string NameSubstation, string date1, string date2,
            bool MergChekInSanad, bool isDateModat,bool ShowOldMandeh,bool WithOutSanadEf)
        {
            this.pESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;
            objUTRooz = CRooz.GetclsUTRooz();
            this.ListViewHesab = pListViewHesab;
            this.onvanHesab = pOnvanHesab;
            this.AzTarikh = date1;
            this.TaTarikh = date2;
            this.MergChekInSanad = MergChekInSanad;
            this.isDateModat = isDateModat;
            this.IDSubstation = IDSubstation;
            this.NameSubstation = NameSubstation;
            this.ShowOldMandeh = ShowOldMandeh;
            this.WithOutSanadEf = WithOutSanadEf;
            this.WindowState = FormWindowState.Maximized;
            InitializeComponent();
        }



        /// <summary>
        /// Builds the card when the form loads, and the order of steps matters. SetGrid must define
        /// the columns before kh_for is hidden and the visible columns are read for printing. The
        /// rows and their running balances must exist before the labels and print data are derived.
        /// ds is bound and PositionChanged hooked only after the print step, whose exceptions are
        /// caught so that binding still happens.
        /// </summary>
        private void Browse_KartHesab_Load(object sender, EventArgs e)
        {
            newAmin8GroupPanel1.Text = onvanHesab;
            objCommon = new clsPublicFunction.Common();
            // All labels start blank. The summary step below refills them only when there are
            // rows, so an empty card keeps them blank.
            labCodeAndName.Text = "";
            labMandeh.Text = "";
            labSumBed.Text = "";
            labSumBes.Text = "";
            labTash.Text = "";
            labMablagAshari.Text = "";

            // The total and search captions start hidden; DoSort and DoSearch make the search
            // captions visible again.
            laSumBed.Visible = false;
            labSumBed.Visible = false;
            laSumBes.Visible = false;
            labSumBes.Visible = false;
            laDeferent.Visible = false;
            labDeferent.Visible = false;
            laSearch.Visible = false;
            lblSearch.Visible = false;
            laSearchSumBed.Visible = false;
            labSearchSumBed.Visible = false;
            laSearchSumBes.Visible = false;
            labSearchSumBes.Visible = false;
            laSearchDeferent.Visible = false;
            labSearchDeferent.Visible = false;

            #region BubbleBarTab
            // With ShowMnuDetailCardAccount false, the tab is hidden, and DefineKey hides the
            // listed items on the same flag.
            bBarTabKartHesab.Visible = AccessControl.ShowMnuDetailCardAccount;
            DefineKey();
            InvokeMethod(new object[] { MBtnCtrlS, null, AccessControl.ShowMnuDetailCardAccount }, InvokeResetText);
            #endregion
            // SetGrid turns AutoGenerateColumns off, so the grid shows only the columns it adds.
            // The kh_for lookup and the column list for printing below need those columns in
            // place.
            SetGrid();

            dataGridView1.CurrentItem = null;

            // Text comparison: if TaTarikh sorts before AzTarikh, the two are swapped so the range
            // tests below can rely on AzTarikh <= date <= TaTarikh.
            if (string.Compare(TaTarikh, AzTarikh) < 0)
            {
                string SahifehShoro = AzTarikh;
                AzTarikh = TaTarikh;
                TaTarikh = SahifehShoro;
            }

            decimal mandeh = 0;
            // Rows are taken in the caller's order, and the running balance depends on that order.
            foreach (viewhesab item in ListViewHesab)
            {
                string fdate = item.date;
                long recindex = item.recindex;
                decimal bed = item.bed, bes = item.bes;
                // mandeh is the running balance: bed - bes of this row and the rows before it.
                // bed 500 then bes 200 give 500, then 300.
                mandeh += bed - bes;
                string onvan = item.onvan;
                string san_no = item.san_no;
                decimal? code = item.code;
                string sharh = item.sharh;
                string fackhfor = item.kh_for;
                string ftime = item.time;
                long? ridifsan = item.ridifsan;
                long? radif = item.radif;
                string factor = item.factor;

                string NameTypeLevelAfloatL1 = item.NameTypeLevelAfloatL1;
                string NameLevelAfloatL1 = item.NameLevelAfloatL1;
                string NameTypeLevelAfloatL2 = item.NameTypeLevelAfloatL2;
                string NameLevelAfloatL2 = item.NameLevelAfloatL2;
                string NameTypeLevelAfloatL3 = item.NameTypeLevelAfloatL3;
                string NameLevelAfloatL3 = item.NameLevelAfloatL3;

                // Loads the lock records of the user's year on each pass and keeps those whose
                // lockref equals this row's date string.
                List<viewLock> ListViewLock = new AccountingController().GetViewLockByYearId(CurrentUsers.year_id);
                var q = from p in ListViewLock where p.lockref == fdate select p;
                string dateModat = "";
                // When a lock matches, the first one's lockref2 is converted to DateTime and shown
                // as a full Shamsi date; otherwise dateModat stays empty.
                if (q.Count() > 0)
                {
                    DateTime dd = Convert.ToDateTime(q.FirstOrDefault().lockref2);
                    dateModat = objUTRooz.GetFullShamsi(dd);

                }
                // date2 is the date string converted to DateTime; it is used later for ordering
                // and date filters. bedeh and bestan start empty and get their text after the
                // loop, once the largest amount is known. viewLock is the first matching lock, or
                // the default when none matched.
                ListViewKartHesab.Add(new clsViewKartHesab
                {
                    date = fdate,
                    date2 = Convert.ToDateTime(Class_Methods.MyFunction.WMShamsiDateConvert(fdate, false)),
                    bed = bed,
                    bes = bes,
                    mandeh = mandeh,
                    san_no = san_no,
                    code = code,
                    sharh = sharh,
                    recindex = recindex,
                    factor = factor,
                    onvan = onvan,
                    ridifsan = ridifsan,
                    time = ftime,
                    kh_for = fackhfor,
                    radif = radif,
                    bedeh = "",
                    bestan = "",
                    codeMeli = item.codemelitaraf,
                    codeAgh = item.codetaraf,

                    NameTypeLevelAfloatL1 = NameTypeLevelAfloatL1,
                    NameLevelAfloatL1 = NameLevelAfloatL1,
                    NameTypeLevelAfloatL2 = NameTypeLevelAfloatL2,
                    NameLevelAfloatL2 = NameLevelAfloatL2,
                    NameTypeLevelAfloatL3 = NameTypeLevelAfloatL3,
                    NameLevelAfloatL3 = NameLevelAfloatL3,
                    dateModat = dateModat,

                    viewLock = q.FirstOrDefault()
                });
            }

            // A substation card hides the turnover label and the kh_for column and widens the
            // search label by 30 pixels.
            if (this.IDSubstation != null)
            {
                labMablagAshari.Visible = false;
                dataGridView1.Columns["kh_for"].Visible = false;
                lblSearch.Width += 30;
            }


            // Everything from here to the print call sits in one try block. An exception goes to
            // ExceptionManage, and Load then carries on with binding.
            try
            {
                // X is the largest distinct bed amount; grouping by bed removes duplicates before
                // the descending sort. On an empty list X is 0. Example: bed values 500, 0, 500
                // and 200 form groups 500, 0 and 200, so X = 500.
                var X = (from p in ListViewKartHesab.AsEnumerable()
                         group p by p.bed into grp
                         select grp.Key).OrderByDescending(p => p).FirstOrDefault();

                // When the largest debit converts to 0, the largest positive bes is used instead:
                // it is formatted with AddCamma and parsed back into X. If that parse fails,
                // TryParse sets X to 0. Example: with every bed at 0 and bes values 1200 and 300,
                // X comes from 1200.
                if (X.ToInt() == 0)
                    decimal.TryParse(ListViewKartHesab.AsEnumerable().Where(p => p.bes > 0).Select(p => p.bes).OrderByDescending(p => p).FirstOrDefault().AddCamma(), out X);

                // Fills the text columns. bedeh and bestan come from ReturnSpace with X as the
                // reference amount, and mandeh_0 holds the balance with no decimal digits.
                ListViewKartHesab.ForEach(p =>
                {
                    p.bedeh = p.bed.ReturnSpace(X);
                    p.bestan = p.bes.ReturnSpace(X);
                    p.mandeh_0 = p.mandeh.ToStrPersian(MaxDigit: 0);
                });

                // With no rows, the labels stay blank, DicParaPrint stays empty and codeExp is not
                // set.
                if (ListViewKartHesab.Count > 0)
                {
                    // If the last row's date lies in the range, that row's code, title and balance
                    // head the card; otherwise the first row's are used. The debit and credit
                    // totals cover the whole list either way.
                    if (string.Compare(ListViewKartHesab.Last().date, AzTarikh) >= 0 && string.Compare(ListViewKartHesab.Last().date, TaTarikh) <= 0)
                    {
                        labCodeAndName.Text = ListViewKartHesab.Last().code + "-" + ListViewKartHesab.Last().onvan;
                        labMandeh.Text = ListViewKartHesab.Last().mandeh.ToMoneyStr();
                        labSumBed.Text = ListViewKartHesab.Sum(p => p.bed).ToMoneyStr();
                        labSumBes.Text = ListViewKartHesab.Sum(p => p.bes).ToMoneyStr();
                        // Turnover is bes - bed over all rows, the negative of the balance: bed
                        // 500 and bes 200 give -300. This branch formats it with ToStrInt, the
                        // other branch with ToLongStr.
                        labMablagAshari.Text = ListViewKartHesab.Sum(p => p.bes - p.bed).ToStrInt();

                        // para1 is the negated turnover, that is bed - bes. In the other branch
                        // para1 is empty and paraEndMandeh carries the first row's balance.
                        DicParaPrint.Add(EnParaPrint.para1, (-ListViewKartHesab.Sum(p => p.bes - p.bed)).ToMoneyStr());
                        DicParaPrint.Add(EnParaPrint.para2, "");
                        DicParaPrint.Add(EnParaPrint.paraSumBed, labSumBed.Text);
                        DicParaPrint.Add(EnParaPrint.paraSumBes, labSumBes.Text);

                        DicParaPrint.Add(EnParaPrint.paraCodeHesab, ListViewKartHesab.Last().code.ToString());
                        DicParaPrint.Add(EnParaPrint.paraNameHesab, ListViewKartHesab.Last().onvan);
                        DicParaPrint.Add(EnParaPrint.paraMandeh, ListViewKartHesab.Last().mandeh.ToMoneyStr());
                        DicParaPrint.Add(EnParaPrint.paraEndMandeh, "");

                        codeExp = ListViewKartHesab.Last().code.ToString();
                    }
                    else
                    {
                        labCodeAndName.Text = ListViewKartHesab.First().code + "-" + ListViewKartHesab.First().onvan;
                        labMandeh.Text = ListViewKartHesab.First().mandeh.ToMoneyStr();
                        labSumBed.Text = ListViewKartHesab.Sum(p => p.bed).ToMoneyStr();
                        labSumBes.Text = ListViewKartHesab.Sum(p => p.bes).ToMoneyStr();
                        labMablagAshari.Text = ListViewKartHesab.Sum(p => p.bes - p.bed).ToLongStr();

                        DicParaPrint.Add(EnParaPrint.para1, "");
                        DicParaPrint.Add(EnParaPrint.para2, "");
                        DicParaPrint.Add(EnParaPrint.paraSumBed, labSumBed.Text);
                        DicParaPrint.Add(EnParaPrint.paraSumBes, labSumBes.Text);

                        DicParaPrint.Add(EnParaPrint.paraCodeHesab, ListViewKartHesab.First().code.ToString());
                        DicParaPrint.Add(EnParaPrint.paraNameHesab, ListViewKartHesab.First().onvan);
                        DicParaPrint.Add(EnParaPrint.paraMandeh, ListViewKartHesab.First().mandeh.ToMoneyStr());
                        DicParaPrint.Add(EnParaPrint.paraEndMandeh, ListViewKartHesab.First().mandeh.ToMoneyStr());

                        codeExp = ListViewKartHesab.Last().code.ToString();
                    }
                }


                // Merges rows that share date, kh_for, sharh, san_no and recindex into one line,
                // summing bed, bes and mandeh, then orders the lines by recindex. The summed
                // mandeh adds running balances: two merged rows with balances 500 and 300 give
                // 800.
                var q = (from s in ListViewKartHesab
                         group s by new { date = s.date, kh_for = s.kh_for, sharh = s.sharh, san_no = s.san_no, recindex = s.recindex }
                             into g select new { g.Key, bed = g.Sum(s => s.bed), bes = g.Sum(s => s.bes), mandeh = g.Sum(s => s.mandeh) }).ToList().OrderBy(s => s.Key.recindex);
                // Builds one fixed-width text line per group. date is padded right to 11, kh_for
                // to 2 and sharh to 120; then bes, bed and mandeh are padded left to 13 and san_no
                // to 7. Credit comes before debit here. A null kh_for, sharh or san_no throws
                // NullReferenceException, which the catch below handles.
                var r = from p in q select p.Key.date.PadRight(11) + p.Key.kh_for.PadRight(2) + p.Key.sharh.PadRight(120) + p.bes.ToMoneyStr().PadLeft(13) + p.bed.ToMoneyStr().PadLeft(13) + p.mandeh.ToMoneyStr().PadLeft(13) + p.Key.san_no.PadLeft(7);
                // With no rows the text is empty.
                string t = r.DefaultIfEmpty("").Aggregate((s1, s2) => s1 + Environment.NewLine + s2);

                // Two-column table of column keys and header texts for the print.
                DataTable dt = new DataTable();
                dt.Columns.AddRange(new DataColumn[]{
                    new DataColumn("kd"),
                    new DataColumn("onvan")
                });

                // Keeps only lockbep from the lock record of each row that has one.
                var y = from p in ListViewKartHesab where p.viewLock.AllQueryAreEmpty() == false select new viewLock { lockbep = p.viewLock.lockbep };

                // Visible grid columns in display order, as key and header pairs. radif becomes
                // key radif1 with a fixed header, so the print shows its own caption for that
                // column.
                var a = (from p in dataGridView1.Columns.AsEnumerable()
                         where p.Visible == true
                         orderby p.DisplayIndex
                         select new
                         {
                             kd = p.Name == "radif" ? "radif1" : p.Name,
                             onvan = p.Name == "radif" ? "شماره ردیف" : p.HeaderText
                         }).ToList();
                // When the merge flag is on, san_no is dropped. If that column is absent, Find
                // gives null and Remove just returns false.
                if (MergChekInSanad == true) a.Remove(a.Find(p => p.kd == "san_no"));
                // dt was created above and has no rows yet, so it receives the same pairs as a.
                if (dt.Rows.Count == 0)
                    a.ForEach(p => dt.Rows.Add(p.kd, p.onvan));
                DataTable dt1 = a.ToDataTable();

                Utilities.Print.ClassPrinters objPrinters = new Utilities.Print.ClassPrinters();


                // Substation cards print with the first row's codeMeli and codeAgh. First throws
                // InvalidOperationException on an empty list, and the catch handles it.
                if (IDSubstation != null)
                {
                    var query = (from p in ListViewKartHesab select new { p.codeMeli, p.codeAgh }).First();
                    objPrinters.CreateDTKartHesabTarafDari(dt, dt1, y.ToCopyVali(), labCodeAndName.Text, t, labSumBed.Text, labSumBes.Text, labMandeh.Text, labTash.Text, labTash.Text,
                        CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, AzTarikh, TaTarikh, NameSalMali, CurrentUsers.MKod, query.codeMeli, query.codeAgh, NameSubstation);
                }
                else
                {
                    // c is the last row's code as a long, or 0 when the list is empty or the
                    // conversion throws. mashin stays 0 unless cash rows are found below.
                    decimal mashin = 0; long c;
                    clsViewKartHesab objClsViewKartHesab = new clsViewKartHesab();
                    try
                    {
                        objClsViewKartHesab = ListViewKartHesab.Last();
                        c = objClsViewKartHesab.code.ToLong();
                    }
                    catch
                    {
                        c = 0;
                    }
                    if (c > 0)
                    {
                        // With no tblMashin row whose ParentId is c, the card prints in the plain
                        // form. With such a row, the TarafDari form gets that row's Shenase_Meli
                        // and Mobile.
                        if (resourceServices.GetDBD().InitializeEntity.tblMashin.Count(p => p.ParentId == c) == 0)
                        {
                            // mashin sums bed - bes over rows whose sharh contains "صندوق", with
                            // both texts normalised by ToFarsi and stripped of spaces. Example:
                            // matching rows with bed 1000 and bes 400 give 600.
                            if (ListViewKartHesab.Where(s => databaseServices.FarsiOrArabi.ToFarsi(s.sharh).Replace(" ", "").Contains(databaseServices.FarsiOrArabi.ToFarsi("صندوق").Replace(" ", ""))).Count() > 0)
                                mashin = ListViewKartHesab.Where(s => databaseServices.FarsiOrArabi.ToFarsi(s.sharh).Replace(" ", "").Contains(databaseServices.FarsiOrArabi.ToFarsi("صندوق").Replace(" ", "")))
                                    .Sum(s => s.bed - s.bes);

                            // With option H12 equal to "true", the print adds tabRasFactor's first
                            // three entries and goes ahead only when the list holds exactly three.
                            // Otherwise a message is shown and nothing is printed.
                            if (OptionControlers.GetOptionControl("H12").value == "true")
                            {
                                if (tabRasFactor == null) DoRasFactor();
                                if (tabRasFactor.Count == 3)
                                {
                                    objPrinters.CreateDTKartHesab(dt, dt1, y.ToCopyVali(), labCodeAndName.Text, t, labSumBed.Text, labSumBes.Text, labMandeh.Text, labTash.Text, labTash.Text,
                                        CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, AzTarikh, TaTarikh, labMablagAshari.Text, NameSalMali, CurrentUsers.MKod, flagNotPrice, mashin.ToString(),
                                        tabRasFactor[0].ToString(), tabRasFactor[1].ToString(), tabRasFactor[2].ToString());
                                }
                                else
                                {
                                    UserControls.UCMessageBox.Show("لطفا قبل از ایجاد چاپ نمودار تابلویی از دکمه 'ایجاد نمودار' استفاده نمائید");
                                }
                            }
                            else
                            {
                                objPrinters.CreateDTKartHesab(dt, dt1, y.ToCopyVali(), labCodeAndName.Text, t, labSumBed.Text, labSumBes.Text, labMandeh.Text, labTash.Text, labTash.Text,
                                                                    CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, AzTarikh, TaTarikh, labMablagAshari.Text, NameSalMali, CurrentUsers.MKod, flagNotPrice, mashin.ToString());
                            }
                        }
                        else
                        {
                            tblMashin Craz = resourceServices.GetDBD().InitializeEntity.tblMashin.Where(p => p.ParentId == c).FirstOrDefault();

                            objPrinters.CreateDTKartHesabTarafDari(dt, dt1, y.ToCopyVali(), labCodeAndName.Text, t, labSumBed.Text, labSumBes.Text, labMandeh.Text, labTash.Text, labTash.Text,
                           CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, AzTarikh, TaTarikh, NameSalMali, CurrentUsers.MKod,
                           Craz.Shenase_Meli, Craz.Mobile, NameSubstation);
                        }
                    }
                    else
                    {
                        // A code of 0 or less skips the tblMashin lookup and prints the plain form
                        // with mashin at 0.
                        objPrinters.CreateDTKartHesab(dt, dt1, y.ToCopyVali(), labCodeAndName.Text, t, labSumBed.Text, labSumBes.Text, labMandeh.Text, labTash.Text, labTash.Text,
                              CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, AzTarikh, TaTarikh, labMablagAshari.Text, NameSalMali, CurrentUsers.MKod, flagNotPrice, mashin.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }





            // Binds the full list and moves to the last row, so the card opens on its latest line.
            AListViewKartHesab = new Amin8BindingList<clsViewKartHesab>(ListViewKartHesab);
            ds.DataSource = AListViewKartHesab;
            ds.MoveLast();




            // With isDateModat, labTash sums bed - bes of the rows whose date2 is later than the
            // day before AzTarikh. A row stamped at midnight of AzTarikh counts; one at midnight
            // of the day before does not. Value throws when the conversion of AzTarikh returns
            // null.
            if (isDateModat)
                labTash.Text = ListViewKartHesab.Sum(p => CRooz.ToDateTimeCulture(p.date2) > Class_Methods.MyFunction.WMShamsiDateConvert(AzTarikh, false).Value.AddDays(-1) ? p.bed - p.bes : 0).ToMoneyStr();
            else
            {
                // Otherwise labTash either repeats the debit total or sums bed over the rows
                // inside AzTarikh..TaTarikh, both ends included.
                if (ShowOldMandeh == true)
                {
                    labTash.Text = labSumBed.Text;
                }
                else
                {
                    // Both the row dates and the range bounds are converted with
                    // WMShamsiDateConvert, so this test compares dates, not strings. When no row
                    // falls in the range, labTash keeps the blank set at the top of Load.
                    IEnumerable<clsViewKartHesab> ListViewKartHesab_Final_newPeyda = this.ListViewKartHesab.Where(x => Convert.ToDateTime(Class_Methods.MyFunction.WMShamsiDateConvert(x.date, false)) >= Class_Methods.MyFunction.WMShamsiDateConvert(AzTarikh, false) &&
                                Convert.ToDateTime(Class_Methods.MyFunction.WMShamsiDateConvert(x.date, false)) <= Class_Methods.MyFunction.WMShamsiDateConvert(TaTarikh, false));
                    if (ListViewKartHesab_Final_newPeyda.Any()) labTash.Text = ListViewKartHesab_Final_newPeyda.Sum(p => p.bed).ToMoneyStr();
                }
            }
            LabTashDeferent.Text = labTash.Text;
            // LabMandeh is rebuilt from the label texts as debit total minus credit total. It is
            // coloured green above zero, red below zero and white at zero, each with alpha 200.
            LabMandeh.Text = (labSumBed.Text.MoToLong() - labSumBes.Text.MoToLong()).ToMoneyStr();
            LabMandeh.BackColor = LabMandeh.Text.ToInt() > 0 ? Color.FromArgb(200, 146, 208, 80) : LabMandeh.Text.ToInt() < 0 ? Color.FromArgb(200, 255, 0, 0) : Color.FromArgb(200, 255, 255, 255);
            // Hooked only now, after ds holds the list and sits on the last row. It is then called
            // once by hand, so the position-dependent display matches that row.
            ds.PositionChanged += new EventHandler(ds_PositionChanged);
            ds_PositionChanged(null, null);

            #region SetOldGrid
            #region ColPropOfGrid
            // Reads each column's stored properties back from the grid's DBCul by column name.
            ColPro__date = CRooz.GetCulPro(dataGridView1.DBCul, "date");
            ColPro__recIndex = CRooz.GetCulPro(dataGridView1.DBCul, "recIndex");
            ColPro__san_no = CRooz.GetCulPro(dataGridView1.DBCul, "san_no");
            ColPro__Radif = CRooz.GetCulPro(dataGridView1.DBCul, "Radif");
            ColPro__kh_for = CRooz.GetCulPro(dataGridView1.DBCul, "kh_for");
            ColPro__Factor = CRooz.GetCulPro(dataGridView1.DBCul, "Factor");
            ColPro__sharh = CRooz.GetCulPro(dataGridView1.DBCul, "sharh");
            ColPro__bedeh = CRooz.GetCulPro(dataGridView1.DBCul, "bedeh");
            ColPro__code = CRooz.GetCulPro(dataGridView1.DBCul, "code");
            ColPro__onvan = CRooz.GetCulPro(dataGridView1.DBCul, "onvan");
            ColPro__bestan = CRooz.GetCulPro(dataGridView1.DBCul, "bestan");
            ColPro__tash = CRooz.GetCulPro(dataGridView1.DBCul, "tash");
            ColPro__mandeh = CRooz.GetCulPro(dataGridView1.DBCul, "mandeh");

            ColPro__nameTypeLevelAfloatL1 = CRooz.GetCulPro(dataGridView1.DBCul, "nameTypeLevelAfloatL1");
            ColPro__nameLevelAfloatL1 = CRooz.GetCulPro(dataGridView1.DBCul, "nameLevelAfloatL1");
            ColPro__nameTypeLevelAfloatL2 = CRooz.GetCulPro(dataGridView1.DBCul, "nameTypeLevelAfloatL2");
            ColPro__nameLevelAfloatL2 = CRooz.GetCulPro(dataGridView1.DBCul, "nameLevelAfloatL2");
            ColPro__nameTypeLevelAfloatL3 = CRooz.GetCulPro(dataGridView1.DBCul, "nameTypeLevelAfloatL3");
            ColPro__nameLevelAfloatL3 = CRooz.GetCulPro(dataGridView1.DBCul, "nameLevelAfloatL3");

            ColPro__checked = CRooz.GetCulPro(dataGridView1.DBCul, "checked");
            ColPro__dateModat = CRooz.GetCulPro(dataGridView1.DBCul, "dateModat");
            ColPro__dateRas = CRooz.GetCulPro(dataGridView1.DBCul, "dateRas");
            ColPro__codeMeli = CRooz.GetCulPro(dataGridView1.DBCul, "codeMeli");
            ColPro__codeAgh = CRooz.GetCulPro(dataGridView1.DBCul, "codeAgh");

            #endregion
            // Schema handed to the detail forms. Adding these columns a second time would throw
            // DuplicateNameException, so this step runs once per form.
            dtCodeHesab.Columns.AddRange(new DataColumn[] { new DataColumn("CodeDescription"),
                new DataColumn("RecIndex"), new DataColumn("Code"), new DataColumn("Onvan"), new DataColumn("NatureIDofCode"),
                new DataColumn("TypeOfCode"),
                new DataColumn("NameTypeLevelAfloatL1"),
                new DataColumn("NameLevelAfloatL1"),
                new DataColumn("NameTypeLevelAfloatL2"),
                new DataColumn("NameLevelAfloatL2"),
                new DataColumn("NameTypeLevelAfloatL3"),
                new DataColumn("NameLevelAfloatL3"),
            });
            #endregion
            dataGridView1.Focus();
        }
        /// <summary>
        /// After the form appears, selects the grid's final row (index Rows.Count - 1), scrolls it
        /// into view and deselects the first selected cell. An empty grid returns early.
        /// </summary>
        private void Browse_KartHesab_Shown(object sender, EventArgs e)
        {
            labCodeAndName.TopLeft(this).BottomRight(this);
            if (dataGridView1.Rows.Count == 0) return;
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Index;
            dataGridView1.SelectedCells[0].Selected = false;
        }
        /// <summary>
        /// Blocks closing while clsMainMenu.IsDoingSaveInClose is set. With edited checks pending,
        /// it asks Yes/No/Cancel: Yes closes when DoSaveChecked reports success, No closes without
        /// saving, and Cancel keeps the form open. Exceptions go to ExceptionManage, and the close
        /// goes ahead unless Cancel was already set.
        /// </summary>
        private void Browse_KartHesab_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (clsMainMenu.IsDoingSaveInClose)
                {
                    e.Cancel = true;
                    return;
                }

                if (ListcheckedEdited.Count > 0)
                {
                    DialogResult dr = UserControls.UCMessageBox.Show("آیا تمایل به ذخیره تغییرات می باشید؟", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (dr == DialogResult.Yes)
                    {
                        e.Cancel = !DoSaveChecked();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }

        }
        /// <summary>
        /// When a widget column is selected, moves the current cell to that column in the current
        /// row, with onvanAnbar mapped to onvan. It then stores the current cell's value, column
        /// name and row index, which DoSort and SelectRow read, and resets the picked-rows panel.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.SelectedWdigetColumn != null)
                {
                    if (dataGridView1.SelectedWdigetColumn.DataGridViewColumn.Name == "onvanAnbar")
                        dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["onvan"];
                    else
                        dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells[dataGridView1.SelectedWdigetColumn.DataGridViewColumn.Name];
                }
                if (dataGridView1.CurrentCell != null)
                {
                    value = dataGridView1.CurrentCell.Value;
                    columnName = dataGridView1.CurrentCell.OwningColumn.Name;
                    rowIndex = dataGridView1.CurrentCell.RowIndex;
                }

                // Both calls end in showPanelRowSelected(0, 0), since the list passed is empty.
                showPanelRowSelected(0, 0);
                GetBedBesRowSelected(new List<long>());
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }
        }
        /// <summary>
        /// Runs the action whose key matches the clicked button's Tag. Tags with no case, such as
        /// Ctrl_T and Ctrl_D on the tab's buttons, do nothing. Ctrl_B runs DoSearch, while CtrlB
        /// moves to the last column. Whatever runs, the grid gets the selection back in finally.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            try
            {
                BubbleButton btn = (BubbleButton)sender;
                switch (btn.Tag.ToString())
                {
                    case "F11":
                        DoSettingKartHesab();
                        break;
                    case "Ctrl_F":
                        DoForMarkaz();
                        break;
                    case "F7":
                        DoFactorNotPrice();
                        break;
                    case "F6":
                        DoChangeSalMali();
                        break;

                    case "F2":
                        DoPrintF2();
                        break;
                    case "F3":
                        DoPrintF3();
                        break;
                    case "F4":
                        DoPrintF4();
                        break;
                    case "Insert":
                        DoChangeChecked();
                        break;
                    case "Left":
                    case "Right":
                        DoSelectRow();
                        break;
                    case "Backspace":
                        // Backspace and Ctrl_Delete act only while their button is visible.
                        if (btn.Visible)
                            SelectRow();
                        break;

                    case "Ctrl_L":
                        DoSelectAll();
                        break;
                    case "Ctrl_Q":
                        DoReverseSelect();
                        break;

                    case "Ctrl_F2":
                        DoPrintPreviesF2();
                        break;
                    case "Ctrl_F3":
                        DoPrintPreviesF3();
                        break;
                    case "Ctrl_F4":
                        DoPrintPreviesF4();
                        break;
                    case "Ctrl_F6":
                        DoChekKartHesab();
                        break;
                    case "Home":
                        DoHome();
                        break;
                    case "CtrlB":
                        DoEnd();
                        break;
                    case "Ctrl_B":
                        DoSearch();
                        break;
                    case "Ctrl_S":
                        // Ctrl_S checks the access flag again before running DoRasFactor.
                        if (AccessControl.ShowMnuDetailCardAccount)
                            DoRasFactor();
                        break;


                    case "Ctrl_Delete":
                        if (btn.Visible)
                            DoExit();
                        break;
                    case "Ctrl_Enter":
                        DoFunc2();
                        break;



                    case "altF5":
                        DoShowVamDar();
                        break;
                    case "altF6":
                        DoShowVamPar();
                        break;
                    case "altF7":
                        DoShowGhestDar();
                        break;
                    case "altF8":
                        DoShowGhestPar();
                        break;
                }
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }
            finally
            {
                dataGridView1.Select();
            }
        }
        /// <summary>
        /// Any change of lblSearch.Text re-runs the filter, including when DoSearch clears it.
        /// </summary>
        private void lblSearch_TextChanged(object sender, EventArgs e)
        {
            DoSort();
        }

        /// <summary>
        /// Empty search text restores the full list and moves to the last row. Otherwise a row is
        /// kept when the field named by columnName contains value, the cell value stored by
        /// dataGridView1_CurrentCellChanged; lblSearch.Text only decides whether filtering happens.
        /// The known names are date, san_no, san_noMerge, Factor, sharh and code; for any other
        /// column no row is kept.
        /// </summary>
        private void DoSort()
        {
            try
            {
                if (ListViewKartHesab.Count == 0) return;

                if (lblSearch.Text == "")
                {
                    ds.DataSource = AListViewKartHesab;
                    ds.MoveLast();
                }
                else
                {
                    Amin8BindingList<clsViewKartHesab> LAdarShop = new Amin8BindingList<clsViewKartHesab>(ListViewKartHesab.Where(p =>
                                    ((columnName == "date") && p.date.Contains(value.ToString()))
                                || ((columnName == "san_no" || columnName == "san_noMerge") && p.san_no.Contains(value.ToString()))
                                || ((columnName == "Factor" && p.factor != null) && p.factor.Contains(value.ToString()))
                                || ((columnName == "sharh") && p.sharh.Contains(value.ToString()))
                                || ((columnName == "code") && p.code.ToString().Contains(value.ToString()))).ToList());

                    ds.DataSource = LAdarShop;

                    // Search totals of the filtered rows, or "0" when nothing matched. The balance
                    // label is blanked while a filter is active.
                    labSearchSumBed.Text = LAdarShop.Count > 0 ? LAdarShop.Sum(p => p.bed.ToDecimal()).ToMoneyStr() : "0";
                    labSearchSumBes.Text = LAdarShop.Count > 0 ? LAdarShop.Sum(p => p.bes.ToDecimal()).ToMoneyStr() : "0";

                    laSearch.Visible = true;
                    lblSearch.Visible = true;
                    laSearchSumBed.Visible = true;
                    labSearchSumBed.Visible = true;
                    laSearchSumBes.Visible = true;
                    labSearchSumBes.Visible = true;
                    LabMandeh.Text = "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block refocuses the grid and recomputes its summary row, whichever
                // branch ran.
                dataGridView1.Focus();

                dataGridView1.requireCalculate = true;
                dataGridView1.calCulateSummaryRow();
            }
        }
        /// <summary>
        /// Opens the record editor for the selected row's account with caption 1. GroupCode is the
        /// first three digits of the code, so 1010203 gives 101; a code shorter than three digits
        /// makes Substring throw. When the editor returns true, fetch(false) re-selects the row.
        /// </summary>
        private void DoMyanginKarkerdOnHesab()
        {
            try
            {
                if (ListViewKartHesab.Count == 0) return;
                if (dataGridView1.SelectedCells[0].Value == null) return;

                Form_Input.Record objRecord = new Form_Input.Record();
                var p1 = this.dataGridView1.SelectedCells[0].OwningRow.Cells["code"].Value.ToLong();
                str = new StAccount_mianganiData();
                str.Code = p1;
                str.CodeName = "";
                str.GroupCode = p1.ToString().Substring(0, 3).ToLong();
                str.GroupCodeName = "";
                str.CurrentYear = CurrentUsers.year_id.ToInt();
                str.Vaziat = 0;
                str.CurrentCaption = 1;
                if (objRecord.EditRecord("StAccount_mianganiData", "Browse_KartHesab", str) == true)
                {
                    fetch(false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Re-positions ds on the row matching the selected cell. The column name picks the search
        /// field (date, san_no, factor or sharh, otherwise code), and BindingSource.Find looks for
        /// the cell's text in it. A miss (-1) falls back to the first row. It then adds the total
        /// row and sizes the columns from their headers.
        /// </summary>
        private void fetch(bool isload)
        {
            BindingSource bind = ds;
            String columnName = this.dataGridView1.Columns[this.dataGridView1.SelectedCells[0].ColumnIndex].Name;
            String fieldName = "";
            String value_DT = "";
            switch (columnName)
            {
                case "date": fieldName = "date"; break;
                case "san_no": fieldName = "san_no"; break;
                case "factor": fieldName = "factor"; break;
                case "sharh": fieldName = "sharh"; break;
                default: fieldName = "code"; break;
            }
            value_DT = this.dataGridView1.SelectedCells[0].Value.ToString();
            int i = bind.Find(fieldName, value_DT);
            if (i < 0) i = 0;
            bind.Position = i;

            dataGridView1.AddTotalRow(true);

            dataGridView1.setColWidthByColumnHeader(true);

        }
        /// <summary>
        /// Joins SearchParam.Lambads onto the existing ds.Filter with AND. The earlier filter text
        /// is kept and extended on each call, not replaced.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            ds.Filter = this.ds.Filter + " AND " + SearchParam.Lambads;
        }
        /// <summary>
        /// Builds w =&gt; f(w.propertyName) op filterString from flags. The conversion flags apply
        /// in the order written, each wrapping the result of the one before, so several can chain.
        /// StringToNull replaces the left side with a plain object constant. The string methods are
        /// looked up on string, so the left side must be a string at those steps.
        /// </summary>
        public Expression<Func<clsViewKartHesab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression right = Expression.Constant(filterString);
            ParameterExpression propertyParam = Expression.Parameter(typeof(clsViewKartHesab), "w");
            Expression leftExpression = Expression.Property(propertyParam, propertyName);

            if (filterOperand.HasFlag(FilterOperand.StringConvertToShamsi))
                leftExpression = Expression.Call(leftExpression, typeof(string).GetMethod("ToString", new Type[] { }));
            if (filterOperand.HasFlag(FilterOperand.StringIndexOf))
                leftExpression = Expression.Call(leftExpression, typeof(string).GetMethod("IndexOf", new Type[] { typeof(string) }), right);
            if (filterOperand.HasFlag(FilterOperand.StringToInt))
                leftExpression = Expression.Call(typeof(int).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToDouble))
                leftExpression = Expression.Call(typeof(double).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToLong))
                leftExpression = Expression.Call(typeof(long).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToBoolean))
                leftExpression = Expression.Call(typeof(bool).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToDatetime))
                leftExpression = Expression.Call(typeof(DateTime).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToDatetime2))
                leftExpression = Expression.Convert(leftExpression, typeof(DateTime));
            if (filterOperand.HasFlag(FilterOperand.StringToDecimal))
                leftExpression = Expression.Call(typeof(decimal).GetMethod("Parse", new Type[] { typeof(string) }), leftExpression);
            if (filterOperand.HasFlag(FilterOperand.StringToNull))
                leftExpression = Expression.Constant(new Object());



            // Among the comparison flags, the last one set in this order wins, since each
            // overwrites finalExpression. With none set, finalExpression stays null and
            // Expression.Lambda throws ArgumentNullException. The right side stays a string
            // constant, so the Expression factory throws InvalidOperationException when the left
            // type has no such operator with a string.
            Expression finalExpression = null;
            if (filterOperand.HasFlag(FilterOperand.Equal))
                finalExpression = Expression.Equal(leftExpression, right);
            if (filterOperand.HasFlag(FilterOperand.NotEqual))
                finalExpression = Expression.NotEqual(leftExpression, right);
            if (filterOperand.HasFlag(FilterOperand.GreaterThan))
                finalExpression = Expression.GreaterThan(leftExpression, right);
            if (filterOperand.HasFlag(FilterOperand.LessThan))
                finalExpression = Expression.LessThan(leftExpression, right);
            if (filterOperand.HasFlag(FilterOperand.GreaterThanOrEqual))
                finalExpression = Expression.GreaterThanOrEqual(leftExpression, right);
            if (filterOperand.HasFlag(FilterOperand.LessThanOrEqual))
                finalExpression = Expression.LessThanOrEqual(leftExpression, right);


            Expression<Func<clsViewKartHesab, Boolean>> lambda = Expression.Lambda<Func<clsViewKartHesab, Boolean>>(finalExpression, new ParameterExpression[] { propertyParam });
            return lambda;

        }
        private void SetGrid()
        {
            // the card's columns, one a field of its rows (the names the ColPro__ fields read back); the row's
            // number and the party's codes stay hidden
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            // The first item of each pair is the column Name, which Load, DoSort, fetch and the
            // print code look up; the second item is its header text.
            string[,] columns = { { "date", "تاریخ" }, { "san_no", "شماره سند" }, { "radif", "ردیف" }, { "kh_for", "نوع" }, { "factor", "فاکتور" },
                { "sharh", "شرح" }, { "bedeh", "بدهکار" }, { "bestan", "بستانکار" }, { "mandeh", "مانده" }, { "code", "کد حساب" }, { "onvan", "عنوان حساب" },
                { "NameTypeLevelAfloatL1", "نوع سطح 1" }, { "NameLevelAfloatL1", "سطح 1" }, { "NameTypeLevelAfloatL2", "نوع سطح 2" },
                { "NameLevelAfloatL2", "سطح 2" }, { "NameTypeLevelAfloatL3", "نوع سطح 3" }, { "NameLevelAfloatL3", "سطح 3" }, { "dateModat", "تاریخ مدت" },
                { "recindex", "شماره" }, { "codeMeli", "کد ملی" }, { "codeAgh", "کد طرف" } };
            // The first 18 pairs, through dateModat, are visible. sharh is 250 wide and every
            // other column 90.
            for (int i = 0; i < columns.GetLength(0); i++)
                dataGridView1.Columns.Add(new ClsColumnProperties(columns[i, 0], columns[i, 1], columns[i, 0] == "sharh" ? 250 : 90) { Visible = i < 18 }.Column);
            // Thousands separators and no decimals: 1234567.8 shows as 1,234,568, with the
            // separator taken from the current culture.
            dataGridView1.Columns["mandeh"].DefaultCellStyle.Format = "#,0";
        }
        /// <summary>
        /// Sums bedeh and bestan and balances mandeh through CalculateSum. It then copies
        /// dataGridView1.SummaryValues 0, 1 and 2 into the debit, credit and balance labels and
        /// colours the balance as Load does.
        /// </summary>
        private void Calculate()
        {

            NewAmin8DataGridView grd = new NewAmin8DataGridView();

            grd.CalculateSum(dataGridView1.Columns["bedeh"], "sum");
            grd.CalculateSum(dataGridView1.Columns["bestan"], "sum");
            grd.CalculateSum(dataGridView1.Columns["mandeh"], "balance");

            this.labSumBed.Text = dataGridView1.SummaryValues[0].ToString();
            this.labSumBes.Text = dataGridView1.SummaryValues[1].ToString();
            this.LabMandeh.Text = dataGridView1.SummaryValues[2].ToString();
            this.LabMandeh.BackColor = LabMandeh.Text.ToInt() > 0 ? Color.FromArgb(200, 146, 208, 80) : LabMandeh.Text.ToInt() < 0 ? Color.FromArgb(200, 255, 0, 0) : Color.FromArgb(200, 255, 255, 255);
        }
        /// <summary>
        /// Binds LabTashDeferent to ds_Final. Text shows bed with the format "#,0;(#,0);Zero", so
        /// 1500 reads 1,500, -1500 reads (1,500), 0 reads Zero and a null value shows "0". Clearing
        /// first is needed because adding a second binding to an already bound property throws
        /// ArgumentException.
        /// </summary>
        private void Bindings()
        {

            this.LabTashDeferent.DataBindings.Clear();

            this.LabTashDeferent.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ds_Final, "bed", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "#,0;(#,0);Zero"));
            this.LabTashDeferent.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.ds_Final, "bed", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "2", "#,0;(#,0);Zero"));

            this.LabTashDeferent.DataBindings.Add(new UserControls.NewBinding("BackColor", this.ds_Final, "checked", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "202,AllNeedRas", "#,0;(#,0);Zero"));


        }
        /// <summary>
        /// Opens the voucher detail form asynchronously for the selected row, with caption 3 and
        /// mode 1. It toggles the F2 button's Enabled state and takes both Code and GroupCode from
        /// the row's Code cell.
        /// </summary>
        private void DoShowSanad()
        {
            try
            {
                if (ListViewKartHesab.Count == 0) return;
                BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F2");
                bBtn.Enabled = !bBtn.Enabled;

                // Row count for the detail form comes from option A34; a value that converts to 0
                // falls back to 20.
                int TedadNamayeshDarys = OptionControlers.GetOptionControl("A34").value.ToInt();
                if (TedadNamayeshDarys == 0) TedadNamayeshDarys = 20;

                dataGridView1.Select();
                // Reuses an existing str after clearing its GridContralor, so other values set by
                // an earlier form are kept. DoShowFactor and DoShowSharh create a fresh one
                // instead.
                if (str == null)
                    str = new StAccount_mianganiData();
                else
                    str.GridContralor = null;

                DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;

                str.Code = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
                str.CodeName = "";
                str.GroupCode = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
                str.GroupCodeName = Sel.Cells["Onvan"].Value.ToString();




                str.CurrentYear = CurrentUsers.year_id.ToInt();
                str.Vaziat = 0;
                str.CurrentCaption = 3;


                clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
                SoundPlay(Color.FromArgb(Sel.GetVal<int>("ColorID")));

                Form_Input.Record objRecord = new Form_Input.Record();
                // EditRecordAsync returns without waiting, so nothing here depends on the form's
                // result. The card rows, the recindex list and dtCodeHesab go with it.
                objRecord.EditRecordAsync("StAccount_mianganiData", "Browse_KartHesabDetails", new object[] { str, CurrentUsers, Program.CurrentModeHesabdary, dataGridView1.ListRecIndex, 1,
                    ListViewKartHesab,dtCodeHesab,TedadNamayeshDarys  });

            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }
        }
        /// <summary>
        /// Same setup as DoShowSanad for the invoice view, with caption 2 and mode 2, a new str
        /// each time and a blocking EditRecord call. The F3 button's Enabled state is toggled.
        /// </summary>
        private void DoShowFactor()
        {
            try
            {
                if (ListViewKartHesab.Count == 0) return;
                BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F3");
                bBtn.Enabled = !bBtn.Enabled;

                int TedadNamayeshDarys = OptionControlers.GetOptionControl("A34").value.ToInt();
                if (TedadNamayeshDarys == 0) TedadNamayeshDarys = 20;

                dataGridView1.Select();
                str = new StAccount_mianganiData();
                DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;
                str.Code = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
                str.CodeName = "";
                str.GroupCode = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
                str.GroupCodeName = Sel.Cells["Onvan"].Value.ToString();
                str.CurrentYear = CurrentUsers.year_id.ToInt();
                str.Vaziat = 0;
                str.CurrentCaption = 2;
                clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
                SoundPlay(Color.FromArgb(Sel.GetVal<int>("ColorID")));

                Form_Input.Record objRecord = new Form_Input.Record();
                objRecord.EditRecord("StAccount_mianganiData", "Browse_KartHesabDetails", new object[] { str, CurrentUsers, Program.CurrentModeHesabdary, dataGridView1.ListRecIndex, 2, ListViewKartHesab, dtCodeHesab, TedadNamayeshDarys });
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }
        }
        /// <summary>
        /// Runs only when the grid has focus and the current cell's text parses as a decimal. It
        /// opens the description view with caption 4 and mode 4 and, when that returns true, clears
        /// collapsed rows and re-positions with fetch.
        /// </summary>
        private void DoShowSharh()
        {
            decimal a;
            if (dataGridView1.ControlIsFocused == false || dataGridView1.CurrentCell == null || !decimal.TryParse(dataGridView1.CurrentCell.Value.ToString(), out a)) return;
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F4");
            bBtn.Enabled = !bBtn.Enabled;

            int TedadNamayeshDarys = OptionControlers.GetOptionControl("A34").value.ToInt();
            if (TedadNamayeshDarys == 0) TedadNamayeshDarys = 20;

            dataGridView1.Select();
            str = new StAccount_mianganiData();
            DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;
            str.Code = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.CodeName = "";
            str.GroupCode = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.GroupCodeName = Sel.Cells["Onvan"].Value.ToString();
            str.CurrentYear = CurrentUsers.year_id.ToInt();
            str.Vaziat = 0;
            str.CurrentCaption = 4;
            clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
            SoundPlay(Color.FromArgb(Sel.GetVal<int>("ColorID")));
            Form_Input.Record objRecord = new Form_Input.Record();
            bool? bl = objRecord.EditRecord("StAccount_mianganiData", "Browse_KartHesabDetails", new object[] {str,CurrentUsers 
                                         ,Program.CurrentModeHesabdary,dataGridView1.ListRecIndex,4,ListViewKartHesab,dtCodeHesab 
                                        ,TedadNamayeshDarys});

            if (bl == true)
            {
                dataGridView1.clearParentCollapsedRowIndex();
                fetch(false);
            }

        }
        /// <summary>
        /// Opens the TestTaswir form with a graph of the card. Option G433 decides which
        /// constructor is used, and A34 gives the row count, 20 when it converts to 0. Rows with
        /// Vaziat 2 are reset to 0 before the form opens.
        /// </summary>
        private void DOShowPic()
        {
            if (ListViewKartHesab.Count == 0) return;

            Elsanex.Userctrl.TestTaswir frm;
            if (OptionControlers.GetOptionControl("G433").value == "true")
            {
                frm = new Elsanex.Userctrl.TestTaswir();
            }
            else
            {
                frm = new Elsanex.Userctrl.TestTaswir(false);
            }
            int TedadNamayeshDarys = OptionControlers.GetOptionControl("A34").value.ToInt();
            if (TedadNamayeshDarys == 0) TedadNamayeshDarys = 20;
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F6");
            bBtn.Enabled = !bBtn.Enabled;

            try
            {
                foreach (DataGridViewRow item in dataGridView1.Rows)
                    if (item.GetVal<int>("Vaziat") == 2) item.SetVal("Vaziat", "0");

                DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;
                prop = new Elsanex.ClsPropertiesUserTaswir();
                prop.desc = Sel.Cells["Onvan"].Value.ToString();
                prop.besGhatei = Sel.Cells["bestan"].Value.ToString().ToDecimal().ToLongCheck(0);
                prop.bedGhatei = Sel.Cells["bedeh"].Value.ToString().ToDecimal().ToLongCheck(0);
                prop.bit = Sel.Cells["mandeh"].Value.ToString().ToDecimal().ToLongCheck(0);
                // Totals come from the second-to-last grid row (Rows.Count - 2). When the first
                // column is radif, they are read from that row's date and factor cells; otherwise
                // from bedeh and bestan.
                prop.bed = dataGridView1.Columns[0].Name == "radif" ? dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["date"].Value.ToString().ToDecimal() : dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["bedeh"].Value.ToString().ToDecimal();
                prop.bes = dataGridView1.Columns[0].Name == "radif" ? dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["factor"].Value.ToString().ToDecimal() : dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["bestan"].Value.ToString().ToDecimal();
                // cnt2 is 2 when the row with the latest date string has a credit amount,
                // otherwise 1.
                prop.cnt2 = ListViewKartHesab.OrderByDescending(p => p.date).First().bes > 0 ? 2 : 1;
                frm.Graph(ListViewKartHesab, prop, frm, Program.PicPath);
                frm.txtCode.Text = Sel.Cells["Code"].Value.ToString();
                frm.btnOnvanDown.Enabled = false;
                frm.btnOnvanUp.Enabled = false;
                frm.MdiParent = this.MdiParent;
                clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
                frm.Row = TedadNamayeshDarys;
                frm.Show();
            }
            catch (Exception ex)
            {
                clsPublicFunction.Common.ExceptionManage(ex);
            }
        }
        /// <summary>
        /// Toggles the current row's checked box and keeps ListcheckedEdited as the set of rows
        /// whose box differs from ListChecked. A row that is in ListChecked is added when unchecked
        /// and removed when rechecked; a row that is not in it is added when checked and removed
        /// when unchecked. Example: checking a row absent from ListChecked adds its recindex, and
        /// unchecking it again removes it.
        /// </summary>
        private void DoSetChecked()
        {
            if (ListViewKartHesab.Count == 0) return;
            if (dataGridView1.CurrentCell == null) return;

            if (ListViewKartHesab != null)
            {
                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dataGridView1.CurrentRow.Cells["checked"];

                if (dataGridView1.CurrentCell == null)
                    check.Value = false;
                else
                    check.Value = !(bool)check.Value;

                // Finds the card row for the current grid row's recindex and tests whether
                // ListChecked holds it; that decides which of the two rules below applies.
                if (ListChecked.Exists(p => p == ListViewKartHesab.Default((p1) => p1.recindex == dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex], false).recindex))
                {
                    if ((bool)check.Value == false)
                    {
                        if (!ListcheckedEdited.Exists(p => p == dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]))
                            ListcheckedEdited.Add((long)dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]);
                    }
                    else
                    {
                        if (ListcheckedEdited.Exists(p => p == dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]))
                            ListcheckedEdited.Remove((long)dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]);
                    }
                }
                else
                {
                    if ((bool)check.Value == true)
                    {
                        if (!ListcheckedEdited.Exists(p => p == dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]))
                            ListcheckedEdited.Add((long)dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]);
                    }
                    else
                    {
                        if (ListcheckedEdited.Exists(p => p == dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]))
                            ListcheckedEdited.Remove((long)dataGridView1.ListRecIndex[dataGridView1.CurrentCell.RowIndex]);
                    }
                }
            }
        }
        /// <summary>
        /// When the second-to-last grid row has a kh_for value, asks a Yes/No question naming that
        /// row's account, with No as the default, and stops on No. It then toggles the Insert
        /// button and opens hesab_mark with setting 4.
        /// </summary>
        private void DoChangeChecked()
        {
            if (ListViewKartHesab.Count == 0) return;

            if (dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["kh_for"].Value != null)
            {
                DialogResult dr = UserControls.UCMessageBox.Show("آیا مطمئن هستید که از حساب " + dataGridView1.Rows[dataGridView1.Rows.Count - 2].Cells["onvan"].Value.ToString() + " خارج می شوید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.No) return;
            }

            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "Insert");
            bBtn.Enabled = !bBtn.Enabled;

            // Without an MDI parent, the form is kept TopMost only while hesab_mark is being
            // shown.
            if (this.MdiParent == null)
                this.TopMost = true;

            Elsanex.UserControlSetting.hesab_mark ins = new UserControlSetting.hesab_mark();
            ins.MdiParent = this.MdiParent;
            ins.clickTest = 0;
            ins.DoForSetting(CurrentUsers, 4);
            clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
            ins.Show();
            if (this.MdiParent == null)
                this.TopMost = false;
        }
        /// <summary>
        /// Reports success to FormClosing; a false result would keep the form open.
        /// </summary>
        private bool DoSaveChecked()
        {
            return true;
        }
        /// <summary>
        /// Fills the next row's empty tash with 0 and its empty mandeh with bedeh - bestan + tash:
        /// bedeh 700, bestan 200 and tash 0 give 500. When the current row is at index Rows.Count -
        /// 2, or the next row reaches past the visible area, a Scroll handler is attached;
        /// otherwise only the current row is selected.
        /// </summary>
        private void changeRow()
        {
            if (ListViewKartHesab.Count == 0) return;
            if (dataGridView1.CurrentCell == null) return;
            if (dataGridView1.SelectedCells.Count > 0)
            {
                Rectangle Reg = dataGridView1.GetRowDisplayRectangle(dataGridView1.CurrentCell.RowIndex + 1, true);
                if (Convert.ToString(dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["tash"].Value) == "")
                {
                    dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["tash"].Value = "0";
                    dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["mandeh"].Value = "0";
                    dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["mandeh"].Value = (dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["bedeh"].Value.ToDecimal() - dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["bestan"].Value.ToDecimal() + dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["tash"].Value.ToDecimal()).ToString();
                }
                if (Convert.ToString(dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["mandeh"].Value) == "")
                {
                    dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["mandeh"].Value = "0";
                    dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["mandeh"].Value = dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["bedeh"].Value.ToDecimal() - dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["bestan"].Value.ToDecimal() + dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index + 1].Cells["tash"].Value.ToDecimal();
                }
                if (dataGridView1.CurrentCell.RowIndex == dataGridView1.Rows.Count - 2 || Reg.Bottom > dataGridView1.DisplayRectangle.Bottom)
                    dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(dataGridView1_Scroll);
                else if (dataGridView1.CurrentCell.RowIndex < dataGridView1.Rows.Count - 2)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
                }
            }
        }
        /// <summary>
        /// Adds the current row's recindex, taken from rowIndex, to ListChecked once. Then, for
        /// every grid row but the last, it paints the date cell light blue on the current row and
        /// white elsewhere, and selects the rows whose recindex is in ListChecked.
        /// </summary>
        private void SelectRow()
        {

            if (!ListChecked.Contains((long)dataGridView1.ListRecIndex[rowIndex]))
            {
                ListChecked.Add((long)dataGridView1.ListRecIndex[rowIndex]);
            }
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                dataGridView1.Rows[i].Cells["date"].Style.BackColor = (rowIndex == i) ? Color.LightBlue : Color.White;
                // Convert.ToInt32 throws OverflowException for a recindex above int.MaxValue; the
                // int result is widened to long for Contains.
                dataGridView1.Rows[i].Selected = (ListChecked.Contains(Convert.ToInt32(dataGridView1.ListRecIndex[i]))) ? true : false;
            }
            GetBedBesRowSelected(ListChecked);
            dataGridView1.Refresh();
        }
        /// <summary>
        /// Sums debit and credit of the card rows whose recindex is in the given list. Each amount
        /// is cast to long first, so 12.7 counts as 12. The count text written to labChecked1 is
        /// replaced by showPanelRowSelected right after. An empty card or an empty list shows
        /// zeros.
        /// </summary>
        private void GetBedBesRowSelected(List<long> ListNewChecked)
        {

            if (ListViewKartHesab.Count == 0)
            {
                showPanelRowSelected(0, 0);
                return;
            }

            decimal SumSelectBed = 0, SumSelectBes = 0;
            if (ListNewChecked.Count > 0)
            {
                var q = ListViewKartHesab.Where(p => ListNewChecked.Contains(p.recindex)).OrderBy(p => p.date2).ToList();
                labChecked1.Text = "                   تعداد ردیف های انتخاب شده : " + q.Count();
                SumSelectBed = q.Sum(p => ((long)p.bed).ToDecimal());
                SumSelectBes = q.Sum(p => ((long)p.bes).ToDecimal());
            }

            showPanelRowSelected(SumSelectBed, SumSelectBes);

        }
        /// <summary>
        /// Writes the plain decimal sums into the two labels and a single caption line into
        /// labChecked1.
        /// </summary>
        private void showPanelRowSelected(decimal sumBed, decimal sumBes)
        {
            lblSumBed.Text = sumBed.ToString();
            lblSumBes.Text = sumBes.ToString();
            labChecked1.Text = "                   جمع بدهکار : " + sumBed + " ریال" + "                    جمع بستانکار : " + sumBes + " ریال";
        }
        /// <summary>
        /// Ctrl_F2 previews and F2 prints through the same DoPrintF2; the same pairing holds for F3
        /// and F4.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            DoPrintF2(true);
        }
        private void DoPrintF2()
        {
            DoPrintF2(false);
        }
        /// <summary>
        /// Prints or previews the grid's HTML with the totals. Outside a substation, ClassPrinters
        /// is given tabRasFactor[0] to [2], so fewer than three entries throw
        /// ArgumentOutOfRangeException. Here mashin1 is the first matching cash row's bed - bes, 0
        /// when there is none, whereas Load and DoPrintF4 sum all matching rows.
        /// </summary>
        private void DoPrintF2(bool Preview)
        {
            if (ListViewKartHesab.Count() == 0) return;

            // An empty tabRasFactor is filled through DoRasFactor, which builds it from the
            // current row.
            if (tabRasFactor == null || tabRasFactor.Count == 0) DoRasFactor();
            string mashin = "صندوق";
            Utilities.Print.ClassPrinters ObjPrint;
            string CodeNamTaraf = labCodeAndName.Text;

            string sellines = dataGridView1.ExportHtml();
            var ColHardCopy = (from s in dataGridView1.Columns.AsEnumerable()
                               where s.Visible == true
                               orderby s.DisplayIndex
                               select new { kd = s.Name == "radif" ? "radif1" : s.Name, onvan = s.Name == "radif" ? "شماره ردیف" : s.HeaderText }).ToList();
            if (MergChekInSanad == true)
            {
                ColHardCopy.Remove(ColHardCopy.Find(p => p.kd == "san_no"));
            }

            var y = from p in ListViewKartHesab where p.viewLock.AllQueryAreEmpty() == false select new viewLock { lockbep = p.viewLock.lockbep };

            if (IDSubstation != null)
            {
                var query = (from p in ListViewKartHesab select new { p.codeMeli, p.codeAgh }).First();
                ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                                                 labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, ColHardCopy.ToDataTable(), AzTarikh, TaTarikh,
                                                 labSumBes.Text.MoToLong().ToString(), y.ToCopyVali(), NameSalMali, CurrentUsers.MKod, query.codeMeli, query.codeAgh, NameSubstation);
            }
            else
            {
                var query3 = ListViewKartHesab.Last();
                long c = query3.code.ToLong();
                #region mashin
                // The same choice as in Load between the cash-box form and tblMashin, keyed by the
                // last row's code.
                if (resourceServices.GetDBD().InitializeEntity.tblMashin.Count(p => p.ParentId == c) == 0)
                {
                                         
                    decimal mashin1 = (from s in ListViewKartHesab    // Query
                                       where databaseServices.FarsiOrArabi.ToFarsi(s.sharh).Replace(" ", "").Contains(databaseServices.FarsiOrArabi.ToFarsi(mashin).Replace(" ", "")) == true
                                       select s.bed - s.bes).FirstOrDefault<decimal>(); //End query
                    ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                                                labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, ColHardCopy.ToDataTable(), AzTarikh, TaTarikh,
                                                labMablagAshari.Text, y.ToCopyVali(), NameSalMali, CurrentUsers.MKod, flagNotPrice, Convert.ToString(mashin1),
                                                tabRasFactor[0].ToString(), tabRasFactor[1].ToString(), tabRasFactor[2].ToString());
                }
                #endregion
                else
                {
                    tblMashin Craz = resourceServices.GetDBD().InitializeEntity.tblMashin.Where(p => p.ParentId == c).FirstOrDefault();

                    ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                                                    labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, ColHardCopy.ToDataTable(), AzTarikh, TaTarikh,
                                                    labMablagAshari.Text, y.ToCopyVali(), NameSalMali, CurrentUsers.MKod, Craz.Shenase_Meli, Craz.Mobile, NameSubstation,
                                                    tabRasFactor[0].ToString(), tabRasFactor[1].ToString(), tabRasFactor[2].ToString());
                }
            }

            // A preview is shown directly. A print first checks CheckSetrarPerInVaziatSho for the
            // branch, report and user, and shows an error message when that check returns false.
            if (Preview == true)
                ObjPrint.ShowPreviewF2(this.pESetrr);
            else
            {
                if (Class_Methods.MyFunction.CheckSetrarPerInVaziatSho(CurrentUsers.Branch_Name, this.pESetrr.ToInt(), CurrentUsers.user_name))
                    ObjPrint.PrintPreview();
                else
                    UserControls.UCMessageBox.Show("این گزارش قبلا مشاهده شده است و قادر به پرینت آن نمی باشید", "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
        }
        private void DoPrintPreviesF4()
        {
            DoPrintF4(true);
        }
        private void DoPrintF4()
        {
            DoPrintF4(false);
        }
        /// <summary>
        /// Like DoPrintF2 without the tabRasFactor values. mashin is summed over all rows whose
        /// sharh contains "صندوق" after Farsi normalisation and space removal.
        /// </summary>
        private void DoPrintF4(bool Preview)
        {
            if (ListViewKartHesab.Count() == 0) return;

            Utilities.Print.ClassPrinters ObjPrint;
            string CodeNamTaraf = labCodeAndName.Text, sellines = dataGridView1.ExportHtml();
            var q = dataGridView1.Columns.AsEnumerable().Where(p => p.Visible).OrderBy(p => p.DisplayIndex).
                Select(p => new { kd = p.Name == "radif" ? "radif1" : p.Name, onvan = p.Name == "radif" ? "شماره ردیف" : p.HeaderText }).ToList();

            var y = from p in ListViewKartHesab where p.viewLock.AllQueryAreEmpty() == false select new viewLock { lockbep = p.viewLock.lockbep };

            if (MergChekInSanad == true)
                q.Remove(q.Find(p => p.kd == "san_no"));

            if (IDSubstation != null)
            {
                var query = (from p in ListViewKartHesab select new { p.codeMeli, p.codeAgh }).First();
                ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                        labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, q.ToDataTable(), AzTarikh, TaTarikh, labSumBes.Text.MoToLong().ToString(), y.ToCopyVali(), NameSalMali, CurrentUsers.MKod,
                        query.codeMeli, query.codeAgh, NameSubstation);
            }
            else
            {
                decimal mashin;
                var query1 = ListViewKartHesab.Last();
                long c = query1.code.ToLong();
                if (resourceServices.GetDBD().InitializeEntity.tblMashin.Count(p => p.ParentId == c) == 0)
                {
                    if (ListViewKartHesab.Where(p => databaseServices.FarsiOrArabi.ToFarsi(p.sharh).Replace(" ", "").Contains(databaseServices.FarsiOrArabi.ToFarsi("صندوق").Replace(" ", ""))).Count() > 0)
                        mashin = (ListViewKartHesab.Where(p => databaseServices.FarsiOrArabi.ToFarsi(p.sharh).Replace(" ", "").Contains(databaseServices.FarsiOrArabi.ToFarsi("صندوق").Replace(" ", ""))).Sum(p => p.bed - p.bes));
                    else
                        mashin = 0;

                    ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                             labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, q.ToDataTable(), AzTarikh, TaTarikh, labMablagAshari.Text,
                             y.ToCopyVali(), NameSalMali, CurrentUsers.MKod, flagNotPrice, mashin.ToString());
                }
                else
                {
                    tblMashin Craz = resourceServices.GetDBD().InitializeEntity.tblMashin.Where(p => p.ParentId == c).FirstOrDefault();

                    ObjPrint = new Utilities.Print.ClassPrinters(sellines, CodeNamTaraf, labSumBed.Text, labSumBes.Text, labTash.Text,
                            labTash.Text, CurrentUsers.Moassese_Name, CurrentUsers.Branch_Name, CurrentUsers.user_name, q.ToDataTable(), AzTarikh, TaTarikh,
                            labMablagAshari.Text, y.ToCopyVali(), NameSalMali, CurrentUsers.MKod, Craz.Shenase_Meli, Craz.Mobile, NameSubstation);
                }

            }

            if (Preview == true)
                ObjPrint.ShowPreviewF4(this.pESetrr);
            else
            {
                if (Class_Methods.MyFunction.CheckSetrarPerInVaziatSho(CurrentUsers.Branch_Name, this.pESetrr.ToInt(), CurrentUsers.user_name))
                    ObjPrint.PrintPreview();
                else
                    UserControls.UCMessageBox.Show("این گزارش قبلا مشاهده شده است و قادر به پرینت آن نمی باشید", "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
        }
        private void DoPrintPreviesF3()
        {
            DoPrintF3(true);
        }
        private void DoPrintF3()
        {
            DoPrintF3(false);
        }
        /// <summary>
        /// DoRasFactor calls this with true between its two DoFunc2 calls; on an empty card it
        /// returns at once.
        /// </summary>
        private void DoPrintF3(bool Preview)
        {
            if (ListViewKartHesab.Count() == 0) return;
        }
        /// <summary>
        /// Shows the graph form, keeping this form TopMost while it opens when there is no MDI
        /// parent.
        /// </summary>
        private void DoForMarkaz()
        {
            if (ListViewKartHesab.Count() == 0) return;

            if (this.MdiParent == null)
                this.TopMost = true;
            DOShowPic();
            if (this.MdiParent == null)
                this.TopMost = false;
        }
        /// <summary>
        /// Opens chart_moeen with setting 5; the F11 button is disabled rather than toggled.
        /// </summary>
        private void DoSettingKartHesab()
        {
            Elsanex.UserControlSetting.chart_moeen ins = new UserControlSetting.chart_moeen();
            ins.MdiParent = this.MdiParent;
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F11");
            bBtn.Enabled = false;
            ins.clickTest = 0;
            ins.DoForSetting(CurrentUsers, 5);
            clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
            ins.Show();
        }
        /// <summary>
        /// Shows a message, sets the F7 caption from the current flag before flipping the flag,
        /// then opens the record editor.
        /// </summary>
        private void DoFactorNotPrice()
        {
            if (ListViewKartHesab.Count() == 0) return;

            UserControls.UCMessageBox.Show("تغییر نمودن این مورد تا خروج و باز نمودن مجدد حسابداری اعمال نخواهد شد");
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F7");
            bBtn.Enabled = false;
            bBtn.Text = (this.flagNotPrice == true) ? "نمایش فاکتور با قیمت" : "نمایش فاکتور بدون قیمت";
            // !this.flagNotPrice == true means (!flag) == true, which is simply !flag, so the flag
            // flips.
            this.flagNotPrice = !this.flagNotPrice == true;
            DoMyanginKarkerdOnHesab();
        }
        /// <summary>
        /// Opens the year-change control for the current year_id and disables F6.
        /// </summary>
        private void DoChangeSalMali()
        {
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "F6");
            bBtn.Enabled = false;
            UserControlSetting.Ucchangeyear ins = new UserControlSetting.Ucchangeyear();
            ins.clickTest = 0;
            ins.changeyear(CurrentUsers.year_id);
            ins.Show();
        }
        /// <summary>
        /// Opens the lookup form on CheckKartHesabView with no preselected ids and number 2, and
        /// disables Ctrl_F6.
        /// </summary>
        private void DoChekKartHesab()
        {
            if (ListViewKartHesab.Count == 0) return;

            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "Ctrl_F6");
            bBtn.Enabled = false;
            Browse_LookupForm ins = new Browse_LookupForm(Utilities.EnMode.Show, CurrentUsers, "CheckKartHesabView", new List<long>(), CurrentUsers.year_id);
            ins.number = 2;
            clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
            ins.Show();
        }
        /// <summary>
        /// Toggles the search box. If lblSearch is disabled, the search labels are shown and its
        /// text is cleared, which runs DoSort through TextChanged. label1 takes the inverse of
        /// lblSearch's old visibility and lblSearch flips, so both end in the same state. When the
        /// box ends hidden, the current cell returns to the first row's date.
        /// </summary>
        private void DoSearch()
        {
            BubbleButton bBtn = amin8BubbleBar1.Buttons.Find(p => p.Tag == "Ctrl_B");
            bBtn.Enabled = false;
            if (lblSearch.Enabled == false)
            {
                laSearch.Visible = true;
                lblSearch.Visible = true;
                laSearchSumBed.Visible = true;
                labSearchSumBed.Visible = true;
                laSearchSumBes.Visible = true;
                labSearchSumBes.Visible = true;
                LabMandeh.Text = "";
                lblSearch.Text = "";
            }
            this.label1.Visible = !this.lblSearch.Visible == true;
            lblSearch.Visible = !this.lblSearch.Visible == true;
            this.label1.Text = "           جستجو بر اساس " + dataGridView1.CurrentCell.OwningColumn.HeaderText;
            DoSort();
            if (lblSearch.Visible == true)
                lblSearch.Select();
            else
            {
                int i = 0;
                dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["date"];
                dataGridView1.Rows[i].Selected = true;
            }
        }
        /// <summary>
        /// Rebuilds the summary from the current row after clearing the three lists; the two
        /// DoFunc2 calls flip the mode twice. Starting in mode 3, the first call moves to 4,
        /// SelectRow adds the current row, and the second call returns to 3 and builds tabRasFactor
        /// from it. Starting in mode 4, the first call finds ListChecked empty, shows a message and
        /// stays in 4; after SelectRow, the second call moves to 3 and builds tabRasFactor.
        /// </summary>
        private void DoRasFactor()
        {
            if (ListViewKartHesab.Count() == 0) return;

            ListRadifInRas.Clear();
            ListChecked.Clear();
            ListcheckedEdited.Clear();

            DoFunc2();
            SelectRow();
            DoPrintF3(true);
            DoFunc2();
        }
        /// <summary>
        /// Returns one clsΚartΗesabRas for the rows in ListRadifInRas. bed and bes are their sums
        /// after casting each amount to long. date is the date of the first row after ordering,
        /// descending, by ParIIF of membership, date2 and DateTime.MinValue. The one-element
        /// GroupBy yields a single group, so the result is that one entry.
        /// </summary>
        private clsΚartΗesabRas getClsΚartΗesabRas()
        {
            return new List<viewhesab>
                       {
                            new viewhesab
                            {
                                bed = ListViewKartHesab.Where(z => ListRadifInRas.Contains(z.recindex)).Sum(z => (long)z.bed),
                                bes = ListViewKartHesab.Where(z => ListRadifInRas.Contains(z.recindex)).Sum(z => (long)z.bes),
                                date = ListViewKartHesab.OrderByDescending(p => (ListRadifInRas.Contains(p.recindex)).ParIIF(p.date2,DateTime.MinValue)).FirstOrDefault().date,
                            }
                       }
                .GroupBy(p => new { p.bed, p.bes }).Select(p => new clsΚartΗesabRas
                {
                    date = p.Max(s => s.date),
                    bed = p.Key.bed,
                    bes = p.Key.bes,
                }).FirstOrDefault();

        }
        /// <summary>
        /// Flips ColorIDRas between 3 and 4. Going to 4 recolours rows and hides the summary
        /// panels. Going to 3 rebuilds tabRasFactor from ListChecked, fills the summary labels and,
        /// when entries exist, shows the panel and may open the graph form. With no entries it
        /// shows a message and switches the mode back, so an empty selection leaves the mode as it
        /// was.
        /// </summary>
        private void DoFunc2()
        {
            if (ColorIDRas == 3)
            {
                ColorIDRas = 4;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    if (row.GetVal<Color>("BackColor") == Color.FromArgb(ColorIDRas))
                        row.ChangeColorIDRow(3);

                bBtnCtrlEnter.Image = clsDirectory.n_images().ralc3();
                SetVisibleTblRasFac(false);
                tLPanelRowSelected.Visible = false;
            }

            else if (ColorIDRas == 4)
            {
                ColorIDRas = 3;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                    if (row.GetVal<Color>("BackColor") == Color.FromArgb(ColorIDRas))
                        row.ChangeColorIDRow(3);

                bBtnCtrlEnter.Image = clsDirectory.n_images().ralc();
                dataGridView1.Focus();
                // A new list each time, so entries from an earlier run do not carry over.
                tabRasFactor = new ArrayList();
                List<decimal?> listsandoghSum = new List<decimal?>();
                listsandoghSum.Add(0);
                listsandoghSum.Add(0);
                // For each picked recindex, every card row with that recindex adds an entry, and
                // the grid rows are scanned once per entry.
                foreach (var item in ListChecked)
                {
                    ListViewKartHesab.Where(x => x.recindex == item).ToList().ForEach(
                                   p =>
                                   {
                                       tabRasFactor.Add(new clsΚartΗesabRas
                                                       {
                                                           date = p.date,
                                                           bed = p.bed,
                                                           bes = p.bes,
                                                       }
                                                        );

                                       foreach (DataGridViewRow row in dataGridView1.Rows)
                                           if (row.GetVal<Color>("BackColor") == Color.FromArgb(3))
                                           {
                                               // Rows whose san_no starts with "س" add their bedeh
                                               // to the first sum, the others to the second. Both
                                               // sums are decimal?, so one null bedeh makes that
                                               // sum null from then on. An empty san_no makes
                                               // Substring throw ArgumentOutOfRangeException.
                                               if (row.Cells["san_no"].Value.ToString().Substring(0, 1) == "س")
                                                   listsandoghSum[0] = listsandoghSum[0] + row.Cells["bedeh"].Value.ToDecimalOrNull();
                                               else
                                                   listsandoghSum[1] = listsandoghSum[1] + row.Cells["bedeh"].Value.ToDecimalOrNull();
                                               row.ChangeColorIDRow(ColorIDChecked);
                                           }
                                           else if (row.Cells["san_no"].Value.ToString().Substring(0, 1) != "س")
                                           {
                                               row.ChangeColorIDRow(ColorIDChecked);
                                           }
                                   });

                }
                // query1 is the earliest date, by string order, among entries with no debit, and
                // query2 the earliest among entries with no credit. Each is null when no entry
                // qualifies.
                var query1 = (from item in tabRasFactor.Cast<clsΚartΗesabRas>()
                              where item.bed == 0
                              orderby item.date
                              select item.date).FirstOrDefault();
                var query2 = (from item in tabRasFactor.Cast<clsΚartΗesabRas>()
                              where item.bes == 0
                              orderby item.date
                              select item.date).FirstOrDefault();
                // Totals of the picked entries. q = debit - credit colours LabMandeh as in Load
                // and puts a "-" mark on the label of the larger side.
                LblRasBed.Text = tabRasFactor.Cast<clsΚartΗesabRas>().Sum(p => p.bed).ToMoneyStr();
                LblRasBes.Text = tabRasFactor.Cast<clsΚartΗesabRas>().Sum(p => p.bes).ToMoneyStr();
                lblSumRasBed.Text = LblRasBed.Text;
                lblSumRasBes.Text = LblRasBes.Text;
                var q = (lblSumRasBed.Text.MoToLong() - lblSumRasBes.Text.MoToLong());
                LabMandeh.BackColor = q > 0 ? Color.FromArgb(200, 146, 208, 80) : q < 0 ? Color.FromArgb(200, 255, 0, 0) : Color.FromArgb(200, 255, 255, 255);

                lblTpicSumRasBes.Text = q < 0 ? "-" : "";
                lblTpicSumRasBed.Text = q > 0 ? "-" : "";

                // The latest entry date, cut to its first eight characters, is shown for both
                // sides; it is blank when there are no entries.
                lblTarikhRasBed.Text = tabRasFactor.Count > 0 ? tabRasFactor.Cast<clsΚartΗesabRas>().Select(p => p.date).OrderByDescending(p => p).First().Substring(0, 8) : "";
                lblTarikhRasBes.Text = lblTarikhRasBed.Text;
                // The two cash sums give opposite figures: a first sum of 900 and a second of 400
                // put 500 in lblSumBed and -500 in lblSumBes.
                lblSumBes.Text = (-listsandoghSum[0] + listsandoghSum[1]).ToMoneyStr();
                lblSumBed.Text = (listsandoghSum[0] - listsandoghSum[1]).ToMoneyStr();
                var y = (lblSumBed.Text.MoToLong() - lblSumBes.Text.MoToLong());

                lblTpicSumBes.Text = y < 0 ? "-" : "";
                lblTpicSumBed.Text = y > 0 ? "-" : "";


                if (tabRasFactor.Count > 0)
                {

                    // Earliest no-credit and no-debit dates, cut to eight characters, or "0" when
                    // there is none.
                    lblTarikhMabRasBes.Text = query2 == null ? "0" : query2.Substring(0, 8);
                    lblTarikhMabRasBed.Text = query1 == null ? "0" : query1.Substring(0, 8);

                    lblSumRasBes.Visible =
                    lblSumRasBed.Visible =
                    LblRasBes.Visible =
                    LblRasBed.Visible =
                    lblTarikhRasBed.Visible =
                    lblTarikhRasBes.Visible =
                    lblTarikhMabRasBed.Visible =
                    lblTarikhMabRasBes.Visible =
                    lblTpicMabTarikhRasBed.Visible =
                    lblTpicTarikhMabRasBes.Visible =
                    lblTpicMabTarikhRasBed.Visible =
                    lblTpicTarikhMabRasBes.Visible =
                    lblTpicTarikhRasBed.Visible =
                    lblTpicTarikhRasBes.Visible =
                    lblTpicSumRasBed.Visible =
                    lblTpicSumRasBes.Visible =
                    LblTpicRasBed.Visible =
                    LblTpicRasBes.Visible = tLPanelRasFactor.Visible = true;



                    // Tells the bound grid to re-read its items, so the new row colours show.
                    ds.ResetBindings(false);

                    if (ListRadifInRas.Count() > 0)
                    {
                        dataGridView1.Select();

                        Elsanex.UserControlSetting.GraphGetRow bi = new UserControlSetting.GraphGetRow();

                        bi.clickTest = 0;
                        // ListRowCount is first the count of rows whose date2 equals the first
                        // entry's date (both bounds are that day), and DoForSettingGraph uses that
                        // value. After the call it is replaced by the count of rows dated within
                        // AzTarikh..TaTarikh.
                        bi.ListRowCount = ListViewKartHesab.Count(p => p.date2 >= CRooz.ToDateTime(tabRasFactor.Cast<clsΚartΗesabRas>().Select(s => s.date).FirstOrDefault().ToDateTimeCulture().ToShort()) && p.date2 <= CRooz.ToDateTime(tabRasFactor.Cast<clsΚartΗesabRas>().Select(s => s.date).FirstOrDefault().ToDateTimeCulture().ToShort()));
                        DoForSettingGraph(bi, CurrentUsers);
                        clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;
                        bi.ListRowCount = this.ListViewKartHesab.Count(p => string.Compare(p.date, this.AzTarikh) >= 0 && string.Compare(p.date, this.TaTarikh) <= 0);
                    }
                }
                else
                {
                    // With no picked rows, a message asks for a selection and the mode switch made
                    // above is undone.
                    UserControls.UCMessageBox.Show("لطفا ابتدا ردیف های واقعه خود را گزینش نمائید");
                    if (ColorIDRas == 3)
                    {
                        ColorIDRas = 4;
                        bBtnCtrlEnter.Image = clsDirectory.n_images().ralc3();
                    }
                    else
                    {
                        ColorIDRas = 3;
                        bBtnCtrlEnter.Image = clsDirectory.n_images().ralc();
                    }
                }
            }

        }
        /// <summary>
        /// Shows or hides the summary labels together with labEndMandeh. LblTpicRasBes is not in
        /// this chain, so it keeps the state DoFunc2 last gave it.
        /// </summary>
        private void SetVisibleTblRasFac(bool Visible)
        {
            lblSumRasBed.Visible =
            lblSumRasBes.Visible =
            LblRasBes.Visible =
            LblRasBed.Visible =
            lblTarikhRasBed.Visible =
            lblTarikhRasBes.Visible =
            lblTarikhMabRasBed.Visible =
            lblTarikhMabRasBes.Visible =
            lblTpicMabTarikhRasBed.Visible =
            lblTpicTarikhMabRasBes.Visible =
            lblTpicMabTarikhRasBed.Visible =
            lblTpicTarikhMabRasBes.Visible =
            lblTpicTarikhRasBed.Visible =
            lblTpicTarikhRasBes.Visible =
            lblTpicSumRasBed.Visible =
            lblTpicSumRasBes.Visible =
            labEndMandeh.Visible =
            LblTpicRasBed.Visible = tLPanelRasFactor.Visible = Visible;
        }
        /// <summary>
        /// Moves to the first column of the current row. It returns when the grid is unfocused,
        /// empty, has no current cell or is already in that column; DoEnd does the same for the
        /// last column.
        /// </summary>
        private void DoHome()
        {
            if (dataGridView1.ControlIsFocused == false || dataGridView1.RowCount == 0 || dataGridView1.CurrentCell == null || dataGridView1.CurrentCell.ColumnIndex == 0)
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0];
        }
        private void DoEnd()
        {
            if (dataGridView1.ControlIsFocused == false || dataGridView1.RowCount == 0 || dataGridView1.CurrentCell == null || dataGridView1.CurrentCell.ColumnIndex == (dataGridView1.ColumnCount - 1))
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[dataGridView1.ColumnCount - 1];
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoSelectRow()
        {
        }
        /// <summary>
        /// Marks every card row dated within AzTarikh..TaTarikh, by text comparison: in mode 3 by
        /// replacing ListRadifInRas, otherwise by replacing ListChecked. The colour is written to
        /// every grid row, and the current row ends selected.
        /// </summary>
        private void DoSelectAll()
        {

            if (ColorIDRas == 3)
            {
                ListRadifInRas = ListViewKartHesab.Where(p => string.Compare(p.date, AzTarikh) >= 0 && string.Compare(p.date, TaTarikh) <= 0).Select(p => p.recindex).ToList();
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                    dr.Cells["BackColor"].Value = ColorIDRas;
            }
            else
            {
                ListChecked = ListViewKartHesab.Where(p => string.Compare(p.date, AzTarikh) >= 0 && string.Compare(p.date, TaTarikh) <= 0).Select(p => p.recindex).ToList();
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                    dr.Cells["BackColor"].Value = ColorIDChecked;
            }

            // Needs a current cell; with none, CurrentCell.OwningRow throws
            // NullReferenceException.
            dataGridView1.Rows[dataGridView1.CurrentCell.OwningRow.Index].Selected = true;
        }
        private void DoReverseSelect()
        {
            if (dataGridView1.ControlIsFocused == true || dataGridView1.RowCount != 0 || dataGridView1.CurrentCell != null || dataGridView1.CurrentCell.ColumnIndex == 0)
            {
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    // In mode 3 each row is toggled in ListRadifInRas, otherwise in
                    // ListChecked. A removed row is recolored with ColorIDNewChecked.
                    if (ColorIDRas == 3)
                    {
                        // The decimal from ListRecIndex is cast to long, dropping any fraction, to
                        // match the list's element type.
                        if (!ListRadifInRas.Contains((long)dataGridView1.ListRecIndex[dr.Index]))
                        {
                            ListRadifInRas.Add((long)dataGridView1.ListRecIndex[dr.Index]);
                            dr.Cells["BackColor"].Value = ColorIDRas;
                            dr.Selected = true;
                        }
                        else
                        {
                            ListRadifInRas.Remove((long)dataGridView1.ListRecIndex[dr.Index]);
                            dr.Cells["BackColor"].Value = ColorIDNewChecked;
                            dr.Selected = false;
                        }
                    }
                    else
                    {
                        if (!ListChecked.Contains((long)dataGridView1.ListRecIndex[dr.Index]))
                        {
                            ListChecked.Add((long)dataGridView1.ListRecIndex[dr.Index]);
                            dr.Cells["BackColor"].Value = ColorIDChecked;

                        }
                        else
                        {
                            ListChecked.Remove((long)dataGridView1.ListRecIndex[dr.Index]);
                            dr.Cells["BackColor"].Value = ColorIDNewChecked;

                        }
                        // Selection follows membership after the toggle, so a row ends selected
                        // only while its recindex is in ListChecked.
                        dr.Selected = ListChecked.Exists(p => p == dataGridView1.ListRecIndex[dr.Index]);
                    }

                }
            }
        }
        /// <summary>
        /// Sets the tab and each listed item to the same access flag, so these keys appear or
        /// disappear together.
        /// </summary>
        private void DefineKey()
        {
            #region AccessControl
            bBarTabKartHesab.Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["F2"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["F3"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["F4"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["F6"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Insert"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Backspace"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_L"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_Q"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F2"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F3"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F4"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F6"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F7"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_B"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_S"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["altF5"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["altF6"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["altF7"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["altF8"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["F11"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_F"].Visible = AccessControl.ShowMnuDetailCardAccount;
            amin8BubbleBar1.Items["Ctrl_Enter"].Visible = AccessControl.ShowMnuDetailCardAccount;

            #endregion
        }
        /// <summary>
        /// Opens the final detail form asynchronously with caption 20. No account code is set, and
        /// ListRadifInRas goes along with the grid's recindex list and the card rows.
        /// </summary>
        private void DoShowVamDar()
        {
            if (ListViewKartHesab.Count() == 0) return;

            str = new StAccount_mianganiData();
            str.CodeName = "محاسبه وام دار";

            str.CurrentYear = CurrentUsers.year_id.ToInt();
            str.Vaziat = 0;
            str.CurrentCaption = 20;

            SoundPlay(Color.FromArgb(dataGridView1.SelectedCells[0].OwningRow.GetVal<int>("ColorID")));

            Form_Input.Record objRecord = new Form_Input.Record();
            objRecord.EditRecordAsync("StAccount_mianganiData", "Browse_KartHesabDetailsFinal", new object[] {str,CurrentUsers 
                                ,Program.CurrentModeHesabdary,dataGridView1.ListRecIndex,ListViewKartHesab,dtCodeHesab,ListRadifInRas });
        }
        /// <summary>
        /// Same as DoShowVamDar but with caption 30, the selected row's account code and
        /// clsMainMenu.FromOutCurrentUsers set first.
        /// </summary>
        private void DoShowVamPar()
        {
            if (ListViewKartHesab.Count() == 0) return;

            str = new StAccount_mianganiData();
            str.Code = dataGridView1.SelectedCells[0].OwningRow.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.CodeName = "محاسبه وام پر";

            str.CurrentYear = CurrentUsers.year_id.ToInt();
            str.Vaziat = 0;
            str.CurrentCaption = 30;

            SoundPlay(Color.FromArgb(dataGridView1.SelectedCells[0].OwningRow.GetVal<int>("ColorID")));

            clsMainMenu.FromOutCurrentUsers = this.CurrentUsers;

            Form_Input.Record objRecord = new Form_Input.Record();

            objRecord.EditRecordAsync("StAccount_mianganiData", "Browse_KartHesabDetailsFinal", new object[] {str,CurrentUsers 
                                ,Program.CurrentModeHesabdary,dataGridView1.ListRecIndex,ListViewKartHesab,dtCodeHesab,ListRadifInRas });
        }
        /// <summary>
        /// Caption 40, with code, group code and title taken from the selected row.
        /// </summary>
        private void DoShowGhestDar()
        {
            if (ListViewKartHesab.Count() == 0) return;

            str = new StAccount_mianganiData();
            DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;

            str.Code = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.GroupCode = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.GroupCodeName = Sel.Cells["Onvan"].Value.ToString();

            str.CurrentYear = CurrentUsers.year_id.ToInt();
            str.Vaziat = 0;
            str.CurrentCaption = 40;

            SoundPlay(Color.FromArgb(dataGridView1.SelectedCells[0].OwningRow.GetVal<int>("ColorID")));

            Form_Input.Record objRecord = new Form_Input.Record();
            objRecord.EditRecordAsync("StAccount_mianganiData", "Browse_KartHesabDetailsFinal", new object[] { str,CurrentUsers  
                                     ,Program.CurrentModeHesabdary,dataGridView1.ListRecIndex,ListViewKartHesab,dtCodeHesab,ListRadifInRas });
        }
        /// <summary>
        /// Caption 50, as in DoShowGhestDar, but with an empty CodeName.
        /// </summary>
        private void DoShowGhestPar()
        {
            if (ListViewKartHesab.Count() == 0) return;

            str = new StAccount_mianganiData();
            DataGridViewRow Sel = dataGridView1.SelectedCells[0].OwningRow;
            str.Code = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.CodeName = "";
            str.GroupCode = Sel.Cells["Code"].Value.ToString().ToLong().ToLongCheck(0);
            str.GroupCodeName = Sel.Cells["Onvan"].Value.ToString();

            str.CurrentYear = CurrentUsers.year_id.ToInt();
            str.Vaziat = 0;
            str.CurrentCaption = 50;

            SoundPlay(Color.FromArgb(dataGridView1.SelectedCells[0].OwningRow.GetVal<int>("ColorID")));

            Form_Input.Record objRecord = new Form_Input.Record();
            objRecord.EditRecordAsync("StAccount_mianganiData", "Browse_KartHesabDetailsFinal", new object[] {str,CurrentUsers 
                                ,Program.CurrentModeHesabdary,dataGridView1.ListRecIndex,ListViewKartHesab,dtCodeHesab,ListRadifInRas });
        }

        /// <summary>
        /// Disposes the designer container's components when disposing; the base class then
        /// disposes the form.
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
        /// Creates every control and gives each bubble button the Tag that
        /// amin8BubbleBar1_ButtonClick switches on. It puts twenty buttons on the one tab, docks
        /// the bar at the bottom, fills the form with the grid bound to ds, and wires
        /// CurrentCellChanged, lblSearch.TextChanged, Load, Shown and FormClosing. BeginInit and
        /// EndInit bracket the setup of ds and the grid, and layout stays suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.labCodeAndName = new UserControls.UCLabel();
            this.labSumBes = new UserControls.UCLabel();
            this.labSumBed = new UserControls.UCLabel();
            this.laSumBes = new UserControls.UCLabel();
            this.laSumBed = new UserControls.UCLabel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.labEndMandeh = new UserControls.UCLabel();
            this.label1 = new UserControls.UCLabel();
            this.labEndTash = new UserControls.UCLabel();
            this.labSharh = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.laSearch = new UserControls.UCLabel();
            this.laSearchSumBed = new UserControls.UCLabel();
            this.laSearchSumBes = new UserControls.UCLabel();
            this.labSearchSumBes = new UserControls.UCLabel();
            this.labSearchSumBed = new UserControls.UCLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labDeferent = new UserControls.UCLabel();
            this.laDeferent = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bBarTabKartHesab = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBtnF7 = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnF6 = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlF = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnInsert = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnBackSpace = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlL = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlQ = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlF6 = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlF3 = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlT = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlS = new DevComponents.DotNetBar.BubbleButton();
            this.bBtnCtrlEnter = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnCtrlB = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlD = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnF4 = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnCtrlF4 = new DevComponents.DotNetBar.BubbleButton();
            this.MBTNALTF5 = new DevComponents.DotNetBar.BubbleButton();
            this.MBTNALTF6 = new DevComponents.DotNetBar.BubbleButton();
            this.MBTNALTF7 = new DevComponents.DotNetBar.BubbleButton();
            this.MBTNALTF8 = new DevComponents.DotNetBar.BubbleButton();
            this.labCheckedNew = new UserControls.UCLabel();
            this.labChecked2 = new UserControls.UCLabel();
            this.labChecked1 = new UserControls.UCLabel();
            this.labSearchDeferent = new UserControls.UCLabel();
            this.laSearchDeferent = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.amin8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.aminShowLevelAfloat1 = new UserControls.UCShowLevelAfloat();
            this.tLPanelRowSelected = new UserControls.UCTableLayoutPanel();
            this.lblMandeh = new UserControls.UCLabel();
            this.lblSumBes = new UserControls.UCLabel();
            this.lblSumBed = new UserControls.UCLabel();
            this.amin8Label7 = new UserControls.UCLabel();
            this.amin8Label8 = new UserControls.UCLabel();
            this.amin8Label9 = new UserControls.UCLabel();
            this.tLPanelRasFactor = new UserControls.UCTableLayoutPanel();
            this.lblSumRasBes = new UserControls.UCLabel();
            this.LblRasBes = new UserControls.UCLabel();
            this.lblTarikhMabRasBes = new UserControls.UCLabel();
            this.LblRasBed = new UserControls.UCLabel();
            this.lblSumRasBed = new UserControls.UCLabel();
            this.lblTarikhMabRasBed = new UserControls.UCLabel();
            this.lblTpicMabTarikhRasBed = new UserControls.UCLabel();
            this.lblTpicSumRasBed = new UserControls.UCLabel();
            this.LblTpicRasBed = new UserControls.UCLabel();
            this.lblTpicTarikhMabRasBes = new UserControls.UCLabel();
            this.lblTpicSumRasBes = new UserControls.UCLabel();
            this.LblTpicRasBes = new UserControls.UCLabel();
            this.lblTpicTarikhRasBed = new UserControls.UCLabel();
            this.lblTarikhRasBed = new UserControls.UCLabel();
            this.lblTpicTarikhRasBes = new UserControls.UCLabel();
            this.lblTarikhRasBes = new UserControls.UCLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.LabTashDeferent = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.LabMandeh = new UserControls.UCLabel();
            this.labTash = new UserControls.UCLabel();
            this.labMablagAshari = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.MBtnF7.Name = "MBtnF7";
            this.MBtnF7.Tag = "F7";
            this.MBtnF6.Name = "MBtnF6";
            this.MBtnF6.Tag = "F6";
            this.MBtnCtrlF.Name = "MBtnCtrlF";
            this.MBtnCtrlF.Tag = "Ctrl_F";
            this.MBtnInsert.Name = "MBtnInsert";
            this.MBtnInsert.Tag = "Insert";
            this.MBtnBackSpace.Name = "MBtnBackSpace";
            this.MBtnBackSpace.Tag = "Backspace";
            this.MBtnCtrlL.Name = "MBtnCtrlL";
            this.MBtnCtrlL.Tag = "Ctrl_L";
            this.MBtnCtrlQ.Name = "MBtnCtrlQ";
            this.MBtnCtrlQ.Tag = "Ctrl_Q";
            this.MBtnCtrlF6.Name = "MBtnCtrlF6";
            this.MBtnCtrlF6.Tag = "Ctrl_F6";
            this.MBtnCtrlF3.Name = "MBtnCtrlF3";
            this.MBtnCtrlF3.Tag = "Ctrl_F3";
            this.MBtnCtrlT.Name = "MBtnCtrlT";
            this.MBtnCtrlT.Tag = "Ctrl_T";
            this.MBtnCtrlS.Name = "MBtnCtrlS";
            this.MBtnCtrlS.Tag = "Ctrl_S";
            this.bBtnCtrlEnter.Name = "bBtnCtrlEnter";
            this.bBtnCtrlEnter.Tag = "Ctrl_Enter";
            this.mbtnCtrlB.Name = "mbtnCtrlB";
            this.mbtnCtrlB.Tag = "Ctrl_B";
            this.MBtnCtrlD.Name = "MBtnCtrlD";
            this.MBtnCtrlD.Tag = "Ctrl_D";
            this.MBtnF4.Name = "MBtnF4";
            this.MBtnF4.Tag = "F4";
            this.MBtnCtrlF4.Name = "MBtnCtrlF4";
            this.MBtnCtrlF4.Tag = "Ctrl_F4";
            this.MBTNALTF5.Name = "MBTNALTF5";
            this.MBTNALTF5.Tag = "altF5";
            this.MBTNALTF6.Name = "MBTNALTF6";
            this.MBTNALTF6.Tag = "altF6";
            this.MBTNALTF7.Name = "MBTNALTF7";
            this.MBTNALTF7.Tag = "altF7";
            this.MBTNALTF8.Name = "MBTNALTF8";
            this.MBTNALTF8.Tag = "altF8";

            this.bBarTabKartHesab.Name = "bBarTabKartHesab";
            this.bBarTabKartHesab.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.MBtnF4,
                this.MBtnF6,
                this.MBtnF7,
                this.MBtnCtrlF,
                this.MBtnInsert,
                this.MBtnBackSpace,
                this.MBtnCtrlL,
                this.MBtnCtrlQ,
                this.MBtnCtrlF3,
                this.MBtnCtrlF4,
                this.MBtnCtrlF6,
                this.MBtnCtrlT,
                this.MBtnCtrlD,
                this.MBtnCtrlS,
                this.mbtnCtrlB,
                this.bBtnCtrlEnter,
                this.MBTNALTF5,
                this.MBTNALTF6,
                this.MBTNALTF7,
                this.MBTNALTF8});

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bBarTabKartHesab);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.TextChanged += new System.EventHandler(this.lblSearch_TextChanged);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;

            this.Controls.Add(this.dataGridView1);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.newAmin8GroupPanel1,
                this.amin8TableLayoutPanel1,
                this.amin8TableLayoutPanel2,
                this.tLPanelRowSelected,
                this.tLPanelRasFactor,
                this.panel1,
                this.panel2,
                this.panel3,
                this.panel4,
                this.panel5,
                this.aminShowLevelAfloat1,
                this.labCodeAndName,
                this.labSumBes,
                this.labSumBed,
                this.laSumBes,
                this.laSumBed,
                this.labEndMandeh,
                this.label1,
                this.labEndTash,
                this.labSharh,
                this.lblSearch,
                this.laSearch,
                this.laSearchSumBed,
                this.laSearchSumBes,
                this.labSearchSumBes,
                this.labSearchSumBed,
                this.labDeferent,
                this.laDeferent,
                this.labCheckedNew,
                this.labChecked2,
                this.labChecked1,
                this.labSearchDeferent,
                this.laSearchDeferent,
                this.lblMandeh,
                this.lblSumBes,
                this.lblSumBed,
                this.amin8Label7,
                this.amin8Label8,
                this.amin8Label9,
                this.lblSumRasBes,
                this.LblRasBes,
                this.lblTarikhMabRasBes,
                this.LblRasBed,
                this.lblSumRasBed,
                this.lblTarikhMabRasBed,
                this.lblTpicMabTarikhRasBed,
                this.lblTpicSumRasBed,
                this.LblTpicRasBed,
                this.lblTpicTarikhMabRasBes,
                this.lblTpicSumRasBes,
                this.LblTpicRasBes,
                this.lblTpicTarikhRasBed,
                this.lblTarikhRasBed,
                this.lblTpicTarikhRasBes,
                this.lblTarikhRasBes,
                this.LabTashDeferent,
                this.amin8Label1,
                this.LabMandeh,
                this.labTash,
                this.labMablagAshari,
                this.amin8BubbleBar1});

            this.Name = "Browse_KartHesab";
            this.Load += new System.EventHandler(this.Browse_KartHesab_Load);
            this.Shown += new System.EventHandler(this.Browse_KartHesab_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_KartHesab_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
