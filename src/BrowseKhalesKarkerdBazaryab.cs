/*
 * Shows a per-item summary of net sales, quantities and discounts for one account, date range and
 * level record, and prints it as a report. The constructor stores the inputs, fills the query
 * object VFM and hooks DoSearch to the AAfterPanelLevel2 event, so no rows load until that event
 * fires. DoSearch queries through ListByConditionExecByContext and binds the results via
 * bindingSource1 to dataGridView1. SetGrid sets column properties, headers and visibility. Print
 * builds the report from the grid's selected item codes, the date labels and the stored codes,
 * then shows it modal for printing or modeless for preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;
using System.Linq;
using DataBaseControlers;
using UserControls;
using System.Data.SqlClient;
using DevExpress.XtraGauges.Core.Base;
using System.Data.Linq;
namespace Elsanex
{
    public partial class BrowseKhalesKarkerdBazaryab : Amin8Form
    {
        #region Fields
        /// <summary>
        /// txt is the search condition passed to ListByConditionExecByContext and SetSomeData; it
        /// starts empty.
        /// </summary>
        string txt = "";
        /// <summary>
        /// Date strings from the caller. VFM receives them as CDate values, while Print reads its
        /// dates from labAz and labTa instead.
        /// </summary>
        string azTarikh;
        string taTarikh;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel lblSumTakhfif;
        private UCLabel laTakhfif;
        private UCLabel labSumTedad;
        private UCLabel laSumTedad;
        private UCLabel laMablag;
        private UCLabel labSumFactor;
        private UCLabel laSumBaste;
        private UCLabel labSumBaste;
        private ApplyAvamelType TakhApType;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel labTakhfifatForosh;
        private UCLabel amin8Label2;
        private UCLabel labJamTedad;
        private UCLabel amin8Label4;
        private UCLabel amin8Label5;
        private UCLabel labForosh;
        private UCLabel amin8Label7;
        private UCLabel labJamBaste;
        private NewUCGroupPanel newAmin8GroupPanel1;
        public UCLabel lblSearch;
        public UCLabel amin8Label9;
        private Amin8BubbleBar amin8BubbleBar2;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private UCLabel labKhalesForosh;
        private UCLabel amin8Label14;
        private UCLabel labJamTakhfifatBargashti;
        private UCLabel amin8Label12;
        private UCLabel labBargashti;
        private UCLabel amin8Label10;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Amin8DataGridView dataGridView1;

        /// <summary>
        /// These come from the constructor. codeGorouhKala picks which level record supplies
        /// VFM.pGhate_Masroq, and Print passes both codes to the report.
        /// </summary>
        long codeHesab;
        int codeGorouhKala;
        ViewLevelAfloat VLevelAfloat1;
        ViewLevelAfloat VLevelAfloat2;
        ViewLevelAfloat VLevelAfloat3;

        #endregion
        #region ClassMethod
        /// <summary>
        /// VFM collects the query parameters set in the constructor: account display mode, start
        /// and end dates, level code, account code and apply type.
        /// </summary>
        VewKhalesKarkerdBazryab VFM = new VewKhalesKarkerdBazryab();
        #endregion
        #region PropertiesColPro
        /// <summary>
        /// Display settings for each grid column, applied by SetGrid through SetColumnMyApp.
        /// SetGrid later sets its own header text on every one of these columns except code_cala
        /// and name.
        /// </summary>
        private ClsColumnProperties ColPro__code_cala = new ClsColumnProperties(true, "کد کالا", "{0}", "\\d{1,6}", 0, 20, 0, ModOrFind.NoSet, "Int64", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__name = new ClsColumnProperties(true, "شرح", " {0}", "\\b.{1,90}", 0, 480, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__KhalesBasteForosh = new ClsColumnProperties(true, "بسته", " {0}", "\\b.{1,90}", 0, 60, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__KhalesTedadForosh = new ClsColumnProperties(true, "تعداد", " {0}", "\\b.{1,90}", 0, 60, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__SumMablagForosh = new ClsColumnProperties(true, "ناخالص مبلغ", " {0}", "\\b.{1,90}", 0, 110, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__SumMablagBForosh = new ClsColumnProperties(true, "ناخالص جمع بسته", " {0}", "\\b.{1,90}", 0, 110, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__SumMablagTakhfifForosh = new ClsColumnProperties(true, "تخفیف", " {0}", "\\b.{1,90}", 0, 90, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__SumMablagTakhfifBForosh = new ClsColumnProperties(true, "بسته تخفیف", " {0}", "\\b.{1,90}", 0, 90, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView"); private ClsColumnProperties ColPro__KhalesMablagForosh = new ClsColumnProperties(true, "خالص مبلغ", " {0}", "\\b.{1,90}", 0, 110, 0, ModOrFind.NoSet, "Guid", EnTextControl.TextBox, "", "DynaGridView");
        #endregion
        #region Methods
        public BrowseKhalesKarkerdBazaryab(DataBaseControlers.user pCurrentUser, EnSetrr pEsetrr, string pazTarikh, string ptaTarikh, long pcodeHesab, int pcodeGorouhKala, DataBaseControlers.ViewLevelAfloat pVLevelAfloat1, DataBaseControlers.ViewLevelAfloat pVLevelAfloat2, DataBaseControlers.ViewLevelAfloat pVLevelAfloat3, Utilities.ApplyAvamelType pTakhApType)
            : base("خلاصه عملکرد بازاریاب", FormState.NoSet, pCurrentUser, pEsetrr)
        {
            InitializeComponent();
            TakhApType = pTakhApType;
            // Printing is enabled only when SetrrPerson.NotExit is false.
            base.MnuPrintEnabled = !SetrrPerson.NotExit;
            azTarikh = pazTarikh;
            taTarikh = ptaTarikh;
            codeHesab = pcodeHesab;
            codeGorouhKala = pcodeGorouhKala;
            VLevelAfloat1 = pVLevelAfloat1;
            VLevelAfloat2 = pVLevelAfloat2;
            VLevelAfloat3 = pVLevelAfloat3;
            VFM.pShowHesab = EnRenderTypeMoeen.kolHesab;
            VFM.pEndTarikh = new CDate(ptaTarikh);
            VFM.pStartTarikh = new CDate(pazTarikh);
            // The group code picks the level record: 2 uses level 3, 3 or more uses level 2, and
            // anything else (1, 0 or negative) uses level 1. For example, pcodeGorouhKala 4 takes
            // VLevelAfloat2.code. Only the chosen record is read here, but the title line below
            // always reads VLevelAfloat1.name.
            if (pcodeGorouhKala == 2)
                VFM.pGhate_Masroq = VLevelAfloat3.code;
            else if (pcodeGorouhKala >= 3)
                VFM.pGhate_Masroq = VLevelAfloat2.code;
            else
                VFM.pGhate_Masroq = VLevelAfloat1.code;

            VFM.pCode_Hesab = pcodeHesab;
            VFM.pApplyAvamelType = TakhApType;
            // labForosh is filled once, from labCountRows as it stands at construction, before any
            // search.
            labForosh.Text = MefrdStr.ToString() + "  " + labCountRows.Text;
            lblTitle.Text = "خلاصه عملکرد بازاریاب " + " [" + VLevelAfloat1.name + "] ";

            // The search waits for the AAfterPanelLevel2 event; each time the event fires, the
            // list is queried and rebound.
            AAfterPanelLevel2 += () => DoSearch();
        }
        private void DoExit()
        {
            Close();
            Dispose();
        }
        private void DoSelectAll()
        {
            // Sets every row's Select cell to true, but only when at least one cell is selected;
            // otherwise nothing changes.
            if (dataGridView1.SelectedCells.Count > 0)
            {
                int curRow = dataGridView1.SelectedCells[0].RowIndex;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells[EnColumn.Select.ToString()].Value = true;
                }
            }
        }
        private void DoInsert()
        {
        }
        private void DoEnd()
        {
            // Jumps to the code_cala cell of the last row (bindingSource1.Count - 1) when a cell
            // is selected; DoHome does the same for row 0.
            if (dataGridView1.SelectedCells.Count > 0)
            {
                int curRow = bindingSource1.Count - 1;
                dataGridView1.CurrentCell = dataGridView1.Rows[curRow].Cells[dg__code_cala];
            }
        }
        private void DoHome()
        {
            if (dataGridView1.SelectedCells.Count > 0)
            {
                int curRow = 0;
                dataGridView1.CurrentCell = dataGridView1.Rows[curRow].Cells[dg__code_cala];
            }
        }
        private void DoSort()
        {

        }
        private void DoSearch()
        {
            // The column set is built from the VewKhalesKarkerdBazryab type. The query then runs
            // with txt, and its PCount results are copied into a new array bound through
            // bindingSource1.
            ISerPrinter2Colm<DataBaseControlers.VewKhalesKarkerdBazryab> set =
            JConvEntToJConvDB<DataBaseControlers.VewKhalesKarkerdBazryab>(typeof(DataBaseControlers.VewKhalesKarkerdBazryab));

            IENumGMainTable Result = ListByConditionExecByContext(txt, set);

            IGMainTable[] list = new KarimGMainTable[Result.PCount];
            Result.CopyToArray(list, 0);
            bindingSource1.DataSource = list;

            // On each position change, empty Select and SelectPrinter values on the current row
            // become false. labDescCala shows the description of the EnNameCalaMode whose number
            // is in CalaMode, and int.Parse throws if CalaMode is empty or not a number. A
            // negative Position reads row 0.
            bindingSource1.PositionChanged += (s, e) =>
            {


                if (bindingSource1.Count == 0) return;
                int Pos = bindingSource1.Count - 1 >= 0 && bindingSource1.Position >= 0 ? bindingSource1.Position : 0;
                KarimGMainTable _SelectedValue = (KarimGMainTable)bindingSource1[Pos];
                if (_SelectedValue.GetValue("Select").ToString() == "")
                {
                    _SelectedValue.SetColumn<bool>("Select", false);
                }
                if (_SelectedValue.GetValue("SelectPrinter").ToString() == "")
                {
                    _SelectedValue.SetColumn<bool>("SelectPrinter", false);
                }
                labDescCala.Text = ((EnNameCalaMode)int.Parse(_SelectedValue.GetValue("CalaMode").ToString())).GetDescription();
            };

            dataGridView1.DataSource = bindingSource1;
            // With two or more grid rows the highlight moves to row 1, and the label shows one
            // less than the grid row count; for example, 11 rows give 10. With fewer rows the
            // label keeps its earlier text.
            if (dataGridView1.Rows.Count >= 2)
            {
                dataGridView1.Rows[0].Selected = false;
                dataGridView1.Rows[1].Selected = true;
                labCountRows.Text = (dataGridView1.Rows.Count - 1).ToString() + " " + MefrdStr;
            }
            SetSomeData(txt, true);
        }
        private new void DoUnSelectAll()
        {
            // Clears Select on all rows, then returns the current cell to the code_cala column of
            // the row that held the first selected cell. new hides the inherited member of the
            // same name.
            if (dataGridView1.SelectedCells.Count > 0)
            {
                int curRow = dataGridView1.SelectedCells[0].RowIndex;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows[i].Cells[EnColumn.Select.ToString()].Value = false;
                }
                dataGridView1.CurrentCell = dataGridView1.Rows[curRow].Cells[dg__code_cala];
            }
        }
        void Print(bool Preview)
        {



            // Line breaks in the title become spaces, so the print form gets a one-line caption.
            string formTitel = lblTitle.Text.Replace("\r\n", " ");
            frm_Print_CCTED PrnFrm = new frm_Print_CCTED(formTitel, _PFS, _LUser, _LSetrr);

            // Row titles for the report come from EnTypeChapSatar descriptions; the remaining
            // titles are empty strings.
            string label1Title = EnTypeChapSatar.KalaKhals.GetDescription();
            string label2Title = EnTypeChapSatar.TedadeMojodi.GetDescription();
            string label3Title = EnTypeChapSatar.TedadeSefareshKol.GetDescription();
            string label4Title = EnTypeChapSatar.TedadeSefareshMakole.GetDescription();
           
            string label5Title = EnTypeChapSatar.TedadeIn.GetDescription();
            string label6Title = EnTypeChapSatar.TedadeOut.GetDescription();
            string label7Title = "";
            string label8Title = "";
            string label9Title = "";
            string label10Title = "";
            string label11Title = "";
            string label12Title = "";
            

            #region EnTypeChapSatar
            // App and CAzTakh come from elements 0 and 1 of GetTitleApplyAvamelType, the second
            // converted to int. ListSelectedValue is built from the Select and code_cala columns
            // of the bound rows. The dates are parsed from the labAz and labTa texts after
            // ReplaceNumberWithStandard. The column expressions are passed as text for the report.
            PrnFrm.CRV.ReportSource = KarGuiRptFolder.ClsExtCalaList.GetCrv_KhalesZaribMozoo_karkerdBazaryab(
                                  TBol: false
                                , param: new KarGuiRptFolder.ClsExtCalaList.VparamKarGoriRpt()
                                {
                                    App               = ClsMain.GetTitleApplyAvamelType(TakhApType)[0]
                                  , ListSelectedValue = ClsMain.ListSelectValueInColumn(bindingSource1, "Select", "code_cala", "")
                                  , AzTarikh          = new CDate(ClsMain.ReplaceNumberWithStandard(labAz.Text))
                                  , Cchlx_CoName      = LUser.Cchlx_CoName
                                  , CAzTakh           = Convert.ToInt32(ClsMain.GetTitleApplyAvamelType(TakhApType)[1])
                                  , CAzMasouliat      = 0
                                  , CodeGorouhHesabMoeen=0
                                  , CodeGorouhKala    = codeGorouhKala
                                  , CodeHesab         = codeHesab
                                  , ColcMablaghAvarezKhales = "co.mablagh_forosh_kala_az_mabakh"
                                  , ColcTaybackMablaghAvarezKhales = "idv.mablagh_forosh_kala_az_mabakh_bargashti"
                                  , ColcTedadMojody   = "cl.tedad_mojodi_kol"
                                  , TaTarikh          = new CDate(ClsMain.ReplaceNumberWithStandard(labTa.Text))
                                  , title1 = ""
                                  , title2 = ""
                                  , title3 = ""
                                  , title4 = ""
                                  , title5 = ""
                                  , title6 = ""
                                  , TotalType = enTypeCodHeadtTitleGrheBand.nameandeheband.ToString()
                                },
                                cal                  : ClsCalcurator.GetFaktorForParam(TakhApType)
                                , label1Title        : label1Title
                                , label2Title        : label2Title
                                , label3Title        : "خالص فروش (مقدار)" 
                                , label4Title        : label4Title
                                , label5Title        : label5Title
                                , label6Title        : label6Title
                                , label7Title        : label7Title
                                , label8Title        : label8Title
                                , label9Title        : label9Title
                              , label10Title        : label10Title
                              , label11Title        : label11Title
                              , label12Title        : label12Title);
            #endregion EnTypeChapSatar


            // The viewer's group tree, page jump, logo, parameter panel, refresh and text search
            // controls are hidden.
            PrnFrm.CRV.DisplayGroupTree = false;
            PrnFrm.CRV.ShowGotoPageButton = false;
            PrnFrm.CRV.ShowGroupTreeButton = false;
            PrnFrm.CRV.ShowLogo = false;
            PrnFrm.CRV.ShowParameterPanelButton = false;
            PrnFrm.CRV.ShowRefreshButton = false;
            PrnFrm.CRV.ShowTextSearchButton = false;

            // For printing (Preview false), the report connection is confirmed first and the form
            // opens modally. For preview it opens modeless, and any exception from Show appears in
            // a message box with its stack trace. Both paths keep the print button visible.
            if (!Preview)
            {
                PrnFrm.CDPManager.ConfirmConnection("DSN=" + "Amin8Report.dsn"
                                                            + ";DriverId=25;FIL=MS Access;MaxBufferSize=2048;MaxScanRows=8;PageTimeout=5;SafeTransactions=0;Threads=3;UID=sa"
                                                            + ";UserCommitSync=Yes;");
                PrnFrm.CRV.ShowPrintButton = true;
                PrnFrm.ShowDialog();
            }
            else
            {
                PrnFrm.CRV.ShowPrintButton = true;
                try
                {
                    PrnFrm.Show();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message + Environment.NewLine + e.StackTrace);
                }
            }
        }
        void DoPrintPreview()
        {
            Print(true);
        }
        void DoPrint()
        {
            Print(false);
        }
        /// <summary>
        /// F2 previews and F4 prints. Escape exits, the two select-printer shortcuts set or clear
        /// Select on every row, and End and Home jump to the last or first row.
        /// </summary>
        void DefineKey()
        {
            keyDefiner1.AddKey(Keys.F2, DoPrintPreview);
            keyDefiner1.AddKey(Keys.F4, DoPrint);
            keyDefiner1.AddKey(Keys.Escape, DoExit);
            keyDefiner1.AddKey(EnShortcutKey.SelectAllSelectPrinter, DoSelectAll);
            keyDefiner1.AddKey(EnShortcutKey.UnselectAllSelectPrinter, DoUnSelectAll);
            keyDefiner1.AddKey(Keys.End, DoEnd);
            keyDefiner1.AddKey(Keys.Home, DoHome);
        }

        private void Fetch()
        {

        }
        void SetGrid()
        {
            // Column settings are applied first, then headers and visibility are set by column
            // name. Select and multiple are hidden, and the seven remaining summary columns are
            // shown.
            dataGridView1.SetColumnMyApp(EnColumn.Select, ColPro__Select);
            dataGridView1.SetColumnMyApp(EnColumn.code_cala, ColPro__code_cala);
            dataGridView1.SetColumnMyApp(EnColumn.name, ColPro__name);
            dataGridView1.SetColumnMyApp(EnColumn.KhalesBasteForosh, ColPro__KhalesBasteForosh);
            dataGridView1.SetColumnMyApp(EnColumn.KhalesTedadForosh, ColPro__KhalesTedadForosh);
            dataGridView1.SetColumnMyApp(EnColumn.SumMablagForosh, ColPro__SumMablagForosh);
            dataGridView1.SetColumnMyApp(EnColumn.SumMablagBForosh, ColPro__SumMablagBForosh);
            dataGridView1.SetColumnMyApp(EnColumn.SumMablagTakhfifForosh, ColPro__SumMablagTakhfifForosh);
            dataGridView1.SetColumnMyApp(EnColumn.SumMablagTakhfifBForosh, ColPro__SumMablagTakhfifBForosh);
            dataGridView1.SetColumnMyApp(EnColumn.KhalesMablagForosh, ColPro__KhalesMablagForosh);


            dataGridView1.Columns[EnColumn.Select.ToString()].HeaderText = "انتخاب";
            dataGridView1.Columns[EnColumn.Select.ToString()].Visible = false;

            dataGridView1.Columns[EnColumn.KhalesBasteForosh.ToString()].HeaderText = "خالص بسته فروش";
            dataGridView1.Columns[EnColumn.KhalesBasteForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.KhalesTedadForosh.ToString()].HeaderText = "خالص تعداد فروش";
            dataGridView1.Columns[EnColumn.KhalesTedadForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.multiple.ToString()].HeaderText = "ضریب";
            dataGridView1.Columns[EnColumn.multiple.ToString()].Visible = false;

            dataGridView1.Columns[EnColumn.SumMablagForosh.ToString()].HeaderText = "مجموع مبالغ فروش";
            dataGridView1.Columns[EnColumn.SumMablagForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.SumMablagBForosh.ToString()].HeaderText = "جمع مبلغ فروش بسته";
            dataGridView1.Columns[EnColumn.SumMablagBForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.SumMablagTakhfifForosh.ToString()].HeaderText = "تخفیف فروش";
            dataGridView1.Columns[EnColumn.SumMablagTakhfifForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.SumMablagTakhfifBForosh.ToString()].HeaderText = "تخفیف بسته فروش";
            dataGridView1.Columns[EnColumn.SumMablagTakhfifBForosh.ToString()].Visible = true;

            dataGridView1.Columns[EnColumn.KhalesMablagForosh.ToString()].HeaderText = "خالص مبلغ فروش";
            dataGridView1.Columns[EnColumn.KhalesMablagForosh.ToString()].Visible = true;
        }
        private void amin8BubbleBar2_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Only btnPreview and btnPrint act; other button names are ignored.
            switch (e.Button.Name)
            {
                case "btnPreview": DoPrintPreview(); break;
                case "btnPrint": DoPrint(); break;

            }
        }
        #endregion

        private void BrowseKhalesKarkerdBazaryab_Shown(object sender, EventArgs e)
        {
        }
    }
}
