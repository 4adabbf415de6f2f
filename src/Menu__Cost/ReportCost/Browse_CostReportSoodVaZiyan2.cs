/*
 * Builds a cost report screen for one period. The constructor keeps the date range, the four store
 * codes, the account codes and an account-code list, creates label bindings against an empty
 * binding source, and sets the window and detail text. When the form is first shown, Ftech asks
 * PublicClass.GetSoodVaZiyanCostReport to fill a Reports.general and binds its first result row,
 * so every label fills in at once. Print and preview hand the same period, stores and fetched row
 * to Print.DoCostReportSoodVaZiyan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elsanex.Reports;
using DataBaseControlers;
using DataBaseControlers.Class.ClassAshkhas;
using DataBaseControlers.Class.F_OperationsForms;
using DataBaseControlers.Class.F_Reports;
using DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_CostReportSoodVaZiyan2 : Fennotro8Form
    {
        /// <summary>
        /// Store codes, account codes and the date range below are copied from the constructor and
        /// read unchanged later, so Ftech and DoPrint are given the same period and stores.
        /// </summary>
        private int codeAnbarMavad;
        private decimal CodeHesabDastmozTolid;
        private decimal CodeHesabSarbarTolid;
        private decimal CodeHesabKharidKala;
        private List<decimal> ListCodeHesabHazinEdariFor;
        private int codeAnbarAvalDore;
        private int codeAnbarPayanDore;
        private int codeAnbarKalaAvalDore;
        private int codeAnbarKalaPayanDore;
        private Utilities.clsMojodi objMojodi;
        private string TitleLevelAfloat;
        private string AzTarikh;
        private string TaTarikh;
        /// <summary>
        /// Single result row shown by the labels; it stays null from construction until Ftech runs
        /// in the Shown handler, and DoPrint passes it to the printer as it is.
        /// </summary>
        private ClsViewNewSoodVaZiyan view;

        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel LblSoodVijhe;
        private UserControls.UCLabel LblSumDaramadKhadmat;
        private UserControls.UCLabel LblSumHazinTolid;
        private UserControls.UCLabel labJamekoleFrosh;
        private UserControls.UCLabel LblSoodNavijhe;
        private UserControls.UCLabel labMojodiyePayanDoreKala;
        private UserControls.UCLabel labBargashtAzFroshTahghighati;
        private UserControls.UCLabel LblGheymatTamamMavadMasrafi;
        private UserControls.UCLabel label10;
        private UserControls.UCLabel LblMojodiyeAvalDoreKala;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel LblSumKharidKalaAmad;
        private UserControls.UCLabel labDaramadMotofareghe;
        private UserControls.UCLabel LblSumBargashtAzKharidTakhKharid;
        private UserControls.UCLabel label12;
        private UserControls.UCLabel LblSumPricKharidMavad;
        private UserControls.UCLabel labHazineha;
        private UserControls.UCLabel LblMojodiyeMavadAvalDore;
        private UserControls.UCLabel label14;
        private UserControls.UCLabel LblKhaleseFrosh;
        private UserControls.UCLabel labMojodiyeAvalDoreKala;
        private UserControls.UCLabel LblSumBargashtAzFroshTakhFrosh;
        private UserControls.UCLabel labKharid;
        private UserControls.UCLabel lblSumFrosh;
        private UserControls.UCLabel labBargashtAzKharidTahghighati;
        private UserControls.UCLabel label8;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.UCLabel LblSumPricMavadAmadeMasraf;
        private UserControls.UCLabel LabKalaMasrafi;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCLabel LabSar;
        private UserControls.UCLabel LblSumSarbarTolid;
        private UserControls.UCLabel LblMojodiyeMavadPayanDore;
        private UserControls.UCLabel ucLabel7;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel8;
        private UserControls.UCLabel ucLabel9;
        private UserControls.UCLabel ucLabel11;
        private UserControls.UCLabel LblKolFrosh;
        private UserControls.UCLabel LblSumDastmozTolid;
        private UserControls.UCLabel LabGheymatTamamShodeKalaInDoreh;
        private UserControls.UCLabel LblMojodiyePayanDoreKala;
        private UserControls.UCLabel LabSumHazinEdariFor;
        private UserControls.UCLabel LblGheymatTamamShodeKalaForosh;
        private BindingSource bindingSource1;

        public Browse_CostReportSoodVaZiyan2(Utilities.EnSetrr pESetrr, user pCurrentUsers, int codeAnbarMavad, decimal CodeHesabDastmozTolid, decimal CodeHesabSarbarTolid, decimal CodeHesabKharidKala, List<decimal> ListCodeHesabHazinEdariFor, int codeAnbarAvalDore, int codeAnbarPayanDore, int codeAnbarKalaAvalDore, int codeAnbarKalaPayanDore, string AzTarikh, string TaTarikh, Utilities.clsMojodi objMojodi)
        {

            InitializeComponent();
            cAshk_Signhistory.CeTaBl = Utilities.frmAssist.EnTable.Report;
            ESetrr = pESetrr;
            View2DefineActionKey = View3DefineActionKey = true;
            CurrentUsers = pCurrentUsers;
            this.codeAnbarMavad = codeAnbarMavad;
            this.CodeHesabDastmozTolid = CodeHesabDastmozTolid;
            this.CodeHesabSarbarTolid = CodeHesabSarbarTolid;
            this.CodeHesabKharidKala = CodeHesabKharidKala;
            this.ListCodeHesabHazinEdariFor = ListCodeHesabHazinEdariFor;
            this.codeAnbarAvalDore = codeAnbarAvalDore;
            this.codeAnbarPayanDore = codeAnbarPayanDore;
            this.codeAnbarKalaAvalDore = codeAnbarKalaAvalDore;
            this.codeAnbarKalaPayanDore = codeAnbarKalaPayanDore;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.objMojodi = objMojodi;

            // The bindings are made while view is still null; they point at bindingSource1, so
            // when Ftech later swaps its DataSource the labels take the new values without being
            // rebound.
            DataBindings();
            fennotro8BubbleBar1.Style = Desinger.Fennotro8Style.OfficeStyle;
            User_Info = USERINFO.USERINFO.GetAbout(CurrentUsers);
            Text_FormTitle = "هزینه، سود و زیان";
            // When ESetrr.Ins() returns false, the form is moved to point (0, 0).
            if (!ESetrr.Ins())
                Location = new System.Drawing.Point(0, 0);
            DefineActionKey();
            DoActionButtons(true, false, false);
            PublicClass.GetTariffCalcSellingGoods(null);
            // This runs after DataBindings, which clears Text_Detailes, so the text set here is
            // kept; GetSalesTax returning "0" picks the first message and any other value picks
            // the second.
            Text_Detailes = PublicClass.GetSalesTax(CurrentUsers) == "0" ? "تعدیلات مالیات دالیر های جابجائی کالا محاسبه نشده است." : "تعدیلات مالیات بر ارزش های افزوده در دالیر های جابجائی کالا محاسبه نشده است";
        }

        #region Evaluate

        private void Browse_CostReportSoodVaZiyan2_Shown(object sender, EventArgs e)
        {
            // Fetching waits for Shown, so the form is already on screen while the report is
            // computed.
            Ftech();
        }

        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons are matched by caption, with a Persian and an English label for each action;
            // any other caption does nothing.
            switch (e.Button.Text)
            {
                case "خروج":
                case "Exit":
                    DoExit();
                    break;

                case "پیش نمایش":
                case "Preview":
                    DoPrintPreview();
                    break;

                case "چاپ":
                case "Print":
                    DoPrint();
                    break;

            }
        }

        /// <summary>
        /// Fills a new Reports.general with the period, the four store codes, the current user,
        /// PublicClass.IsEghdam and the account codes, then keeps only the first entry of its
        /// ListSoodVaZiyanView as the displayed row.
        /// </summary>
        private void Ftech()
        {
            Reports.general r = new Reports.general();
            PublicClass.GetSoodVaZiyanCostReport(r, AzTarikh, TaTarikh, codeAnbarAvalDore, codeAnbarPayanDore, codeAnbarKalaAvalDore, codeAnbarKalaPayanDore, CurrentUsers, PublicClass.IsEghdam,
                CodeHesabDastmozTolid, CodeHesabSarbarTolid, ListCodeHesabHazinEdariFor);
            view = r.ListSoodVaZiyanView[0];
            // Setting the data source makes every binding added in DataBindings read its property
            // again from the new view.
            bindingSource1.DataSource = view;
        }

        private void DataBindings()
        {
            // Clears the detail text; the constructor sets it again after this call.
            Text_Detailes = "";

            // Each binding below ties a label's Text to a named property of the bound row.
            // Formatting is on with format "N0", so an amount of 1234567.8 shows as 1,234,568 in a
            // culture that groups with commas, and a null value shows as an empty string. Property
            // names are matched when data arrives, so renaming a property in the row type also
            // means changing the string here.
            bindingSource1.DataSource = view;
            /*ضایعات مواد اولیه*/
            LblSumPricMavadAmadeMasraf.DataBindings.Add(new Binding("Text", bindingSource1, "SumAmadVaZie",    true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LabSumHazinEdariFor.DataBindings.Add(new Binding("Text",       bindingSource1, "SumHazineEdari",   true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblSumDastmozTolid.DataBindings.Add(new Binding("Text",        bindingSource1, "SumDstmozKharj",   true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblMojodiyePayanDoreKala.DataBindings.Add(new Binding("Text",  bindingSource1, "SumMojodiPayanKala", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblSumSarbarTolid.DataBindings.Add(new Binding("Text",         bindingSource1, "SumSarbrKharj", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            /*هزینه تولید*/
            LblMojodiyeAvalDoreKala.DataBindings.Add(new Binding("Text",         bindingSource1, "SumMojodiAghazinKala",  true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblGheymatTamamMavadMasrafi.DataBindings.Add(new Binding("Text",     bindingSource1, "SumGheymatTamamMavadMasrafi",    true, DataSourceUpdateMode.OnValidation, "", "N0"));
            /*خرید کالای آماده و فروش بدون پردایش*/
            LblMojodiyeMavadAvalDore.DataBindings.Add(new Binding("Text"         , bindingSource1, "SumMojodiAghazin", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblMojodiyeMavadPayanDore.DataBindings.Add(new Binding("Text"        , bindingSource1, "SumMojodiPayan", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblSumKharidKalaAmad.DataBindings.Add(new Binding("Text"             , bindingSource1, "SumPricMavadAmade", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblSumBargashtAzKharidTakhKharid.DataBindings.Add(new Binding("Text" , bindingSource1, "SumTakhfifKalaKhrd", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            /*خرید کالای آماده و فروش بعد از پردایش*/
            LblSumPricKharidMavad.DataBindings.Add(new Binding("Text"       , bindingSource1, "SumKharidMavadAvalie", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            /*تفسیر و تشریح داراییهای ثابت*/
            LabGheymatTamamShodeKalaInDoreh.DataBindings.Add(new Binding("Text", bindingSource1, "SumKhreedDaraieThabet", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            LblGheymatTamamShodeKalaForosh.DataBindings.Add(new Binding("Text", bindingSource1, "SumFroshDaraieThabet", true, DataSourceUpdateMode.OnValidation, "", "N0"));
            /*فروش*/
            LblSumDaramadKhadmat.DataBindings.Add(new Binding("Text", bindingSource1, "SumBrgahsatAzFroshGheyrTakhfif", true, DataSourceUpdateMode.OnValidation, "", "N0"));
        }

        #endregion

        #region DoAction

        private void DoExit()
        {
            Close();
        }


        private void DoPrintPreview()
        {
            DoPrint(true);
        }


        private void DoPrint()
        {
            DoPrint(false);
        }

        /// <summary>
        /// Shared by print and preview; the flag picks between them, and the row already fetched by
        /// Ftech is passed along with the same period and store codes.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            try
            {
                Print p = new Print();
                p.DoCostReportSoodVaZiyan(Preview, CurrentUsers, AzTarikh, TaTarikh, codeAnbarAvalDore, codeAnbarPayanDore, codeAnbarKalaAvalDore, codeAnbarKalaPayanDore, PublicClass.IsEghdam , view);
            }
            catch (Exception exc)
            {
                // Any failure while printing is shown as its message, and the form stays open.
                Utilities.XtraMessageBox.Show(exc.Message);
            }
        }

        #endregion

        #region Key Events

        private void DefineKey()
        {
            // Escape, F5 and F7 fill the exit, preview and print key slots.
            Key1Exit = Keys.Escape;
            Key2Preview = Keys.F5;
            Key3Print = Keys.F7;
        }
        #endregion

    }
}
