/*
 * Lets the user settle an order's bill by splitting its total among cash from a cash desk, a card
 * payment through a terminal, cheques, an amount left on the customer's account and discounts, and
 * then stores that split. The constructor fixes the base amount and the rounding step from the
 * order's settings. Load reads the invoice rows into m_dstFactor, derives the discount sums and
 * the starting debit/credit remainder, and focuses the cash box. The Set... methods run when a box
 * loses focus or a button is pressed; they keep the cash box as what is left of the base after the
 * card and debit/credit, and move any rounding remainder onto debit/credit. Card results arrive
 * through a callback and are passed with Invoke to ShowPOS, while cheques are added and edited in
 * their own dialogs under Item.CodeCharge; saving checks that the fields nagd, mablagPos and
 * bedeh_ add up to the shown total before it writes them through clsDBFactor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elsanex;
using Elsanex.Properties;
using Elsanex.IxlaFen.POS;
using clsDataBase;
using DataBaseControlers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.Reporting.WinForms;
using POS_PC;
using ServiceControlers;
using UserControls;
using Utilities;
using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;
using ContralKeys = Elsanex.ConfigProvider.EnContralKeys;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmSaveOrderHesabFactor : Amin8Form 
    {
        /// <summary>
        /// Signature of ShowPOS. It receives a terminal result, but the instance set in the
        /// constructor runs Changed, which refreshes the card boxes from the ResultPayment field
        /// rather than from this argument.
        /// </summary>
        public delegate void dshowpos(clsResultPayment pResultPayment);
        /// <summary>
        /// Called by PosService_OnTransactionCompleted after the new result is stored. The
        /// constructor assigns it; calling it while it is null would throw a
        /// NullReferenceException.
        /// </summary>
        public frmSaveOrderHesabFactor.dshowpos ShowPOS;
        /// <summary>
        /// Terminal client created in Load. Its library is loaded and its timeout set only when
        /// CurConfig.UsePOS is on, and btnSendToPOS_Click sends amounts through it.
        /// </summary>
        clsPayment objPayment;
        /// <summary>
        /// Last terminal result. It stays null until a terminal reply comes in, and FillPOS does
        /// nothing while it is null, so the Changed call during loading leaves the card boxes
        /// alone.
        /// </summary>
        clsResultPayment ResultPayment;

        /// <summary>
        /// داده‌های فاکتور
        /// </summary>
        public DstFactor dstFactor
        {
            get { return m_dstFactor; }
            set { m_dstFactor = value; }
        }
        /// <summary>
        /// Backing field that FillData fills in place through ref. View holds the rows that Compute
        /// sums, and HeaderData[0] holds the header values read here (cheque count, kol_price).
        /// </summary>
        private DstFactor m_dstFactor;

        /// <summary>
        /// Runs the queries for the account level views and for the currency names.
        /// </summary>
        clsDataBase.Selects objSelects;
        /// <summary>
        /// The level views are read once in the constructor and passed to GetTextCodeKolGroupMoein
        /// to format the cash desk code.
        /// </summary>
        ViewLevelAfloat codeFloatLevel1;
        ViewLevelAfloat codeFloatLevel2;
        ViewLevelAfloat codeFloatLevel3;
        /// <summary>
        /// Sum of KOL_PRICE_NOT_TAK_SINGLE over rows where it is non-zero. SetTakhKol chooses how
        /// to take the row discount by whether this sum is 0.
        /// </summary>
        long sum_pric3;
        /// <summary>
        /// Public. A value of -1 makes btnChek_Click open the cheque list instead of cheque entry;
        /// as a field it starts at 0.
        /// </summary>
        public long kol_mab_ch;
        /// <summary>
        /// Cheque count. FillData reads it from the header, chekCount recounts it from the database
        /// after SabtCheck, and DoUpdateNaghd receives it.
        /// </summary>
        int tedad_ch;
        /// <summary>
        /// Sum of KOL_PRICE_TAK over rows where it is non-zero, read in FillData.
        /// </summary>
        long oldtakhKol;
        /// <summary>
        /// Account code of the cash desk, set from the desk box when that box loses focus.
        /// btnSabt_Click refuses to save while it is 0 or less, and -1 blocks the cash and card
        /// buttons.
        /// </summary>
        public long cod_nagdd;
        /// <summary>
        /// Terminal account passed to DoUpdateNaghd. SetPOSCodeHesab clears the card number box
        /// while it is 0.
        /// </summary>
        public long hesabPos;
        /// <summary>
        /// Base amount that the cash is taken from in the PVamTotal modes: the order's pric_count
        /// or its PricRound, depending on dberrRoundDarsad. No method here assigns it after the
        /// constructor, so btnSabt_Click checks against this value.
        /// </summary>
        public long nagd;
        /// <summary>
        /// Card amount. FillPOS and the terminal callback set it from a terminal result,
        /// SetMablagPos sets it from the card box, and SetTafavot sets it too. It is one of the
        /// three parts that btnSabt_Click adds up.
        /// </summary>
        public long mablagPos;
        /// <summary>
        /// Row discount total, sum_PeiceHasTakh + sum_takkh, set in FillData and saved as it
        /// stands.
        /// </summary>
        public long takh2;
        /// <summary>
        /// Part left on the account. LoadData sets it so that nagd + mablagPos + bedeh_ starts at
        /// the total, and btnSabt_Click adds it to the other two.
        /// </summary>
        long bedeh_;
        /// <summary>
        /// Difference worked out by SetTafavot: the total less the typed discount and bedeh_.
        /// </summary>
        long tafavot_;
        /// <summary>
        /// Ratio worked out in FillData. It is forced to 0 when there are no discounted rows and no
        /// row discounts.
        /// </summary>
        double dars_2;
        /// <summary>
        /// Rank of each payment button. DoSelectNextButton focuses a button with the lowest
        /// non-zero rank. The SetButton... methods and the click handlers set a button's rank to 0,
        /// which drops it from that scan; the indexer adds a missing key.
        /// </summary>
        Dictionary<UCButton, int> lstButtuns = new Dictionary<UCButton, int>();
        /// <summary>
        /// Rounding unit taken from the order. Rial gives MablagRound 1 and Toman gives 10.
        /// </summary>
        EnDarParVamRound EDPVamRound;
        /// <summary>
        /// Decides whether the cash comes from the base nagd (PVamTotal_...) or from the rounded
        /// total shown in laMablaghKolFactor (RoundTotal_...).
        /// </summary>
        EnDarParVam EDarParVam;
        /// <summary>
        /// Step that SetNagd passes to Tools.RoundMablagh. It stays 0 when dberrRoundFactor is
        /// neither Rial nor Toman.
        /// </summary>
        long MablagRound;
        /// <summary>
        /// Sum of KOL_PRICE_NOT_TAK_SINGLE over rows whose KOL_PRICE_TAK is non-zero. LoadData
        /// shows it as the row discount.
        /// </summary>
        long sum_PeiceHasTakh;
        /// <summary>
        /// Sum of TAKHFIF_SINGLE over rows where it is non-zero.
        /// </summary>
        long sum_takkh;
        /// <summary>
        /// Order total used for the discount percentages and the zero-price checks. FillData sets
        /// it to Item.sum_price's value in both of its branches.
        /// </summary>
        long oldsum_price;


        /// <summary>
        /// Reads the invoice rows and saves the payment split.
        /// </summary>
        clsDBFactor objDBFactor;
        /// <summary>
        /// Looks up the group and kol codes of the cash desk account.
        /// </summary>
        clsDBCnfHesab objDBCnfHesab;
        /// <summary>
        /// The order being paid. Its CodeCharge is the key for every cheque read or written here.
        /// </summary>
        clsOrders Item;
        /// <summary>
        /// Account whose invoice is loaded and then updated on save.
        /// </summary>
        long codeHesab;
        string onvanHesab;

        /// <summary>
        /// Needs the order and the account before Load runs. It sets up the user and the database
        /// objects, keeps pItem and codeHesab, and fixes nagd and MablagRound from the order's
        /// rounding settings; Load then reads the rows.
        /// </summary>
        public frmSaveOrderHesabFactor(EnSetrr pESetrr,user PCurrentUser, clsOrders pItem,long codeHesab)
        {
            InitializeComponent();
            CurrentUser = PCurrentUser;
            this.DoCallInitialilzeSystems(pESetrr, CurrentUser);
            // When the user's personnel code equals the customer code, the cheque panel is hidden.
            // ProcessCmdKey then ignores the cheque key, because btnChek.Visible reads false while
            // its panel is hidden.
            if (CurrentUser.CodePersonel == CurrentUser.CodeCustomer)
            { 
                pnlCheck.Visible=false;
            }
            ConProject = CurConfig.GetDataBase;
            objDBCnfHesab = new clsDBCnfHesab(ConProject, CurrentUser);
            objDBFactor = new clsDBFactor(ConProject, CurrentUser);
            objSelects = new clsDataBase.Selects(ConProject);
            // ShowPOS runs Changed, so a terminal reply refreshes the card boxes through FillPOS.
            ShowPOS = new dshowpos(Changed);
            Item = pItem;
            this.codeHesab = codeHesab;
            // The three level views let SetSandoghCodeHesab format the desk account as kol, group
            // and account.
            codeFloatLevel1 = objSelects.SelectViewLevelHesab(clsCommon.FloatLevel1);
            codeFloatLevel2 = objSelects.SelectViewLevelHesab(clsCommon.FloatLevel2);
            codeFloatLevel3 = objSelects.SelectViewLevelHesab(clsCommon.FloatLevel3);

            EDPVamRound = pItem.dberrRoundFactor;
            EDarParVam = pItem.dberrRoundDarsad;
            // Picks the base for the cash. With PVamTotal_Factor and pric_count 12000, nagd is
            // 12000; with RoundTotal_List it takes PricRound instead. Any other value leaves nagd
            // at 0.
            switch (EDarParVam)
            {
                case EnDarParVam.PVamTotal_List:
                case EnDarParVam.PVamTotal_Factor:
                    {
                        nagd = pItem.pric_count;
                        break;
                    }
                case EnDarParVam.RoundTotal_List:
                case EnDarParVam.RoundTotal_Factor:
                    {
                        nagd = pItem.PricRound;
                        break;
                    }
            }
            // Rial rounds to 1 and Toman to 10. This step decides how much SetNagd moves from the
            // cash onto debit/credit.
            switch (EDPVamRound)
            {
                case EnDarParVamRound.Rial:
                    {
                        MablagRound = 1;
                        break;
                    }
                case EnDarParVamRound.Toman:
                    {
                        MablagRound = 10;
                        break;
                    }
            }
        }

        #region methods

        private void ShowPOSMethod()
        { 
        
        }
        /// <summary>
        /// Copies the stored terminal result into the card boxes and then recomputes the cash. On
        /// success, the box tag holds the card number joined by a dash to the user's
        /// CodeSrerForosh, the box shows that tag through DoShowPOSCode, and mablagPos takes the
        /// amount. On failure the card fields are cleared and mablagPos becomes 0. Both outcomes
        /// end with SetNagd, which makes the cash box the remainder after the card box.
        /// </summary>
        private void FillPOS()
        {
            if (ResultPayment != null)
            {
                if (ResultPayment.Result)
                {
                    txtHesabPos.Tag = ResultPayment.PanNumber.Trim() + "-" + CurrentUser.CodeSrerForosh.ToString();
                    labNameHesabPos.Text = ResultPayment.PosName.Trim();
                    txtHesabPos.Text = StrLib.DoShowPOSCode(txtHesabPos.Tag.ToString(), 20);
                    mablagPos = (long)ResultPayment.Amount;
                    txtMablagPos.Text = StrLib.FormatingRial(mablagPos);
                }
                else
                {
                    mablagPos = 0;
                    labNameHesabPos.Text = "";
                    txtMablagPos.Text = "";
                    txtHesabPos.Tag = "";
                }
                SetNagd(ChekMode.Undo);
            }
        }
        /// <summary>
        /// Data step of Load. DoEvents lets pending messages run before the database read. FillData
        /// then reads the rows and sets the sums and bedeh_, Changed refreshes the card boxes
        /// (nothing happens while there is no terminal result yet), SetText writes the currency
        /// names, and the cash box gets focus.
        /// </summary>
        private void FillHFactor()
        {

            Application.DoEvents();
            FillData();
            Changed(ResultPayment);
            SetText();
            SetDefaultNaghd();

        }
        /// <summary>
        /// Shows the cash, card, cheque and debit/credit panels, whose buttons choose the way of paying; the difference
        /// and discount panels stay hidden.
        /// </summary>
        private void FillBFactor()
        {

            pnlTafafot.Visible = pnlTakhfif.Visible = false;
            pnlNaghd.Top = pnlBedBes.Top;

        }
        /// <summary>
        /// Moves focus one step along btnChek, btnSelectPOS, txtBed_Bes, btnTakhfif,
        /// txtMablaghTakhfif, txtNaghd, choosing by the active control's Name. The walk stops at
        /// txtNaghd, which has no case here, and a control outside the chain keeps focus.
        /// </summary>
        private void DoUp()
        {
            switch (this.ActiveControl.Name)
            {
                case "btnChek":
                    {
                        btnSelectPOS.Focus();
                        break;
                    }
                case "btnSelectPOS":
                    {
                        txtBed_Bes.Focus();
                        break;
                    }
                case "txtBed_Bes":
                    {
                        btnTakhfif.Focus();
                        break;
                    }
                case "btnTakhfif":
                    {
                        txtMablaghTakhfif.Focus();
                        break;
                    }
                case "txtMablaghTakhfif":
                    {
                        txtNaghd.Focus();
                        break;
                    }
            }
        }
        /// <summary>
        /// Walks the same chain as DoUp in the other direction, from txtNaghd towards btnChek.
        /// btnChek has no case here, so it keeps focus.
        /// </summary>
        private void DoDown()
        {
            switch (this.ActiveControl.Name)
            {
                case "btnSelectPOS":
                    {
                        btnChek.Focus();
                        break;
                    }
                case "txtBed_Bes":
                    {
                        btnSelectPOS.Focus();
                        break;
                    }
                case "btnTakhfif":
                    {
                        txtBed_Bes.Focus();
                        break;
                    }
                case "txtMablaghTakhfif":
                    {
                        btnTakhfif.Focus();
                        break;
                    }
                case "txtNaghd":
                    {
                        txtMablaghTakhfif.Focus();
                        break;
                    }
            }
        }
        /// <summary>
        /// Asks whether to leave. Only an OK result together with the mnuOK item sets DialogResult
        /// to Cancel, which closes the form when it is shown modally; any other answer leaves the
        /// form open.
        /// </summary>
        private void DoExit()
        {
            // The message panel is shown, and DoEvents lets it paint before the modal box blocks
            // the thread.
            pnlMessage.Visible = true;
            laMessage.Focus();
            Application.DoEvents();
            // The cursor becomes the arrow for the question and is put back afterwards, whatever
            // the answer.
            Cursor temp = Cursor;
            Cursor = Cursors.Arrow;
            ResultMessageBox resultMsgbox = UCMessageBox.Show(this,
                                 new ParamMessageBox(
                                    tbTitleMessageBox.Text,
                                    true,
                                    true,
                                    true,
                                    false,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button3,
                                    MessageBoxButtons.OKCancel),

                                     new MessageBoxItem[]{
                                                     new MessageBoxItem(mnuOK),
                                                    new MessageBoxItem(mnuCancel)});
            if (resultMsgbox.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (resultMsgbox.ButtonChoice == mnuOK)
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            Cursor = temp;


        }

        /// <summary>
        /// Registers the exit, up and down shortcuts with the base form's AddKey. Each key is
        /// looked up in CurConfig.DicShortCut under this form's Name plus _Exit, _Up or _Down. When
        /// a key is missing, the matching frmFactor.EnContralKeys member's hash code is cast to
        /// Keys. Load calls this once.
        /// </summary>
        private void DefineKey()
        {
            Keys k;
            if (CurConfig.DicShortCut.TryGetValue(this.Name + "_Exit", out k) == false)
            {
                k = (Keys)frmFactor.EnContralKeys.Exit.GetHashCode();
            }
            AddKey(k, DoExit);
            if (CurConfig.DicShortCut.TryGetValue(this.Name + "_Up", out k) == false)
            {
                k = (Keys)frmFactor.EnContralKeys.Up.GetHashCode();
            }
            AddKey(k, DoUp);
            if (CurConfig.DicShortCut.TryGetValue(this.Name + "_Down", out k) == false)
            {
                k = (Keys)frmFactor.EnContralKeys.Down.GetHashCode();
            }
            AddKey(k, DoDown);
        }

        /// <summary>
        /// Reloads m_dstFactor for codeHesab and derives the discount sums that SetTakhKol,
        /// SetMablaghTakhfif and SetTafavot compare. It calls LoadData last, so the boxes show the
        /// new sums.
        /// </summary>
        private void FillData()
        {
            objDBFactor.DoFillDstFacoRequest(codeHesab, ref m_dstFactor);


            // Each SUM is filtered to non-zero rows; a sum that finds no row is 0.
            sum_pric3 = m_dstFactor.View.Compute(" SUM(KOL_PRICE_NOT_TAK_SINGLE) ", "KOL_PRICE_NOT_TAK_SINGLE <> 0 ").ToLong();
            if (sum_pric3 == Item.sum_price)
                oldsum_price = sum_pric3;
            else
                oldsum_price = Item.sum_price;
            oldtakhKol = m_dstFactor.View.Compute(" SUM( KOL_PRICE_TAK) ", "KOL_PRICE_TAK <> 0 ").ToLong();
            sum_PeiceHasTakh = m_dstFactor.View.Compute(" SUM(KOL_PRICE_NOT_TAK_SINGLE) ", "KOL_PRICE_TAK <> 0 ").ToLong();
            sum_takkh = m_dstFactor.View.Compute(" SUM(TAKHFIF_SINGLE) ", "TAKHFIF_SINGLE <> 0 ").ToLong();

            // Needs at least one header row; the cheque count comes from the first one.
            tedad_ch = Convert.ToInt32(m_dstFactor.HeaderData[0].tedad_ch);
            // Cheques are stored and counted under CodeCharge, so CodeCharge is pointed at the
            // customer account before any cheque dialog can open.
            Item.CodeCharge = Item.CodeHesabCustomer;
            // The division is done on longs, so the ratio is truncated before it becomes a double.
            // For example, nagd 900, sum_price 1000 and sum_PeiceHasTakh 400 give 900 / 600 = 1.
            // Equal prices give 0 instead of a division by zero.
            dars_2 = Item.sum_price == sum_PeiceHasTakh ? 0 : (nagd / (Item.sum_price - sum_PeiceHasTakh));
            // btnSabt_Click saves takh2 as the row discount total. Because takh2 is
            // sum_PeiceHasTakh plus sum_takkh, the expression sum_PeiceHasTakh - takh2 used
            // elsewhere equals minus sum_takkh.
            takh2 = (sum_PeiceHasTakh + sum_takkh);
            if (sum_takkh == 0 && sum_PeiceHasTakh == 0)
                dars_2 = 0;

            LoadData();
        }

        /// <summary>
        /// Fills the row discount box and the total label, then sets bedeh_ from the label's
        /// formatted text, not from PricRound directly, and shows it in the debit/credit box.
        /// </summary>
        private void LoadData()
        {
            txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(sum_PeiceHasTakh, DataBaseControlers.Utility.DgvFormatCurrency);
            laMablaghKolFactor.Text = StrLib.DoCnvIntAsDouble(Item.PricRound, DataBaseControlers.Utility.DgvFormatCurrency);
            // The part left on the account: the order's total less the cash and the card, so that
            // nagd + mablagPos + bedeh_ starts at the total (0 when the cash pays it all).
            bedeh_ = StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) - nagd - mablagPos;

            txtBed_Bes.Text = StrLib.DoCnvIntAsDouble(bedeh_, DataBaseControlers.Utility.DgvFormatCurrency);
            SetText();

        }

        private void Calculate()
        {

            txtKolTakhfif.Visible = laKolTakhfif.Visible = false;

        }

        /// <summary>
        /// Writes the currency name for the user's CodeCurrency into laMablaghKol, and its short
        /// name into the cheque and discount amount labels. Several Set... methods call this at
        /// their end.
        /// </summary>
        private void SetText()
        {
            Currenc curr;
            laMablaghKol.Text = objSelects.NameCurrency(CurrentUser.CodeCurrency, out curr);
            laMablaghChek.Text = laMablaghTakhfif.Text = curr.ShortName;
        }

        /// <summary>
        /// Recomputes the total discount box, the row discount box and their percentages from the
        /// typed discount and the sums from FillData. It does so only when CurConfig.Coded is 0;
        /// otherwise it reads the boxes and writes nothing.
        /// </summary>
        private void SetTakhKol()
        {
            long nagd_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtNaghd.Text));
            long pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
            long mablagTak = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text));
            long dararsTak = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtDarsadMablaghTakhfif.Text));
            long kolTakh;
            // With takh2 = sum_PeiceHasTakh + sum_takkh, the second formula equals oldtakhKol +
            // sum_takkh. For example, oldtakhKol 500 and sum_takkh 50 give 550.
            if (((mablagTak == 0 && dararsTak == 0) && (oldtakhKol == sum_PeiceHasTakh && sum_PeiceHasTakh == takh2)))
                kolTakh = sum_PeiceHasTakh;
            else
                kolTakh = oldtakhKol - (sum_PeiceHasTakh - takh2);
            if (CurConfig.Coded == 0)
            {
                // If the total equals the typed discount plus the row discount, and cash plus card
                // equal the order total less the typed discount, the row values are copied.
                // Otherwise kolTakh is shown with a whole-number percent of oldsum_price (150 of
                // 1000 gives 15), or 0 when that total is 0.
                if (kolTakh == mablagTak + sum_PeiceHasTakh && oldsum_price - mablagTak == nagd_ + pos)
                {
                    txtKolTakhfif.Text = txtTakhfifRadifi.Text;
                    txtDarsadKolTakhfif.Text = txtDarsadTakhfifRadifi.Text;
                }
                else
                {
                    txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(kolTakh, DataBaseControlers.Utility.DgvFormatCurrency);
                    if (oldsum_price != 0)
                        txtDarsadKolTakhfif.Text = (kolTakh * 100 / (oldsum_price)).ToString();
                    else
                        txtDarsadKolTakhfif.Text = "0";
                }
                long takhRadifi;

                // When a typed amount or percent exists and sum_pric3 is 0, the row discount is
                // what is left of kolTakh after the typed amount. Every other case uses takh2.
                if (sum_pric3 == 0 && (mablagTak != 0 || dararsTak != 0))
                {
                    takhRadifi = kolTakh - mablagTak;
                }
                else if (sum_pric3 == 0 && (mablagTak == 0 || dararsTak == 0))
                {
                    takhRadifi = takh2;
                }
                else
                    takhRadifi = takh2;

                txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(takhRadifi, DataBaseControlers.Utility.DgvFormatCurrency);
                // Percent of Sum(KOL_PRICE_TAK). It is skipped when there are no rows, or when the
                // row discount is 0 beside a typed discount. The cast needs that sum to be a
                // non-null long.
                if (m_dstFactor.View.Rows.Count != 0 && !(takhRadifi == 0 && (mablagTak != 0 || dararsTak != 0)))
                    txtDarsadTakhfifRadifi.Text = (takhRadifi * 100 / (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "")).ToString();
                // A percent of 0 is looked at again. If discounted rows exist and the full
                // undiscounted sum differs from theirs, 100 is shown; with no discounted rows, the
                // percent is taken over the full undiscounted sum instead.
                if (m_dstFactor.View.Rows.Count != 0 && !(takhRadifi == 0 && (mablagTak != 0 || dararsTak != 0)) && txtDarsadTakhfifRadifi.Text == "0")
                {
                    if (m_dstFactor.View.Compute("Sum(KOL_PRICE_NOT_TAK_SINGLE) ", "KOL_PRICE_TAK<>0") != DBNull.Value)
                    {
                        if ((long)m_dstFactor.View.Compute("SUM(KOL_PRICE_NOT_TAK_SINGLE)", "") != (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_NOT_TAK_SINGLE) ", "KOL_PRICE_TAK<>0"))
                            txtDarsadTakhfifRadifi.Text = 100.ToString();
                    }
                    else
                        txtDarsadTakhfifRadifi.Text = (takhRadifi * 100 / (long)m_dstFactor.View.Compute("SUM(KOL_PRICE_NOT_TAK_SINGLE)", "")).ToString();
                }
            }
            }

        /// <summary>
        /// Fills whichever of the total percent and the row discount is 0 from the other one. Undo
        /// mode sets a 0 percent from the row discount over Sum(KOL_PRICE_TAK_SINGLE), truncated to
        /// int. Other modes set a 0 row discount to percent × Sum(KOL_PRICE) / 100, so 10 percent
        /// of 5000 gives 500. It returns false only on the DBNull path, after setting the row
        /// discount to 0.
        /// </summary>
        private bool SetDarsadTakhfif(ChekMode mode)
        {

            if (mode == ChekMode.Undo)
            {
                if (StrLib.DoCnvTextToDouble(txtDarsadKolTakhfif.Text) == 0)
                {
                    if (txtTakhfifRadifi.Text == "0")
                        txtDarsadKolTakhfif.Text = 0.ToString();

                    else if (m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "") != DBNull.Value)
                        txtDarsadKolTakhfif.Text = ((int)(StrLib.DoCnvTextToDouble(txtTakhfifRadifi.Text) * 100 / (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK_SINGLE) ", ""))).ToString();
                    else
                        txtDarsadKolTakhfif.Text = 0.ToString();
                }
            }
            else
            {
                if (StrLib.DoCnvTextToDouble(txtTakhfifRadifi.Text) == 0)
                {
                    if (StrLib.DoCnvTextToDouble(txtDarsadKolTakhfif.Text) == 0)
                        txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(0).ToString();

                    else if (m_dstFactor.View.Compute("SUM(KOL_PRICE_TAK) ", "") != DBNull.Value)
                        txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble((StrLib.DoCnvTextToDouble(txtDarsadKolTakhfif.Text) * (long)m_dstFactor.View.Compute("Sum(KOL_PRICE) ", "")) / 100, DataBaseControlers.Utility.DgvFormatCurrency);
                    else
                    { txtTakhfifRadifi.Text = 0.ToString(); return false; }
                }
            }
            SetText();
            return true;
        }
        /// <summary>
        /// Makes the cash box the remainder: the base (nagd in the PVamTotal modes, the shown total
        /// in the RoundTotal modes) less the card box and the debit/credit box. mode is not read,
        /// and the result is always true. Only the boxes change; the fields nagd, mablagPos and
        /// bedeh_ that btnSabt_Click adds up stay as they are.
        /// </summary>
        private bool SetNagd(ChekMode mode)
        {
            long pos=0,bedBes=0;
            long naghd=0;
            if (EDarParVam == EnDarParVam.PVamTotal_List || EDarParVam == EnDarParVam.PVamTotal_Factor)
            {
                pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                bedBes = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtBed_Bes.Text));
            
                naghd = nagd - pos - bedBes;
            }
            if (EDarParVam == EnDarParVam.RoundTotal_List || EDarParVam == EnDarParVam.RoundTotal_Factor)
            {
                pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                bedBes = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtBed_Bes.Text));
                long roundFactor = Convert.ToInt64(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text));
                naghd = roundFactor - pos - bedBes;
            }
            // Rounds the cash by MablagRound and moves what the rounding cut off onto
            // debit/credit, so the boxes still add up to the base. If rounding turned 12345 into
            // 12340, 5 would be added to the debit/credit box; when nothing is cut off, that box
            // is not rewritten.
            long temp = naghd;
            naghd = Tools.RoundMablagh(naghd, MablagRound);
            temp = temp - naghd;
            if (temp != 0)
            {
                bedBes += temp;
                txtBed_Bes.Text = StrLib.DoCnvIntAsDouble(bedBes, DataBaseControlers.Utility.DgvFormatCurrency);
            }
           
           
                txtNaghd.Text = StrLib.DoCnvIntAsDouble(naghd, DataBaseControlers.Utility.DgvFormatCurrency);
            
          
            return true;
        }
        /// <summary>
        /// Undo mode only puts 0 into an empty debit/credit box. Other modes act only when that box
        /// is non-zero: they recompute the cash box as the base less card and debit/credit, the
        /// same split as SetNagd but without rounding. A debit/credit of 0 leaves the cash box
        /// untouched.
        /// </summary>
        private bool SetBedBes(ChekMode mode)
        {
            if (mode == ChekMode.Undo)
            {
                if (txtBed_Bes.Text == string.Empty)
                {
                    txtBed_Bes.Text = "0";
                }
            }
            else
            {
                if (EDarParVam == EnDarParVam.PVamTotal_List || EDarParVam == EnDarParVam.PVamTotal_Factor)
                {
                   long nagd_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtNaghd.Text));
                    long pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                    long bedBes = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtBed_Bes.Text));
                    if (bedBes != 0)
                    {
                        nagd_ = nagd - pos - bedBes;
                        txtNaghd.Text = StrLib.DoCnvIntAsDouble(nagd_, CurConfig.DgvFormatCurrency);
                    }
                }
                else if (EDarParVam == EnDarParVam.RoundTotal_List || EDarParVam == EnDarParVam.RoundTotal_Factor)
                {
                    long nagd_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtNaghd.Text));
                    long roundfactor = Convert.ToInt64(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text));
                    long pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                    long bedBes = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtBed_Bes.Text));

                    if (bedBes != 0)
                    {
                        nagd_ = roundfactor - pos - bedBes;
                        txtNaghd.Text = StrLib.DoCnvIntAsDouble(nagd_, CurConfig.DgvFormatCurrency);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Undo mode only puts 0 into an empty card box. Other modes take a non-zero card amount
        /// into mablagPos and reformat the box. If the cash left over would pass the limit, they
        /// show a warning naming cod_nagdd and let SetNagd recompute the cash instead. A card of 0
        /// clears mablagPos.
        /// </summary>
        private bool SetMablagPos(ChekMode mode)
        {
           

            if (mode == ChekMode.Undo)
            {
                if (txtMablagPos.Text == string.Empty)
                {
                    txtMablagPos.Text = "0";
                }
            }
            else
            {
                long aa = StrLib.DoCnvTextToDouble(txtMablagPos.Text);
                if (aa == 0)
                {
                    mablagPos = 0;
                }
                else
                {
                    long na = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                    long bedBes = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtBed_Bes.Text));
                         if (EDarParVam == EnDarParVam.PVamTotal_List || EDarParVam == EnDarParVam.PVamTotal_Factor)
                    {
                        long nagd_ = nagd - na - bedBes;

                        // In the PVamTotal modes the limit is the header's kol_price. For example,
                        // nagd 10000, card 2000 and debit/credit 0 leave 8000, which is accepted
                        // when kol_price is at least 8000.
                        if (nagd_ > Convert.ToInt64(m_dstFactor.HeaderData[0].kol_price))
                        {
                            DoShowMessage(string.Format("مبلغ پزشک براي کد حساب {0} بيشتر از مبلغ فاکتور مي باشد.", cod_nagdd), 416, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SetNagd(ChekMode.Undo);
                        }
                        else
                        {
                            // A negative card amount is not stored in mablagPos.
                            if (StrLib.DoCnvTextToDouble(txtMablagPos.Text) >= 0)
                            {
                                mablagPos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                                txtMablagPos.Text = StrLib.DoCnvIntAsDouble(na, CurConfig.DgvFormatCurrency);
                            }
                        }
                    }
                    else if (EDarParVam == EnDarParVam.RoundTotal_Factor || EDarParVam == EnDarParVam.RoundTotal_List)
                    {
                        long roundfactor = Convert.ToInt64(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text));
                        long nagd_ = roundfactor - na - bedBes;

                        // The remainder can pass the rounded total only when card plus
                        // debit/credit is negative. For example, a total of 10000 with a card of
                        // -500 leaves 10500.
                        if (nagd_ > roundfactor)
                        {
                            DoShowMessage(string.Format("مبلغ پزشک براي کد حساب {0} بيشتر از مبلغ فاکتور مي باشد.", cod_nagdd), 416, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            SetNagd(ChekMode.Undo);
                        }
                        else
                        {
                            if (StrLib.DoCnvTextToDouble(txtMablagPos.Text) >= 0)
                            {
                                mablagPos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
                                txtMablagPos.Text = StrLib.DoCnvIntAsDouble(na, CurConfig.DgvFormatCurrency);
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Focuses and returns the first button, in the order btnChek, btnBed_Bes, btnTakhfif,
        /// whose rank is the lowest non-zero rank held by a button that accepts focus. When no
        /// button qualifies, it returns CtrlActive. Max throws InvalidOperationException if no rank
        /// is non-zero, and First throws if one of the three buttons has no entry.
        /// </summary>
        private UCButton DoSelectNextButton(UCButton CtrlActive, bool Next)
        {
            UCButton[] ArrayButton = { btnChek, btnBed_Bes, btnTakhfif };
            int i, j;
            i = 1;
            while (i <= lstButtuns.Where(pair => pair.Value != 0).Select(pair => pair.Value).Max())
            {
                j = 0;
                while (j < ArrayButton.Length)
                {
                    if (lstButtuns.First(pair => pair.Key == ArrayButton[j]).Value == i && Next && ArrayButton[j].Focus())
                    {
                        return ArrayButton[j];
                    }
                    if (lstButtuns.First(pair => pair.Key == ArrayButton[j]).Value == i && !Next && ArrayButton[j].Focus())
                    {
                        return ArrayButton[j];
                    }
                    j = j + 1;
                }
                i = i + 1;
            }
            return CtrlActive;
        }
        /// <summary>
        /// Puts the cursor in the cash box through the base form's DoFocus. Loading ends with this
        /// call.
        /// </summary>
        private void SetDefaultNaghd()
        {
            DoFocus(txtNaghd);
        }

        private void SetDefaultPOS()
        {
            DoFocus(txtMablagPos);
        }

        /// <summary>
        /// Covers a positive difference between the total and the typed discount plus bedeh_ with
        /// cheques, then shifts the card and cash boxes to match. The local nagd, which is the
        /// typed discount less the card amount, hides the field of the same name for the rest of
        /// this method, including the cash box written at the end.
        /// </summary>
        private void SetTafavot()
        {
            long mablagChek = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text));
            long mablagTakhfif = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text));
            long roundfactor = Convert.ToInt64(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text));
            long pos = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablagPos.Text)); ;
            long nagd = mablagTakhfif - pos;
            bool flagTafvot = true;
            // Example: a total of 10000, a discount of 1000 and bedeh_ 2000 give a difference of
            // 7000, which opens the cheque dialog.
            tafavot_ = roundfactor - (mablagTakhfif + bedeh_);
            txtTafavot.Text = StrLib.DoCnvIntAsDouble(tafavot_, CurConfig.DgvFormatCurrency);
            // The loop repeats only after the cheques were rejected. flagTafvot is set back to
            // true before each dialog, so any dialog result other than OK, or a difference of 0 or
            // less, ends the loop.
            do
            {
                if (EDarParVam == EnDarParVam.PVamTotal_List || EDarParVam == EnDarParVam.PVamTotal_Factor)
                {
                    if (tafavot_ > 0)
                    {
                        flagTafvot = true;

                        // Each pass opens a new cheque dialog for Item.CodeCharge; on OK, the
                        // amounts it lists are added up.
                        Elsanex.frmChek objChekcheck = new Elsanex.frmChek(EnSetrr.New, CurrentUser, Item.CodeCharge);
                        switch (objChekcheck.ShowDialog())
                        {
                            case System.Windows.Forms.DialogResult.OK:
                                {
                                    long MablgTafvot = 0;
                                    foreach (var item in objChekcheck.SumFromDGV)
                                    {
                                        MablgTafvot += item.Amount;
                                    }
                                    // The discount appears on both sides, so this tests whether
                                    // the cheques exceed sum_PeiceHasTakh + bedeh_ + pos. If they
                                    // do, pos becomes sum_PeiceHasTakh + bedeh_ less the cheques.
                                    if ((sum_PeiceHasTakh + mablagTakhfif + bedeh_ + pos) - MablgTafvot < mablagTakhfif)
                                    {
                                        pos = (sum_PeiceHasTakh + mablagTakhfif + bedeh_) - (MablgTafvot + mablagTakhfif);
                                        mablagChek = MablgTafvot;
                                        // The difference is read back from its own box, which was
                                        // written just before the loop.
                                        tafavot_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtTafavot.Text));
                                        mablagPos = pos;
                                      long  naghd_ = nagd - pos - bedeh_;
                                        // Same cash limit as in SetMablagPos. A cash amount over
                                        // the header's kol_price shows the warning, and SetNagd
                                        // resets the cash box.
                                        if (naghd_ > Convert.ToInt64(m_dstFactor.HeaderData[0].kol_price))
                                        {
                                            DoShowMessage(string.Format("مبلغ پزشک براي کد حساب {0} بيشتر از مبلغ فاکتور مي باشد.", cod_nagdd), 416, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            SetNagd(ChekMode.Undo);
                                        }
                                        else
                                        {
                                            if (tafavot_ != null)
                                                txtTafavot.Text = StrLib.DoCnvIntAsDouble(tafavot_, CurConfig.DgvFormatCurrency);
                                        }
                                    }
                                    else
                                    {
                                        // For rejected cheques the message shows, and the loop
                                        // reopens the dialog.
                                        DoShowMessage("مجموع داده شده بيشتر از مبلغ 'قابل پرداخت' مي باشد", 401, MessageBoxButtons.OK);
                                        flagTafvot = false;
                                    }
                                    break;
                                }
                        }
                    }
                }
                // Same steps for the RoundTotal modes, except that the cash checked is the shown
                // total less pos and bedeh_.
                if (EDarParVam == EnDarParVam.RoundTotal_List || EDarParVam == EnDarParVam.RoundTotal_Factor)
                {
                    if (tafavot_ > 0)
                    {
                        flagTafvot = true;

                        Elsanex.frmChek objChekcheck = new Elsanex.frmChek(EnSetrr.New, CurrentUser, Item.CodeCharge);
                        switch (objChekcheck.ShowDialog())
                        {
                            case System.Windows.Forms.DialogResult.OK:
                                {
                                    long MablgTafvot = 0;
                                    foreach (var item in objChekcheck.SumFromDGV)
                                    {
                                        MablgTafvot += item.Amount;
                                    }
                                    if ((sum_PeiceHasTakh + mablagTakhfif + bedeh_ + pos) - MablgTafvot < mablagTakhfif)
                                    {
                                        mablagChek = MablgTafvot;
                                        pos = (sum_PeiceHasTakh + mablagTakhfif + bedeh_) - (MablgTafvot + mablagTakhfif);
                                        mablagPos = pos;
                                        tafavot_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtTafavot.Text));
                                        long  naghd_ = Convert.ToInt64(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text)) - pos - bedeh_;
                                        if (naghd_ > Convert.ToInt64(m_dstFactor.HeaderData[0].kol_price))
                                        {
                                            DoShowMessage(string.Format("مبلغ پزشک براي کد حساب {0} بيشتر از مبلغ فاکتور مي باشد.", cod_nagdd), 416, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            SetNagd(ChekMode.Undo);
                                        }
                                        else
                                        {
                                            if (tafavot_ != null)
                                                txtTafavot.Text = StrLib.DoCnvIntAsDouble(tafavot_, CurConfig.DgvFormatCurrency);
                                        }
                                    }
                                    else
                                    {
                                        DoShowMessage("مجموع داده شده بيشتر از مبلغ 'قابل پرداخت' مي باشد", 401, MessageBoxButtons.OK);
                                        flagTafvot = false;
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            while (!flagTafvot);
            // After the loop, the card box and mablagPos take pos, and the cash box shows the
            // local nagd less it.
            mablagPos = pos;
            txtMablagPos.Text = StrLib.DoCnvIntAsDouble(pos, CurConfig.DgvFormatCurrency);
            txtNaghd.Text = StrLib.DoCnvIntAsDouble(nagd - mablagPos, CurConfig.DgvFormatCurrency);
            // A non-zero local nagd reports a successful card payment of pos; otherwise a failed
            // one is reported. Changed only calls FillPOS, which reads the ResultPayment field and
            // not this new object.
            if (nagd != 0)
                Changed(new clsResultPayment(true, "", "", "", pos, ""));
            else
                Changed(new clsResultPayment(false, "", "", "", 0, ""));
        }
        /// <summary>
        /// Lines up each box so that its right edge sits one pixel left of its button (Left =
        /// button.Left - width - 1). It then drops btnNaghd's rank to 0 and recomputes the cash
        /// box.
        /// </summary>
        private void SetButtonNaghd()
        {
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);

            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);
        
            lstButtuns[btnNaghd] = 0;
            SetNagd(ChekMode.Undo);
        }

        /// <summary>
        /// Same layout step for the card. It lines up the boxes, drops btnPos's rank to 0 and
        /// recomputes the cash left after the card.
        /// </summary>
        private void SetButtonPOS()
        {
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);

            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);

        
            lstButtuns[btnPos] = 0;
            SetNagd(ChekMode.Undo);
        }

        /// <summary>
        /// Shows the desk account as text. The box is empty for 0; otherwise it shows the account's
        /// group, that group's kol and the account itself, formatted through the three level views.
        /// mode is not read, and the result is true.
        /// </summary>
        private bool SetSandoghCodeHesab(ChekMode mode)
        {
            if (cod_nagdd == 0)
            {
                txtSandoghCode.Text = string.Empty;
            }
            else
            {
                long CodeG = objDBCnfHesab.GetHesabCodeGroup(cod_nagdd);
                long CodeKol = objDBCnfHesab.GetHesabCodeKol(CodeG);
                long codeMoeen;
                codeMoeen = objDBCnfHesab.GetHesabCodeMoeen(cod_nagdd);
                txtSandoghCode.Text = StrLib.GetTextCodeKolGroupMoein(codeFloatLevel1, codeFloatLevel2, codeFloatLevel3, CodeKol, CodeG, cod_nagdd);
            }
            return true;
        }
        /// <summary>
        /// Undo mode clears the card number box while hesabPos is 0; other modes change nothing.
        /// Every path returns true.
        /// </summary>
        private bool SetPOSCodeHesab(ChekMode mode)
        {
            if (mode == ChekMode.Undo)
            {
                if (hesabPos == 0)
                {
                    txtHesabPos.Text = string.Empty;
                }
            }
            else
            {
                if (txtHesabPos.Tag != null)
                {
                    
                    return true;
                }
            }
            return true;
           
        }
         /// <summary>
         /// Adds cheques for Item.CodeCharge one after another. The same entry dialog reopens after
         /// each save and after each refused save, and only Cancel ends the loop. Every DoInsert
         /// result other than success shows its own message, and chekCount then refreshes the count
         /// and the button caption.
         /// </summary>
         void SabtCheck()
        {
            DataBaseControlers.clsChek objDBChek;
            // A new ConfigProvider hides the form's CurConfig here; it only supplies the database
            // for the cheque object.
            ConfigProvider CurConfig = new ConfigProvider();

            objDBChek = new DataBaseControlers.clsChek(CurConfig.GetDataBase, CurrentUser);
            frmSinglCheck objSinglCheck = new frmSinglCheck(EnSetrr.New, CurrentUser, Item.CodeCharge);

            bool flagDone = false;
            do
            {
                DataBaseControlers.clsChek.EnDBErrChek dbErrChek;
                // The charge and person codes are written into the dialog's item before every
                // showing, so each inserted cheque carries them.
                objSinglCheck.ItemChek.CodeCharge = Item.CodeCharge;
                objSinglCheck.ItemChek.CodeTafsiliPerson = Item.CodeTafsiliPerson;      
              
                switch (objSinglCheck.ShowDialog())
                {
                    case System.Windows.Forms.DialogResult.OK:
                        {
                            dbErrChek = objDBChek.DoInsert(objSinglCheck.ItemChek);
                            if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.Succsess)
                            { flagDone = false; }
                            else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.ExistChekInCodeCharge)
                            {
                                DoShowMessage(187, MessageBoxButtons.OK);
                                flagDone = false;
                            }
                            else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.ExistEvent)
                            {
                                DoShowMessage(176, MessageBoxButtons.OK);
                                flagDone = false;
                            }
                            else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.CurentUserNotIsManger)
                            {
                                DoShowMessage(177, MessageBoxButtons.OK);
                                flagDone = false;
                            }
                            else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.TotalAmountMinorFounds)
                            {
                                DoShowMessage(178, MessageBoxButtons.OK);
                                flagDone = false;
                            }
                            else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.Unsuccstable)
                            {
                                DoShowMessage(179, MessageBoxButtons.OK);
                                flagDone = false;
                            }

                            break;
                        }
                    case System.Windows.Forms.DialogResult.Cancel:
                        {
                            flagDone = true;
                            break;
                        }
                }
            }
            while (flagDone == false);
            chekCount();
        }
       
        /// <summary>
        /// Recounts the cheques stored under Item.CodeCharge into tedad_ch and sets btnChek's
        /// caption: the add caption for 0, otherwise the view caption with the count in brackets,
        /// as Load does.
        /// </summary>
        private void chekCount()
        {
            DataBaseControlers.clsChek objDBChek = new DataBaseControlers.clsChek(ConProject, CurrentUser);
            tedad_ch = objDBChek.CountChek(Item.CodeCharge);
            if (tedad_ch == 0)
                btnChek.Text = " ثبت و مشاهده چک";
            else
                btnChek.Text = " مشاهده چک های ثبت شده " + "[ " + tedad_ch + " ]";
        }
         /// <summary>
         /// Opens the cheque list for Item.CodeCharge with adding turned off. Each OK stamps the
         /// charge and person codes on the chosen cheque, saves it with DoUpdate, shows a message
         /// if the update is refused, and reopens the list. Only Cancel ends the loop, and the
         /// count is not refreshed here.
         /// </summary>
         void see_cheks()
        {
            frmListCheks objlistChek = new frmListCheks(CurrentUser, Item.CodeCharge);
            objlistChek.EnableInsert = false;
            DataBaseControlers.clsChek objDBChek = new DataBaseControlers.clsChek(ConProject, CurrentUser);

            DataBaseControlers.clsChek.EnDBErrChek dbErrChek;

            bool fDone = false;
            do
            {

                switch (objlistChek.ShowDialog())
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                        {
                            fDone = true;
                            break;
                        }
                    case System.Windows.Forms.DialogResult.OK:
                        {
                            objlistChek.ItemChek.CodeCharge = Item.CodeCharge;
                            objlistChek.ItemChek.CodeTafsiliPerson = Item.CodeTafsiliPerson;
                            dbErrChek = objDBChek.DoUpdate(objlistChek.ItemChek);
                            if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.Succsess)
                            {
                                fDone = false;
                            }
                            else
                            {
                                if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.TotalAmountMinorFounds)
                                {
                                    DoShowMessage(178, MessageBoxButtons.OK);
                                    fDone = false;
                                }
                                else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.ExistEvent)
                                {
                                    DoShowMessage(176, MessageBoxButtons.OK);
                                    fDone = false;
                                }
                                else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.CurentUserNotIsManger)
                                {
                                    DoShowMessage(177, MessageBoxButtons.OK);
                                    fDone = false;
                                }
                                else if (dbErrChek == DataBaseControlers.clsChek.EnDBErrChek.Unsuccstable)
                                {
                                    DoShowMessage(179, MessageBoxButtons.OK);
                                    fDone = false;
                                }
                            }
                            break;
                        }
                }
            }
            while (fDone == false);
        }
        /// <summary>
        /// Lines up the boxes, focuses the cash box, drops btnBed_Bes's rank to 0 and puts 0 into
        /// an empty debit/credit box.
        /// </summary>
        private void SetButtonBedBes()
        {

            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtNaghd.Focus();
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);
            lstButtuns[btnBed_Bes] = 0;
            SetBedBes(ChekMode.Undo);
        }
        /// <summary>
        /// Same layout as SetButtonBedBes, plus the discount percent box. It drops btnTakhfif's
        /// rank and lets SetMablaghTakhfif reset the discount boxes when no amount is typed.
        /// </summary>
        private void SetButtonTakhfif()
        {
            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtNaghd.Focus();
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);
            txtDarsadMablaghTakhfif.Left = btnTakhfif.Left - (1 + txtDarsadMablaghTakhfif.Width);
            lstButtuns[btnTakhfif] = 0;
            SetMablaghTakhfif(ChekMode.Undo);
        }

        /// <summary>
        /// Keeps the typed discount, the total discount box and the row discount box consistent.
        /// Undo mode acts only on an empty amount box: the total discount shows takh2, and the
        /// other boxes keep the texts read on entry. Other modes fill a missing amount from the
        /// percent, cap the amount by Sum(KOL_PRICE_TAK_SINGLE) with a warning, and then rewrite
        /// the percent, total and row boxes.
        /// </summary>
        private bool SetMablaghTakhfif(ChekMode mode)
        {
          string darsaTakh = txtDarsadKolTakhfif.Text;
            string  txttakhpeyse= txtTakhfifRadifi.Text;
            string txtDarsadPeise = txtDarsadTakhfifRadifi.Text;
            if (mode == ChekMode.Undo)
            {
                if (txtMablaghTakhfif.Text == string.Empty)
                {
                    txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(takh2, Utility.DgvFormatCurrency);

                    txtDarsadKolTakhfif.Text = darsaTakh;
                    txtTakhfifRadifi.Text = txttakhpeyse;
                    txtDarsadTakhfifRadifi.Text = txtDarsadPeise;
                }
            }
            else
            {
                long mablagTak = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text));
                long darsadTak = Convert.ToInt64(StrLib.DoCnvTextToDouble(txtDarsadMablaghTakhfif.Text));
                // Because takh2 is sum_PeiceHasTakh + sum_takkh, nagd_ starts as minus sum_takkh.
                long nagd_ = sum_PeiceHasTakh - takh2;
                long nagd2_ ;
                // SetFromGridSettings runs both values through the currency format and back, so
                // they hold what the boxes would show.
                if (mode == ChekMode.SetFromGridSettings)
                {
                    mablagTak = StrLib.DoCnvTextToDouble(StrLib.DoCnvIntAsDouble(mablagTak, CurConfig.DgvFormatCurrency));
                    darsadTak = StrLib.DoCnvTextToDouble(StrLib.DoCnvIntAsDouble(darsadTak, CurConfig.DgvFormatCurrency));
                }
                // When no amount is typed, a percent of 0 gives takh2. Otherwise percent ×
                // Sum(KOL_PRICE_TAK_SINGLE) / 100 (10 × 20000 / 100 = 2000) goes to the total box,
                // and the amount box gets that value adjusted by nagd_ - takh2.
                if (mablagTak == 0)
                {
                    if (darsadTak == 0)
                    {
                        txtMablaghTakhfif.Text = StrLib.DoCnvIntAsDouble(takh2, Utility.DgvFormatCurrency);
                    }
                    else if( m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK_SINGLE) ", "") != DBNull.Value)
                    {
                         long kolSingle = (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK_SINGLE) ", "");
                        long mablagtakh = (darsadTak * kolSingle) / 100;
                        txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(mablagtakh, Utility.DgvFormatCurrency);
                        txtMablaghTakhfif.Text = StrLib.DoCnvIntAsDouble((darsadTak * kolSingle) / 100 + nagd_ - takh2);
                    }
                    else
                        txtMablaghTakhfif.Text =  StrLib.DoCnvIntAsDouble(0 + nagd_ - takh2);

                }
                long kol;
                // The amount is read again from its box here, so a value written just above is the
                // one tested. With a DBNull sum, kol is 0 and the cap below cannot apply.
                if (m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK_SINGLE) ", "") != DBNull.Value)
                {

                    kol = (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK_SINGLE) ", "");
                    mablagTak = StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text);
                }
                else
                    kol = 0;
                // Cap example: with kol 20000, a typed 25000 shows the warning, and the amount,
                // total and row boxes are rebuilt from sum_PeiceHasTakh, with the percent as
                // sum_PeiceHasTakh × 100 / kol.
                if (mablagTak >= kol && kol > 0)
                {
                    DoShowMessage(445, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    nagd_ = sum_PeiceHasTakh;
                    nagd2_ = nagd_ - mablagTak;
                    txtMablaghTakhfif.Text = StrLib.DoCnvIntAsDouble(nagd_, CurConfig.DgvFormatCurrency);
                    txtDarsadMablaghTakhfif.Text = (nagd_ * 100 / kol).ToString();
                    txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(nagd_, CurConfig.DgvFormatCurrency);
                    txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(nagd2_, CurConfig.DgvFormatCurrency);
                }
                else
                {
                    nagd2_ = nagd_ - mablagTak;
                    // A negative nagd_ - mablagTak also warns and recomputes from
                    // sum_PeiceHasTakh. In this branch and the next, the total box becomes nagd_
                    // plus Sum(KOL_PRICE_TAK), and the amount box copies it.
                    if (nagd2_ < 0)
                    {
                        DoShowMessage(445, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        nagd_ = sum_PeiceHasTakh;
                        nagd2_ = nagd_ - mablagTak;
                        // A kol of 0 gives a 0 percent instead of a division by zero.
                        if (kol != 0)
                            txtDarsadMablaghTakhfif.Text = (nagd_ * 100 / kol).ToString();
                        else
                            txtDarsadMablaghTakhfif.Text = "0";
                        if (m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "") != DBNull.Value)
                        {
                            long kol1 = (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "");
                            txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(nagd_ + kol1, CurConfig.DgvFormatCurrency);
                        }

                        txtMablaghTakhfif.Text = txtKolTakhfif.Text;
                        txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(nagd2_, CurConfig.DgvFormatCurrency);
                    }


                    else
                    {
                        nagd2_ = nagd_ - mablagTak;
                        if (kol != 0)
                            txtDarsadMablaghTakhfif.Text = (nagd_ * 100 / kol).ToString();
                        else
                            txtDarsadMablaghTakhfif.Text = "0"; if (m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "") != DBNull.Value)
                        {
                            long kol1 = (long)m_dstFactor.View.Compute("Sum(KOL_PRICE_TAK) ", "");
                            txtKolTakhfif.Text = StrLib.DoCnvIntAsDouble(nagd_ + kol1, CurConfig.DgvFormatCurrency);
                        }
                        txtMablaghTakhfif.Text = txtKolTakhfif.Text;
                        txtTakhfifRadifi.Text = StrLib.DoCnvIntAsDouble(nagd2_, CurConfig.DgvFormatCurrency);
                    }
                }
            }
            SetText();
            return true;
        }

        /// <summary>
        /// Selects the whole text of an Amin8TextBox when it is entered, so typing replaces the old
        /// amount. Senders of any other type are ignored.
        /// </summary>
        private void SelectAllInEnter(object sender)
        {
            if (sender is Amin8TextBox)
            {
                ((Amin8TextBox)(sender)).SelectAll();
            }
        }
      #endregion

        #region event
        /// <summary>
        /// Sets up the panels and keys, creates the terminal client and hides the message panel
        /// before FillHFactor reads the data. FillHFactor sets tedad_ch, and the cheque caption is
        /// then chosen from it.
        /// </summary>
        private void frmSaveOrderHesabFactor_Load(object sender, EventArgs e)
        {
            FillBFactor();
            DefineKey();
            objPayment = new clsPayment();
            // The terminal library is loaded, and its timeout set to 50, only when the
            // configuration turns the terminal on.
            if (CurConfig.UsePOS)
            {
                objPayment.DoCallDllPOS();
                objPayment.SetTimeOut(50);
            }
            pnlMessage.Visible = false;
            FillHFactor();
            if (tedad_ch == 0)
                btnChek.Text = " ثبت و مشاهده چک";
            else
                btnChek.Text = " مشاهده چک های ثبت شده " + "[ " + tedad_ch + " ]";

        }

        /// <summary>
        /// Switches to cash only. With cod_nagdd at -1, or in the PVamTotal modes with both order
        /// prices at 0, focus goes to the desk box instead. Otherwise every other payment panel is
        /// hidden, the cash panel moves up and the cash box is recomputed.
        /// </summary>
        private void btnNaghd_Click(object sender, EventArgs e)
        {
            if (cod_nagdd == -1)
            {
                txtSandoghCode.Focus();
                return;
            }
            if (EDarParVam == EnDarParVam.PVamTotal_List || EDarParVam == EnDarParVam.PVamTotal_Factor)
            {
                if (oldsum_price == 0 && Item.sum_price == 0)
                {
                    txtSandoghCode.Focus();
                    return;
                }
            }
            pnlPOS.Visible = pnlCheck.Visible = pnlBedBes.Visible = pnlTakhfif.Visible = false;
            pnlNaghd.Top = pnlBedBes.Top;

            SetButtonNaghd();
        }

        /// <summary>
        /// Switches to the card. Like the cash button, it is blocked while cod_nagdd is -1. It
        /// hides the cheque, debit/credit and discount panels, shows the cash panel in the
        /// debit/credit panel's place and recomputes the cash left after the card.
        /// </summary>
        private void btnPos_Click(object sender, EventArgs e)
        {
            if (cod_nagdd == -1)
            {
                txtSandoghCode.Focus();
                return;
            }
            pnlCheck.Visible = pnlBedBes.Visible = pnlTakhfif.Visible = false;
            pnlNaghd.Top = pnlBedBes.Top;
             pnlNaghd.Visible = true;
            SetButtonPOS();
        }

        /// <summary>
        /// Sends the amount in the cash box to the terminal. The reply comes back through
        /// PosService_OnTransactionCompleted, and the second callback shows an error text in a
        /// message box.
        /// </summary>
        private void btnSendToPOS_Click(object sender, EventArgs e)
        {
            objPayment.DoSendToPayment(Convert.ToInt64(StrLib.DoCnvTextToDouble(txtNaghd.Text)), new Action<clsResultPayment>(PosService_OnTransactionCompleted), new Action<string>(error => MessageBox.Show(error)));
        }

        /// <summary>
        /// Virtual hook behind ShowPOS. It ignores its argument and refreshes the card boxes from
        /// the ResultPayment field through FillPOS, so that field has to be set first.
        /// </summary>
        protected virtual void Changed(clsResultPayment pResultPayment)
        {
            FillPOS();
        }

        /// <summary>
        /// Stores the terminal's reply and shows it in the card boxes.
        /// </summary>
        private void PosService_OnTransactionCompleted(clsResultPayment result)
        {
            // Invoke blocks until the delegate has run on the UI thread, so the result, the boxes
            // and the card fields that ShowPOS rebuilds are all set there, not on the terminal's thread.
            this.Invoke(() =>
            {
                ResultPayment = result;

                if (result.Result)
                {
                    txtHesabPos.Text = StrLib.DoShowPOSCode(result.PanNumber, 20);

                    txtMablagPos.Text = StrLib.FormatingRial(result.Amount);
                    // mablagPos is parsed back from the formatted box text.
                    mablagPos = StrLib.DoCnvTextToDouble(txtMablagPos.Text);
                }
                else
                {

                    txtHesabPos.Text = ((long)0).ToString();
                    txtMablagPos.Text = ((long)0).ToString();
                    mablagPos = 0;
                }


                // ShowPOS then runs FillPOS on the same result and rewrites these boxes. A failed
                // reply ends with an empty amount box rather than 0, a successful one gets the
                // card number with the user's CodeSrerForosh in its tag, and the cash box is
                // recomputed.
                ShowPOS(ResultPayment);
            });
        }
        /// <summary>
        /// Also clicked by the POS shortcut. It lines up the boxes, focuses the debit/credit box,
        /// drops the ranks of btnSelectPOS and btnBed_Bes to 0, and puts 0 into an empty
        /// debit/credit box.
        /// </summary>
        private void btnSelectPOS_Click(object sender, EventArgs e)
        {
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);
            txtBed_Bes.Focus();


            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);

            lstButtuns[btnSelectPOS] = 0;
            lstButtuns[btnBed_Bes] = 0;
            SetBedBes(ChekMode.Undo);

        }
        /// <summary>
        /// kol_mab_ch starts at 0 as a field, so the cheque entry loop opens unless a caller has
        /// set it to -1, which opens the list instead.
        /// </summary>
        private void btnChek_Click(object sender, EventArgs e)
        {
            if (this.kol_mab_ch !=-1)
                SabtCheck();
            else
                 see_cheks();
                
        }

        private void btnMoshahedehChek_Click(object sender, EventArgs e)
        {
            see_cheks();
        }

        /// <summary>
        /// Switches to debit/credit. It lines up the boxes, focuses the card amount and clears the
        /// typed discount percent and amount along with their tags. It then recomputes the cash box
        /// from card and debit/credit, and only after that puts 0 into an empty debit/credit box.
        /// </summary>
        private void btnBed_Bes_Click(object sender, EventArgs e)
        {
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtMablagPos.Focus();

            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);       
         
            lstButtuns[btnBed_Bes] = 0;
            txtDarsadMablaghTakhfif.Tag = string.Empty;
            txtDarsadMablaghTakhfif.Text = string.Empty;
            txtMablaghTakhfif.Tag = string.Empty;
            txtMablaghTakhfif.Text = string.Empty;
            SetNagd(ChekMode.Undo);
            SetBedBes(ChekMode.Undo);
        }


        /// <summary>
        /// Lines up the boxes, focuses the cash box and sets the tags of both discount boxes to
        /// null. SetMablaghTakhfif then shows takh2 as the total discount if no amount is typed.
        /// </summary>
        private void btnTakhfif_Click(object sender, EventArgs e)
        {
            txtNaghd.Left = btnNaghd.Left - (1 + txtNaghd.Width);
            txtNaghd.Focus();
            txtMablagPos.Left = btnPos.Left - (1 + txtMablagPos.Width);
            txtHesabPos.Left = btnSendToPOS.Left - (1 + txtHesabPos.Width);
            txtSandoghCode.Left = btnNaghd.Left - (1 + txtSandoghCode.Width);
            txtBed_Bes.Left = btnBed_Bes.Left - (1 + txtBed_Bes.Width);
            txtDarsadMablaghTakhfif.Left = btnTakhfif.Left - (1 + txtDarsadMablaghTakhfif.Width);
            txtDarsadMablaghTakhfif.Tag = null;
            txtMablaghTakhfif.Tag = null;
            SetMablaghTakhfif(ChekMode.Undo);

        }

        /// <summary>
        /// Saves only when the shown total equals nagd + mablagPos + bedeh_, which are the three
        /// fields and not the boxes. For example, a total of 10000 with nagd 7000, mablagPos 3000
        /// and bedeh_ 0 saves.
        /// </summary>
        private void btnSabt_Click(object sender, EventArgs e)
        {
            // Nothing is saved before Load has read the order, nor without a cash desk.
            if (dstFactor == null)
                return;
            if (cod_nagdd <= 0)
            {
                txtSandoghCode.Focus();
                return;
            }
            if (StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) == nagd + mablagPos + bedeh_ ||
                 (nagd + mablagPos + bedeh_) - StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) == 0)
            {
                // DoUpdateNaghd receives the desk, the terminal account, the three amounts, takh2,
                // the cheque count, the typed discount and the total percent as a decimal. Success
                // and FactorClosed close the form with OK; FactorRowsDeleted and ChkKolMablagh
                // show an error and close it with Cancel. Any other result leaves the form open.
                switch (objDBFactor.DoUpdateNaghd(codeHesab, cod_nagdd, hesabPos, nagd, mablagPos, takh2, tedad_ch, StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text), Convert.ToDecimal(StrLib.DoCnvTextToDouble(txtDarsadKolTakhfif.Text)), bedeh_))
                {
                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.Succsess:
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.FactorClosed:
                        {
                            DoShowMessage(568, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.FactorRowsDeleted:
                        {
                            DoShowMessage(181, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            this.Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.ChkKolMablagh:
                        {
                            DoShowMessage(184, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            this.Close();
                            break;
                        }
                }
            }
            else if (StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) < Item.PricRound)
            {
                long tafavot = StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) - (nagd + mablagPos + bedeh_);

                DoShowMessage(string.Format("مبلغ فاکتور {0} ميليم, تسويه شد.اختلاف {1} ميليم به 'مبلغ مازاد قابل پرداخت' فاکتور اضافه شد.", StrLib.DoCnvIntAsDouble(dstFactor.HeaderData[0].kol_price, CurConfig.DgvFormatCurrency), StrLib.DoCnvIntAsDouble(StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) - ( nagd + mablagPos + bedeh_), CurConfig.DgvFormatCurrency)), 564, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                switch (objDBFactor.DoUpdateNaghd(codeHesab, cod_nagdd, hesabPos, nagd, mablagPos, takh2, tedad_ch, StrLib.DoCnvTextToDouble(txtMablaghTakhfif.Text), StrLib.DoCnvTextToDouble(txtDarsadKolTakhfif.Text), bedeh_))
                {
                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.Succsess:
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.FactorClosed:
                        {
                            DoShowMessage(568, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.FactorRowsDeleted:
                        {
                            DoShowMessage(181, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            this.Close();
                            break;
                        }

                    case DataBaseControlers.clsDBFactor.EnDBErrFactor.ChkKolMablagh:
                        {
                            DoShowMessage(184, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            this.Close();
                            break;
                        }
                }
            }
            else if (StrLib.DoCnvTextToDouble(laMablaghKolFactor.Text) != nagd + mablagPos + bedeh_)
            {
                DoShowMessage(569, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void txtSandoghCode_Leave(object sender, EventArgs e)
        {
            // A code typed in the box is the cash desk's account; the box then shows it as kol-group-account.
            long typed;
            // Text that does not parse as a plain number leaves cod_nagdd as it was.
            if (long.TryParse(txtSandoghCode.Text, out typed))
                cod_nagdd = typed;
            SetSandoghCodeHesab(ChekMode.Undo);
        }

        /// <summary>
        /// Whatever was typed into the cash box is replaced by the remainder that SetNagd works out
        /// from the card and debit/credit boxes.
        /// </summary>
        private void txtNaghd_Leave(object sender, EventArgs e)
        {
            SetNagd(ChekMode.Undo);
        }

        /// <summary>
        /// Clears the card number box while hesabPos is 0.
        /// </summary>
        private void txtHesabPos_Leave(object sender, EventArgs e)
        {
             SetPOSCodeHesab(ChekMode.Undo);
        }

        /// <summary>
        /// Undo mode only puts 0 into an empty card box; mablagPos is not changed here.
        /// </summary>
        private void txtMablagPos_Leave(object sender, EventArgs e)
        {
            SetMablagPos(ChekMode.Undo);
        }

        private void txtBed_Bes_Leave(object sender, EventArgs e)
        {
            SetBedBes(ChekMode.Undo);
        }

        /// <summary>
        /// Both discount boxes share SetMablaghTakhfif in Undo mode, which acts only when the
        /// amount box is empty.
        /// </summary>
        private void txtDarsadMablaghTakhfif_Leave(object sender, EventArgs e)
        {
            SetMablaghTakhfif(ChekMode.Undo);
        }

        private void txtMablaghTakhfif_Leave(object sender, EventArgs e)
        {
            SetMablaghTakhfif(ChekMode.Undo);
        }

        /// <summary>
        /// Arrow keys in the desk box: Down goes to the cash box, and Up wraps around to the
        /// discount amount.
        /// </summary>
        private void txtSandoghCode_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down :
                    {
                        txtNaghd.Focus();
                        break;
                    }
                case Keys.Up:
                    {
                        txtMablaghTakhfif.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down goes to the card amount, and Up goes back to the desk box.
        /// </summary>
        private void txtNaghd_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        txtMablagPos.Focus();
                        break;
                    }
                case Keys.Up:
                    {
                        txtSandoghCode.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down leads from the card number box to the send button.
        /// </summary>
        private void txtHesabPos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        btnSendToPOS.Focus();
                        break;
                    }
                case Keys.Up:
                    {
                        txtMablagPos.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down skips the card number and goes to debit/credit.
        /// </summary>
        private void txtMablagPos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        txtBed_Bes.Focus();
                        break;
                    }
                case Keys.Up:
                    {
                        txtNaghd.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down leaves the boxes and goes to the discount button.
        /// </summary>
        private void txtBed_Bes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        btnTakhfif.Focus();
                        break;
                    }
                case Keys.Up:
                    {
                        txtMablagPos.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down jumps straight to the save button.
        /// </summary>
        private void txtDarsadMablaghTakhfif_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                 
                            btnSabt.Focus();
                        
                        break;
                    }
                case Keys.Up:
                    {
                        txtBed_Bes.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Down wraps around to the cash box.
        /// </summary>
        private void txtMablaghTakhfif_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        btnTakhfif.Focus();
                        break;
                    }
                case Keys.Down:
                    {
                        txtNaghd.Focus();
                        break;
                    }
            }
        }

        /// <summary>
        /// Selects the whole amount on entry, as the card and debit/credit boxes below also do.
        /// </summary>
        private void txtNaghd_Enter(object sender, EventArgs e)
        {
            SelectAllInEnter(sender);
        }

        private void txtMablagPos_Enter(object sender, EventArgs e)
        {
            SelectAllInEnter(sender);
        }

        private void txtBed_Bes_Enter(object sender, EventArgs e)
        {
            SelectAllInEnter(sender);
        }

        /// <summary>
        /// ‎مديريت کليدهاي ميانبر
        /// </summary>
        /// ‎<param name="msg">پيام</param>
        /// ‎<param name="keyData">کليد</param>
        /// ‎<returns>بازگشت مقدار صحيح است در صورت موفقيت آميز بودن عمليات غيره اينصورت مقدار نادرست است 
        /// ‎</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Shortcuts act only while the base form's ActiveKeydown is set. A handled key returns
            // true, so the focused control never sees it; every other key goes to the base.
            if (ActiveKeydown)
            {

                // While the cash button has focus, the payment-method keys work only when
                // cod_nagdd is -1 and the order has a price; the accept key saves in any case.
                if (btnNaghd.Focused == true)
                {

                    if (cod_nagdd == -1 && (oldsum_price != 0 || Item.sum_price != 0))
                    {
                        if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.Nagd))
                        {
                            btnNaghd.PerformClick();
                            return true;
                        }
                        // The POS key clicks btnSelectPOS, and only when the terminal is
                        // configured.
                        if (CurConfig.UsePOS)
                        {
                            if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.POS))
                            {
                                btnSelectPOS.PerformClick();
                                return true;
                            }
                        }
                        if (KeyLib.IsGetAsKey(keyData, ContralKeys.BedBes))
                        {
                            btnBed_Bes.PerformClick();
                            return true;
                        }
                        if (KeyLib.IsGetAsKey(keyData, ContralKeys.DisCount))
                        {
                            btnTakhfif.PerformClick();
                            return true;
                        }

                        // btnChek.Visible reads false while the cheque panel is hidden, so in that
                        // case the cheque key falls through.
                        if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.Cheque) && btnChek.Visible == true)
                        {
                            btnChek.PerformClick();
                            return true;
                        }
                    }

                    if (KeyLib.IsGetAsKey(keyData, ContralKeys.Accept))
                    {
                        btnSabt.PerformClick();
                        return true;
                    }
                   
                }
                else
                {
                    // With any other control focused, the keys for cash, card, debit/credit,
                    // discount, cheque and accept each click their own button.
                    if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.Nagd))
                    {
                        btnNaghd.PerformClick();
                        return true;
                    }
                    if (CurConfig.UsePOS)
                    {
                        if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.POS))
                        {
                            btnSelectPOS.PerformClick();
                            return true;
                        }
                    }
                    if (KeyLib.IsGetAsKey(keyData, ContralKeys.BedBes))
                    {
                        btnBed_Bes.PerformClick();
                        return true;
                    }
                    if (KeyLib.IsGetAsKey(keyData, ContralKeys.DisCount))
                    {
                        btnTakhfif.PerformClick();
                        return true;
                    }

                    if (KeyLib.IsGetAsKey(keyData, ConfigProvider.EnContralKeys.Cheque) && btnChek.Visible == true)
                    {
                        btnChek.PerformClick();
                        return true;
                    }
                    if (KeyLib.IsGetAsKey(keyData, ContralKeys.Accept))
                    {
                        btnSabt.PerformClick();
                        return true;
                    }
                   
                }
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
