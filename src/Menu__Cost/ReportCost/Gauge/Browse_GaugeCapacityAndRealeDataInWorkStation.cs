/*
 * Shows one circular gauge per workstation for the date held in CurrentDate, comparing the day's
 * recorded output with capacity. On load, setDefault sets CurrentDate to today's Persian date.
 * Then fetch reads the CostProductionVolumes rows for that date, groups them by workstation, and
 * adds a gauge built by NewG for each group. The two date buttons only change CurrentDate. The
 * refresh button reruns fetch, which is how a new date reaches the gauges. CurrentDate is the only
 * state shared between the date setters and fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using System.Data.SqlClient;
using System.Data.Linq;
using DataBaseControlers;
using DevComponents.DotNetBar;
using mCoreLib.PersianDate;
namespace Elsanex.Menu__Cost.ReportCost.Gauge
{
    public partial class Browse_GaugeCapacityAndRealeDataInWorkStation : Amin8Form
    {
        #region Porperty
        /// <summary>
        /// The Persian date string that fetch compares with each row's Tarikh. It is set by
        /// setDefault, DoNext, DoPr and SetCurrentDate, and is null until one of them runs.
        /// </summary>
        private string CurrentDate
        {
            get;
            set;
        }
        private float ZRanges
        {
            get
            {
                return 0.01f;
            }
        }
        private System.Drawing.Color ColorRed
        {
            get
            {
                return  new System.Drawing.Color();
            }
        }
        private System.Drawing.Color Range0Color
        {
            get
            {
                return new System.Drawing.Color();
            }
        }
        private System.Drawing.Color Range1Color
        {
            get
            {
                return new System.Drawing.Color();
            }
        }
        private System.Drawing.Color ColorGreen
        {
            get
            {
                return new System.Drawing.Color();
            }
        }
        private bool TickmarkShowText
        {
            get
            {
                return true;
            }
        }
        private ColumnFormat GetFormat
        {
            get
            {
                return new ColumnFormat();
            }
        }
        private int MajorTickCount
        {
            get
            {
                return 0;
            }
        }
        private string FormatString
        {
            get
            {
                return "";
            }
        }
        #endregion
        #region Ctor
        /// <summary>
        /// InitializeComponent runs first so that the bubble bar, panel and gauge control exist,
        /// and the Load and ButtonClick handlers are attached, before ConstructorStartDefine
        /// receives the setting and user.
        /// </summary>
        public Browse_GaugeCapacityAndRealeDataInWorkStation(EnSetrr ESetrr, user CurrentUsers)
        {
            InitializeComponent();
            ConstructorStartDefine(ESetrr, CurrentUsers);
        }
        #endregion
        #region other methode
        /// <summary>
        /// setDefault must come first because fetch filters on CurrentDate. With the order swapped,
        /// the first query would run while CurrentDate is still null.
        /// </summary>
        private void Browse_GaugeCapacityAndRealeDataInWorkStation_Load(object sender, EventArgs e)
        {
            setDefault();
            fetch();
        }
        #region Functions
        /// <summary>
        /// One gauge for each workstation that had a capacity on CurrentDate, in workstation order: its needle at
        /// the output as a percentage of the capacity, its label the workstation's number.
        /// </summary>
        private void fetch()
        {
            // Clearing first stops a refresh from adding a second set of gauges beside the old
            // ones.
            gaugeControl1.Gauges.Clear();
            // ToList runs the query once and brings the day's rows into memory, so the grouping
            // and sums below run in memory. The match is string equality, so a row counts only
            // when its stored Tarikh text equals CurrentDate exactly.
            var onDay = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.CostProductionVolumes.Where(v => v.Tarikh == CurrentDate).ToList();
            // Ordering by key places the gauges in ascending workstation ID. A workstation with no
            // rows on the date gets no gauge.
            foreach (var workStation in onDay.GroupBy(v => v.WorkStationID).OrderBy(g => g.Key))
            {
                decimal capacity = workStation.Sum(v => v.Capacity);
                // A total capacity of zero or less skips the workstation, which also keeps the
                // division below from dividing by zero.
                if (capacity <= 0)
                    continue;
                var gauge = NewG("gauge_" + workStation.Key, workStation.Key);
                // Example: outputs summing to 45 against a capacity of 60 give 45 * 100 / 60 = 75,
                // so the needle reads 75. The code applies no cap, so output above capacity gives
                // a value over 100.
                gauge.Single.Value = (float)(workStation.Sum(v => v.Reales) * 100 / capacity);
                gauge.Labels.Add(new DevExpress.XtraGauges.Win.Base.LabelComponent { Text = workStation.Key.ToString() });
                gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] { gauge });
            }
        }
        #endregion
        #endregion
        #region BubbleBar Declared
        #region HotKey
        /// <summary>
        /// Only moves CurrentDate to today. The gauges change when fetch next runs, for example
        /// from the refresh button.
        /// </summary>
        private void DoNext()
        {
            CurrentDate =DateTime.Now.ToPersianDate();
        }
        private void DoPr()
        {
            // The day is subtracted on the Gregorian DateTime, so month and year rollover follow
            // DateTime arithmetic before the result is turned back into a Persian date string.
            CurrentDate = DateTime.Now.ToPersianDate().ToGeorgianDateTime().AddDays(-1).ToPersianDate();
        }
        #endregion

        #region Message
        /// <summary>
        /// Called from Load before the first fetch, so the form opens on today's figures.
        /// </summary>
        private void setDefault()
        {
            CurrentDate = DateTime.Now.ToPersianDate();
        }
        void SetCurrentDate(string pCurrentDate)
        {
            CurrentDate = pCurrentDate;
        }

        public void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void DoExit()
        {
            this.Close();
        }
        #endregion

        #region Message

        private void DefineKey()
        {
        }
        /// <summary>
        /// The cases compare the_Key with the same Persian texts given to the buttons in
        /// InitializeComponent, including the trailing space in the print-without-preview text. A
        /// key that matches no case does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.the_Key)
            {
                case "العمل":
                    DoNext();
                    break;
                case "العمل -1":
                    DoPr();
                    break;
                case "تازه سازي":
                    // Refresh is the only button that reruns fetch, so it carries a date chosen
                    // with the two date buttons through to the gauges.
                    fetch();
                    break;
                case "صفحه كليد":
                    DoKeyBoard();
                    break;
                case "چاپ":
                    DoPrintWithPreview();
                    break;
                case "چاپ بدون پيش نمایش ":
                    DoPrintWithOutPreview();
                    break;
                case "راهنمائي":
                    DoInstruction();
                    break;
                case "پايان":
                    this.Close();
                    break;
            }
        }
        #endregion
        #endregion

        #region Chart
        /// <summary>
        /// Builds one circular gauge: a dark-gray background, an arc scale, and three level bars
        /// with red, orange and green borders. Each component is configured between its BeginInit
        /// and EndInit calls, so it applies its settings together at EndInit.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge NewG(string GaugeName, long WorkStationID)
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_GaugeCapacityAndRealeDataInWorkStation));

            var gauge_1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();

            // Arc background
            var arcBackground_1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            ((System.ComponentModel.ISupportInitialize)(arcBackground_1)).BeginInit();

            // part 1
            var part1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularScaleLevelBarComponent();
            ((System.ComponentModel.ISupportInitialize)(part1)).BeginInit();

            // part 2
            var part2 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularScaleLevelBarComponent();
            ((System.ComponentModel.ISupportInitialize)(part2)).BeginInit();

            // part 3
            var part3 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularScaleLevelBarComponent();
            ((System.ComponentModel.ISupportInitialize)(part3)).BeginInit();

            // arcScale_1
            var arcScale_1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            ((System.ComponentModel.ISupportInitialize)(arcScale_1)).BeginInit();

            // gauge_1
            gauge_1.BackColor = System.Drawing.Color.Transparent;
            // Every gauge gets the same bounds, 100 by 100 at (1,1).
            gauge_1.Bounds = new System.Drawing.Rectangle(1, 1, 100, 100);
            gauge_1.Name = "gauge_1";
            gauge_1.Scales.AddRange(new DevExpress.XtraGauges.Core.Model.BaseScaleComponent[] {
            arcScale_1});

            // arcBackground_1
            arcBackground_1.BackgroundElement.AppearanceFill.BackColor = System.Drawing.Color.DarkGray;
            arcBackground_1.BackgroundElement.AppearanceFill.Options.UseBackColor = true;
            arcBackground_1.BackgroundElement.PointScaleFactors = new DevExpress.XtraGauges.Core.Drawing.PointFloatCollection(new DevExpress.XtraGauges.Core.Drawing.PointFloat[] {
            new DevExpress.XtraGauges.Core.Drawing.PointFloat(-0.95F, -0.95F),
            new DevExpress.XtraGauges.Core.Drawing.PointFloat(0.95F, -0.95F),
            new DevExpress.XtraGauges.Core.Drawing.PointFloat(0.95F, 0.95F),
            new DevExpress.XtraGauges.Core.Drawing.PointFloat(-0.95F, 0.95F)});

            // part1
            part1.AppearanceRange.BorderColor = System.Drawing.Color.Red;
            part1.AppearanceRange.BorderWidth = 5;
            part1.AppearanceRange.Options.UseBorderColor = true;
            part1.AppearanceRange.Options.UseBorderWidth = true;
            part1.AppearanceRange.Options.UseColor = true;
            part1.EndOffset = 16F;
            part1.Name = "part1";
            // The bar shapes are read from this form's resources under the keys part1.Shape,
            // part2.Shape and part3.Shape, so those resource entries must keep these names.
            part1.Shape = ((DevExpress.XtraGauges.Core.Model.CircularScaleRangeShape)(resources.GetObject("part1.Shape")));
            part1.ShowBorder = true;
            part1.StartOffset = 69F;
            part1.StartValue = 0F;
            part1.Text = "part1";

            // part2
            part2.AppearanceRange.BorderColor = System.Drawing.Color.Orange;
            part2.AppearanceRange.BorderWidth = 5;
            part2.AppearanceRange.Options.UseBorderColor = true;
            part2.AppearanceRange.Options.UseBorderWidth = true;
            part2.AppearanceRange.Options.UseColor = true;
            part2.EndOffset = 16F;
            part2.Name = "part2";
            part2.Shape = ((DevExpress.XtraGauges.Core.Model.CircularScaleRangeShape)(resources.GetObject("part2.Shape")));
            part2.ShowBorder = true;
            part2.StartOffset = 69F;
            part2.StartValue = 0F;
            part2.Text = "part2";

            // part3
            part3.AppearanceRange.BorderColor = System.Drawing.Color.Green;
            part3.AppearanceRange.BorderWidth = 5;
            part3.AppearanceRange.Options.UseBorderColor = true;
            part3.AppearanceRange.Options.UseBorderWidth = true;
            part3.AppearanceRange.Options.UseColor = true;
            part3.DesignTimeStartValue = 75F;
            part3.EndOffset = 16F;
            part3.Name = "part3";
            part3.Shape = ((DevExpress.XtraGauges.Core.Model.CircularScaleRangeShape)(resources.GetObject("part3.Shape")));
            part3.ShowBorder = true;
            part3.StartOffset = 69F;
            part3.StartValue = 0F;
            part3.Text = "part3";

            // arcScale_1
            arcScale_1.Background = arcBackground_1;
            // StartAngle -225 and EndAngle -135 are 90 degrees apart, which sets the sweep of the
            // scale.
            arcScale_1.EndAngle = -135F;
            arcScale_1.Name = "arcScale_1";
            arcScale_1.RangeBarOffset = -84F;
            // All three bars share StartOffset 69, EndOffset 16, border width 5 and StartValue 0.
            // They differ only in border colour and the end values set below.
            arcScale_1.RangeBars.AddRange(new DevExpress.XtraGauges.Core.Model.BaseRangeBarShape[] {
            part1,
            part2,
            part3});
            arcScale_1.StartAngle = -225F;

            // The starting needle value of 50 is also used as part1's end value, so part1 spans 0
            // to 50.
            gauge_1.Single.Value = 50;
            part1.EndValue = 50;

            // Show range2end on dashboard designer
            part2.DesignTimeEndValue = 75;

            // Show range3start on dashboard designer
            part3.DesignTimeStartValue = 75;
            // Copies the float value 50 at this moment. Setting Single.Value later, as fetch does,
            // leaves part3.EndValue at 50.
            part3.EndValue = gauge_1.Single.Value;

            ((System.ComponentModel.ISupportInitialize)(arcBackground_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(part1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(part2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(part3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(arcScale_1)).EndInit();

            return gauge_1;
        }
        #endregion
        #region OtherProperty


        #endregion
    }
}
