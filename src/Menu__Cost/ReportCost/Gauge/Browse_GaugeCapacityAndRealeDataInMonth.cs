/*
 * Shows a work station's output against capacity on up to twelve circular gauges, titles the panel
 * with a year, and prints the matching chart report. The constructor stores the station and user
 * and registers F1/F2. Load sets only the title and shortcut hints, so nothing appears until
 * bSearch runs fetch. fetch sends the date, company, branch, station, language and the user's time
 * window to the month stored procedure and passes each row with positive capacity to Connect_Gauge
 * with its row position. The print paths rebuild the chart report from station, user and language.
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

namespace Elsanex.Menu__Cost.ReportCost.Gauge
{
    public partial class Browse_GaugeCapacityAndRealeDataInMonth : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private GaugeControl gaugeControl1;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private CircularGauge CiG_M1;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private ArcScaleComponent arcScaleComponent1;
        private LabelComponent labelComponent1;
        private LabelComponent labelComponent2;
        private ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent1;
        private CircularGauge CiG_M2;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent2;
        private ArcScaleComponent arcScaleComponent2;
        private LabelComponent labelComponent3;
        private LabelComponent labelComponent4;
        private ArcScaleNeedleComponent arcScaleNeedleComponent2;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent2;
        private CircularGauge CiG_M3;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent3;
        private ArcScaleComponent arcScaleComponent3;
        private LabelComponent labelComponent5;
        private LabelComponent labelComponent6;
        private ArcScaleNeedleComponent arcScaleNeedleComponent3;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent3;
        private CircularGauge CiG_M4;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent4;
        private ArcScaleComponent arcScaleComponent4;
        private LabelComponent labelComponent7;
        private LabelComponent labelComponent8;
        private ArcScaleNeedleComponent arcScaleNeedleComponent4;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent4;
        private CircularGauge CiG_M5;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent5;
        private ArcScaleComponent arcScaleComponent5;
        private LabelComponent labelComponent9;
        private LabelComponent labelComponent10;
        private ArcScaleNeedleComponent arcScaleNeedleComponent5;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent5;
        private CircularGauge CiG_M6;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent6;
        private ArcScaleComponent arcScaleComponent6;
        private LabelComponent labelComponent11;
        private LabelComponent labelComponent12;
        private ArcScaleNeedleComponent arcScaleNeedleComponent6;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent6;
        private CircularGauge CiG_M7;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent7;
        private ArcScaleComponent arcScaleComponent7;
        private LabelComponent labelComponent13;
        private LabelComponent labelComponent14;
        private ArcScaleNeedleComponent arcScaleNeedleComponent7;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent7;
        private CircularGauge CiG_M8;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent8;
        private ArcScaleComponent arcScaleComponent8;
        private LabelComponent labelComponent15;
        private LabelComponent labelComponent16;
        private ArcScaleNeedleComponent arcScaleNeedleComponent8;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent8;
        private CircularGauge CiG_M9;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent9;
        private ArcScaleComponent arcScaleComponent9;
        private LabelComponent labelComponent17;
        private LabelComponent labelComponent18;
        private ArcScaleNeedleComponent arcScaleNeedleComponent9;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent9;
        private CircularGauge CiG_M10;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent10;
        private ArcScaleComponent arcScaleComponent10;
        private LabelComponent labelComponent19;
        private LabelComponent labelComponent20;
        private ArcScaleNeedleComponent arcScaleNeedleComponent10;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent10;
        private CircularGauge CiG_M11;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent11;
        private ArcScaleComponent arcScaleComponent11;
        private LabelComponent labelComponent21;
        private LabelComponent labelComponent22;
        private ArcScaleNeedleComponent arcScaleNeedleComponent11;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent11;
        private CircularGauge CiG_M12;
        private ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent12;
        private ArcScaleComponent arcScaleComponent12;
        private LabelComponent labelComponent23;
        private LabelComponent labelComponent24;
        private ArcScaleNeedleComponent arcScaleNeedleComponent12;
        private ArcScaleSpindleCapComponent arcScaleSpindleCapComponent12;
        /// <summary>
        /// Stays zero until the constructor assigns it. It is sent to the stored procedure and to
        /// the chart report.
        /// </summary>
        private long WorkStationID = 0;
        /// <summary>
        /// Becomes the single chart title in both print paths.
        /// </summary>
        private string WorkStationName;
        private string currentDate;

        /// <summary>
        /// Disposes the container's objects, such as the bubble-bar tab, before the base form
        /// disposes the rest.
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
        /// Creates twelve gauges, each with one scale that its background, needle and spindle cap
        /// are bound to, plus two labels. They are added to gaugeControl1 in order M1 to M12. The
        /// bar is added after the Fill panel, so WinForms docks the Top bar first and the panel
        /// fills the remainder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gaugeControl1 = new GaugeControl();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.CiG_M1 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent1 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent1 = new ArcScaleComponent();
            this.labelComponent1 = new LabelComponent();
            this.labelComponent2 = new LabelComponent();
            this.arcScaleNeedleComponent1 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent1 = new ArcScaleSpindleCapComponent();
            this.CiG_M2 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent2 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent2 = new ArcScaleComponent();
            this.labelComponent3 = new LabelComponent();
            this.labelComponent4 = new LabelComponent();
            this.arcScaleNeedleComponent2 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent2 = new ArcScaleSpindleCapComponent();
            this.CiG_M3 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent3 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent3 = new ArcScaleComponent();
            this.labelComponent5 = new LabelComponent();
            this.labelComponent6 = new LabelComponent();
            this.arcScaleNeedleComponent3 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent3 = new ArcScaleSpindleCapComponent();
            this.CiG_M4 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent4 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent4 = new ArcScaleComponent();
            this.labelComponent7 = new LabelComponent();
            this.labelComponent8 = new LabelComponent();
            this.arcScaleNeedleComponent4 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent4 = new ArcScaleSpindleCapComponent();
            this.CiG_M5 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent5 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent5 = new ArcScaleComponent();
            this.labelComponent9 = new LabelComponent();
            this.labelComponent10 = new LabelComponent();
            this.arcScaleNeedleComponent5 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent5 = new ArcScaleSpindleCapComponent();
            this.CiG_M6 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent6 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent6 = new ArcScaleComponent();
            this.labelComponent11 = new LabelComponent();
            this.labelComponent12 = new LabelComponent();
            this.arcScaleNeedleComponent6 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent6 = new ArcScaleSpindleCapComponent();
            this.CiG_M7 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent7 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent7 = new ArcScaleComponent();
            this.labelComponent13 = new LabelComponent();
            this.labelComponent14 = new LabelComponent();
            this.arcScaleNeedleComponent7 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent7 = new ArcScaleSpindleCapComponent();
            this.CiG_M8 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent8 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent8 = new ArcScaleComponent();
            this.labelComponent15 = new LabelComponent();
            this.labelComponent16 = new LabelComponent();
            this.arcScaleNeedleComponent8 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent8 = new ArcScaleSpindleCapComponent();
            this.CiG_M9 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent9 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent9 = new ArcScaleComponent();
            this.labelComponent17 = new LabelComponent();
            this.labelComponent18 = new LabelComponent();
            this.arcScaleNeedleComponent9 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent9 = new ArcScaleSpindleCapComponent();
            this.CiG_M10 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent10 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent10 = new ArcScaleComponent();
            this.labelComponent19 = new LabelComponent();
            this.labelComponent20 = new LabelComponent();
            this.arcScaleNeedleComponent10 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent10 = new ArcScaleSpindleCapComponent();
            this.CiG_M11 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent11 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent11 = new ArcScaleComponent();
            this.labelComponent21 = new LabelComponent();
            this.labelComponent22 = new LabelComponent();
            this.arcScaleNeedleComponent11 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent11 = new ArcScaleSpindleCapComponent();
            this.CiG_M12 = new CircularGauge();
            this.arcScaleBackgroundLayerComponent12 = new ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent12 = new ArcScaleComponent();
            this.labelComponent23 = new LabelComponent();
            this.labelComponent24 = new LabelComponent();
            this.arcScaleNeedleComponent12 = new ArcScaleNeedleComponent();
            this.arcScaleSpindleCapComponent12 = new ArcScaleSpindleCapComponent();
            this.SuspendLayout();

            this.CiG_M1.Name = "CiG_M1";
            this.CiG_M1.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent1 });
            this.CiG_M1.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent1 });
            this.CiG_M1.Labels.AddRange(new LabelComponent[] { this.labelComponent1, this.labelComponent2 });
            this.CiG_M1.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent1 });
            this.CiG_M1.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent1 });
            this.arcScaleBackgroundLayerComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleSpindleCapComponent1.ArcScale = this.arcScaleComponent1;

            this.CiG_M2.Name = "CiG_M2";
            this.CiG_M2.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent2 });
            this.CiG_M2.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent2 });
            this.CiG_M2.Labels.AddRange(new LabelComponent[] { this.labelComponent3, this.labelComponent4 });
            this.CiG_M2.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent2 });
            this.CiG_M2.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent2 });
            this.arcScaleBackgroundLayerComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleNeedleComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleSpindleCapComponent2.ArcScale = this.arcScaleComponent2;

            this.CiG_M3.Name = "CiG_M3";
            this.CiG_M3.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent3 });
            this.CiG_M3.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent3 });
            this.CiG_M3.Labels.AddRange(new LabelComponent[] { this.labelComponent5, this.labelComponent6 });
            this.CiG_M3.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent3 });
            this.CiG_M3.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent3 });
            this.arcScaleBackgroundLayerComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleNeedleComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleSpindleCapComponent3.ArcScale = this.arcScaleComponent3;

            this.CiG_M4.Name = "CiG_M4";
            this.CiG_M4.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent4 });
            this.CiG_M4.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent4 });
            this.CiG_M4.Labels.AddRange(new LabelComponent[] { this.labelComponent7, this.labelComponent8 });
            this.CiG_M4.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent4 });
            this.CiG_M4.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent4 });
            this.arcScaleBackgroundLayerComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleNeedleComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleSpindleCapComponent4.ArcScale = this.arcScaleComponent4;

            this.CiG_M5.Name = "CiG_M5";
            this.CiG_M5.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent5 });
            this.CiG_M5.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent5 });
            this.CiG_M5.Labels.AddRange(new LabelComponent[] { this.labelComponent9, this.labelComponent10 });
            this.CiG_M5.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent5 });
            this.CiG_M5.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent5 });
            this.arcScaleBackgroundLayerComponent5.ArcScale = this.arcScaleComponent5;
            this.arcScaleNeedleComponent5.ArcScale = this.arcScaleComponent5;
            this.arcScaleSpindleCapComponent5.ArcScale = this.arcScaleComponent5;

            this.CiG_M6.Name = "CiG_M6";
            this.CiG_M6.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent6 });
            this.CiG_M6.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent6 });
            this.CiG_M6.Labels.AddRange(new LabelComponent[] { this.labelComponent11, this.labelComponent12 });
            this.CiG_M6.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent6 });
            this.CiG_M6.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent6 });
            this.arcScaleBackgroundLayerComponent6.ArcScale = this.arcScaleComponent6;
            this.arcScaleNeedleComponent6.ArcScale = this.arcScaleComponent6;
            this.arcScaleSpindleCapComponent6.ArcScale = this.arcScaleComponent6;

            this.CiG_M7.Name = "CiG_M7";
            this.CiG_M7.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent7 });
            this.CiG_M7.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent7 });
            this.CiG_M7.Labels.AddRange(new LabelComponent[] { this.labelComponent13, this.labelComponent14 });
            this.CiG_M7.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent7 });
            this.CiG_M7.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent7 });
            this.arcScaleBackgroundLayerComponent7.ArcScale = this.arcScaleComponent7;
            this.arcScaleNeedleComponent7.ArcScale = this.arcScaleComponent7;
            this.arcScaleSpindleCapComponent7.ArcScale = this.arcScaleComponent7;

            this.CiG_M8.Name = "CiG_M8";
            this.CiG_M8.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent8 });
            this.CiG_M8.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent8 });
            this.CiG_M8.Labels.AddRange(new LabelComponent[] { this.labelComponent15, this.labelComponent16 });
            this.CiG_M8.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent8 });
            this.CiG_M8.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent8 });
            this.arcScaleBackgroundLayerComponent8.ArcScale = this.arcScaleComponent8;
            this.arcScaleNeedleComponent8.ArcScale = this.arcScaleComponent8;
            this.arcScaleSpindleCapComponent8.ArcScale = this.arcScaleComponent8;

            this.CiG_M9.Name = "CiG_M9";
            this.CiG_M9.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent9 });
            this.CiG_M9.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent9 });
            this.CiG_M9.Labels.AddRange(new LabelComponent[] { this.labelComponent17, this.labelComponent18 });
            this.CiG_M9.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent9 });
            this.CiG_M9.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent9 });
            this.arcScaleBackgroundLayerComponent9.ArcScale = this.arcScaleComponent9;
            this.arcScaleNeedleComponent9.ArcScale = this.arcScaleComponent9;
            this.arcScaleSpindleCapComponent9.ArcScale = this.arcScaleComponent9;

            this.CiG_M10.Name = "CiG_M10";
            this.CiG_M10.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent10 });
            this.CiG_M10.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent10 });
            this.CiG_M10.Labels.AddRange(new LabelComponent[] { this.labelComponent19, this.labelComponent20 });
            this.CiG_M10.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent10 });
            this.CiG_M10.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent10 });
            this.arcScaleBackgroundLayerComponent10.ArcScale = this.arcScaleComponent10;
            this.arcScaleNeedleComponent10.ArcScale = this.arcScaleComponent10;
            this.arcScaleSpindleCapComponent10.ArcScale = this.arcScaleComponent10;

            this.CiG_M11.Name = "CiG_M11";
            this.CiG_M11.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent11 });
            this.CiG_M11.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent11 });
            this.CiG_M11.Labels.AddRange(new LabelComponent[] { this.labelComponent21, this.labelComponent22 });
            this.CiG_M11.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent11 });
            this.CiG_M11.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent11 });
            this.arcScaleBackgroundLayerComponent11.ArcScale = this.arcScaleComponent11;
            this.arcScaleNeedleComponent11.ArcScale = this.arcScaleComponent11;
            this.arcScaleSpindleCapComponent11.ArcScale = this.arcScaleComponent11;

            this.CiG_M12.Name = "CiG_M12";
            this.CiG_M12.BackgroundLayers.AddRange(new ArcScaleBackgroundLayerComponent[] { this.arcScaleBackgroundLayerComponent12 });
            this.CiG_M12.Scales.AddRange(new ArcScaleComponent[] { this.arcScaleComponent12 });
            this.CiG_M12.Labels.AddRange(new LabelComponent[] { this.labelComponent23, this.labelComponent24 });
            this.CiG_M12.Needles.AddRange(new ArcScaleNeedleComponent[] { this.arcScaleNeedleComponent12 });
            this.CiG_M12.SpindleCaps.AddRange(new ArcScaleSpindleCapComponent[] { this.arcScaleSpindleCapComponent12 });
            this.arcScaleBackgroundLayerComponent12.ArcScale = this.arcScaleComponent12;
            this.arcScaleNeedleComponent12.ArcScale = this.arcScaleComponent12;
            this.arcScaleSpindleCapComponent12.ArcScale = this.arcScaleComponent12;

            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControl1.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
                this.CiG_M1,
                this.CiG_M2,
                this.CiG_M3,
                this.CiG_M4,
                this.CiG_M5,
                this.CiG_M6,
                this.CiG_M7,
                this.CiG_M8,
                this.CiG_M9,
                this.CiG_M10,
                this.CiG_M11,
                this.CiG_M12});

            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.gaugeControl1);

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

            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_GaugeCapacityAndRealeDataInMonth";
            this.Load += this.Browse_GaugeCapacityAndRealeDataInMonth_Load;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent has to precede DefineKey and the AddNew check, which touch its
        /// controls. In AddNew mode the bubble bar is disabled after F1/F2 are already registered.
        /// </summary>
        public Browse_GaugeCapacityAndRealeDataInMonth(Utilities.EnSetrr ESetrr, DataBaseControlers.user CurrentUsers, long WorkStationID, string WorkStationName)
        {
            InitializeComponent();

            this.WorkStationID = WorkStationID;
            this.WorkStationName = WorkStationName;
            this.CurrentUsers = CurrentUsers;
            DefineKey();

            if (ESetrr == Utilities.EnSetrr.AddNew)
            {
                amin8BubbleBar1.Enabled = false;
            }
        }

        /// <summary>
        /// No fetch runs here, so the gauges and panel title keep their designer values until
        /// bSearch.
        /// </summary>
        private void Browse_GaugeCapacityAndRealeDataInMonth_Load(object sender, EventArgs e)
        {
            this.Text = Folder_Billingالتكاليف.الأحجام_خلال_السنة;
            amin8BubbleBar1.ShowKeyShortCut();
        }

        private void fetch()
        {
            DataTable Table = new DataTable();

            var dAO = new DAO();

            string EENG = "ENG";

            // Sends "ENG" by default and switches to the text of enumlanguage.C when the form runs
            // in Arabic mode.
            if (ArabicForm == true)
            {
                EENG = Utilities.enumlanguage.C.ToString();
            }

            dAO.ParametersClear();
            // Reading CurrentDate here asks MyDate() for a fresh value on every fetch.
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
            // Each returned row must carry Capacity, Reales and Date_From columns.
            Table = dAO.ExecuteDataTable(QuarySelect: "Prodact_Get_Summary_Volume_In_Month");

            for (int i = 0; i < Table.Rows.Count; i++)
            {
                double Capacity = Convert.ToDouble(Table.Rows[i]["Capacity"]);

                // Rows with zero or negative capacity are skipped, and whatever they would have
                // set stays as before. Connect_Gauge receives the row position i rather than any
                // value read from the row, so the procedure's row order decides the first
                // argument. For example, row 0 with Capacity 1000 and Reales 800 becomes
                // Connect_Gauge(0, 800, 1000), while a row 1 with Capacity 0 makes no call.
                if (Capacity > 0)
                {
                    Connect_Gauge(i, Convert.ToDouble(Table.Rows[i]["Reales"]), Convert.ToDouble(Table.Rows[i]["Capacity"]));
                }
            }

            // The title is the year that GetYear takes from the first row's Date_From. An empty
            // result leaves the previous title in place.
            if (Table.Rows.Count > 0)
            {
                newUCGroupPanel1.Title = Utilities.Date_Time.GetYear(Table.Rows[0]["Date_From"].ToString());
            }
        }

        /// <summary>
        /// When the bar's PrintBool is false, the gauges are refreshed first. Only the preview path
        /// then calls ChangePrintButtun(true); a direct print leaves the bar state as it was. Any
        /// exception, including one thrown by that fetch, shows msgThereareInvalid under the form's
        /// Title.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            try
            {
                if (amin8BubbleBar1.PrintBool == false)
                {
                    fetch();
                }

                if (Preview == true)
                {
                    DoPrintWithPreview();
                    amin8BubbleBar1.ChangePrintButtun(true);
                }
                else
                {
                    DoPrintWithOutPreview();
                }
            }
            catch
            {
                Utilities.Date_Time.AscxMasseg(Utilities.EnMassegType.Error, Title, ClsMain.GetResourceStr("msgThereareInvalid"));
            }
        }

        private void DoPrintWithPreview()
        {
            // The report receives no date, only station, user and language. An empty chart
            // produces an error message instead of a preview.
            ChartControl chart = new Elsanex.Forms.Reports.Cost.ReportCapacityAndRealeDataInMonth.ReportCapacityAndRealeDataInMonth(WorkStationID,
                                                                     CurrentUsers,
                                                                     InfoLanguage).GetChart();
            if (chart.Series.Count == 0)
            {
                Utilities.Date_Time.AscxMasseg(Utilities.EnMassegType.Error, "", ClsMain.GetResourceStr("msgNoDataToReport"));
            }
            else
            {
                // Existing titles and the legend are replaced by a single station-name title
                // before printing.
                chart.Titles.Clear();
                chart.Legend.Visible = false;
                chart.Titles.Add(new ChartTitle { Text = WorkStationName });
                Classes.Printing.PrintChart_WithPreview(chart, ClsMain.GetResourceStr("msgprintCapacityAndRealeDataInMonth"), false);
            }
        }

        private void DoPrintWithOutPreview()
        {
            ChartControl chart = new Elsanex.Forms.Reports.Cost.ReportCapacityAndRealeDataInMonth.ReportCapacityAndRealeDataInMonth(WorkStationID,
                                                                     CurrentUsers,
                                                                     InfoLanguage).GetChart();
            // Runs the same empty-series check as the preview path before sending the chart
            // straight to the printer.
            if (chart.Series.Count == 0)
            {
                Utilities.Date_Time.AscxMasseg(Utilities.EnMassegType.Error, "", ClsMain.GetResourceStr("msgNoDataToReport"));
            }
            else
            {
                chart.Titles.Clear();
                chart.Legend.Visible = false;
                chart.Titles.Add(new ChartTitle { Text = WorkStationName });
                Classes.Printing.PrintChart_WithoutPreview(chart, false);
            }
        }

        private void DoExit() { this.Close(); }

        private void DefineKey()
        {
            // F1 goes through DoPrint, so it also triggers the refresh when PrintBool is false. F2
            // closes the form.
            AddKey(Keys.F1, () => DoPrint(true));
            AddKey(Keys.F2, DoExit);
        }

        /// <summary>
        /// Dispatch goes by button Name, and the navigation names do nothing.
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
            }
        }

        /// <summary>
        /// Every read calls MyDate() and returns its Result, so fetch always sends the date current
        /// at that moment. The setter discards its value, so assigning CurrentDate changes nothing.
        /// </summary>
        private string CurrentDate
        {
            get { return Utilities.Date_Time.MyDate().Result; }
            set { }
        }

        private float ZRanges
        {
            // Reads the gauge range size from the registry, with 20 passed as the fallback.
            get { return Convert.ToSingle(Utilities.RegistryData.GetNumberKey(DataBaseControlers.registryKey.GaugeRange.ToString(), 20)); }
        }

        private System.Drawing.Color ColorRed
        {
            get { return Color.FromArgb(159, 13, 0); }
        }

        private Color Range0Color
        {
            // Reads a colour from the registry, with mid-grey (130,130,130) as the fallback.
            get { return Utilities.RegistryData.GetColor(DataBaseControlers.registryKey.GaugeRange0Color.ToString(), Color.FromArgb(130, 130, 130)); }
        }

        private Color Range1Color
        {
            // Same RGB value as ColorGreen.
            get { return Color.FromArgb(31, 191, 117); }
        }

        private System.Drawing.Color ColorGreen
        {
            get { return Color.FromArgb(31, 191, 117); }
        }

        private bool TickmarkShowText
        {
            get { return Utilities.RegistryData.GetBoolKey(DataBaseControlers.registryKey.GaugeTickmarkShowText.ToString(), true); }
        }

        private Utilities.ColumnFormat GetFormat
        {
            get { return Utilities.ColumnFormat.currency; }
        }

        private int MajorTickCount
        {
            // The registry fallback is whatever Numeric.ValidateGuageDecimalPlaces(2) yields.
            get { return Convert.ToInt32(Utilities.RegistryData.GetNumberKey(DataBaseControlers.registryKey.GaugeMajorTickCount.ToString(), Convert.ToSingle(Utilities.Numeric.ValidateGuageDecimalPlaces(2).Result))); }
        }

        private string FormatString
        {
            get { return ""; }
        }
    }
}
