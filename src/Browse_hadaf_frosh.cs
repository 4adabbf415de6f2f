/*
 * Compares a sales target with actual sales for the period, goods, account and store passed to the
 * constructor. On Shown, SetGrid defines the columns, and fetch adds one grid row per target line
 * and puts the target, sales, percent reached and percent left into the labels. Calculate then
 * totals gheymat. Printing uses only rows ticked in clmSelect and passes the period and filters as
 * report parameters. date1 and date2 are expected as MM/dd/yyyy.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DevComponents.DotNetBar;
using sq8.ADODB;
using Utilities;
using Utilities.Other;

namespace Elsanex
{
    public partial class Browse_hadaf_frosh : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        public UserControls.UCLabel label3;
        public UserControls.UCLabel labTed_For;
        public UserControls.UCLabel labTed_Hadaf;
        public UserControls.UCLabel label6;
        public UserControls.UCLabel labDar_Hadaf;
        public UserControls.UCLabel label8;
        public UserControls.UCLabel labDar_For;
        public UserControls.UCLabel label10;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        private string anbar;
        private string heder;
        private int columns_Namber;
        private string date1;
        private string date2;
        private int code_cala;
        private string name_cala;
        private decimal code_hesab;
        private string name_hesab;
        private int code_anbar;
        private string name_anbar;

        private Utilities.ClsColumnProperties ColPro__recIndex;
        private Utilities.ClsColumnProperties ColPro__tedad;
        private Utilities.ClsColumnProperties ColPro__code_cala;

        /// <summary>
        /// Stores the filters for fetch and DoPrint; nothing is queried until the form is shown.
        /// </summary>
        public Browse_hadaf_frosh(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string date1, string date2, int code_cala, string name_cala, decimal code_hesab, string name_hesab, int code_anbar, string name_anbar)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

            //-------------------
            amin8BubbleBar1.Items[1].Visible = false;
            amin8BubbleBar1.Items[2].Visible = false;
            amin8BubbleBar1.Items[3].Visible = false;
            amin8BubbleBar1.Items[4].Visible = false;
            amin8BubbleBar1.Items[5].Visible = false;
            amin8BubbleBar1.Items[6].Visible = false;
            //-------------------


            this.date1 = date1; this.date2 = date2;
            this.code_cala = code_cala;
            this.name_cala = name_cala;
            this.code_hesab = code_hesab;
            this.name_hesab = name_hesab;
            this.code_anbar = code_anbar;
            this.name_anbar = name_anbar;
        }

        private void fetch()
        {
            // Target lines matching the filters; the grid rows, the target total and the sales
            // combinations are all taken from this one result.
            var q1 = DataBaseControlers.clsDBOtherControler.GetDataHadafFrosh(date1, date2, code_cala, name_cala, code_hesab, name_hesab, code_anbar, name_anbar);           

            foreach (DataBaseControlers.viewHadafFrosh vHadafFrosh in q1)
            {
                // The shown quantity is tedad. If it has a fraction, Convert.ToInt32 rounds half
                // to even, so 2.5 gives 2 and 3.5 gives 4. A value outside the int range throws
                // OverflowException.
                int tedad = Convert.ToInt32(vHadafFrosh.tedad);
                dataGridView1.Rows.Add(null, vHadafFrosh.recIndex, vHadafFrosh.kod_cala, tedad, vHadafFrosh.vahed, vHadafFrosh.gheymat, vHadafFrosh.sharh, vHadafFrosh.type_fac, vHadafFrosh.TypeFaktor);
            }
            // the lines' target (tedad) and what was sold of each goods to the target's account and store in the period (sales
            // lines, kind 1, dated yyyy/MM/dd); the sales as a percent of the target, and what is left of it
            string az = date1.Substring(6, 4) + "/" + date1.Substring(0, 5), ta = date2.Substring(6, 4) + "/" + date2.Substring(0, 5);
            // Distinct collapses target lines that share goods, account and store, so each
            // combination's sales are counted once however many target lines it has. Each
            // combination's sales are the Meghdar of the rows whose CodeKala equals its goods
            // code.
            decimal hadaf = q1.Sum(v => v.tedad), forosh = q1.Select(v => new { v.code_cala, v.code_hesab, v.code_anbar }).Distinct().Sum(v => DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala
                .ClsViewKolVorodkhorojKala.SelectDaftarKup(1, az, ta, v.code_hesab, 0, 0, v.code_anbar).Where(r => r.CodeKala == v.code_cala).Sum(r => r.Meghdar));
            // With a target of 200 and sales of 150, darsad is 75 and the rest is 25. Sales of 250
            // give 125 and -25. A zero target gives 0 rather than dividing by zero.
            decimal darsad = hadaf == 0 ? 0 : Math.Round(forosh * 100 / hadaf, 2);
            labTed_Hadaf.Text = hadaf.ToString("#,0.###");
            labTed_For.Text = forosh.ToString("#,0.###");
            labDar_For.Text = darsad.ToString("0.##");
            labDar_Hadaf.Text = (100 - darsad).ToString("0.##");
        }

        private void DefineKey()
        {
            AddKey(Keys.Home, DoHome);
            AddKey(Keys.End, DoEnd);
            AddKey(Keys.Escape, DoExit);
        }

        public void SetGrid()
        {
            dataGridView1.setColData("recIndex", "#", 40);
            dataGridView1.setColData("tedad", "تعداد کل", 80);
            dataGridView1.setColData("code_cala", "کد کالا", 80);
            dataGridView1.setColData("vahed", "واحد", 80);
            dataGridView1.setColData("gheymat", "قیمت", 80);
            dataGridView1.setColData("sharh", "شماره فاکتور", 120);
            dataGridView1.setColData("type_fac", "نوع فاکتور", 130);
            dataGridView1.setColData("TypeFaktor", "نوع سند", 85);
            
            dataGridView1.setColVisible("recIndex", true);
            dataGridView1.setColVisible("tedad", true);
            dataGridView1.setColVisible("code_cala", true);
            dataGridView1.setColVisible("vahed", true);
            dataGridView1.setColVisible("gheymat", true);
            dataGridView1.setColVisible("sharh", true);
            dataGridView1.setColVisible("type_fac", true);
            dataGridView1.setColVisible("TypeFaktor", true);    
            
            dataGridView1.setColMasterLine("recIndex", false);
            dataGridView1.setColMasterLine("code_cala", false);
            dataGridView1.setColMasterLine("sharh", false);
            dataGridView1.setColMasterLine("vahed", false);
            dataGridView1.setColMasterLine("gheymat", false);

            dataGridView1.addMasterLineColumn();

            // Marks gheymat as the summed column that Calculate totals once fetch has added the
            // rows.
            dataGridView1.setCalcs("gheymat");
        }

        /// <summary>
        /// Copies only ticked rows. With none ticked it shows a message and prints nothing. Each
        /// report date is rebuilt from the year, month and day parts of date1 or date2, so a date
        /// in another layout throws inside the try and is shown as a message.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            try
            {
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add(new DataColumn("recIndex", typeof(int)));
                dtResult.Columns.Add(new DataColumn("kod_cala", typeof(string)));
                dtResult.Columns.Add(new DataColumn("sharh", typeof(string)));
                dtResult.Columns.Add(new DataColumn("tedad", typeof(decimal)));
                dtResult.Columns.Add(new DataColumn("vahed", typeof(string)));
                dtResult.Columns.Add(new DataColumn("gheymat", typeof(decimal)));
                dtResult.Columns.Add(new DataColumn("type_fac", typeof(string)));
                dtResult.Columns.Add(new DataColumn("TypeFaktor", typeof(string)));

                for (int R = 0; R < dataGridView1.Rows.Count; R++)
                {
                    if (dataGridView1.ReadCell<bool?>(R, "clmSelect") == null || (bool)dataGridView1.ReadCell<bool?>(R, "clmSelect") == false)
                        continue;

                    DataRow DetailRow = dtResult.NewRow();
                    DetailRow["recIndex"] = dataGridView1.ReadCell<int?>(R, "recIndex");
                    // tedad is read as int, matching the rounded value fetch wrote to the grid.
                    DetailRow["tedad"] = dataGridView1.ReadCell<int?>(R, "tedad");
                    DetailRow["sharh"] = dataGridView1.ReadCell<int?>(R, "sharh");
                    DetailRow["kod_cala"] = dataGridView1.ReadCell<string>(R, "code_cala");
                    DetailRow["vahed"] = dataGridView1.ReadCell<string>(R, "vahed");
                    DetailRow["gheymat"] = dataGridView1.ReadCell<decimal?>(R, "gheymat");
                    DetailRow["type_fac"] = dataGridView1.ReadCell<string>(R, "type_fac");
                    DetailRow["TypeFaktor"] = dataGridView1.ReadCell<string>(R, "TypeFaktor");
                    dtResult.Rows.Add(DetailRow);
                }

                if (dtResult.Rows.Count == 0)
                {
                    MyPublic.MessageBoxPersian("نتیجه ای برای نمایش وجود ندارد");
                    return;
                }

                PublicReportClass.ReportHadafFrosh report = new PublicReportClass.ReportHadafFrosh();
                ReportPrint printControl = new ReportPrint(this._pESetrr, this._pCurrentUsers, report);

                report.DataSource = dtResult;
                report.MyCreateTextBox();
                report.MyCreateShapBox();

                printControl.ParPrintSetup.AddKeyValue("date1", ClDoc.MakeDate(Convert.ToInt32(date1.Substring(6, 4)), Convert.ToInt32(date1.Substring(0, 2)), Convert.ToInt32(date1.Substring(3, 2)), _pESetrr.IsDatePersian));
                printControl.ParPrintSetup.AddKeyValue("date2", ClDoc.MakeDate(Convert.ToInt32(date2.Substring(6, 4)), Convert.ToInt32(date2.Substring(0, 2)), Convert.ToInt32(date2.Substring(3, 2)), _pESetrr.IsDatePersian));
                printControl.ParPrintSetup.AddKeyValue("code_cala", code_cala);
                printControl.ParPrintSetup.AddKeyValue("name_cala", name_cala);
                printControl.ParPrintSetup.AddKeyValue("code_hesab", code_hesab);
                printControl.ParPrintSetup.AddKeyValue("name_hesab", name_hesab);
                printControl.ParPrintSetup.AddKeyValue("code_anbar", code_anbar);
                printControl.ParPrintSetup.AddKeyValue("name_anbar", name_anbar);

                printControl.TypeOpenPrint = Preview ? EnTypeOpenPrint.Preview : EnTypeOpenPrint.Print;

                printControl.Print();
            }
            catch (Exception ex)
            {
                MyPublic.MessageBoxPersian("مشکلی در پرینت گذاشته شده است" + "\r\n" + ex.Message);
            }
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void Calculate()
        {
            dataGridView1.Calc();
        }

        private void DoSort()
        {
            // Runs the sort handler only when the MnuSort menu item exists.
            var mnitem = this.MenuDynamicItems("MnuSort");
            if (mnitem != null)
                this.mnuSort_Clicked(mnitem.Name);
        }

        private void DoSearch()
        {
            GrideXControler.DoSearchEXGrid(dataGridView1, _pESetrr, this);
        }

        private void DoSelectRow()
        {
            // The check, check-all and reverse-check actions are passed to the grid's BeginInvoke
            // as action_enum values.
            dataGridView1.BeginInvoke(Utilities.GrideXEnum.action_enum.asChecked);
        }

        private void DoSelectAll()
        {
            dataGridView1.BeginInvoke(Utilities.GrideXEnum.action_enum.asCheckAll);
        }

        private void DoReverseSelect()
        {
            dataGridView1.BeginInvoke(Utilities.GrideXEnum.action_enum.asCheckReverse);
        }

        private void DoHome()
        {
            GrideXControler.DoHome(dataGridView1);
        }

        private void DoEnd()
        {
            GrideXControler.DoEnd(dataGridView1);
        }

        private void DoExit()
        {
            this.Close();
        }

        private void Browse_hadaf_frosh_Load(object sender, EventArgs e)
        {
            DefineKey();
        }

        private void Browse_hadaf_frosh_Shown(object sender, EventArgs e)
        {
            // Columns must exist before fetch adds rows, and Calculate needs the rows, so this
            // order is required. DefineKey has already run on Load.
            SetGrid();
            fetch();
            Calculate();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Only the preview and print buttons have cases; any other button name does nothing.
            switch (e.Button.Name)
            {
                case "mbtnPreview":
                    DoPrintWithPreview();
                    break;
                case "mbtnPrint":
                    DoPrintWithOutPreview();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
