/*
 * Shows one account's activity up to a chosen date, and can print it as a report. The constructor
 * exits early in design mode. Otherwise it stores the account code, registers the Escape and Enter
 * keys and loads the account list vhesab through tBindToBarCodeControl1. The Load handler reads
 * vhesab, so Bindings must have run first. Load zeroes the summary labels, fills in the first
 * account code and today's date. Leaving the code box checks the code against vhesab and shows the
 * account's name. Enter or btnShow runs fetch, which fills dtBaresiyeKarKard and the balance
 * label, and the print buttons then read that table and the label texts. EISOldChek decides
 * whether the check-status panels are shown.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmBaresiyeKarKardOnHesab : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel labNameHesab;
        private UserControls.UCLabel label5;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel myPanel3;
        private UserControls.UCTableLayoutPanel tableLayoutPanel3;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labTopicMandeh;
        private UserControls.UCLabel label28;
        private UserControls.UCLabel label25;
        private UserControls.UCLabel labAddress;
        private UserControls.UCLabel labPhon;
        private UserControls.UCLabel label24;
        private UserControls.UCLabel labTedadChekBargasht;
        private UserControls.UCLabel label22;
        private UserControls.UCLabel label21;
        private UserControls.UCLabel labTedadChekVagozarShodehWithOutDate;
        private UserControls.UCLabel labChekVagozarShodehWithOutDate;
        private UserControls.UCLabel label18;
        private UserControls.UCLabel labTedadCheckVagozarShodehWithDate;
        private UserControls.UCLabel labChekVagozarShodehWithDate;
        private UserControls.UCLabel label15;
        private UserControls.UCLabel labTedadChekDarJaryanVosoulBank;
        private UserControls.UCLabel labChekDarJaryanVosoul;
        private UserControls.UCLabel label12;
        private UserControls.UCLabel labTedadChekNazdSandogh;
        private UserControls.UCLabel labChekNazdSandogh;
        private UserControls.UCLabel label9;
        private UserControls.UCLabel labTedadChekDaryafti;
        private UserControls.UCLabel label7;
        private UserControls.UCLabel labMablagChekDaryafti;
        private UserControls.UCLabel labMablagChekNazdSandogh;
        private UserControls.UCLabel labMablagChekDarJaryanVosoulBank;
        private UserControls.UCLabel labMablagChekVagozarShodehWithDate;
        private UserControls.UCLabel labMablagChekVagozarShodehWithOutDate;
        private UserControls.UCLabel labMablagChekBargasht;
        private UserControls.UCTableLayoutPanel tableLayoutPanel4;
        private UserControls.UCLabel label11;
        private UserControls.UCLabel labEtebar;
        private UserControls.UCTableLayoutPanel tableLayoutPanel6;
        private UserControls.UCLabel labMandehEtebarWithOutChek;
        private UserControls.UCLabel label13;
        private UserControls.UCLabel labMandehEtebarWithChek;
        private UserControls.UCLabel label20;
        private UserControls.UCTableLayoutPanel tableLayoutPanel5;
        private UserControls.UCLabel label2;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel labMablagChekVosoulShodeh;
        private UserControls.UCLabel label17;
        private UserControls.UCLabel labTedadChekVosoulShodeh;
        private UserControls.UCLabel label14;
        private Amin8TextBox txtCodeHesab;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.UCLabel labMandeh;
        private UserControls.UCLabel LabTash;
        private System.Windows.Forms.TextBox txtSharh;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel2;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCLabel amin8Label1;
        private Amin8TextBox txtTaTarikh;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel labMandehWithOutChek;
        private UserControls.UCLabel LabTashWithOutChek;
        private UserControls.UCLabel ucLabel2;
        private UserControls.MyComboBox myComboBox1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        /// <summary>
        /// Query object that fetch calls with the account code, the end date and the combo index.
        /// </summary>
        private DataBaseControlers.viewBaresiyeKarKardOnHesab vBaresiyeKarKard;
        /// <summary>
        /// Result of the last fetch. The print buttons count its rows and DoPrint copies it.
        /// </summary>
        private System.Data.DataTable dtBaresiyeKarKard;
        private long codeHesab;
        /// <summary>
        /// Account list loaded by Bindings. txtCodeHesab_Leave searches it, and Load takes its
        /// first row as the default.
        /// </summary>
        private DataBaseControlers.viewhesab vhesab;

        #region "Constracture"

        public frmBaresiyeKarKardOnHesab(EnSetrr pESetrr, user pCurrentUsers,long codeHesab)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // In design mode the constructor returns before DefineKey and Bindings run, so keys
            // and vhesab are not set up there.
            if ((pESetrr == EnSetrr.DesignMode) || (Utilities.GlobalSubs.IsComponentInDesignMode(txtCodeHesab)))
            { return; }

            try
            {
                this.codeHesab = codeHesab;
                DefineKey();
                Utilities.GlobalSubs.SetHotkeyDic(ref this.HotKeyDic);

                this.Text = "";
                // The description text, and below it the visibility of tableLayoutPanel3 and
                // panel2, both depend on EISOldChek being IsOldChek.
                txtSharh.Text = EISOldChek == Utilities.EnISOldChek.IsOldChek ? "کارکرد بارسیه چک قدیمها" : "کارکرد بارسیه نقد";
                this.FarsiBox(txtSharh);
                tableLayoutPanel3.Visible = panel2.Visible = (EISOldChek == EnISOldChek.IsOldChek);

                // Bindings runs last here, and Load needs the vhesab it produces.
                this.Bindings();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
        }

        private EnISOldChek EISOldChek { get; set; }

        #endregion

        #region "Event Handler"

        private void frmBaresiyeKarKardOnHesab_Load(object sender, EventArgs e)
        {
            if ((this.DesignMode) || (Utilities.GlobalSubs.IsComponentInDesignMode(this)))
            { return; }

            try
            {
                ucLevel.ControlAfloat = this.amin8BubbleBar1;
                ucLevel.Container = this;
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                newAmin8GroupPanel1.Visible = newAmin8GroupPanel2.Visible = EISOldChek == EnISOldChek.IsOldChek;

                // One chained assignment sets every check count and amount label to "0" before any
                // data is loaded. As a result, DoPrint sends zeros for any label that nothing else
                // updates.
                labTedadChekDaryafti.Text = labMablagChekDaryafti.Text = labTedadChekNazdSandogh.Text = labMablagChekNazdSandogh.Text = labTedadChekDarJaryanVosoulBank.Text = labMablagChekDarJaryanVosoulBank.Text =
                labMablagChekVagozarShodehWithDate.Text = labTedadCheckVagozarShodehWithDate.Text = labMablagChekVagozarShodehWithOutDate.Text = labTedadChekVagozarShodehWithOutDate.Text =
                labTedadChekBargasht.Text = labMablagChekBargasht.Text = labMablagChekVosoulShodeh.Text = labTedadChekVosoulShodeh.Text = labMandehEtebarWithChek.Text = "0";

                labMandeh.Text = LabTash.Text = labMandehWithOutChek.Text = LabTashWithOutChek.Text = labMablagChekNazdSandogh.Text = "0";

                // Index 0 is chosen before any fetch, because fetch passes SelectedIndex as the
                // query's third argument.
                myComboBox1.SelectedIndex = 0;
                // Shows the first account of vhesab by default; with no accounts the box stays empty.
                if (vhesab.tblhesab.Count > 0)
                    txtCodeHesab.Text = vhesab.tblhesab[0].CodeHesab.ToString();
                txtCodeHesab.Focus();
                // Check status is read only in the old-check mode.
                if (EISOldChek == Utilities.EnISOldChek.IsOldChek)
                    fetchChekStatus();
                SetDate();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void frmBaresiyeKarKardOnHesab_Shown(object sender, EventArgs e)
        {
            if ((this.DesignMode) || (Utilities.GlobalSubs.IsComponentInDesignMode(this)))
            { return; }
            txtCodeHesab.Focus();
        }

        private void fetchChekStatus()
        {
            try
            {
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Enter moves focus forward and wraps within the form. When focus reaches btnShow, the
        /// query runs, so pressing Enter through the fields ends in a fetch.
        /// </summary>
        private void SelectNextControl()
        {
            try
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                if (this.ActiveControl.Equals(this.btnShow))
                    DoEnter();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                DoEnter();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// btnHome and btnNext only move focus to the account code or the date. Both print buttons
        /// refuse when the last fetch returned no rows.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            try
            {
                switch (e.Button.Name)
                {
                    case "btnExit":
                        DoExit();
                        break;
                    case "btnHome":
                        txtCodeHesab.Focus();
                        break;
                    case "btnNext":
                        txtTaTarikh.Focus();
                        break;

                    case "btnInp":
                        if (dtBaresiyeKarKard.Rows.Count < 1)
                            Utilities.GlobalSubs.ShowMessage("هیچ اطلاعاتی برای نمایش وجود ندارد");
                        else
                            DoPrint(false);
                        break;

                    case "btnShPrint":
                        if (dtBaresiyeKarKard.Rows.Count < 1)
                            Utilities.GlobalSubs.ShowMessage("هیچ اطلاعاتی برای نمایش وجود ندارد");
                        else
                            DoPrint(true);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        protected override void DoSetHotkeyParams()
        { }

        #endregion

        #region "Sytem Method"
        private void DefineKey()
        {
            try
            {
                PreviewKeysToDice[Keys.Escape.ToString()] = this.DoExit;
                // Enter drives field-to-field movement instead of a single control's default
                // action.
                PreviewKeysToDice[Keys.Enter.ToString()] = this.SelectNextControl;
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
        }

        private void DoExit()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoEnter()
        {
            try
            {
                fetch();

            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
        }

        private void fetch()
        {
            try
            {
                // The account code and date are read from the text boxes at call time, not from
                // the codeHesab field. For rows with mandeh 100, 250 and -40, the last value, -40,
                // is shown after Comma formatting. With no rows, labMandeh keeps its previous
                // text.
                dtBaresiyeKarKard = vBaresiyeKarKard.fetchByparameter(txtCodeHesab.GetLong, txtTaTarikh.GetDate, myComboBox1.SelectedIndex);
                if (dtBaresiyeKarKard.Rows.Count > 0)
                    labMandeh.Text = Utilities.GlobalSubs.Comma(dtBaresiyeKarKard.Rows[dtBaresiyeKarKard.Rows.Count-1]["mandeh"].ToLong());
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void Bindings()
        {
            try
            {
                // The level control is handed to the binding control before FetchByPey runs.
                // vhesab receives the account list it returns.
                tBindToBarCodeControl1.LevelAfloat = ucLevel;
                vhesab = tBindToBarCodeControl1.FetchByPey(true);
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex, this);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        private void DoPrint(bool Preview)
        {
            try
            {
                DataSet1 ds = new DataSet1();
                // Copy gives the report its own table, so dtBaresiyeKarKard stays unchanged for
                // later prints.
                ds.Tables.Add(dtBaresiyeKarKard.Copy());
                ReportViewerForm f = new ReportViewerForm(ESetrr, CurrentUsers, "Reports.rpBaresiyeKarkard.rdlc", "DataSet1", ds.Tables[0], "گزارش  کارکرد بارسیه حساب", false);

                f.AddParameter("TedadReportParam", "1");
                f.AddParameter("GToGroupParam", "0");
                f.AddParameter("UserNameParam", CurrentUsers.UserName);
                f.AddParameter("NameHesabParam", labNameHesab.Text);
                f.AddParameter("TaTarikhParam", txtTaTarikh.Text);
                // The first panel's title is sent as a blank when the form is not in old-check
                // mode.
                f.AddParameter("GroupPanel1TitleParam", EISOldChek == EnISOldChek.IsOldChek ? "وضعیت چک های قدیمها" : " ");
                f.AddParameter("labTedadChekDaryaftiParam", labTedadChekDaryafti.Text);
                f.AddParameter("labMablagChekDaryaftiParam", labMablagChekDaryafti.Text);
                f.AddParameter("labTedadChekNazdSandoghParam", labTedadChekNazdSandogh.Text);
                f.AddParameter("labMablagChekNazdSandoghParam", labMablagChekNazdSandogh.Text);
                f.AddParameter("labTedadChekDarJaryanVosoulBankParam", labTedadChekDarJaryanVosoulBank.Text);
                f.AddParameter("labMablagChekDarJaryanVosoulBankParam", labMablagChekDarJaryanVosoulBank.Text);

                f.AddParameter("labTedadCheckVagozarShodehWithDateParam", labTedadCheckVagozarShodehWithDate.Text);
                f.AddParameter("labMablagChekVagozarShodehWithDateParam", labMablagChekVagozarShodehWithDate.Text);

                f.AddParameter("labTedadChekVagozarShodehWithOutDateParam", labTedadChekVagozarShodehWithOutDate.Text);
                f.AddParameter("labMablagChekVagozarShodehWithOutDateParam", labMablagChekVagozarShodehWithOutDate.Text);
                f.AddParameter("labTedadChekBargashtParam", labTedadChekBargasht.Text);
                f.AddParameter("labMablagChekBargashtParam", labMablagChekBargasht.Text);
                f.AddParameter("labTedadChekVosoulShodehParam", labTedadChekVosoulShodeh.Text);
                f.AddParameter("labMablagChekVosoulShodehParam", labMablagChekVosoulShodeh.Text);
                f.AddParameter("GroupPanel2TitleParam", "وضعیت اعتبار نقدی حساب");
                // This value is computed rather than read from its own label. LabTash and
                // labMandeh are converted to numbers and summed, so values read as 200 and 300
                // print as 500 after Comma formatting.
                f.AddParameter("labMandehEtebarWithChekParam", Utilities.GlobalSubs.Comma(LabTash.Text.ToLong() + labMandeh.Text.ToLong()));
                f.AddParameter("labMandehWithOutChekParam", labMandehWithOutChek.Text);
                f.AddParameter("labMandehEtebarWithOutChekParam", labMandehEtebarWithOutChek.Text);

                f.AddParameter("Mandeh", labMandeh.Text);

                f.ShowPrintDialog = true;
                if (Preview)
                    f.ShowDialog();
                else
                    f.DoPrint();
            }
            catch (Exception ex)
            {
                new Utilities.WinException(ex);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // An empty or zero code skips validation, so focus can leave the box without any
            // alert.
            if (txtCodeHesab.GetLong == 0)
                return;
            ClassLibrary1.DesktopAlert.DesktopAlertx2.Effect = Jungler.AutomatedUIUtil.Alerting.AlertEffects.Slide;
            // An unknown code shows a red desktop alert, then refocuses and selects the text. The
            // account name and codeHesab are left unchanged.
            if (!vhesab.FindByCodeHesab(txtCodeHesab.GetLong))
            {
                ClassLibrary1.DesktopAlert.DesktopAlertx2.Show(Color.Red, 2500, "کد حسابرسی وارد شده وجود ندارد لطفا مجددا تلاش فرمائید");
                txtCodeHesab.Focus();
                txtCodeHesab.SelectAll();
                return;
            }

            // After a successful search, the first row of tblhesab is taken as the match for its
            // name. codeHesab is updated only on this path.
            labNameHesab.Text = vhesab.tblhesab[0].Value;
            codeHesab = txtCodeHesab.GetLong;
        }

        private void SetDate()
        {
            // Today's date in the Persian short format is the default end date.
            txtTaTarikh.Text = DateTime.Now.ToPersianShortDate();
        }

        private void txtTaTarikh_Leave(object sender, EventArgs e)
        {
            // The value from GetDate must parse with DateTime.TryParse. Otherwise a message is
            // shown, focus returns and the text is selected, while the entered text stays in the
            // box.
            if (!DateTime.TryParse(txtTaTarikh.GetDate, out _))
            {
                Utilities.GlobalSubs.ShowMessage("تاریخ واردشده معتبر نمی باشد مجددا تلاش فرمائید");
                txtTaTarikh.Focus();
                txtTaTarikh.SelectAll();
            }
        }
    }
}
