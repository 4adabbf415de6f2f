/*
 * Fills a ReportViewer's local report entirely from parameters. The constructor copies thirty
 * strings into fields. Load places them after seven leading values (company, branch, sub, user
 * name, date, a fixed title and an empty RptReportFacode) as thirty-seven parameters, supplies an
 * empty data set and renders. OfMonth is the only place where figures are computed: it loads the
 * month's payroll-tax lines, sums and counts them, and calls the constructor by position. Nothing
 * is recalculated after construction, so the report shows exactly what the caller passed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using clsDataBase;
using DataBaseControlers;
using UserControls;
using Utilities;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;


namespace Elsanex
{
    /// <summary>
    /// Shows a tax payment certificate built only from report parameters. All amounts arrive as
    /// ready-made strings (OfMonth reads a month's from its payroll-tax lines).
    /// </summary>
    public class frmReportMaliatHoghough : Amin8Form
    {
        #region ------ Fileds -------
       
        /// <summary>
        /// Thirty display strings declared in the same order the constructor takes them. Load
        /// passes each one unchanged to its own report parameter.
        /// </summary>
        private string sal;
        private string mah;
        private string TFN;
        private string nameFamily;
        private string address;
        private string telNo;
        private string postCode;
        /// <summary>
        /// OfMonth fills JariSumHogog, JariSumMashmol, JariTax and JariBedehiTax, and leaves every
        /// Gabl* field empty.
        /// </summary>
        private string JariSumHogog;
        private string JariSumMashmol;
        private string JariTax;
        private string JariJarimeDo;
        private string JariJarimeBist;
        private string JariBedehiTax;

        private string GablSumHogog;
        private string GablSumMashmol;
        private string GablTax;
        private string GablJarimeDo;
        private string GablJarimeBist;
        private string GablBedehiTax;

        private string RoznameDate;
        private string KarkonanNo;
        private string KharejiNo;
        private string NahveyePardakht;
        private string ChequeSeriNo;
        private string ChequeDate;
        private string BankName;
        private string ShobeName;
        private string HesabNo;
        private string MablagPardakhti;
        private string MablagPardakhtiBHoruf;

        #endregion

        #region ------ Constructor ------
        /// <summary>
        /// The parameter order is (user, EnSetrr), while the base takes (EnSetrr, user). The thirty
        /// strings are positional and all the same type, so a shifted argument still compiles and
        /// lands in the wrong report field.
        /// </summary>
        public frmReportMaliatHoghough(user pCurrentUser, EnSetrr pESetrr,string sal 
            ,string mah ,string TFN ,string nameFamily ,string address 
            ,string telNo ,string postCode, string JariSumHogog
            ,string JariSumMashmol  ,string JariTax ,string JariJarimeDo ,string JariJarimeBist ,string JariBedehiTax ,string GablSumHogog
            ,string GablSumMashmol,string GablTax ,string GablJarimeDo ,string GablJarimeBist ,string GablBedehiTax 
            ,string RoznameDate ,string KarkonanNo ,string KharejiNo ,string NahveyePardakht ,string ChequeSeriNo ,string ChequeDate 
            ,string BankName ,string ShobeName ,string HesabNo ,string MablagPardakhti ,string MablagPardakhtiBHoruf)
        : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();

            this.sal = sal;
            this.mah = mah;
            this.TFN = TFN;
            this.nameFamily= nameFamily;
            this.address = address;
            this.telNo = telNo;
            this.postCode= postCode;
            this.JariSumHogog= JariSumHogog;
            this.JariSumMashmol= JariSumMashmol;
            this.JariTax= JariTax;
            this.JariJarimeDo= JariJarimeDo;
            this.JariJarimeBist= JariJarimeBist;
            this.JariBedehiTax= JariBedehiTax;
            this.GablSumHogog= GablSumHogog;
            this.GablSumMashmol= GablSumMashmol;
            this.GablTax= GablTax;
            this.GablJarimeDo= GablJarimeDo;
            this.GablJarimeBist= GablJarimeBist;
            this.GablBedehiTax = GablBedehiTax;
            this.RoznameDate = RoznameDate;
            this.KarkonanNo= KarkonanNo;
            this.KharejiNo= KharejiNo;
            this.NahveyePardakht= NahveyePardakht;
            this.ChequeSeriNo= ChequeSeriNo;
            this.ChequeDate= ChequeDate;
            this.BankName= BankName;
            this.ShobeName= ShobeName;
            this.HesabNo= HesabNo;

            this.MablagPardakhti= MablagPardakhti;
            this.MablagPardakhtiBHoruf= MablagPardakhtiBHoruf;
        }

        /// <summary>
        /// The certificate of a month, its figures read from the payroll-tax lines (MaliatHoghoughRiz) dated in it: the
        /// number of employees (their codes, Column1), the sums of their salaries (Column4), taxable amounts (Column10)
        /// and tax (Column11); the tax is the debt and the amount paid. What the lines don't hold (the payer, the fines,
        /// the earlier months, the payment) stays empty.
        /// </summary>
        public static frmReportMaliatHoghough OfMonth(user pCurrentUser, string sal, string mah)
        {
            System.Collections.Generic.List<MaliatHoghoughRiz> month;
            // ToList runs inside the using block, so the query executes while the context is open
            // and the sums below work in memory. The filter is a text prefix: sal "S" and mah "M"
            // give "S/M/". mah must therefore be written the way Tarikh writes months, or no line
            // matches and every figure is 0.
            using (var db = new LinqDataBaseDataContext())
                month = db.GetTable<MaliatHoghoughRiz>().Where(m => m.Tarikh.StartsWith(sal + "/" + mah + "/")).ToList();
            // The "#,0" format adds group separators and no decimals, so 1234567 becomes
            // 1,234,567. An empty month gives "0".
            string tax = month.Sum(m => m.Column11).ToString("#,0");
            // The mapping is positional. The Column4 sum goes to JariSumHogog, the Column10 sum to
            // JariSumMashmol, PersianDate.TodayString to RoznameDate, and the distinct Column1
            // count to KarkonanNo. Lines with codes A, A and B count as 2.
            return new frmReportMaliatHoghough(pCurrentUser, EnSetrr.Show, sal, mah, "", "", "", "", "",
                month.Sum(m => m.Column4).ToString("#,0"), month.Sum(m => m.Column10).ToString("#,0"), tax, "", "", tax, "", "", "", "", "", "",
                PersianDate.TodayString, month.Select(m => m.Column1).Distinct().Count().ToString(), "", "", "", "", "", "", "", tax, "");
        }
        #endregion
                
        #region ------ Events ------ 
       
        /// <summary>
        /// Parameters are set before the data source is added and the report refreshed, so the
        /// first render already has every value.
        /// </summary>
        private void frmReportMaliatHoghough_Load(object sender, EventArgs e)
        {
            #region  --------- Init Report ---------         
            // The array size and the indices must stay in step. A new parameter needs a larger
            // size and an unused index, and any slot left unfilled stays null.
            ReportParameter[] Params = new ReportParameter[37];
            // The third argument false makes each parameter not visible, so the viewer shows no
            // prompt for it. Each name must match a parameter the report defines.
            Params[0] = new ReportParameter("RptWorkShopName", _CurrentUsers.RecordCompany.Moassese_Name, false);
            Params[1] = new ReportParameter("RptBranchName", _CurrentUsers.RecordCompany.Branch_Name, false);
            Params[2] = new ReportParameter("RptSub", PublicFunction.GetSub(_CurrentUsers.RecordCompany.CodeShobe), false);
            Params[3] = new ReportParameter("RptUserName", _CurrentUsers.Name + "  " + _CurrentUsers.Family, false);
            // This date is DateNow passed through RptGeorgianToPersian, not the
            // PersianDate.TodayString that OfMonth puts into RoznameDate.
            Params[4] = new ReportParameter("RptDateNow", PublicFunction.RptGeorgianToPersian(_CurrentUsers.DateNow), false);
            Params[5] = new ReportParameter("RptReportTitle", "گواهی پرداخت مالیات بر حقوق", false);
            Params[6] = new ReportParameter("RptReportFacode", "", false);
            Params[7] = new ReportParameter("RptSal", sal, false);
            Params[8] = new ReportParameter("RptMah", mah, false);
            Params[9] = new ReportParameter("RptTFN", TFN, false);
            Params[10] = new ReportParameter("RptNameFamily", nameFamily, false);
            Params[11] = new ReportParameter("RptAddress", address, false);
            Params[12] = new ReportParameter("RptTelNo", telNo, false);
            Params[13] = new ReportParameter("RptPostCode", postCode, false);
            Params[14] = new ReportParameter("RptJariSumHogog", JariSumHogog, false);
            Params[15] = new ReportParameter("RptJariSumMashmol", JariSumMashmol, false);
            Params[16] = new ReportParameter("RptJariTax", JariTax, false);
            Params[17] = new ReportParameter("RptJariJarimeDo", JariJarimeDo, false);
            Params[18] = new ReportParameter("RptJariJarimeBist", JariJarimeBist, false);
            Params[19] = new ReportParameter("RptJariBedehiTax", JariBedehiTax, false);
            Params[20] = new ReportParameter("RptGablSumHogog", GablSumHogog, false);
            Params[21] = new ReportParameter("RptGablSumMashmol", GablSumMashmol, false);
            Params[22] = new ReportParameter("RptGablTax", GablTax, false);
            Params[23] = new ReportParameter("RptGablJarimeDo", GablJarimeDo, false);
            Params[24] = new ReportParameter("RptGablJarimeBist", GablJarimeBist, false);
            Params[25] = new ReportParameter("RptGablBedehiTax", GablBedehiTax, false);
            Params[26] = new ReportParameter("RptRoznameDate", RoznameDate, false);
            Params[27] = new ReportParameter("RptKarkonanNo", KarkonanNo, false);
            Params[28] = new ReportParameter("RptKharejiNo", KharejiNo, false);
            Params[29] = new ReportParameter("RptNahveyePardakht", NahveyePardakht, false);
            Params[30] = new ReportParameter("RptChequeSeriNo", ChequeSeriNo, false);
            Params[31] = new ReportParameter("RptChequeDate", ChequeDate, false);
            Params[32] = new ReportParameter("RptBankName", BankName, false);
            Params[33] = new ReportParameter("RptShobeName", ShobeName, false);
            Params[34] = new ReportParameter("RptHesabNo", HesabNo, false);
            Params[35] = new ReportParameter("RptMablagPardakhti", MablagPardakhti, false);
            Params[36] = new ReportParameter("RptMablagPardakhtiBHoruf", MablagPardakhtiBHoruf, false);

            this.reportViewer1.LocalReport.SetParameters(Params);
            // The data set named PcPos gets an empty table, since every figure on the certificate
            // comes from parameters.
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("PcPos", new DataTable()));
            this.reportViewer1.RefreshReport();
            #endregion
        }
        #endregion

        #region ------ Designer ------
        private IContainer components = null;
        private ReportViewer reportViewer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer is docked to fill the form; the report parameters are applied later, in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(900, 650);
            this.reportViewer1.TabIndex = 0;
            // 
            // frmReportMaliatHoghough
            // 
            this.ClientSize = new Size(900, 650);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frmReportMaliatHoghough";
            this.Load += new EventHandler(this.frmReportMaliatHoghough_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
