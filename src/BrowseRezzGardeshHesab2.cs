/*
 * Shows the ledger lines of one account between two dates in a read-only grid and totals them in a
 * strip below it. The constructor stores the account, the dates and the display options. Load adds
 * the account to the caption, builds the columns and then fetches the rows. Each fetch binds a
 * fresh list through the BindingSource and recomputes the debit, credit and balance labels from
 * it. The toolbar's only wired button opens the voucher behind the selected row.
 */
namespace Elsanex
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using System;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public partial class BrowseRezzGardeshHesab2 : Amin8Form
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrowseRezzGardeshHesab2(EnSetrr pESetrr, user pCurrentUsers, bool chengTarikh, viewhesab vhesab, string date1, string date2, Amin8LevelAfloat ucLevel, bool MergeChekInSanad, bool showBaste, bool showGotr, bool showTull, bool showArzz, bool showMass, bool ShowGatee, bool ShowLevel1, string OnvanLevel1, bool ShowLevel2, string OnvanLevel2, bool ShowLevel3, string OnvanLevel3)
        {
            // This runs before InitializeComponent, so none of the designer's controls exist yet
            // when it is called.
            this.ReportPrintAsynWith_ucWait("در حال چاپ فاکتور لطفا صبر کنید");
            this.objUTRooz = new clsUTRooz();
            this.objAminLock = new clsAminLock(AminLockEnum.تفصيل_حسابها_براساس_حسابها__فرمدسترسی, ucLockStatus.Basic);
            this.InitializeComponent();
            this.pESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;
            this.chengTarikh = chengTarikh;
            this.vhesab = vhesab;
            this.date1 = date1;
            this.date2 = date2;
            this.ucLevel = ucLevel;
            this.MergeChekInSanad = MergeChekInSanad;
            this.showBaste = showBaste;
            this.showGotr = showGotr;
            this.showTull = showTull;
            this.showArzz = showArzz;
            this.showMass = showMass;
            this.ShowGatee = ShowGatee;
            this.ShowLevel1 = ShowLevel1;
            this.ShowLevel2 = ShowLevel2;
            this.ShowLevel3 = ShowLevel3;
            this.OnvanLevel1 = OnvanLevel1;
            this.OnvanLevel2 = OnvanLevel2;
            this.OnvanLevel3 = OnvanLevel3;
            // 0x15180 is 86400 in decimal.
            this.objUTRooz.SixRooz = 0x15180;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The toolbar raises one event for all of its buttons, so the button is chosen by its
            // Name. Any button other than mbtnShowSanad does nothing here.
            if (e.Button.Name == "mbtnShowSanad") DoShowSanad();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseRezzGardeshHesab2_Load(object sender, EventArgs e)
        {
            // If vhesab is null, the caption stays at its designer text. Otherwise the account's
            // Code and Name_Hesab are appended after a space and a dash.
            if (vhesab != null)
                Text = Text + " " + vhesab.Code + " - " + vhesab.Name_Hesab;
            // The grid has AutoGenerateColumns set to false, so its columns must exist before
            // fetch binds data. Without them the grid would stay empty.
            SetGrid();
            fetch(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BrowseRezzGardeshHesab2_Shown(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            // Clearing first lets SetGrid run again without adding a second copy of each column.
            dataGridView1.Columns.Clear();
            CColP__RowNumber = new ClsColumnProperties("RowNumber", "ردیف", 50);
            CColP__Date = new ClsColumnProperties("Date", "تاریخ", 90);
            CColP__San_no = new ClsColumnProperties("San_no", "شماره سند", 80);
            CColP__sharh = new ClsColumnProperties("sharh", "شرح", 300);
            CColP__bedeh = new ClsColumnProperties("bedeh", "بدهکار", 110);
            CColP__bestan = new ClsColumnProperties("bestan", "بستانکار", 110);
            CColP__mandeh = new ClsColumnProperties("mandeh", "مانده", 110);
            // Columns appear in the order of this array.
            foreach (ClsColumnProperties column in new[] { CColP__RowNumber, CColP__Date, CColP__San_no, CColP__sharh, CColP__bedeh, CColP__bestan, CColP__mandeh })
                dataGridView1.Columns.Add(column.Column);
            // The indexer looks columns up by name, so these strings must match the names used
            // above. The "#,0" format groups thousands and drops the fraction, so 1234567.4 shows
            // as "1,234,567".
            foreach (string money in new[] { "bedeh", "bestan", "mandeh" })
                dataGridView1.Columns[money].DefaultCellStyle.Format = "#,0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Bindings()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch(bool isLoad)
        {
            // Each call builds a new list and replaces the previous one. When vhesab is null, a
            // null code is passed on to Select.
            ABListViewKartHesabBeRizFactor = new Amin8BindingList<clsViewKartHesabBeRizFactor>(
                clsViewKartHesabBeRizFactor.Select(vhesab == null ? null : vhesab.code, date1, date2));
            ds.DataSource = ABListViewKartHesabBeRizFactor;
            dataGridView1.DataSource = ds;
            // The totals are computed right after binding, so the labels describe the list that
            // was just loaded.
            dataGridView1_OnListChanged(EnGridSummaryCall.BindingListListChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewKartHesabBeRizFactor, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Sums every row of the bound list. For example, rows (500, 0) and (0, 200) give a
            // debit of 500, a credit of 200 and a balance of 300. If credit exceeds debit, the
            // balance shows with a minus sign. An empty list shows 0 in all three labels.
            decimal bedeh = 0, bestan = 0;
            foreach (clsViewKartHesabBeRizFactor row in ABListViewKartHesabBeRizFactor)
            {
                bedeh += row.bedeh;
                bestan += row.bestan;
            }
            LabBedeh.Text = bedeh.ToString("#,0");
            LabBestan.Text = bestan.ToString("#,0");
            LabMandeh.Text = (bedeh - bestan).ToString("#,0");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPoint()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowFactor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrint(bool Preview, Keys pKeys)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintF2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintF3()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintPreviesF2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintPreviesF3()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowSanad()
        {
            // the voucher of the current row, at the row
            v = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as clsViewKartHesabBeRizFactor;
            // Nothing opens when there is no current row or when its item is not a
            // clsViewKartHesabBeRizFactor.
            if (v == null)
                return;
            // San_no is cast to int for the dialog. The dialog is modal and is disposed by the
            // using block once it closes.
            using (frmSanad frm = new frmSanad(CurrentUsers, (int)v.San_no, v.Radif))
                frm.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoShowStarSharh()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
        }
    }
}
