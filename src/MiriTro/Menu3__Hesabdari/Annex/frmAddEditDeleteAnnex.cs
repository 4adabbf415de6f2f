/*
 * Lists ViewListAsnad voucher rows whose number and date fall in the ranges given to the
 * constructor. For the current row, a second grid lists the roozannex records (stored files) of
 * that voucher, and files can be added, removed and opened there. The constructor stores its
 * arguments first, then date_list_asnad creates objDBRoozAnnex and runs fetch, and every annex
 * reload depends on that object. Moving the current cell in the voucher grid, adding a file and
 * deleting one all end in fetchRoozAnnex, which swaps a new list in behind dsAnnex. Annexes are
 * keyed by voucher number and by a Radif that GetCurrentSan_no always gives as 1.
 */
namespace Elsanex.MiriTro.Menu3__Hesabdari.Annex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public partial class frmAddEditDeleteAnnex : Fennotro8Form
    {
        private Fennotro8BindingList<ViewListAsnad> AListViewListAsnad;
        private Fennotro8BindingList<roozannex> AListRoozAnnex;
        private BindingSource ds;
        private BindingSource dsAnnex;
        private IContainer components;
        private int AzSanad;
        private int TaSanad;
        private string azTarikh;
        private string taTarikh;
        private EnSanadType ESanadType;
        private List<decimal?> ListTitleCode;
        private UCLabel lblSearch;
        private ClsColumnProperties ColPro__code_hesab;
        private ClsColumnProperties ColPro__Onvan;
        private ClsColumnProperties ColPro__sharh2;
        private string TitleLevelAfloat;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private ClsColumnProperties ColPro__nameTypeLevelAfloatL1;
        private ClsColumnProperties ColPro__nameLevelAfloatL1;
        private ClsColumnProperties ColPro__nameTypeLevelAfloatL2;
        private ClsColumnProperties ColPro__nameLevelAfloatL2;
        private ClsColumnProperties ColPro__nameTypeLevelAfloatL3;
        private ClsColumnProperties ColPro__nameLevelAfloatL3;
        private ClsColumnProperties ColPro__san_no;
        private ClsColumnProperties ColPro__Radif;
        private BubbleButton bubbleButton1;
        private clsDBRoozAnnex objDBRoozAnnex;
        private ClsColumnProperties ColPro__AnnexName;
        private ClsColumnProperties ColPro__Annex;
        private ClsColumnProperties ColPro__ID;
        private bool filterByAzSanad;
        private NewUCGroupPanel fennotro8GroupPanel1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private NewFennotro8DataGridView NADGViewListAsnad;
        private UCShowLevelAfloat fennotroShowLevelAfloat1;
        private SplitContainer splitContainer1;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private NewFennotro8DataGridView NADGViewAnnex;
        private UCButton btnAddAnnexFile;
        private UCButton BtnDeleteSelectedAnnexFile;
        private OpenFileDialog openFileDialog1;
        private DataGridViewButtonColumn colShowAnnex;
        private MyCheckBox ChBoxOnlyAnnex;

        public bool? OnlyAnnex
        {
            get
            {
                // Gives true or null, never false, so an unchecked box means no annex filter in
                // fetch, not a list of vouchers without annexes.
                return this.ChBoxOnlyAnnex.Checked ? true : null;
            }
        }

        public frmAddEditDeleteAnnex(EnSetrr pESetrr, user pCurrentUsers, int AzSanad, int TaSanad, string azTarikh, string taTarikh, EnSanadType ESanadType, List<decimal?> ListTitleCode, string TitleLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            // Stored before anything else, because date_list_asnad below reads the ranges and
            // ListTitleCode through fetch.
            this.AzSanad = AzSanad;
            this.TaSanad = TaSanad;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.ESanadType = ESanadType;
            this.ListTitleCode = ListTitleCode;
            this.TitleLevelAfloat = TitleLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            this.InitializeComponent();
            base.ESetrr = pESetrr;
            base.CurrentUser = pCurrentUsers;
            this.Name = base.GetType().Name;
            base.AddEnabledChanges(ADataChangingEvents.DataChang, base.navigator1);
            base.AddEnabledChanges(ADataChangingEvents.DataChang, this.ucButtonBar1);
            // Both pickers accept dates from the fixed lower bound up to GetMaxDataTime and take
            // their codings from ESetrr.
            this.CCDateT1.MinDateTime = Utility.ConvertToDateTime("1300/01/01");
            this.CCDateT1.MaxDateTime = UtilityDateTime.GetMaxDataTime(null, null, null);
            this.CCDateT1.TypeCoding = base.ESetrr.DateCoding();
            this.CCDateT1.TypeCodingDest = base.ESetrr.DateCodingForShow();
            this.CCDateT2.MinDateTime = Utility.ConvertToDateTime("1300/01/01");
            this.CCDateT2.MaxDateTime = UtilityDateTime.GetMaxDataTime(null, null, null);
            this.CCDateT2.TypeCoding = base.ESetrr.DateCoding();
            this.CCDateT2.TypeCodingDest = base.ESetrr.DateCodingForShow();
            this.FilterComboChange1.FilCtrlName_Operand.SelectedIndex = 5;
            this.FilterComboChange1.FilCtrlName_Search1.Focus();
            this.FilterComboChange1.FilCtrlName_FilterComboBox.SelectedIndex = 0;
            this.SetGridListAsnad();
            this.SetGridRoozAnnex();
            // Creates objDBRoozAnnex before fetch runs, so the annex reload in fetch and in the
            // grid handlers has an object to use.
            this.date_list_asnad();
            this.DefineKey();
            // Each grid is added just before its own list, which keeps the two collections in
            // matching order.
            this.bindingNavigator1.DataGridViews.Add(this.NADGViewListAsnad);
            this.bindingNavigator1.ListBindingSource.Add(this.AListViewListAsnad);
            this.bindingNavigator1.DataGridViews.Add(this.NADGViewAnnex);
            this.bindingNavigator1.ListBindingSource.Add(this.AListRoozAnnex);
        }

        /// <summary>
        /// Does nothing when there is no current voucher row or the dialog is cancelled. Otherwise
        /// the whole file is read into memory and stored under its name without the folder, then
        /// the annex grid is reloaded so the new record appears.
        /// </summary>
        private void btnAddAnnexFile_Click(object sender, EventArgs e)
        {
            if (this.NADGViewListAsnad.CurrentRow == null || this.openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            decimal san_no, Radif;
            this.GetCurrentSan_no(out san_no, out Radif);
            this.objDBRoozAnnex.Insert(san_no, Radif, System.IO.Path.GetFileName(this.openFileDialog1.FileName), System.IO.File.ReadAllBytes(this.openFileDialog1.FileName));
            this.fetchRoozAnnex(san_no, Radif);
        }

        /// <summary>
        /// Returns when there is no current annex, as with an empty list; after the delete, the
        /// removed object still holds the san_no and Radif that choose the list to reload.
        /// </summary>
        private void BtnDeleteAnnexFile_Click(object sender, EventArgs e)
        {
            roozannex annex = this.dsAnnex.Current as roozannex;
            if (annex == null)
                return;
            this.objDBRoozAnnex.Delete(annex.ID);
            this.fetchRoozAnnex(annex.san_no, annex.Radif);
        }

        private void ChBoxOnlyAnnex_CheckedChanged(object sender, EventArgs e)
        {
            this.fetch();
        }

        private void NADGViewListAsnad_CurrentCellChanged(object sender, EventArgs e)
        {
            // With no current row, the annex list is left as it is.
            if (this.NADGViewListAsnad.CurrentRow == null)
                return;
            decimal san_no, Radif;
            this.GetCurrentSan_no(out san_no, out Radif);
            this.fetchRoozAnnex(san_no, Radif);
        }

        /// <summary>The show button of an annex row writes the file to a folder of its own under the temporary
        /// folder and opens it with the program the system names for it.</summary>
        private void DGViewRoozChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != this.colShowAnnex.Index)
                return;
            roozannex annex = (roozannex) this.NADGViewAnnex.Rows[e.RowIndex].DataBoundItem;
            // A new folder for each click keeps two annexes with the same AnnexName from
            // overwriting each other's file; a null Annex gives an empty file.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, annex.AnnexName);
            System.IO.File.WriteAllBytes(file, annex.Annex ?? new byte[0]);
            System.Diagnostics.Process.Start(file);
        }

        public System.Linq.Expressions.Expression<Func<ViewListAsnad, bool>> filterMethodListAsnad(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        public System.Linq.Expressions.Expression<Func<roozannex, bool>> filterMethodRoozAnnex(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void frmAddEditDeleteAnnex_Load(object sender, EventArgs e)
        {
        }

        private void frmAddEditDeleteAnnex_Shown(object sender, EventArgs e)
        {
        }

        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void DoSearch()
        {
        }

        private void DoSort()
        {
        }

        private void Bindings()
        {
        }

        /// <summary>The voucher rows whose number and date lie in the given ranges, of the given accounts when
        /// some are given, only of vouchers with annexes when the check box says so.</summary>
        private void fetch()
        {
            // The query runs when ToList is called inside the using block, so the list is built
            // before the context is disposed.
            using (var db = new LinqDataBaseDataContext())
            {
                // Both bounds are inclusive, so AzSanad 10 and TaSanad 20 keep vouchers 10 and 20.
                // Dates are compared as text, so the range follows date order only when all dates
                // share one fixed-width layout; for instance "1399/9/01" sorts after "1399/10/01".
                var rows = db.GetTable<ViewListAsnad>().Where(p => p.san_no >= this.AzSanad && p.san_no <= this.TaSanad
                    && p.Date.CompareTo(this.azTarikh) >= 0 && p.Date.CompareTo(this.taTarikh) <= 0);
                // A null or empty ListTitleCode applies no account filter.
                if (this.ListTitleCode != null && this.ListTitleCode.Count > 0)
                    rows = rows.Where(p => this.ListTitleCode.Contains(p.code_hesab));
                // Keeps a row when any roozannex has its san_no, whatever that record's Radif.
                if (this.OnlyAnnex == true)
                    rows = rows.Where(p => db.GetTable<roozannex>().Any(a => a.san_no == p.san_no));
                this.AListViewListAsnad = rows.OrderBy(p => p.san_no).ThenBy(p => p.Radif).ToList().ToFennotro8BindingList();
            }
            this.ds.Position = 0; // the grid moves to the old position in the new list: the first row is in every list that has rows
            this.ds.DataSource = this.AListViewListAsnad;
            // With no rows, the current-cell handler has nothing to load from, so the annex grid
            // is reloaded here for number -1 instead of keeping the previous voucher's files.
            if (this.AListViewListAsnad.Count == 0)
                this.fetchRoozAnnex(-1M, 1M);
        }

        private void fetchRoozAnnex(decimal san_no, decimal Radif)
        {
            // The list Fetch returns replaces AListRoozAnnex, and Position is reset before
            // rebinding for the same reason as in fetch.
            this.AListRoozAnnex = this.objDBRoozAnnex.Fetch(san_no, Radif).ToFennotro8BindingList();
            this.dsAnnex.Position = 0;
            this.dsAnnex.DataSource = this.AListRoozAnnex;
        }

        /// <summary>Shows the date range in the pickers and lists its vouchers.</summary>
        private void date_list_asnad()
        {
            this.CCDateT1.Text = this.azTarikh;
            this.CCDateT2.Text = this.taTarikh;
            // Must exist before fetch runs, because fetch can call fetchRoozAnnex.
            this.objDBRoozAnnex = new clsDBRoozAnnex();
            this.fetch();
        }

        private void DefineKey()
        {
            // Escape is set as the exit key.
            base.Key1Exit = Keys.Escape;
        }

        protected override void DoSetHotkeyParams()
        {
        }

        private void DoPrintF2()
        {
        }

        private void DoPrintF2(bool Preview)
        {
        }

        private void DoPrintPreviesF2()
        {
        }

        private void GetCurrentSan_no(out decimal san_no, out decimal Radif)
        {
            // Callers must check CurrentRow first. san_no is looked up by the property name taken
            // from the expression, so renaming ViewListAsnad.san_no keeps the lookup in step.
            // Radif is fixed at 1, so inserts and fetches ignore the current row's own Radif.
            san_no = this.NADGViewListAsnad.CurrentRow.get_Field<decimal>(UtilityLinqGeneral.GetPropertyName<DataBaseControlers.ViewListAsnad>(z => z.san_no));
            Radif = 1M;
        }

        private void DoEnter()
        {
        }

        private void ShowSanad()
        {
        }

        private void GartHesab()
        {
        }

        private void DoExit()
        {
            base.Close();
        }

        private void DoEnd()
        {
            // On an empty grid nothing moves; otherwise the first cell of the last row becomes
            // current, just as DoHome does with the first row.
            if (this.NADGViewListAsnad.Rows.Count > 0)
                this.NADGViewListAsnad.CurrentCell = this.NADGViewListAsnad.Rows[this.NADGViewListAsnad.Rows.Count - 1].Cells[0];
        }

        private void DoHome()
        {
            if (this.NADGViewListAsnad.Rows.Count > 0)
                this.NADGViewListAsnad.CurrentCell = this.NADGViewListAsnad.Rows[0].Cells[0];
        }

        private void SetGridListAsnad()
        {
            // With no new-row line, CurrentRow is always a bound voucher row when GetCurrentSan_no
            // reads it.
            this.NADGViewListAsnad.AllowUserToAddRows = false;
            this.NADGViewListAsnad.ReadOnly = true;
        }

        private void SetGridRoozAnnex()
        {
            this.NADGViewAnnex.AllowUserToAddRows = false;
            this.NADGViewAnnex.ReadOnly = true;
        }

        private void InitializeComponent()
        {
            this.LayoutControls();
        }
    }
}
