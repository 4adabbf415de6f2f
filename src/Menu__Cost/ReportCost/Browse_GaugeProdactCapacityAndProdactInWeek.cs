/*
 * Shows one work station's weekly output against its capacity on eight circular gauges, one for
 * each weekday plus a week-average gauge, and prints the matching chart report. The constructor
 * stores the station and user and registers the F1/F2 shortcuts. Load stamps CurrentDate, which
 * fetch and both print paths read later. fetch sends the date, company, branch, station, language
 * and the user's time window to the week stored procedure and hands each usable row to
 * Connect_Gauge, which sets that gauge's scale, needle and caption. Bubble-bar buttons are routed
 * by name to fetch, DoPrint or Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Base;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DataBaseControlers;
using Elsanex.Classes;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_GaugeProdactCapacityAndProdactInWeek : Amin8Form
    {
        /// <summary>
        /// Stays zero until the constructor copies the caller's id. It is sent as the WorkStationID
        /// parameter and passed to the chart report.
        /// </summary>
        private long WorkStationID = 0;
        /// <summary>
        /// Becomes the single chart title whenever either print path runs.
        /// </summary>
        private string WorkStationName;
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource BindingSource1;
        private GaugeControl gaugeControl1;
        private CircularGauge CiG_Saturday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private ArcScaleComponent arcScaleComponent1;
        private LabelComponent labelComponent1;
        private LabelComponent labelComponent2;
        private ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent1;
        private CircularGauge CiG_Sunday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent2;
        private ArcScaleComponent arcScaleComponent2;
        private LabelComponent labelComponent3;
        private LabelComponent labelComponent4;
        private ArcScaleNeedleComponent arcScaleNeedleComponent2;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent2;
        private CircularGauge CiG_Monday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent3;
        private ArcScaleComponent arcScaleComponent3;
        private LabelComponent labelComponent5;
        private LabelComponent labelComponent6;
        private ArcScaleNeedleComponent arcScaleNeedleComponent3;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent3;
        private CircularGauge CiG_Tuesday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent4;
        private ArcScaleComponent arcScaleComponent4;
        private LabelComponent labelComponent7;
        private LabelComponent labelComponent8;
        private ArcScaleNeedleComponent arcScaleNeedleComponent4;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent4;
        private CircularGauge CiG_Wednesday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent5;
        private ArcScaleComponent arcScaleComponent5;
        private LabelComponent labelComponent9;
        private LabelComponent labelComponent10;
        private ArcScaleNeedleComponent arcScaleNeedleComponent5;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent5;
        private CircularGauge CiG_Thursday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent6;
        private ArcScaleComponent arcScaleComponent6;
        private LabelComponent labelComponent11;
        private LabelComponent labelComponent12;
        private ArcScaleNeedleComponent arcScaleNeedleComponent6;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent6;
        private CircularGauge CiG_Friday;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent7;
        private ArcScaleComponent arcScaleComponent7;
        private LabelComponent labelComponent13;
        private LabelComponent labelComponent14;
        private ArcScaleNeedleComponent arcScaleNeedleComponent7;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent7;
        private CircularGauge CiG_WeekAverage;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent8;
        private ArcScaleComponent arcScaleComponent8;
        private LabelComponent labelComponent15;
        private LabelComponent labelComponent16;
        private ArcScaleNeedleComponent arcScaleNeedleComponent8;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent8;
        /// <summary>
        /// Holds the date text that fetch and the chart report receive. It stays null until Load,
        /// setDefault or SetCurrentDate assigns it.
        /// </summary>
        private string currentDate;

        public string CurrentDate
        {
            get{ return currentDate; }
            set{ currentDate = value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because DefineKey and the AddNew check touch
        /// controls it creates. In AddNew mode the whole bubble bar is disabled. DefineKey has
        /// already registered F1/F2 before that check.
        /// </summary>
        public Browse_GaugeProdactCapacityAndProdactInWeek(Utilities.EnSetrr ESetrr, user CurrentUsers, long pWorkStationID, string WorkStationName)
        {
            InitializeComponent();

            this.WorkStationID = pWorkStationID;
            this.WorkStationName = WorkStationName;
            // CurrentUsers supplies CompanyID and BranchID to fetch and is handed whole to the
            // chart report.
            this.CurrentUsers = CurrentUsers;
            DefineKey();

            if (ESetrr == Utilities.EnSetrr.AddNew)
            {
                amin8BubbleBar1.Enabled = false;
            }
        }

        /// <summary>
        /// Load never calls fetch, so the gauges keep their designer state until bSearch is
        /// pressed.
        /// </summary>
        private void Browse_ChartProdactCapacityAndProdactInWeek_Load(object sender, EventArgs e)
        {
            // This local shadows the CurrentDate property. Its value reaches the property only in
            // the last step, after the title and shortcut hints are set.
            string CurrentDate = Utilities.Date_Time.MyDate().Result;
            this.Text = Folder_Billingالتكاليف.الأحجام_في_الأسبوع;
            amin8BubbleBar1.ShowKeyShortCut();

            this.CurrentDate = CurrentDate;
        }

        /// <summary>
        /// Writes the first label of each weekday gauge with that row's day text, and, where the day
        /// has a capacity, sets its scale to the capacity and its needle to the output, as the month
        /// screen does; CiG_WeekAverage gets the days' mean capacity and output. With no rows, every day
        /// label keeps its previous text.
        /// </summary>
        private void fetch()
        {
            /// فالمثال الحالى التاريخ هو 20 11 فبالتالى الاسبوع سينحصر بين الاحد 17 الى السبت 23
            /// والاثنين يكون الاسبوع من 18 الى 24

            DataTable Table = new DataTable();

            var dAO = new DAO();

            string EENG = "ENG";

            // The language parameter is "ENG" by default and is replaced by the text of
            // enumlanguage.C when the form runs in Arabic mode.
            if (ArabicForm == true)
            {
                EENG = Utilities.enumlanguage.C.ToString();
            }

            dAO.ParametersClear();
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.CurrentDate,
                                Value: this.CurrentDate,
                                pDbType: DbType.String);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.CompanyID,
                                Value: CurrentUsers.CompanyID,
                                pDbType: DbType.Int64);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.BranchID,
                                Value: CurrentUsers.BranchID,
                                pDbType: DbType.Int64);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.WorkStationID,
                                Value: WorkStationID,
                                pDbType: DbType.Int64);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.MyLang,
                                Value: EENG,
                                pDbType: DbType.String);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.Time,
                                Value: InfoUser.Time,
                                pDbType: DbType.String);
            dAO.CreateParameter(ParameterName: "@" + DataBaseControlers.ParametersName.TimeTo,
                                Value: InfoUser.TimeTo,
                                pDbType: DbType.String);
            // Each returned row must carry DayOrder, Day, Capacity and Reales columns, because the
            // loop reads them by name.
            Table = dAO.ExecuteDataTable(QuarySelect: "Prodact_Get_Summary_Volume_In_Week");

            for (int i = 0; i < Table.Rows.Count; i++)
            {
                // DayOrder is compared as text, "0" for Sunday through "6" for Saturday, and any
                // other value sets no caption. If DayOrder repeats, the later row overwrites the
                // earlier row's caption.
                switch (Table.Rows[i]["DayOrder"].ToString())
                {
                    case "0":
                        this.CiG_Sunday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "1":
                        this.CiG_Monday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "2":
                        this.CiG_Tuesday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "3":
                        this.CiG_Wednesday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "4":
                        this.CiG_Thursday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "5":
                        this.CiG_Friday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    case "6":
                        this.CiG_Saturday.Labels[0].Text = Utilities.Date_Time.ReDay(Table.Rows[i]["Day"].ToString());
                        break;
                    default:
                        break;
                }
                int day;
                double capacity = Convert.ToDouble(Table.Rows[i]["Capacity"]);
                // The gauge changes only when capacity is positive and DayOrder parses to 0–6. The
                // inline array uses the same Sunday-first order as the switch. For example,
                // DayOrder "2" with Capacity 500 and Reales 420 gives CiG_Tuesday a 0–500 scale
                // with its needle at 420. A day with zero capacity keeps whatever scale and needle
                // it had before.
                if (capacity > 0 && int.TryParse(Table.Rows[i]["DayOrder"].ToString(), out day) && day >= 0 && day < 7)
                    Connect_Gauge(new[] { CiG_Sunday, CiG_Monday, CiG_Tuesday, CiG_Wednesday, CiG_Thursday, CiG_Friday, CiG_Saturday }[day],
                        Convert.ToDouble(Table.Rows[i]["Reales"]), capacity);
            }
            // the week average gauge: the days' mean capacity and output, the same way
            CiG_WeekAverage.Labels[0].Text = "میانگین هفته";
            double weekCapacity = Table.Rows.Count == 0 ? 0 : Convert.ToDouble(Table.Compute("AVG(Capacity)", ""));
            // With Reales of 420, 0 and 380 next to those capacities, the needle lands at about
            // 266.67 on a 0–300 scale.
            if (weekCapacity > 0)
                Connect_Gauge(CiG_WeekAverage, Convert.ToDouble(Table.Compute("AVG(Reales)", "")), weekCapacity);

            return;
        }

        /// <summary>The day's scale runs from 0 to its capacity, its needle stands at its output, and its second label shows both.</summary>
        private void Connect_Gauge(CircularGauge gauge, double reales, double capacity)
        {
            // Both values are narrowed to float for the gauge. The scale always starts at zero,
            // whatever the output.
            gauge.Single.MinValue = 0;
            gauge.Single.MaxValue = (float)capacity;
            gauge.Single.Value = (float)reales;
            // Only a gauge with a second label gets the text. The "#,0.##" format groups thousands
            // and keeps up to two decimals in the current culture, so 1234.567 against 2000 reads
            // "1,234.57 / 2,000".
            if (gauge.Labels.Count > 1)
                gauge.Labels[1].Text = string.Format("{0:#,0.##} / {1:#,0.##}", reales, capacity);
        }

        /// <summary>
        /// Takes the date from PersianDate.TodayString rather than MyDate and passes false to
        /// ChangePrintButtun, the opposite of what a successful DoPrint passes.
        /// </summary>
        private void setDefault()
        {
            this.CurrentDate = Utilities.PersianDate.TodayString;
            amin8BubbleBar1.ChangePrintButtun(false);
        }

        /// <summary>
        /// Stores a caller-supplied date that the next fetch and the next print will send.
        /// </summary>
        private void SetCurrentDate(string pCurrentDate)
        {
            this.CurrentDate = pCurrentDate;
        }

        /// <summary>
        /// ChangePrintButtun(true) runs only when the chosen print path returns without throwing.
        /// Any exception, whether from building the report or from printing, is shown with the
        /// form's Text and the invalid-date message, and the print buttons stay unchanged.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            try
            {
                if (Preview == true)
                {
                    DoPrintWithPreview();
                }
                else
                {
                    DoPrintWithOutPreview();
                }

                amin8BubbleBar1.ChangePrintButtun(true);
            }
            catch (Exception e)
            {
                Utilities.Date_Time.AscxMasseg(Utilities.EnMassegType.Error, this.Text, ClsMain.GetResourceStr("msgIvalidDate"));
            }
        }

        private void DoPrintWithPreview()
        {
            // The report is built from the same station, date and user as the gauges, plus
            // InfoLanguage. When its chart comes back with no series, an error message is shown
            // and nothing reaches the printer.
            ChartControl chart = new Elsanex.Forms.Reports.Cost.ReportProdactCapacityAndAcualProdactDataInWeek.ReportProdactCapacityAndAcualProdactDataInWeek(WorkStationID,
                                                                          CurrentDate,
                                                                          CurrentUsers,
                                                                           InfoLanguage).GetChart();
            if (chart.Series.Count == 0)
            {
                Utilities.Date_Time.AscxMasseg(Utilities.EnMassegType.Error, "", ClsMain.GetResourceStr("msgNoDataToReport"));
            }
            else
            {
                // The existing titles and legend are swapped for one title holding the station
                // name before the chart goes to preview.
                chart.Titles.Clear();
                chart.Legend.Visible = false;
                chart.Titles.Add(new ChartTitle { Text = WorkStationName });
                Classes.Printing.PrintChart_WithPreview(chart, ClsMain.GetResourceStr("msgprintProdactCapacityAndProdactInWeek"), false);
            }
        }

        private void DoPrintWithOutPreview()
        {
            // Builds the same chart as the preview path, gives it the station-name title and sends
            // it straight to the printer.
            ChartControl chart = new Elsanex.Forms.Reports.Cost.ReportProdactCapacityAndAcualProdactDataInWeek.ReportProdactCapacityAndAcualProdactDataInWeek(WorkStationID,
                                                                              CurrentDate,
                                                                              CurrentUsers,
                                                                               InfoLanguage).GetChart();
            chart.Titles.Clear();
            chart.Legend.Visible = false;
            chart.Titles.Add(new ChartTitle { Text = WorkStationName });
            Printing.PrintChart_WithoutPreview(chart, false);
        }

        private void DoExit() { this.Close(); }

        /// <summary>
        /// Reloads every gauge for the date already stored in CurrentDate.
        /// </summary>
        private void DoNext() { fetch(); }
        
        private void DoPr() { DoPrint(true); }

        /// <summary>
        /// F1 opens the print preview and F2 closes the form.
        /// </summary>
        private void DefineKey()
        {
            AddKey(Keys.F1, DoPr);
            AddKey(Keys.F2, DoExit);
        }

        /// <summary>
        /// Dispatch goes by button Name, so renaming a button in InitializeComponent silently drops
        /// its action. The navigation names fall through without doing anything.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "bSearch":
                    fetch();
                    break;
                case "bPreview":
                    DoPrint(true);
                    break;
                case "bPrint":
                    DoPrint(false);
                    break;
                case "bBackward":
                    break;
                case "bForward":
                    break;
                case "bLast":
                    break;
                case "bFirst":
                    break;
                case "bClose":
                    DoExit();
                    break;
                case "bNext":
                    DoNext();
                    break;
            }
        }
        
        /// <summary>
        /// Reads the gauge range size from the registry, with 20 passed as the fallback.
        /// </summary>
        public float ZRanges
        {
            get { return Convert.ToSingle(Utilities.RegistryData.GetNumberKey(DataBaseControlers.registryKey.GaugeRange.ToString(), 20)); }
        }

        /// <summary>
        /// Reads a colour from the registry, with mid-grey (130,130,130) as the fallback.
        /// </summary>
        public Color Range0Color
        {
            get { return Utilities.RegistryData.GetColor(DataBaseControlers.registryKey.GaugeRange0Color.ToString(), Color.FromArgb(130, 130, 130)); }
        }

        /// <summary>
        /// Same RGB value as ColorGreen.
        /// </summary>
        public Color Range1Color
        {
            get { return Color.FromArgb(31, 191, 117); }
        }

        public System.Drawing.Color ColorRed
        {
            get { return Color.FromArgb(159, 13, 0); }
        }

        public System.Drawing.Color ColorGreen
        {
            get { return Color.FromArgb(31, 191, 117); }
        }

        public bool TickmarkShowText
        {
            get { return Utilities.RegistryData.GetBoolKey(DataBaseControlers.registryKey.GaugeTickmarkShowText.ToString(), true); }
        }

        public Utilities.ColumnFormat GetFormat
        {
            get { return Utilities.ColumnFormat.currency; }
        }

        public int MajorTickCount
        {
            // The registry fallback is whatever Numeric.ValidateGuageDecimalPlaces(2) yields.
            get { return Convert.ToInt32(Utilities.RegistryData.GetNumberKey(DataBaseControlers.registryKey.GaugeMajorTickCount.ToString(), Convert.ToSingle(Utilities.Numeric.ValidateGuageDecimalPlaces(2).Result))); }
        }

        public string FormatString
        {
            get { return ""; }
        }

        /// <summary>
        /// Disposes the objects registered with the container, such as the bubble-bar tab and the
        /// binding source, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight gauges, each with one background layer, one scale, two labels, one needle
        /// and one spindle cap, all bound to that gauge's scale. fetch depends on the label order:
        /// Labels[0] takes the day caption and Labels[1] the output/capacity text. The panel is
        /// added before the bar, so WinForms docks the Top bar first and the Fill panel takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gaugeControl1 = new GaugeControl();
            this.CiG_Saturday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent1 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent1 = new ArcScaleComponent();
            this.labelComponent1 = new LabelComponent();
            this.labelComponent2 = new LabelComponent();
            this.arcScaleNeedleComponent1 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent1 = new ArcScaleSpindleCapComponent();
            this.CiG_Sunday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent2 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent2 = new ArcScaleComponent();
            this.labelComponent3 = new LabelComponent();
            this.labelComponent4 = new LabelComponent();
            this.arcScaleNeedleComponent2 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent2 = new ArcScaleSpindleCapComponent();
            this.CiG_Monday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent3 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent3 = new ArcScaleComponent();
            this.labelComponent5 = new LabelComponent();
            this.labelComponent6 = new LabelComponent();
            this.arcScaleNeedleComponent3 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent3 = new ArcScaleSpindleCapComponent();
            this.CiG_Tuesday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent4 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent4 = new ArcScaleComponent();
            this.labelComponent7 = new LabelComponent();
            this.labelComponent8 = new LabelComponent();
            this.arcScaleNeedleComponent4 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent4 = new ArcScaleSpindleCapComponent();
            this.CiG_Wednesday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent5 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent5 = new ArcScaleComponent();
            this.labelComponent9 = new LabelComponent();
            this.labelComponent10 = new LabelComponent();
            this.arcScaleNeedleComponent5 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent5 = new ArcScaleSpindleCapComponent();
            this.CiG_Thursday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent6 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent6 = new ArcScaleComponent();
            this.labelComponent11 = new LabelComponent();
            this.labelComponent12 = new LabelComponent();
            this.arcScaleNeedleComponent6 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent6 = new ArcScaleSpindleCapComponent();
            this.CiG_Friday = new CircularGauge();
            this.arcScaleBackgroundLayerComponent7 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent7 = new ArcScaleComponent();
            this.labelComponent13 = new LabelComponent();
            this.labelComponent14 = new LabelComponent();
            this.arcScaleNeedleComponent7 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent7 = new ArcScaleSpindleCapComponent();
            this.CiG_WeekAverage = new CircularGauge();
            this.arcScaleBackgroundLayerComponent8 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent8 = new ArcScaleComponent();
            this.labelComponent15 = new LabelComponent();
            this.labelComponent16 = new LabelComponent();
            this.arcScaleNeedleComponent8 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent8 = new ArcScaleSpindleCapComponent();
            this.SuspendLayout();

            this.CiG_Saturday.Name = "CiG_Saturday";
            this.CiG_Saturday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent1 });
            this.CiG_Saturday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent1 });
            this.CiG_Saturday.Labels.AddRange(new LabelComponent[] { this.labelComponent1, this.labelComponent2 });
            this.CiG_Saturday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent1 });
            this.CiG_Saturday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent1 });
            this.arcScaleBackgroundLayerComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleSpindleCapComponent1.ArcScale = this.arcScaleComponent1;

            this.CiG_Sunday.Name = "CiG_Sunday";
            this.CiG_Sunday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent2 });
            this.CiG_Sunday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent2 });
            this.CiG_Sunday.Labels.AddRange(new LabelComponent[] { this.labelComponent3, this.labelComponent4 });
            this.CiG_Sunday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent2 });
            this.CiG_Sunday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent2 });
            this.arcScaleBackgroundLayerComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleNeedleComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleSpindleCapComponent2.ArcScale = this.arcScaleComponent2;

            this.CiG_Monday.Name = "CiG_Monday";
            this.CiG_Monday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent3 });
            this.CiG_Monday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent3 });
            this.CiG_Monday.Labels.AddRange(new LabelComponent[] { this.labelComponent5, this.labelComponent6 });
            this.CiG_Monday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent3 });
            this.CiG_Monday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent3 });
            this.arcScaleBackgroundLayerComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleNeedleComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleSpindleCapComponent3.ArcScale = this.arcScaleComponent3;

            this.CiG_Tuesday.Name = "CiG_Tuesday";
            this.CiG_Tuesday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent4 });
            this.CiG_Tuesday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent4 });
            this.CiG_Tuesday.Labels.AddRange(new LabelComponent[] { this.labelComponent7, this.labelComponent8 });
            this.CiG_Tuesday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent4 });
            this.CiG_Tuesday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent4 });
            this.arcScaleBackgroundLayerComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleNeedleComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleSpindleCapComponent4.ArcScale = this.arcScaleComponent4;

            this.CiG_Wednesday.Name = "CiG_Wednesday";
            this.CiG_Wednesday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent5 });
            this.CiG_Wednesday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent5 });
            this.CiG_Wednesday.Labels.AddRange(new LabelComponent[] { this.labelComponent9, this.labelComponent10 });
            this.CiG_Wednesday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent5 });
            this.CiG_Wednesday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent5 });
            this.arcScaleBackgroundLayerComponent5.ArcScale = this.arcScaleComponent5;
            this.arcScaleNeedleComponent5.ArcScale = this.arcScaleComponent5;
            this.arcScaleSpindleCapComponent5.ArcScale = this.arcScaleComponent5;

            this.CiG_Thursday.Name = "CiG_Thursday";
            this.CiG_Thursday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent6 });
            this.CiG_Thursday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent6 });
            this.CiG_Thursday.Labels.AddRange(new LabelComponent[] { this.labelComponent11, this.labelComponent12 });
            this.CiG_Thursday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent6 });
            this.CiG_Thursday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent6 });
            this.arcScaleBackgroundLayerComponent6.ArcScale = this.arcScaleComponent6;
            this.arcScaleNeedleComponent6.ArcScale = this.arcScaleComponent6;
            this.arcScaleSpindleCapComponent6.ArcScale = this.arcScaleComponent6;

            this.CiG_Friday.Name = "CiG_Friday";
            this.CiG_Friday.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent7 });
            this.CiG_Friday.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent7 });
            this.CiG_Friday.Labels.AddRange(new LabelComponent[] { this.labelComponent13, this.labelComponent14 });
            this.CiG_Friday.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent7 });
            this.CiG_Friday.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent7 });
            this.arcScaleBackgroundLayerComponent7.ArcScale = this.arcScaleComponent7;
            this.arcScaleNeedleComponent7.ArcScale = this.arcScaleComponent7;
            this.arcScaleSpindleCapComponent7.ArcScale = this.arcScaleComponent7;

            this.CiG_WeekAverage.Name = "CiG_WeekAverage";
            this.CiG_WeekAverage.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent8 });
            this.CiG_WeekAverage.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent8 });
            this.CiG_WeekAverage.Labels.AddRange(new LabelComponent[] { this.labelComponent15, this.labelComponent16 });
            this.CiG_WeekAverage.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent8 });
            this.CiG_WeekAverage.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent8 });
            this.arcScaleBackgroundLayerComponent8.ArcScale = this.arcScaleComponent8;
            this.arcScaleNeedleComponent8.ArcScale = this.arcScaleComponent8;
            this.arcScaleSpindleCapComponent8.ArcScale = this.arcScaleComponent8;

            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
                this.CiG_Saturday,
                this.CiG_Sunday,
                this.CiG_Monday,
                this.CiG_Tuesday,
                this.CiG_Wednesday,
                this.CiG_Thursday,
                this.CiG_Friday,
                this.CiG_WeekAverage});

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.gaugeControl1);

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(800, 68);
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                new DevComponents.DotNetBar.BubbleButton { Name = "bSearch", Text = "نمایش", TooltipText = "نمایش" },
                new DevComponents.DotNetBar.BubbleButton { Name = "bPreview", Text = "پیش نمایش چاپ", TooltipText = "پیش نمایش چاپ" },
                new DevComponents.DotNetBar.BubbleButton { Name = "bPrint", Text = "چاپ", TooltipText = "چاپ" },
                new DevComponents.DotNetBar.BubbleButton { Name = "bClose", Text = "خروج", TooltipText = "خروج" } });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_GaugeProdactCapacityAndProdactInWeek";
            this.Load += this.Browse_ChartProdactCapacityAndProdactInWeek_Load;
            this.ResumeLayout(false);
        }
    }
}
