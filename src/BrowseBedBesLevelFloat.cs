/*
 * Shows a grid of accounts with their balance and up to three floating-level IDs, filtered by the
 * sign of the balance. The caller passes the accounts, a cutoff value TaTarikh, the sign to show
 * and the level control. When no rows are assigned, SetDefaultValue builds them by summing each
 * ticked account's voucher amounts up to the cutoff. Assigning ListViewBedBesLevelAfloat triggers
 * fetch, which keeps only rows whose mandeh matches EListBedBesType and writes them cell by cell
 * through one ClsColumnProperties per column. Bubble-bar buttons and hotkeys route to printing,
 * navigation, sort and search handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.Linq.Expressions;
using Utilities;
using System.Resources;
using DevComponents.DotNetBar;




namespace Elsanex
{
    public partial class BrowseBedBesLevelfloat : Amin8Form
    {
        /// <summary>
        /// Each ColPro__ field pairs one grid column with the ViewBedBesLevelAfloat property of the
        /// same name, so fetch can copy a row object into a grid row by index. The column and the
        /// property must both exist under the string used in the constructor.
        /// </summary>
        private Utilities.ClsColumnProperties ColPro__Code;
        private Utilities.ClsColumnProperties ColPro__onvan;
        private Utilities.ClsColumnProperties ColPro__Tash;
        private Utilities.ClsColumnProperties ColPro__mandeh;
        private Utilities.ClsColumnProperties ColPro__R_number;
        private Utilities.ClsColumnProperties ColPro__IDLevelAfloat_L1;
        private Utilities.ClsColumnProperties ColPro__NameLevelAfloat_L1;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloat_L1;
        private Utilities.ClsColumnProperties ColPro__Mobile1_Level1;
        private Utilities.ClsColumnProperties ColPro__Mobile2_Level1;
        private Utilities.ClsColumnProperties ColPro__tel_no_Level1;
        private Utilities.ClsColumnProperties ColPro__fax_Level1;
        private Utilities.ClsColumnProperties ColPro__mem_Level1;
        private Utilities.ClsColumnProperties ColPro__IDLevelAfloat_L2;
        private Utilities.ClsColumnProperties ColPro__NameLevelAfloat_L2;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloat_L2;
        private Utilities.ClsColumnProperties ColPro__IDLevelAfloat_L3;
        private Utilities.ClsColumnProperties ColPro__NameLevelAfloat_L3;
        private Utilities.ClsColumnProperties ColPro__nameTypeLevelAfloat_L3;

        /// <summary>
        /// Holds the rows before sign filtering. It stays null until the caller or SetDefaultValue
        /// assigns it.
        /// </summary>
        private List<ViewBedBesLevelAfloat> _ListViewBedBesLevelAfloat;

        /// <summary>
        /// Reading returns the full unfiltered list; the grid shows only the subset that fetch
        /// keeps.
        /// </summary>
        public List<ViewBedBesLevelAfloat> ListViewBedBesLevelAfloat
        {
            get { return _ListViewBedBesLevelAfloat; }
            // Assigning stores the list and runs fetch to fill the grid.
            set
            {
                _ListViewBedBesLevelAfloat = value;
                this.fetch();
            }
        }


        /// <summary>
        /// Accounts offered by the caller. SetDefaultValue reads only the entries whose selected
        /// flag is true, and builds nothing when this is null.
        /// </summary>
        List<viewhesab> _ListViewhesab;
        public List<viewhesab> ListViewhesab
        {
            get { return _ListViewhesab; }
            set { _ListViewhesab = value; }
        }

        /// <summary>
        /// Upper bound for voucher periods. SetDefaultValue keeps vouchers whose pdoreh compares
        /// less than or equal to this string, so an equal value is included.
        /// </summary>
        string _TaTarikh;
        public string TaTarikh
        {
            get { return _TaTarikh; }
            set { _TaTarikh = value; }
        }

        /// <summary>
        /// Picks which sign of mandeh fetch keeps: Bestankar keeps positive balances, Bedehkar
        /// keeps negative ones, and any other value keeps exactly zero.
        /// </summary>
        EnListBedBesType EListBedBesType;

        /// <summary>
        /// Supplies the level IDs copied into generated rows. It may be null, in which case the
        /// three ID fields of each row stay null.
        /// </summary>
        Amin8LevelAfloat UcLevelAfloat;

        #region Ctor

        /// <summary>
        /// Ctor.
        /// </summary>
        public BrowseBedBesLevelfloat(EnSetrr pESetrr, user pCurrentUsers, List< viewhesab> pListViewHesab,string TaTarikh, EnListBedBesType EListBedBesType, Amin8LevelAfloat UcLevelAfloat)
        {
            this.ConstructorStartDefine(pESetrr, pCurrentUsers);

            // The caller's arguments are stored before InitializeComponent and before the queries
            // below, since SetDefaultValue and fetch read them.
            this.EListBedBesType = EListBedBesType;
            this.UcLevelAfloat = UcLevelAfloat;
            ListViewhesab = pListViewHesab;
            this.TaTarikh = TaTarikh;
            #region InitializeComponent
            this.InitializeComponent();
            #endregion

            #region ColPro
            // The ColPro objects are built after InitializeComponent because each one looks up a
            // column of dataGridView1, which exists only once the designer code has run.
            this.ColPro__Code = new ClsColumnProperties(this.dataGridView1.Columns["Code"], typeof(ViewBedBesLevelAfloat).GetProperty("Code"));
            this.ColPro__onvan = new ClsColumnProperties(this.dataGridView1.Columns["onvan"], typeof(ViewBedBesLevelAfloat).GetProperty("onvan"));
            this.ColPro__Tash = new ClsColumnProperties(this.dataGridView1.Columns["Tash"], typeof(ViewBedBesLevelAfloat).GetProperty("Tash"));
            this.ColPro__mandeh = new ClsColumnProperties(this.dataGridView1.Columns["mandeh"], typeof(ViewBedBesLevelAfloat).GetProperty("mandeh"));
            this.ColPro__R_number = new ClsColumnProperties(this.dataGridView1.Columns["R_number"], typeof(ViewBedBesLevelAfloat).GetProperty("R_number"));
            this.ColPro__IDLevelAfloat_L1 = new ClsColumnProperties(this.dataGridView1.Columns["IDLevelAfloat_L1"], typeof(ViewBedBesLevelAfloat).GetProperty("IDLevelAfloat_L1"));
            this.ColPro__NameLevelAfloat_L1 = new ClsColumnProperties(this.dataGridView1.Columns["NameLevelAfloat_L1"], typeof(ViewBedBesLevelAfloat).GetProperty("NameLevelAfloat_L1"));
            this.ColPro__nameTypeLevelAfloat_L1 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloat_L1"], typeof(ViewBedBesLevelAfloat).GetProperty("nameTypeLevelAfloat_L1"));
            this.ColPro__Mobile1_Level1 = new ClsColumnProperties(this.dataGridView1.Columns["Mobile1_Level1"], typeof(ViewBedBesLevelAfloat).GetProperty("Mobile1_Level1"));
            this.ColPro__Mobile2_Level1 = new ClsColumnProperties(this.dataGridView1.Columns["Mobile2_Level1"], typeof(ViewBedBesLevelAfloat).GetProperty("Mobile2_Level1"));
            this.ColPro__tel_no_Level1 = new ClsColumnProperties(this.dataGridView1.Columns["tel_no_Level1"], typeof(ViewBedBesLevelAfloat).GetProperty("tel_no_Level1"));
            this.ColPro__fax_Level1 = new ClsColumnProperties(this.dataGridView1.Columns["fax_Level1"], typeof(ViewBedBesLevelAfloat).GetProperty("fax_Level1"));
            this.ColPro__mem_Level1 = new ClsColumnProperties(this.dataGridView1.Columns["mem_Level1"], typeof(ViewBedBesLevelAfloat).GetProperty("mem_Level1"));
            this.ColPro__IDLevelAfloat_L2 = new ClsColumnProperties(this.dataGridView1.Columns["IDLevelAfloat_L2"], typeof(ViewBedBesLevelAfloat).GetProperty("IDLevelAfloat_L2"));
            this.ColPro__NameLevelAfloat_L2 = new ClsColumnProperties(this.dataGridView1.Columns["NameLevelAfloat_L2"], typeof(ViewBedBesLevelAfloat).GetProperty("NameLevelAfloat_L2"));
            this.ColPro__nameTypeLevelAfloat_L2 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloat_L2"], typeof(ViewBedBesLevelAfloat).GetProperty("nameTypeLevelAfloat_L2"));
            this.ColPro__IDLevelAfloat_L3 = new ClsColumnProperties(this.dataGridView1.Columns["IDLevelAfloat_L3"], typeof(ViewBedBesLevelAfloat).GetProperty("IDLevelAfloat_L3"));
            this.ColPro__NameLevelAfloat_L3 = new ClsColumnProperties(this.dataGridView1.Columns["NameLevelAfloat_L3"], typeof(ViewBedBesLevelAfloat).GetProperty("NameLevelAfloat_L3"));
            this.ColPro__nameTypeLevelAfloat_L3 = new ClsColumnProperties(this.dataGridView1.Columns["nameTypeLevelAfloat_L3"], typeof(ViewBedBesLevelAfloat).GetProperty("nameTypeLevelAfloat_L3"));
            #endregion
            // SetGrid defines column titles, types and widths before the first fetch writes rows.
            this.SetGrid();
            // If no rows have been assigned yet, this fetch leaves the grid untouched. The rows
            // then come from SetDefaultValue, whose assignment to ListViewBedBesLevelAfloat runs
            // fetch again through the property setter.
            this.fetch();
            this.dataGridView1.Refresh();
            SetDefaultValue();
            // Hotkeys are registered last, after the grid has been filled.
            this.DefineKey();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Puts focus on the grid as the form loads, so arrow keys and grid shortcuts act on the
        /// rows straight away.
        /// </summary>
        private void BrowseBedBesLevelfloat_Load(object sender, EventArgs e)
        {
            this.ActiveControl = this.dataGridView1;
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridView1.CurrentRow != null)
                {
                    try
                    {
                    }
                    catch { }
                }
            }
            catch { return; }
        }
        #endregion

        #region amin8BubbleBar1

        /// <summary>
        /// Dispatches on the button's Name, not its caption; a button whose name is not listed does
        /// nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "bubblePreview":
                    this.DoPrintWithPreview();
                    break;
                case "bubblePrint":
                    this.DoPrintWithOutPreview();
                    break;
                case "bubbleExit":
                    this.DoExit();
                    break;
                case "bubbleEnd":
                    this.DoEnd();
                    break;
                case "bubbleHome":
                    this.DoHome();
                    break;

            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Assigns its result through the property rather than the backing field, so the setter
        /// runs fetch and the grid shows the new rows.
        /// </summary>
        private void SetDefaultValue()
        {
            // Without rows from the caller, each ticked account's balance (credit less debit) up to
            // TaTarikh is read from the year's vouchers, as the floating-level balance report reads it.
            if (this.ListViewBedBesLevelAfloat != null || this.ListViewhesab == null) return;
            // ToList loads the matching vouchers once, so each account's Sum below runs in memory
            // instead of repeating the query per account. pdoreh and TaTarikh are compared as
            // strings, which orders them as periods only when both use one fixed-width format.
            var vouchers = new ViewMandehLevelfloat().GetQuery().Where(v => v.EnumYear == CurrentSetrr.DateType && v.pdoreh.CompareTo(TaTarikh) <= 0).ToList();
            // rindex numbers the generated rows from 1 in the order of the ticked accounts. The
            // counter advances inside Select, which ToList runs in sequence, so three ticked
            // accounts get 1, 2 and 3.
            int rindex = 1;
            // Balance example: an account whose vouchers total t_size 1500 and s_size 2000 gets
            // mandeh -500, which fetch shows only for Bedehkar. The sum is cast to int before it
            // is stored. Each level ID takes the first entry of the control's list for that level,
            // or the default value when that list is empty.
            this.ListViewBedBesLevelAfloat = this.ListViewhesab.Where(h => h.selected).Select(h => new ViewBedBesLevelAfloat()
            {
                Code = h.code,
                onvan = h.onvan,
                mandeh = (int)vouchers.Where(v => v.code == h.code).Sum(v => v.t_size - v.s_size),
                R_number = rindex++,
                IDLevelAfloat_L1 = UcLevelAfloat == null ? null : UcLevelAfloat.ListIDLevel1.FirstOrDefault(),
                IDLevelAfloat_L2 = UcLevelAfloat == null ? null : UcLevelAfloat.ListIDLevel2.FirstOrDefault(),
                IDLevelAfloat_L3 = UcLevelAfloat == null ? null : UcLevelAfloat.ListIDLevel3.FirstOrDefault(),
            }).ToList();
        }

        /// <summary>
        /// Does nothing when the list is null or empty, so any rows already in the grid stay as
        /// they were.
        /// </summary>
        private void fetch()
        {
            if (this.ListViewBedBesLevelAfloat != null && this.ListViewBedBesLevelAfloat.Count > 0)
            {
                // Rows are cleared first because Rows.Add below appends; without this step a
                // second call would show the old rows above the new ones.
                this.dataGridView1.Rows.Clear();
                this.dataGridView1.Refresh();

                List<ViewBedBesLevelAfloat> TempList = null;

                // Sign filter example: with mandeh values 300, -40 and 0, Bestankar keeps the 300
                // row, Bedehkar keeps the -40 row and any other type keeps the 0 row. AsParallel
                // without AsOrdered does not promise source order, so rows may appear in a
                // different order from the list; R_number travels with each row.
                if (EListBedBesType == EnListBedBesType.Bestankar)
                    TempList = ListViewBedBesLevelAfloat.AsParallel().Where(vw => vw.mandeh > 0).ToList();
                else if (EListBedBesType == EnListBedBesType.Bedehkar)
                    TempList = ListViewBedBesLevelAfloat.AsParallel().Where(vw => vw.mandeh < 0).ToList();
                else
                    TempList = ListViewBedBesLevelAfloat.AsParallel().Where(vw => vw.mandeh == 0).ToList();


                // All rows are added in one call. Each ColPro then writes its property into its
                // column at row i, so the loop index must match the position in TempList.
                this.dataGridView1.Rows.Add(TempList.Count);
                for (int i = 0; i < TempList.Count; i++)
                {
                    this.ColPro__Code.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__onvan.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__Tash.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__mandeh.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__R_number.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__IDLevelAfloat_L1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__NameLevelAfloat_L1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__nameTypeLevelAfloat_L1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__Mobile1_Level1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__Mobile2_Level1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__tel_no_Level1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__fax_Level1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__mem_Level1.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__IDLevelAfloat_L2.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__NameLevelAfloat_L2.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__nameTypeLevelAfloat_L2.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__IDLevelAfloat_L3.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__NameLevelAfloat_L3.SetValuePropertyAtCell(TempList[i], i);
                    this.ColPro__nameTypeLevelAfloat_L3.SetValuePropertyAtCell(TempList[i], i);
                }

                // Totals are set only after every row is written, and only on this non-empty path.
                SetTotalAndBalanceOfGrid();
            }
        }

        /// <summary>
        /// Column names here match those looked up in the constructor. Going by the visibility
        /// argument, only mandeh and the three IDLevelAfloat columns are created visible. Code,
        /// onvan, Tash, R_number and the name and contact columns are hidden but still filled by
        /// fetch. R_number also has width 0, and the three ID columns have grid filtering turned
        /// off.
        /// </summary>
        private void SetGrid()
        {
            this.Colorize(this.dataGridView1, GridState.LoolupEditor);

            this.Clm_DataGrivView(this.dataGridView1, "Code", "کد حساب", typeof(string), false, 85, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "onvan", "عنوان حساب", typeof(string), false, 130, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "Tash", "تاریخ تاسیس", typeof(string), false, 80, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "mandeh", "مانده", typeof(decimal), true, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "R_number", "شماره رکورد", typeof(string), false, 0, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "IDLevelAfloat_L1", "ای دی سطح آفلاین", typeof(long), true, 95, enFilteringOnGrid.None, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "NameLevelAfloat_L1", "نام سطح آفلاین", typeof(string), false, 130, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloat_L1", "نام نوع سطح آفلاین", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "Mobile1_Level1", "موبایل 1", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "Mobile2_Level1", "موبایل 2", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "tel_no_Level1", "تلفن", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "fax_Level1", "فکس", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "mem_Level1", "سطح آفلاین", typeof(string), false, 110, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "IDLevelAfloat_L2", "ای دی سطح آفلاین دو", typeof(long), true, 95, enFilteringOnGrid.None, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "NameLevelAfloat_L2", "نام سطح آفلاین دو", typeof(string), false, 130, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloat_L2", "نام نوع سطح آفلاین دو", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "IDLevelAfloat_L3", "ای دی سطح آفلاین سه", typeof(long), true, 95, enFilteringOnGrid.None, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "NameLevelAfloat_L3", "نام سطح آفلاین سه", typeof(string), false, 130, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
            this.Clm_DataGrivView(this.dataGridView1, "nameTypeLevelAfloat_L3", "نام نوع سطح آفلاین سه", typeof(string), false, 95, enFilteringOnGrid.Allowed, enFilterType.Numeric, enFilterCondition.Contains);
        }

        private void DoPrint(bool Preview)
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

        /// <summary>
        /// Guarded by Rows.Count so an empty grid is left alone. Otherwise it makes column index 1
        /// of the last row current, scrolls that row into view and selects it.
        /// </summary>
        private void DoEnd()
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows.Cast<DataGridViewRow>().Last().Cells[1];
                this.dataGridView1.FirstDisplayedScrollingRowIndex = this.dataGridView1.Rows.Cast<DataGridViewRow>().Count() - 1;
                this.dataGridView1.Rows[this.dataGridView1.Rows.Cast<DataGridViewRow>().Count() - 1].Selected = true;
            }
        }

        /// <summary>
        /// Mirrors DoEnd for the first row, with the scroll position reset to index 0.
        /// </summary>
        private void DoHome()
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.Rows.Cast<DataGridViewRow>().First().Cells[1];
                this.dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                this.dataGridView1.Rows[0].Selected = true;
            }
        }


        /// <summary>
        /// Opens frmFilter modally on this grid; AddOwnedForm makes this form its owner while the
        /// dialog is open.
        /// </summary>
        private void DoSort()
        {
            frmFilter o = new frmFilter(this.dataGridView1);
            AddOwnedForm(o);
            o.ShowDialog();

        }

        private void DoSearch()
        {
            Search();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
            // Bound to Ctrl+Shift through select_all in DefineKey.
            this.dataGridView1.SelectAll();
        }

        private void DoReverseSelect()
        {
        }
        private void DoBeriz()
        {
        }

        #endregion

        #region DefineKey
        /// <summary>
        /// Works in two steps: ShortCuts registers the key-to-name list, then
        /// AddGeneralEventActionToHotkeys attaches a method to each name.
        /// </summary>
        private void DefineKey()
        {
            //این متد باید حتما در فرم های لیست همانند فرم زیر کپی شود
            List<KeyValuePair<enmKeyNames, Keys>> lstKeys = new List<KeyValuePair<enmKeyNames, Keys>>();

            //مقدار دهی به لیست برای دیفاین کردن کلید های عملیاتی
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.sabt, Keys.Enter));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.save, Keys.F9));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.jadid, Keys.F6));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.print, Keys.Control | Keys.P));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.del, Keys.F1));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.sort, Keys.F5));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.search, Keys.Control | Keys.F));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.preview, Keys.Control | Keys.I));

            // Modifier keys on their own map to the row-selection actions: Ctrl, Shift and
            // Ctrl+Shift.
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.select_row, Keys.Control));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.select_row_reverse, Keys.Shift));
            lstKeys.Add(new KeyValuePair<enmKeyNames, Keys>(enmKeyNames.select_all, Keys.Control | Keys.Shift));

            //متدی که همه کلیدها را دیفاین می کند
            this.ShortCuts(lstKeys, new enmKeyNames[] { enmKeyNames.exit, enmKeyNames.main });

            // Enter is bound to DoPrintWithPreview, the same action as Ctrl+I. The save, jadid and
            // del names get keys above, but this method attaches no action to them.
            this.AddGeneralEventActionToHotkeys(enmKeyNames.sabt, new ClHotkeyParam(DoPrintWithPreview, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.search, new ClHotkeyParam(DoSearch, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.sort, new ClHotkeyParam(DoSort, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.select_row, new ClHotkeyParam(DoSelectRow, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.select_all, new ClHotkeyParam(DoSelectAll, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.select_row_reverse, new ClHotkeyParam(DoReverseSelect, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.print, new ClHotkeyParam(DoPrintWithOutPreview, true));
            this.AddGeneralEventActionToHotkeys(enmKeyNames.preview, new ClHotkeyParam(DoPrintWithPreview, true));
            // exit has no key in lstKeys; it is passed to ShortCuts in the extra name array before
            // its action is bound here.
            this.AddGeneralEventActionToHotkeys(enmKeyNames.exit, new ClHotkeyParam(DoExit, true));

        }
        #endregion
    }
}
