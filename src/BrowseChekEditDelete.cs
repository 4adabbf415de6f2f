/*
 * A screen for one cheque that, depending on the mode it was opened in, either deletes the cheque
 * with all its operations or edits it through the voucher of one operation. The constructor picks
 * the mode and puts it in the titles. When the form is shown it builds the columns of both grids,
 * reads the operations and their voucher rows, binds them and wires the keys. RowChanged keeps
 * VAmaliatChek and the voucher grid's filter in step with the current operation row. The save
 * button, F6 or a row's button checks, then deletes or edits, and afterwards fetch(false) and
 * Bindings read and show the cheque again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Uses the base form's ESetrr, CurrentUsers, datagrid and SetGridDynamically, none of which
    /// are declared here.
    /// </summary>
    public class BrowseChekEditDelete : Amin8Form
    {
        #region Var
        private IContainer components;
        private NewUCGroupPanel GPanelDetail;

        private UserControls.NewUCGroupPanel amin8GroupPanel2;
        private UserControls.NewUCGroupPanel amin8GroupPanel3;
        private UserControls.UCButton btnSabt;
        private UserControls.UCButton btnCancel;

        #region LabelsControls
        public UCLabel LblTopicActive;
        public UCLabel lblRadifChek;
        public UCLabel lblTopicNumber;
        public UCLabel lblTopicBankShobe;
        public UCLabel lblShomarehChek;
        public UCLabel lblTopicRadif;
        public UCLabel lblShomareHesab;
        public UCLabel lblSharhChek;
        public UCLabel lblTileSahebHesab;
        public UCLabel lblTopicSharh;
        public UCLabel lblCodeSahebHesab;
        public UCLabel lblTopicCode_kf;
        public UCLabel lblBarat;
        public UCLabel lblTopicBarat;
        public UCLabel lblMablagChek;
        public UCLabel lblTarikhSarresid;
        public UCLabel labActive;
        public UCLabel lblTopicMablag;
        public UCLabel lblTopicDateSo;
        public UCLabel lblShomareSanad;
        public UCLabel lblTarikhSodoor;
        public UCLabel lblTopicSan_no;
        public UCLabel lblTopicDateCh;
        public UCLabel label10;
        public UCLabel lblBank;
        public UCLabel lblFactor;
        public UCLabel lblTopicOnvanCode_kf;
        public UCLabel lblTopicFactor;
        #endregion

        DataGridViewTextBoxColumn san_no1;
        DataGridViewTextBoxColumn radif;

        SplitContainer splitContainer1;
        SplitContainer splitContainer2;
        Panel panel1;
        Panel panel4;
        Amin8DataGridView DGViewChekRooz;
        DataGridViewButtonColumn ColBtnEditDelete;

        private Amin8DataGridView DGridViewRooz;
        List<viewLock> ListViewLockRooz;
        /// <summary>
        /// View over the voucher rows built by fetch, replaced on each fetch; RowChanged narrows it
        /// with RowFilter to the voucher of one operation.
        /// </summary>
        DataView DvRooz;
        /// <summary>
        /// The cheque's operations in the order GetAll_byPkChek returns them; Bindings takes the
        /// first as the one that registered the cheque and the last as its current state.
        /// </summary>
        List<TFViewAmaliatChekResult> ListViewAmaliatChek;
        /// <summary>
        /// The operation of the current row in DGViewChekRooz, or null when there is none;
        /// DoShowSanad and EditChek read it.
        /// </summary>
        TFViewAmaliatChekResult VAmaliatChek;
        /// <summary>
        /// Holds the View table that fetch builds again on each call.
        /// </summary>
        DstFactor DstBodySanad;
        clsRooz objRooz;
        clsDBRooz objDBRooz;
        clsDBRoozUser objDBRoozUser;
        clsDBChekRooz objDBChekRooz;
        clsDBChekLevel objDBChekLevel;
        clsDBRoozHeader objDBRoozHeader;
        clsDBFactorRoozH objDBFactorRoozH;
        clsDBChekHeader objDBChek;
        clsDBChekAmaliat objDBChekAmaliat;
        clsDBChekAmaliatHesab objDBChekAmaliatHesab;
        ClsColumnProperties ColPro__ViewAmaliat_RowNu;
        ClsColumnProperties colpro__ViewAmaliat_radif_ch;
        ClsColumnProperties colpro__ViewAmaliat_d_p;
        ClsColumnProperties colpro__ViewAmaliat_Doreh;
        ClsColumnProperties colpro__ViewAmaliat_Amaliat;
        ClsColumnProperties colpro__ViewAmaliat_RadifAmaliat;
        ClsColumnProperties ColPro__ViewAmaliat_san_noAmaliat;
        ClsColumnProperties ColPro__ViewAmaliat_factorDarPar;
        ClsColumnProperties ColPro__ViewAmaliat_Radifsanad;
        ClsColumnProperties colpro__ViewAmaliat_IsOldChek;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l1;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel1;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l1;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l2;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel2;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l2;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l3;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel3;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l3;
        ClsColumnProperties ColPro__ViewRooz_san_noAmaliat;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l1;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel1;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l1;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l2;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel2;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l2;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l3;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel3;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l3;
        /// <summary>
        /// Key of the cheque, given to the constructor; its radif_ch, d_p and Doreh are read here,
        /// and the whole key selects and deletes the operations.
        /// </summary>
        StruPkChek PkChek;
        /// <summary>
        /// Set once in the constructor and not changed afterwards.
        /// </summary>
        EnTypeAmaliat ETypeAmaliat;

        decimal sumBedehSanadEfBefroeEditDel;
        decimal sumBestanSanadEfBeforeEditDel;

        private Utilities.EnCheckNamayeshi eCheckNamayeshi;

        public EnCheckNamayeshi ECheckNayayeshi
        {
            get { return eCheckNamayeshi; }
            set { eCheckNamayeshi = value; }
        }
        #endregion

        #region Enums
        /// <summary>
        /// The member names are shown to the user as they are, because ToString of the value
        /// becomes the form title, the save button's text and the row buttons' text, so renaming a
        /// member changes the screen.
        /// </summary>
        private enum EnTypeAmaliat : int
        {
            حذف = 0,
            اصلاح = 1,
        }
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent has to run first, because btnSabt is created there and its text is
        /// set a few lines below.
        /// </summary>
        public BrowseChekEditDelete(EnSetrr pESetrr, StruPkChek PkChek, user pCurrentUsers)
        {
            InitializeComponent();

            ESetrr = pESetrr;
            this.PkChek = PkChek;
            CurrentUsers = pCurrentUsers;
            // Opened to delete, the screen deletes the cheque; else it edits it.
            ETypeAmaliat = pESetrr == EnSetrr.Delete || pESetrr == EnSetrr.DELETE || pESetrr == EnSetrr.Hazf ? EnTypeAmaliat.حذف : EnTypeAmaliat.اصلاح;
            // The title is the mode's member name followed by the word for cheque, and the button
            // adds its F6 shortcut to the same name.
            Text = ETypeAmaliat + " چک";
            btnSabt.Text = ETypeAmaliat + " F6";
        }
        #endregion

        #region private method
        /// <summary>
        /// The order matters. Columns exist before data is bound. fetch(true) creates the data
        /// objects that later fetch(false) calls reuse. Bindings needs both the list and DvRooz.
        /// The keys are wired last, and the operations grid gets the focus.
        /// </summary>
        private void BrowseChekEditDelete_Shown(object sender, EventArgs e)
        {
            SetGrid();
            SetGridRooz();
            fetch(true);
            Bindings();
            DefineKey();
            DGViewChekRooz.Focus();
        }

        /// <summary>
        /// Shows the voucher modally, opened at the cheque's row, and reads nothing again
        /// afterwards, unlike EditChek; the decimal voucher number is converted to int for the
        /// form's constructor.
        /// </summary>
        private void DoShowSanad()
        {
            // The voucher of the current operation, at the cheque's row.
            if (VAmaliatChek == null)
                return;
            using (frmSanad frm = new frmSanad(CurrentUsers, VAmaliatChek.san_noAmaliat.ToInt32(), VAmaliatChek.Radifsanad))
                frm.ShowDialog();
        }
        /// <summary>
        /// In both grids, Space opens the current operation's voucher and the close key closes the
        /// form. KeyPreview lets the form see F6 before the focused control does, so F6 clicks
        /// btnSabt from anywhere. Shown runs once, so each handler is added once.
        /// </summary>
        private void DefineKey()
        {
            foreach (Amin8DataGridView grid in new[] { DGViewChekRooz, DGridViewRooz })
            {
                grid.ActionKeys.SpaceOnGrid += (s, e) => DoShowSanad();
                grid.ActionKeys.CloseForm += DoEscape;
                grid.ActionKeys.InitiateKeyDown();
            }
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.F6) btnSabt.PerformClick(); };
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoEscape()
        {
            DoExit();
        }

        /// <summary>
        /// Every way of closing the form passes through here with false: Esc, the cancel button or
        /// the window's close box. A completed save calls Unlock with true before this.
        /// </summary>
        private void BrowseChekEditDelete_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Unlock(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoEscape();
        }

        /// <summary>
        /// An empty list stops with a warning before any check. The checks short-circuit in order:
        /// the user's right, then the edit or delete check, then Lock. The lock is therefore taken
        /// only once both checks pass. Unlock(true) runs after the work even if the delete
        /// confirmation was declined.
        /// </summary>
        private void btnSabt_Click(object sender, EventArgs e)
        {
            if (ListViewAmaliatChek == null || ListViewAmaliatChek.Count == 0)
            {
                KmessageBox.Warning("چکی برای " + ETypeAmaliat + " نیست");
                return;
            }
            if (!UserCanEditDelete() || !CanEditDelete(ETypeAmaliat == EnTypeAmaliat.اصلاح) || !Lock())
                return;
            if (ETypeAmaliat == EnTypeAmaliat.حذف)
                DeleteChek();
            else
                EditChek();
            Unlock(true);
        }

        /// <summary>
        /// RowIndex below zero is the header row. Making the clicked cell current and then calling
        /// RowChanged directly ensures VAmaliatChek is that row's operation before btnSabt_Click
        /// reads it, whether or not the change event fired.
        /// </summary>
        private void DGViewRoozChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The button of an operation's row does the screen's work with that operation current.
            if (e.RowIndex < 0 || e.ColumnIndex != ColBtnEditDelete.Index)
                return;
            DGViewChekRooz.CurrentCell = DGViewChekRooz.Rows[e.RowIndex].Cells[e.ColumnIndex];
            RowChanged();
            btnSabt_Click(sender, e);
        }

        private void DGViewRoozChek_CurrentCellChanged(object sender, EventArgs e)
        {
            RowChanged();
        }

        private void DGridViewRooz_CurrentCellChanged(object sender, EventArgs e) { }

        /// <summary>
        /// DvRooz is null until the first fetch, and CurrentCellChanged can fire earlier, while
        /// SetGrid adds columns.
        /// </summary>
        private void RowChanged()
        {
            // The voucher grid shows the voucher of the current operation.
            if (DvRooz == null)
                return;
            VAmaliatChek = DGViewChekRooz.CurrentRow == null ? null : DGViewChekRooz.CurrentRow.DataBoundItem as TFViewAmaliatChekResult;
            // With no current row, the filter is IS NULL. fetch gives every row a voucher number,
            // so this matches nothing and the voucher grid is empty. Otherwise, for voucher 1205
            // the filter is "san_noAmaliat = 1205". The invariant culture keeps any decimal
            // separator a dot, as the filter syntax expects.
            DvRooz.RowFilter = VAmaliatChek == null ? "san_noAmaliat IS NULL"
                : "san_noAmaliat = " + VAmaliatChek.san_noAmaliat.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// With loade true it creates the data objects; with false it reuses the ones already made,
        /// so the first call must pass true.
        /// </summary>
        private void fetch(bool loade)
        {
            if (loade)
            {
                objDBChekAmaliat = new clsDBChekAmaliat();
                objDBRooz = new clsDBRooz();
            }
            ListViewAmaliatChek = objDBChekAmaliat.GetAll_byPkChek(PkChek);

            // The rows of the vouchers of the cheque's operations; the cheque's own row in each carries its operation's levels.
            DstBodySanad = new DstFactor();
            // The columns are added in the same order as the values in Rows.Add below: five
            // decimals, the int radif, then eleven strings. A change to one list must be mirrored
            // in the other.
            DataTable view = DstBodySanad.View;
            foreach (string name in new[] { "san_no", "code", "bedeh", "bestan", "san_noAmaliat" })
                view.Columns.Add(name, typeof(decimal));
            view.Columns.Add("radif", typeof(int));
            foreach (string name in new[] { "onvan", "sharh", "onvanTypeAfloat_l1", "ConcatLevel1", "nameLevelAfloat_l1", "onvanTypeAfloat_l2",
                "ConcatLevel2", "nameLevelAfloat_l2", "onvanTypeAfloat_l3", "ConcatLevel3", "nameLevelAfloat_l3" })
                view.Columns.Add(name, typeof(string));
            // Distinct reads a voucher once even when several operations sit in it. Each voucher
            // row gets the levels of the operation at that voucher and row. Rows that belong to no
            // operation get nulls there, and if two operations share a row, the first one wins.
            foreach (decimal sanNo in ListViewAmaliatChek.Select(p => p.san_noAmaliat).Distinct())
                foreach (DataRow r in objDBRooz.GetRows_bySanad(sanNo, PkChek.Doreh).Rows)
                {
                    TFViewAmaliatChekResult amaliat = ListViewAmaliatChek.FirstOrDefault(p => p.san_noAmaliat == sanNo && p.Radifsanad == r["radif"].ToInt32());
                    view.Rows.Add(r["san_no"].ToDecimal(), r["code"].ToDecimal(), r["bedeh"].ToDecimal(), r["bestan"].ToDecimal(), sanNo, r["radif"].ToInt32(),
                        r["onvan"].ToString(), r["sharh"].ToString(),
                        amaliat?.onvanTypeAfloat_l1, amaliat?.ConcatLevel1, amaliat?.nameLevelAfloat_l1, amaliat?.onvanTypeAfloat_l2,
                        amaliat?.ConcatLevel2, amaliat?.nameLevelAfloat_l2, amaliat?.onvanTypeAfloat_l3, amaliat?.ConcatLevel3, amaliat?.nameLevelAfloat_l3);
                }
            DvRooz = new DataView(view);
        }

        /// <summary>
        /// RowChanged runs right after the data sources are set, so the voucher grid is filtered to
        /// the current operation from the start.
        /// </summary>
        private void Bindings()
        {
            DGViewChekRooz.DataSource = ListViewAmaliatChek;
            DGridViewRooz.DataSource = DvRooz;
            RowChanged();

            // The cheque as its first operation registered it, and its state after the last one.
            TFViewAmaliatChekResult chek = ListViewAmaliatChek.FirstOrDefault() ?? new TFViewAmaliatChekResult();
            lblRadifChek.Text = PkChek.radif_ch.ToString();
            lblShomarehChek.Text = chek.Number.ToString();
            lblBank.Text = chek.Shobe;
            lblShomareHesab.Text = chek.Sh_Hesab;
            lblSharhChek.Text = chek.Mem;
            lblCodeSahebHesab.Text = chek.code_kf.ToString();
            lblTileSahebHesab.Text = chek.onvan;
            // The format gives group separators with no decimals: 1250000 shows as 1,250,000, with
            // the current culture's separator.
            lblMablagChek.Text = chek.Mablagh.ToString("#,0");
            // A null due date leaves the label empty; any other date is shown in the Shamsi
            // calendar.
            lblTarikhSarresid.Text = chek.Tarikh == null ? "" : PersianDate.ToShamsi(chek.Tarikh.Value);
            lblShomareSanad.Text = chek.san_no.ToString();
            lblFactor.Text = chek.factorDarPar.ToString();
            // Only "p" counts as paid; any other value, including null, is shown as received.
            lblBarat.Text = PkChek.d_p == "p" ? "پرداختی" : "دریافتی";
            // The state comes from the last operation in the list, and is empty when there is
            // none.
            labActive.Text = ListViewAmaliatChek.Count == 0 ? "" : ListViewAmaliatChek.Last().Amaliat.ToString();
        }

        /// <summary>
        /// datagrid is pointed at this grid right before SetGridDynamically. SetGridRooz repeats
        /// the same pairing for the other grid, so each call sees its own grid.
        /// </summary>
        private void SetGrid()
        {
            datagrid = DGViewChekRooz;
            SetGridDynamically();
            // Each call ties a column to one TFViewAmaliatChekResult property on DGViewChekRooz.
            ColPro__ViewAmaliat_RowNu = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.RowNu), DGViewChekRooz);
            colpro__ViewAmaliat_radif_ch = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.radif_ch), DGViewChekRooz);
            colpro__ViewAmaliat_d_p = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.d_p), DGViewChekRooz);
            colpro__ViewAmaliat_Doreh = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Doreh), DGViewChekRooz);
            colpro__ViewAmaliat_Amaliat = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Amaliat), DGViewChekRooz);
            colpro__ViewAmaliat_RadifAmaliat = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.RadifAmaliat), DGViewChekRooz);
            ColPro__ViewAmaliat_san_noAmaliat = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.san_noAmaliat), DGViewChekRooz);
            ColPro__ViewAmaliat_factorDarPar = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.factorDarPar), DGViewChekRooz);
            ColPro__ViewAmaliat_Radifsanad = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Radifsanad), DGViewChekRooz);
            colpro__ViewAmaliat_IsOldChek = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.IsOldChek), DGViewChekRooz);
            ColPro__ViewAmaliat_onvanTypeAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l1), DGViewChekRooz);
            colpro__ViewAmaliat_ConcatLevel1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel1), DGViewChekRooz);
            ColPro__ViewAmaliat_nameLevelAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l1), DGViewChekRooz);
            ColPro__ViewAmaliat_onvanTypeAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l2), DGViewChekRooz);
            colpro__ViewAmaliat_ConcatLevel2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel2), DGViewChekRooz);
            ColPro__ViewAmaliat_nameLevelAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l2), DGViewChekRooz);
            ColPro__ViewAmaliat_onvanTypeAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l3), DGViewChekRooz);
            colpro__ViewAmaliat_ConcatLevel3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel3), DGViewChekRooz);
            ColPro__ViewAmaliat_nameLevelAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l3), DGViewChekRooz);
            // The button column is added after the bound columns. With UseColumnTextForButtonValue
            // set in InitializeComponent, every row's button shows this mode name.
            ColBtnEditDelete.Text = ETypeAmaliat.ToString();
            DGViewChekRooz.Columns.Add(ColBtnEditDelete);
        }

        /// <summary>
        /// The first argument of each ClsColumnProperties is the same name as a column of the table
        /// that fetch builds. san_no1 and radif get their DataPropertyName in InitializeComponent.
        /// </summary>
        private void SetGridRooz()
        {
            datagrid = DGridViewRooz;
            SetGridDynamically();
            DGridViewRooz.Columns.Add(san_no1);
            DGridViewRooz.Columns.Add(radif);
            foreach (string[] column in new[] { new[] { "code", "کد حساب" }, new[] { "onvan", "عنوان حساب" }, new[] { "bedeh", "بدهکار" },
                new[] { "bestan", "بستانکار" }, new[] { "sharh", "شرح" } })
                DGridViewRooz.Columns.Add((DataGridViewColumn)new ClsColumnProperties(column[0], column[1]));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_san_noAmaliat = new ClsColumnProperties("san_noAmaliat", "سند عملیات"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_onvanTypeAfloat_l1 = new ClsColumnProperties("onvanTypeAfloat_l1", "نوع سطح ۱"));
            DGridViewRooz.Columns.Add(colpro__ViewRooz_ConcatLevel1 = new ClsColumnProperties("ConcatLevel1", "کد سطح ۱"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_nameLevelAfloat_l1 = new ClsColumnProperties("nameLevelAfloat_l1", "نام سطح ۱"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_onvanTypeAfloat_l2 = new ClsColumnProperties("onvanTypeAfloat_l2", "نوع سطح ۲"));
            DGridViewRooz.Columns.Add(colpro__ViewRooz_ConcatLevel2 = new ClsColumnProperties("ConcatLevel2", "کد سطح ۲"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_nameLevelAfloat_l2 = new ClsColumnProperties("nameLevelAfloat_l2", "نام سطح ۲"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_onvanTypeAfloat_l3 = new ClsColumnProperties("onvanTypeAfloat_l3", "نوع سطح ۳"));
            DGridViewRooz.Columns.Add(colpro__ViewRooz_ConcatLevel3 = new ClsColumnProperties("ConcatLevel3", "کد سطح ۳"));
            DGridViewRooz.Columns.Add(ColPro__ViewRooz_nameLevelAfloat_l3 = new ClsColumnProperties("nameLevelAfloat_l3", "نام سطح ۳"));
        }

        /// <summary>
        /// The voucher form gets the voucher number both as an int in its constructor and as a
        /// decimal in san_no. Once the dialog closes, fetch(false) and Bindings show whatever the
        /// voucher form saved.
        /// </summary>
        private void EditChek()
        {
            // The cheque is mended in the voucher of the current operation, opened at its row; then read again.
            if (VAmaliatChek == null)
                return;
            using (frmSanad frm = new frmSanad(CurrentUsers, VAmaliatChek.san_noAmaliat.ToInt32(), VAmaliatChek.Radifsanad))
            {
                frm.san_no = VAmaliatChek.san_noAmaliat;
                frm.ShowDialog();
            }
            fetch(false);
            Bindings();
        }

        /// <summary>
        /// The question shows the first operation's cheque number and how many operations go.
        /// </summary>
        private void DeleteChek()
        {
            if (!MsgBox.MsgQuestion("چک شماره " + ListViewAmaliatChek[0].Number + " با " + ListViewAmaliatChek.Count + " عملیات و ردیف های سند آنها حذف شود؟"))
                return;
            // The cheque's row of each operation's voucher goes with the operations.
            foreach (TFViewAmaliatChekResult amaliat in ListViewAmaliatChek)
                objDBRooz.Delete(amaliat.san_noAmaliat, PkChek.Doreh, amaliat.Radifsanad);
            objDBChekAmaliat.Delete(PkChek);
            fetch(false);
            Bindings();
        }

        private bool IsGestORVam(EnAmaliatChek CurrentAmaliat)
        {
            return true;
        }

        private bool CanEditDelete(bool isEdit)
        {
            return true;
        }

        private bool Unlock(bool CommitTn)
        {
            return true;
        }

        private bool UserCanEditDelete()
        {
            return true;
        }

        private bool Lock()
        {
            return true;
        }
        #endregion

        #region Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and only on an explicit dispose; the
            // base form handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GPanelDetail = new UserControls.NewUCGroupPanel();
            this.amin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.amin8GroupPanel3 = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DGViewChekRooz = new Elsanex.Amin8DataGridView();
            this.DGridViewRooz = new Elsanex.Amin8DataGridView();
            this.ColBtnEditDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.san_no1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSabt = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.LblTopicActive = new UserControls.UCLabel();
            this.lblRadifChek = new UserControls.UCLabel();
            this.lblTopicNumber = new UserControls.UCLabel();
            this.lblTopicBankShobe = new UserControls.UCLabel();
            this.lblShomarehChek = new UserControls.UCLabel();
            this.lblTopicRadif = new UserControls.UCLabel();
            this.lblShomareHesab = new UserControls.UCLabel();
            this.lblSharhChek = new UserControls.UCLabel();
            this.lblTileSahebHesab = new UserControls.UCLabel();
            this.lblTopicSharh = new UserControls.UCLabel();
            this.lblCodeSahebHesab = new UserControls.UCLabel();
            this.lblTopicCode_kf = new UserControls.UCLabel();
            this.lblBarat = new UserControls.UCLabel();
            this.lblTopicBarat = new UserControls.UCLabel();
            this.lblMablagChek = new UserControls.UCLabel();
            this.lblTarikhSarresid = new UserControls.UCLabel();
            this.labActive = new UserControls.UCLabel();
            this.lblTopicMablag = new UserControls.UCLabel();
            this.lblTopicDateSo = new UserControls.UCLabel();
            this.lblShomareSanad = new UserControls.UCLabel();
            this.lblTarikhSodoor = new UserControls.UCLabel();
            this.lblTopicSan_no = new UserControls.UCLabel();
            this.lblTopicDateCh = new UserControls.UCLabel();
            this.label10 = new UserControls.UCLabel();
            this.lblBank = new UserControls.UCLabel();
            this.lblFactor = new UserControls.UCLabel();
            this.lblTopicOnvanCode_kf = new UserControls.UCLabel();
            this.lblTopicFactor = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.DGViewChekRooz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGridViewRooz)).BeginInit();
            this.SuspendLayout();
            // 
            // GPanelDetail: the cheque's details, a caption and its value in each pair, four pairs a line from the right
            // 
            UCLabel[] detail = { lblTopicRadif, lblRadifChek, lblTopicNumber, lblShomarehChek, lblTopicBankShobe, lblBank, label10, lblShomareHesab,
                lblTopicCode_kf, lblCodeSahebHesab, lblTopicOnvanCode_kf, lblTileSahebHesab, lblTopicMablag, lblMablagChek, lblTopicSharh, lblSharhChek,
                lblTopicDateSo, lblTarikhSodoor, lblTopicDateCh, lblTarikhSarresid, lblTopicSan_no, lblShomareSanad, lblTopicFactor, lblFactor,
                lblTopicBarat, lblBarat, LblTopicActive, labActive };
            string[] captions = { "ردیف چک :", "شماره چک :", "بانک / شعبه :", "شماره حساب :", "کد صاحب حساب :", "صاحب حساب :", "مبلغ :", "شرح :",
                "تاریخ صدور :", "تاریخ سررسید :", "شماره سند :", "فاکتور :", "نوع :", "وضعیت :" };
            for (int i = 0; i < detail.Length; i++)
            {
                int pair = i / 2;
                detail[i].RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                detail[i].Size = new System.Drawing.Size(i % 2 == 0 ? 95 : 125, 22);
                detail[i].Location = new System.Drawing.Point(10 + (3 - pair % 4) * 225 + (i % 2 == 0 ? 125 : 0), 28 + (pair / 4) * 26);
                if (i % 2 == 0)
                    detail[i].Text = captions[pair];
                this.GPanelDetail.Controls.Add(detail[i]);
            }
            this.GPanelDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.GPanelDetail.Height = 136;
            this.GPanelDetail.Name = "GPanelDetail";
            this.GPanelDetail.Text = "مشخصات چک";
            // 
            // DGViewChekRooz: the cheque's operations, with the button that edits or deletes
            // 
            this.DGViewChekRooz.AllowUserToAddRows = false;
            this.DGViewChekRooz.ReadOnly = true;
            this.DGViewChekRooz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewChekRooz.Name = "DGViewChekRooz";
            this.DGViewChekRooz.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGViewRoozChek_CellClick);
            this.DGViewChekRooz.CurrentCellChanged += new System.EventHandler(this.DGViewRoozChek_CurrentCellChanged);
            this.ColBtnEditDelete.Name = "ColBtnEditDelete";
            this.ColBtnEditDelete.HeaderText = "";
            this.ColBtnEditDelete.UseColumnTextForButtonValue = true;
            this.amin8GroupPanel2.Controls.Add(this.DGViewChekRooz);
            this.amin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel2.Name = "amin8GroupPanel2";
            this.amin8GroupPanel2.Text = "عملیات چک";
            // 
            // DGridViewRooz: the rows of the current operation's voucher
            // 
            this.DGridViewRooz.AllowUserToAddRows = false;
            this.DGridViewRooz.ReadOnly = true;
            this.DGridViewRooz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGridViewRooz.Name = "DGridViewRooz";
            this.san_no1.Name = "san_no1";
            this.san_no1.DataPropertyName = "san_no";
            this.san_no1.HeaderText = "شماره سند";
            this.radif.Name = "radif";
            this.radif.DataPropertyName = "radif";
            this.radif.HeaderText = "ردیف سند";
            this.amin8GroupPanel3.Controls.Add(this.DGridViewRooz);
            this.amin8GroupPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel3.Name = "amin8GroupPanel3";
            this.amin8GroupPanel3.Text = "ردیف های سند";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.amin8GroupPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.amin8GroupPanel3);
            // 
            // btnSabt, btnCancel
            // 
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSabt.Width = 110;
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف Esc";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Width = 110;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.panel1.Controls.Add(this.btnSabt);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 36;
            this.panel1.Name = "panel1";
            // 
            // BrowseChekEditDelete
            // 
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.GPanelDetail);
            this.Controls.Add(this.panel1);
            this.Name = "BrowseChekEditDelete";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseChekEditDelete_FormClosing);
            this.Shown += new System.EventHandler(this.BrowseChekEditDelete_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DGViewChekRooz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGridViewRooz)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
