/*
 * Shows the rows of the raschek table for one day in a grid, with their count and total in labels,
 * and lets the user switch to a direct database query for the same day, open cheque lists by kind
 * and sign, pass the list to objDBRasChek for restore or delete, and print it. ListRasChek is the
 * shared state. fetch(true) and DoChangeDateMabna_Default fill it, ShowListRasChek writes it into
 * the grid, and DoCalculationDateRasChek, DoPrint, DoRestorRas and DoDelete read it. SetGrid must
 * define the columns before any row is added, so the Shown handler runs it before ShowListRasChek.
 * t_dat holds the day as MM/dd/yyyy and is turned into yyyy/MM/dd for queries.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.ComponentModel;

namespace Elsanex
{
    public partial class Browse_RasChek : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel lbl_txtmablag;
        private UserControls.UCLabel lab_Day;
        private UserControls.UCLabel lab_txtraschek;
        private UserControls.UCLabel lab_raschek;
        private UserControls.UCLabel lab_mablag;
        private UserControls.UCLabel lab_Month;
        private UserControls.UCLabel lab_TxtMonth;
        private UserControls.UCLabel lab_txt1Day;
        private UserControls.UCLabel lab_txt2Day;
        private UserControls.UCLabel lab_date;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKD;
        private DevComponents.DotNetBar.BubbleButton mbtnRestorRas;
        private DevComponents.DotNetBar.BubbleButton mbtnChangeDateMabna;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKP;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKC;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKE;
        private DevComponents.DotNetBar.BubbleButton mbtnSHowListChek;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKEV;
        private DevComponents.DotNetBar.BubbleButton MBTNSHOWLISTCHEKEVODAT;

        /// <summary>
        /// True selects the list from objDBRasChek for mabna_date, and false selects the direct
        /// raschek query in DoChangeDateMabna. It starts true, so the first toggle switches to the
        /// query.
        /// </summary>
        private bool _IsOrgDateMabna = true;
        public bool IsOrgDateMabna
        {
            get
            {
                return _IsOrgDateMabna;
            }
            set
            {
                _IsOrgDateMabna = value;
            }
        }

        /// <summary>
        /// Created in the constructor; loading, restoring and deleting ListRasChek and the cheque
        /// lists all go through it.
        /// </summary>
        private DataBaseControlers.clsDBRasChek objDBRasChek = null;

        /// <summary>
        /// The day as MM/dd/yyyy. DoChangeDateMabna and DoCalculationDateRasChek take characters
        /// 6–9, 0–1 and 3–4 from it, so it needs at least 10 characters in that layout or Substring
        /// throws.
        /// </summary>
        private string t_dat;
        private string sall_;
        // Mablagh
        private double sum_kol_mablag = 0;

        /// <summary>
        /// Total of Mablagh over ListRasChek, cut to a whole number by DoCalculationDateRasChek. It
        /// is shown in lbl_txtmablag and printed as sum_mablag.
        /// </summary>
        private long sum_mablag_date;

        /// <summary>
        /// Day in yyyy/MM/dd form used as the query key. It starts as the constructor's date and is
        /// later rebuilt from t_dat.
        /// </summary>
        private string mabna_date = null;

        /// <summary>
        /// The loaded rows for the day. It is null until fetch(true) or another assignment sets it,
        /// and ShowListRasChek and DoPrint enumerate it directly.
        /// </summary>
        private System.Collections.Generic.List<DataBaseControlers.raschek> ListRasChek = null;

        public string name_data;

        private string Topic;

        private Utilities.ClsColumnProperties ColPro__Radef;

        public string DateRas
        {
            get 
            {
                return this.t_dat;
            }
            set
            {
                this.t_dat = value;
            }
        }
        
        public long SumMablag
        {
            get
            {
                return this.sum_mablag_date;
            }
            set
            {
                this.sum_mablag_date = value;
            }
        }

        /// <summary>
        /// Row count of the grid, set by DoCalculationDateRasChek and printed as sum_radef.
        /// </summary>
        public int Raschek
        {
            get;
            set;
        }

        /// <summary>
        /// Hides bubble bar items 1 to 6 and leaves item 0, so the indices depend on the designer's
        /// item order. date becomes mabna_date, the key for loading the day's list.
        /// </summary>
        public Browse_RasChek(Utilities.EnSetrr pESetrr,DataBaseControlers.user pCurrentUsers,string date)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

            objDBRasChek = new DataBaseControlers.clsDBRasChek();

            mabna_date = date;

            //-------------------
            amin8BubbleBar1.Items[1].Visible = false;
            amin8BubbleBar1.Items[2].Visible = false;
            amin8BubbleBar1.Items[3].Visible = false;
            amin8BubbleBar1.Items[4].Visible = false;
            amin8BubbleBar1.Items[5].Visible = false;
            amin8BubbleBar1.Items[6].Visible = false;
            //-------------------
        }

        /// <summary>
        /// DefineKey binds the keys before the form is shown. fetch() with no argument reads
        /// nothing, because only fetch(true) loads the list.
        /// </summary>
        private void Browse_RasChek_Load(object sender, EventArgs e)
        {
            DefineKey();

            fetch();
        }

        /// <summary>
        /// Grid columns are defined here on Shown, after DefineKey has run on Load; then the day's
        /// receipts are shown.
        /// </summary>
        private void Browse_RasChek_Shown(object sender, EventArgs e)
        {
            SetGrid();
            ShowListRasChek();
        }

        /// <summary>Writes ListRasChek into the grid, then its count and total into the labels.</summary>
        private void ShowListRasChek()
        {
            // Clearing first keeps repeated calls from adding the same rows twice. The rows then
            // come only from ListRasChek, with Date_ch formatted by the Persian-date setting.
            dataGridView1.Rows.Clear();
            foreach (var r in ListRasChek)
                AddRow_dataTable(r.Radif_Chek, Utilities.Other.myDate.StringDateSlash(r.Date_ch, _pESetrr.IsDatePersian), r.Mablagh, r.Number_Chek, r.Description, r.San_No, r.Day, r.shobe, r.sh_hesab);
            // Calc recomputes the grid's Mablagh total before the labels are refreshed.
            dataGridView1.Calc();
            DoCalculationDateRasChek();
        }

        /// <summary>
        /// Reloads ListRasChek for mabna_date. On a null or empty result it returns with the list
        /// already cleared and without redrawing, so the grid stays as the caller left it.
        /// Otherwise it copies each row and shows them.
        /// </summary>
        private void DoChangeDateMabna_Default()
        {
            ListRasChek.Clear();
            var dt = objDBRasChek.GetDataRasChekTate(mabna_date);
            if (dt == null || dt.Count() == 0)
            {
                return;
            }

            IsOrgDateMabna = true;
            for (int i = 0; i < dt.Count; i++)
            {
                ListRasChek.Add(dt[i]);
            }

            ShowListRasChek();
        }

        /// <summary>
        /// Each of the six wrappers passes one EnD_P and EnAmaliatChek pair to DoSHowListChek.
        /// VaGozari is paired with Mosbat here and with Mans below, and ParEnteghal and DarEnteghal
        /// are each paired with both signs.
        /// </summary>
        private void DoShowListChekVagozari()
        {
            DoSHowListChek(Utilities.EnD_P.Mosbat, Utilities.EnAmaliatChek.VaGozari);
        }

        private void DoShowListChekVagozariO()
        {
            DoSHowListChek(Utilities.EnD_P.Mans, Utilities.EnAmaliatChek.VaGozari);
        }

        private void DoShowListChekParEnt()
        {
            DoSHowListChek(Utilities.EnD_P.Mans, Utilities.EnAmaliatChek.ParEnteghal);
        }

        private void DoShowListChekPar()
        {
            DoSHowListChek(Utilities.EnD_P.Mosbat, Utilities.EnAmaliatChek.ParEnteghal);
        }

        private void DoShowListChekDarEnt()
        {
            DoSHowListChek(Utilities.EnD_P.Mosbat, Utilities.EnAmaliatChek.DarEnteghal);
        }

        private void DoShowListChekDar()
        {
            DoSHowListChek(Utilities.EnD_P.Mans, Utilities.EnAmaliatChek.DarEnteghal);
        }

        private void Browse_RasChek_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the button's Name string, so a renamed designer button no longer matches
        /// its case. MBTNSHOWLISTCHEKD and mbtnChangeDateMabna both toggle the date source.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {            
            switch (e.Button.Name)
            {
                case "MBTNSHOWLISTCHEKD":
                    DoChangeDateMabna();
                    break;
                case "mbtnSHowListChek":
                    DoShowListChekDar();
                    break;
                case "MBTNSHOWLISTCHEKEV":
                    DoShowListChekDarEnt();
                    break;
                case "MBTNSHOWLISTCHEKP":
                    DoShowListChekPar();
                    break;
                case "MBTNSHOWLISTCHEKEVODAT":
                    DoShowListChekParEnt();
                    break;
                case "MBTNSHOWLISTCHEKC":
                    DoShowListChekVagozari();
                    break;
                case "MBTNSHOWLISTCHEKE":
                    DoShowListChekVagozariO();
                    break;
                case "mbtnChangeDateMabna":
                    DoChangeDateMabna();
                    break;
                case "mbtnRestorRas":
                    DoRestorRas();
                    break;
            }
        }

        /// <summary>
        /// Only when IsLoade is true does it replace ListRasChek with the rows for mabna_date. With
        /// the default false, nothing changes.
        /// </summary>
        public void fetch(bool IsLoade = false)
        {
            if (IsLoade)
                ListRasChek = objDBRasChek.GetDataRasChekTate(mabna_date).ToList();
        }

        private void SetGrid()
        {
            // The column keys and their order match the cell order in AddRow_dataTable: recIndex,
            // Radif_Chek, Date_ch, San_No, Number_Chek, Mablagh, Shobe, sh_Hesab, Day,
            // Description. Changing one means changing the other.
            dataGridView1.setColData("recIndex", "#", 40);
            dataGridView1.setColData("Radif_Chek", "Radif_Chek", 60);
            dataGridView1.setColData("Date_ch", "Date_ch", 60);
            dataGridView1.setColData("San_No", "San_No", 60);
            dataGridView1.setColData("Number_Chek", "Number_Chek", 80);
            dataGridView1.setColData("Mablagh", "Mablagh", 60);
            dataGridView1.setColData("Shobe", "Shobe", 60);
            dataGridView1.setColData("sh_Hesab", "sh_Hesab", 80);
            dataGridView1.setColData("Day", "Day", 50);
            dataGridView1.setColData("Description", "Description", 252);

            dataGridView1.setColVisible("recIndex", true);
            dataGridView1.setColVisible("Radif_Chek", true);
            dataGridView1.setColVisible("Date_ch", true);
            dataGridView1.setColVisible("San_No", true);
            dataGridView1.setColVisible("Number_Chek", true);
            dataGridView1.setColVisible("Mablagh", true);
            dataGridView1.setColVisible("Shobe", true);
            dataGridView1.setColVisible("sh_Hesab", true);
            dataGridView1.setColVisible("Day", true);
            dataGridView1.setColVisible("Description", true);

            dataGridView1.setColMasterLine("recIndex", false);
            dataGridView1.setColMasterLine("Radif_Chek", false);
            dataGridView1.setColMasterLine("Date_ch", false);
            dataGridView1.setColMasterLine("San_No", false);
            dataGridView1.setColMasterLine("Number_Chek", false);
            dataGridView1.setColMasterLine("Mablagh", false);
            dataGridView1.setColMasterLine("Shobe", false);
            dataGridView1.setColMasterLine("sh_Hesab", false);
            dataGridView1.setColMasterLine("Day", false);
            dataGridView1.setColMasterLine("Description", false);

            dataGridView1.addMasterLineColumn();

            // Marks Mablagh as the summed column that dataGridView1.Calc totals.
            dataGridView1.setCalcs("Mablagh", new System.Type[] { typeof(int), typeof(long) });
        }

        /// <summary>
        /// The parameters come in a different order from the cells. San_no goes fourth, after
        /// Date_ch, and Onvan goes last under Description, while the first cell, recIndex, is left
        /// null.
        /// </summary>
        private void AddRow_dataTable(decimal? RadifChek, string Date_ch, decimal? Mablagh, decimal? NumberChek, string Onvan, decimal? San_no, decimal? Day, string shobe, string sh_hesab)
        {
            dataGridView1.Rows.Add(null, RadifChek, Date_ch, San_no, NumberChek, Mablagh, shobe, sh_hesab, Day, Onvan);
        }

        /// <summary>
        /// Writes the stored SumMablag and Raschek to the labels without recomputing them, then the
        /// current day, month name and date from MyDateTime. The format #,#;-#,#;# groups
        /// thousands, puts a minus on negatives and shows an empty string for zero, so 1234567
        /// gives 1,234,567. The Tags keep the raw numbers and t_dat.
        /// </summary>
        private void view_ras_chek()
        {
            lbl_txtmablag.Text = SumMablag.ToString("#,#;-#,#;#");
            lab_txtraschek.Text = Raschek.ToString();
            lab_txtraschek.Tag = this.Raschek;
            lbl_txtmablag.Tag = SumMablag;

            // Day minus one with no wrap, so on the first day of a month this shows 0.
            lab_txt1Day.Text = (MyDateTime.Day - 1).ToString();
            
            lab_txt2Day.Text = MyDateTime.Day.ToString();
            lab_txt2Day.Tag = this.t_dat;

            lab_TxtMonth.Text = MyDateTime.ConvStrMonName(MyDateTime.Month);

            lab_date.Text = ClDoc.MakeDate(MyDateTime.Year, MyDateTime.Month, MyDateTime.Day, _pESetrr.IsDatePersian);
        }

        /// <summary>
        /// With Change true it flips IsOrgDateMabna before loading; with Change false it reloads
        /// the current mode. In the query mode the rows go only into the grid and ListRasChek keeps
        /// its earlier contents, so totals and printing taken from it still describe that list. Any
        /// exception, such as a short t_dat or a failed field cast, is shown by MyMsgBox and not
        /// rethrown.
        /// </summary>
        private void DoChangeDateMabna(bool Change=true)
        {
            try
            {
                if (Change)
                {
                    IsOrgDateMabna = !IsOrgDateMabna;
                }
                dataGridView1.Rows.Clear();

                if (IsOrgDateMabna)
                {
                    DoChangeDateMabna_Default();
                    return;
                }
                
                sq8.ADODB.Recordset rsmabna;

                dataGridView1.Tag = ListRasChek;

                // Turns MM/dd/yyyy into yyyy/MM/dd by taking characters 6–9, then 0–1, then 3–4.
                mabna_date = this.t_dat.Substring(6, 4) + "/" + this.t_dat.Substring(0, 2) + "/" + this.t_dat.Substring(3, 2);

                // Single quotes inside the date are doubled before it goes into the SQL text, and
                // the rows come back in radif_chek order.
                rsmabna = _pESetrr.ConnectionManager.AccessQuery(sql: "select * from raschek where date_ch='" + mabna_date.Replace("'", "''") + "'  order by radif_chek");

                if (rsmabna.EOF == false)
                {
                    while (!rsmabna.EOF)
                    {
                        int? radif_chek;
                        DateTime? date_ch;
                        decimal? mablagh;
                        int? number_Chek;
                        string description;
                        int? san_no;
                        int? day;
                        string shobe;
                        string sh_hesab;

                        // Each unboxing cast needs the field's exact stored type. Any other type,
                        // including DBNull, throws into the catch and leaves the rows added so far
                        // in the grid.
                        radif_chek = (int?)rsmabna.Fields("radif_chek").Value;
                        date_ch = (DateTime?)rsmabna.Fields("date_ch").Value;
                        mablagh = (decimal?)rsmabna.Fields("mablagh").Value;
                        number_Chek = (int?)rsmabna.Fields("number_chek").Value;
                        description = (string)rsmabna.Fields("description").Value;
                        san_no = (int?)rsmabna.Fields("san_no").Value;
                        day = (int?)rsmabna.Fields("day").Value;
                        shobe = (string)rsmabna.Fields("shobe").Value;
                        sh_hesab = (string)rsmabna.Fields("sh_hesab").Value;

                        string sdate_ch = Utilities.Other.myDate.StringDateSlash(date_ch, _pESetrr.IsDatePersian);

                        AddRow_dataTable(radif_chek, sdate_ch, mablagh, number_Chek, description, san_no, day, shobe, sh_hesab);

                        rsmabna.MoveNext();
                    }// end of while

                    rsmabna.Close();
                    // Releases the COM wrapper now rather than at finalization (a recordset that is no COM object has none).
                    if (System.Runtime.InteropServices.Marshal.IsComObject(rsmabna))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(rsmabna);
                }// end of if
                // Runs even when no row matched, so the totals follow the grid as it now is.
                dataGridView1.Calc();
            }
            catch (Exception ex)
            {
                Utilities.Other.MyMsgBox.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Lists cheques of one kind and sign for the current month from MyDateTime, not for t_dat.
        /// They appear in a result view with no row numbers and no filter.
        /// </summary>
        private void DoSHowListChek(Utilities.EnD_P ED_P, Utilities.EnAmaliatChek EAmaliatChek)
        {
            var tmpdstt = objDBRasChek.GetDataViewListChek(ED_P, EAmaliatChek, MyDateTime.Month);
            GrideXControler.ViewResultWIthOutPrint(tmpdstt, true, true, true, false, isAddRowno: false, queryName: "sl_chk", isSupportFilter: false);
        }

        /// <summary>
        /// The ticked-row count in clmSelect only decides whether the call happens. With one or
        /// more rows ticked, the whole ListRasChek goes to objDBRasChek.DoRestorRas, and the labels
        /// are redrawn from the stored totals.
        /// </summary>
        private void DoRestorRas()
        {
            int rascekyarandgan = 0;
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.ReadCell<bool?>(i, "clmSelect") != null && dataGridView1.ReadCell<bool?>(i, "clmSelect").GetValueOrDefault())
                {
                    rascekyarandgan++;
                }
            }


            if (rascekyarandgan == 0)
            {
                MyPublic.MessageBoxPersian("هیچ رسیدی انتخاب نشده است", "خطا", MyPublic.MyMessageBoxTools.Error, this);
            }
            else
            {
                objDBRasChek.DoRestorRas(ListRasChek);
                view_ras_chek();
            }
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

        /// <summary>
        /// Builds a DataTable from ListRasChek rather than from the grid, so it prints the loaded
        /// list whichever mode the grid shows. An empty list shows a message and stops before any
        /// report is made. Errors are shown with their message, not thrown.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            try
            {
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add(new DataColumn("Radif_Chek", typeof(int)));
                dtResult.Columns.Add(new DataColumn("Date_ch", typeof(string)));
                dtResult.Columns.Add(new DataColumn("Mablagh", typeof(double)));
                dtResult.Columns.Add(new DataColumn("Number_Chek", typeof(int)));
                dtResult.Columns.Add(new DataColumn("Description", typeof(string)));
                dtResult.Columns.Add(new DataColumn("Day", typeof(int)));
                dtResult.Columns.Add(new DataColumn("Date_ch2", typeof(DateTime)));
                dtResult.Columns.Add(new DataColumn("shobe", typeof(string)));
                dtResult.Columns.Add(new DataColumn("sh_hesab", typeof(string)));
                dtResult.Columns.Add(new DataColumn("MakeDateEN", typeof(string)));
                dtResult.Columns.Add(new DataColumn("San_No", typeof(int)));

                for (int R = 0; R < ListRasChek.Count; R++)
                {
                    DataRow DetailRow = dtResult.NewRow();
                    DetailRow["Radif_Chek"] = ListRasChek[R].Radif_Chek;
                    DetailRow["Number_Chek"] = ListRasChek[R].Number_Chek;
                    DetailRow["Mablagh"] = ListRasChek[R].Mablagh;
                    DetailRow["San_No"] = ListRasChek[R].San_No;
                    DetailRow["Day"] = ListRasChek[R].Day;
                    DetailRow["Description"] = ListRasChek[R].Description;
                    DetailRow["shobe"] = ListRasChek[R].shobe;
                    DetailRow["sh_hesab"] = ListRasChek[R].sh_hesab;
                    // MakeDateEN is Date_ch passed through datadate.MakeDate_Us. The raw Date_ch
                    // and Date_ch2 are stored beside it.
                    datadate date = new datadate(ListRasChek[R].Date_ch);
                    DetailRow["Date_ch"] = ListRasChek[R].Date_ch;
                    DetailRow["Date_ch2"] = ListRasChek[R].Date_ch2;
                    DetailRow["MakeDateEN"] = date.MakeDate_Us();
                    dtResult.Rows.Add(DetailRow);
                }
                if (dtResult.Rows.Count == 0)
                {
                    MyPublic.MessageBoxPersian("نتیجه ای برای نمایش وجود ندارد");
                    return;
                }

                PublicReportClass.ReportRasChek report = new PublicReportClass.ReportRasChek();
                ReportPrint printControl = new ReportPrint(this._pESetrr, this._pCurrentUsers, report);

                report.DataSource = dtResult;
                // These totals come from the fields set by DoCalculationDateRasChek, so that
                // method must have run for them to match the printed rows.
                report.sum_mablag.Value = this.sum_mablag_date;
                report.sum_radef.Value = this.Raschek;
                report.month_date.Value = MyDateTime.ConvStrMonName(MyDateTime.Month);
                report.day_date.Value = this.t_dat;
                report.shmsl.Value = 1;
                // The three-copy settings and the customer's text and shape boxes come from the
                // configuration and the current user. They are applied before SetQuery and Print.
                report.SetThreeCoil(_pESetrr.EConfigS.PrintThreeCoil, _pESetrr.EConfigS.PrintThreeCoilMH);
                report.MyCreateTextBox(_pCurrentUsers.ECusCo.ToRasChek, _pCurrentUsers.ECusCo.ToExName);
                report.MyCreateShapBox(_pCurrentUsers.ECusCo.ToRasChek, _pCurrentUsers.ECusCo.ToExName);
                report.SetTahrir(_pCurrentUsers);
                printControl.SetQuery();
                printControl.TypeOpenPrint = Preview ? Utilities.EnTypeOpenPrint.Preview : Utilities.EnTypeOpenPrint.Print;

                printControl.Print();
            }
            catch (Exception ex)
            {
                MyPublic.MessageBoxPersian("مشکل در پرینت: " + ex.Message);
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

        /// <summary>
        /// Rebuilds mabna_date from t_dat, takes the count from the grid's rows and takes the sum
        /// from ListRasChek. Sum over decimal? skips nulls and gives 0 for an empty list, and the
        /// cast to long drops the fraction toward zero, so 1500.75 becomes 1500. A short or null
        /// t_dat throws and is shown by MyMsgBox.
        /// </summary>
        private void DoCalculationDateRasChek()
        {
            try
            {
                mabna_date = this.t_dat.Substring(6, 4) + "/" + this.t_dat.Substring(0, 2) + "/" + this.t_dat.Substring(3, 2);
                Raschek = dataGridView1.Rows.Count;

                var sum = (from n in ListRasChek
                           select n.Mablagh).Sum();

                sum_mablag_date = (long)sum;

                view_ras_chek();
            }
            catch (Exception ex)
            {
                Utilities.Other.MyMsgBox.ShowMessage(ex);
            }
        }

        /// <summary>
        /// Opens the EditDataChekDar editor for t_dat. If this form is the selected tab, a new
        /// editor is always created. If the tab named tabEdtChekDar is selected, the kept editor is
        /// reopened. Otherwise an editor is created only when none is kept. If the editor is
        /// already disposed, the field is cleared and mbtnChangeDateMabna is clicked instead of
        /// opening it.
        /// </summary>
        private void DoAdd()
        {
            try
            {
                Amin8Tab amin8Tab = (Amin8Tab)_pESetrr.TabControlFormMain.SelectedTab;

                if (amin8Tab!= null)
                {
                    if (amin8Tab.Contents.Equals(this))
                    {
                        EditDataChekDar0 = new EditDataChekDar(_pESetrr, _pCurrentUsers, _pESetrr.TabControlFormMain);
                        if (!EditDataChekDar0.IsDisposed)
                        {
                            EditDataChekDar0.DateTimeChecke = t_dat;
                            EditDataChekDar0.Open(EnOpenClose.PriorityWithSetRtl, openForm: true);
                        }
                        else
                        {
                            EditDataChekDar0 = null;
                            mbtnChangeDateMabna.PerformClick();
                        }
                        return;
                    }
                    else if (amin8Tab.Name.Equals("tabEdtChekDar"))
                    {
                        // Reuses the editor kept in EditDataChekDar0 and, unlike the other paths,
                        // does not set DateTimeChecke.
                        if (EditDataChekDar0 == null) EditDataChekDar0 = new EditDataChekDar(_pESetrr, _pCurrentUsers, _pESetrr.TabControlFormMain);
                        EditDataChekDar0.Open(EnOpenClose.PriorityWithSetRtl, openForm: true);
                        return;
                    }
                }

                if (EditDataChekDar0 == null)
                {
                    EditDataChekDar0 = new EditDataChekDar(_pESetrr, _pCurrentUsers, _pESetrr.TabControlFormMain);
                }

                if (EditDataChekDar0.IsDisposed)
                {
                    EditDataChekDar0 = null;
                    mbtnChangeDateMabna.PerformClick();
                    return;
                }
                EditDataChekDar0.DateTimeChecke = t_dat;
                EditDataChekDar0.Open(EnOpenClose.PriorityWithSetRtl, openForm: true);
            }
            catch (Exception exception1)
            {
                base.ShowMessageBoxException(exception1);
            }
        }

        /// <summary>
        /// As in DoRestorRas, the ticked-row count only decides whether to ask. After a Yes, the
        /// whole ListRasChek goes to objDBRasChek.DoDelete, the current user's record for this
        /// month is updated with DelRaschek, and the labels are redrawn.
        /// </summary>
        private void DoDelete()
        {
            int rascekOsul = 0;
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.ReadCell<bool?>(i, "clmSelect") != null && dataGridView1.ReadCell<bool?>(i, "clmSelect").GetValueOrDefault())
                {
                    rascekOsul++;
                }
            }

            if (rascekOsul == 0)
            {
                MyPublic.MessageBoxPersian("هیچ رسیدی انتخاب نشده است", "خطا", MyPublic.MyMessageBoxTools.Error, this);
                return;
            }


            if (MyPublic.MessageBoxPersian(Utilities.OtherControler.RepeatString("توجه توجه \n", 30) + "\n شما قصد فعال کردن" + rascekOsul + "   رسید در محل مستقر  " + MyDateTime.StrPersianDate(MyDateTime.Year, t_dat) + " را دارید," + "\n دقت کنید که بقیه کارمندان بانک قادر به استفاده از این رسید ها خواهند بود.\n آیا مطمئنید؟", "", MyPublic.MyMessageBoxTools.Warning) == MyPublic.MyDialogResult.Yes)
            {
                objDBRasChek.DoDelete(ListRasChek);
                CurrentUserCreator_primeryKey currentRowPrimaryKey = new CurrentUserCreator_primeryKey() { Month = MyDateTime.Month };
                DataBaseControlers.clsDBCurrentUserCreator.StDoEditDataBase(_pCurrentUsers, currentRowPrimaryKey, null, Utilities.EnDelChek.DelRaschek);
                view_ras_chek();
            }
        }

        /// <summary>
        /// Returns the first row whose Radif_Chek equals PrimaryKey, or null if there is none. The
        /// parameter hides the field of the same name.
        /// </summary>
        private DataBaseControlers.raschek SelectInList(System.Collections.Generic.List<DataBaseControlers.raschek> ListRasChek, int PrimaryKey)
        {
            return ListRasChek.Where(p => p.Radif_Chek == PrimaryKey).FirstOrDefault();
        }

        /// <summary>
        /// Home, End and Escape run actions directly, while the function keys click bubble buttons
        /// through Action_Click, so each key behaves like its button. F7 and Ctrl+S both click
        /// MBTNSHOWLISTCHEKC. F5 alone clicks MBTNSHOWLISTCHEKP, and F5 with Keys.Modifiers is
        /// bound to mbtnRestorRas.
        /// </summary>
        private void DefineKey()
        {
            AddKey(Keys.Home, DoHome);
            AddKey(Keys.End, DoEnd);
            AddKey(Keys.Escape, DoExit);

            SetKey(this, Keys.F2, Keys.None, Action_Click, mbtnChangeDateMabna);
            SetKey(this, Keys.F3, Keys.None, Action_Click, mbtnSHowListChek);
            SetKey(this, Keys.F4, Keys.None, Action_Click, MBTNSHOWLISTCHEKEV);
            SetKey(this, Keys.F5, Keys.None, Action_Click, MBTNSHOWLISTCHEKP);
            SetKey(this, Keys.F6, Keys.None, Action_Click, MBTNSHOWLISTCHEKEVODAT);
            SetKey(this, Keys.F7, Keys.None, Action_Click, MBTNSHOWLISTCHEKC);
            SetKey(this, Keys.F8, Keys.None, Action_Click, MBTNSHOWLISTCHEKE);
            SetKey(this, Keys.S, Keys.Control, Action_Click, MBTNSHOWLISTCHEKC);
            SetKey(this, Keys.F5, Keys.Modifiers, Action_Click, mbtnRestorRas);
        }//end of function DefineKey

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
