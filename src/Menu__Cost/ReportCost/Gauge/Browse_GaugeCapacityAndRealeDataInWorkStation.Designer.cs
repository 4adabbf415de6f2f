using UserControls;
namespace Elsanex.Menu__Cost.ReportCost.Gauge
{
    partial class Browse_GaugeCapacityAndRealeDataInWorkStation
    {
        private System.ComponentModel.IContainer components = null;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
            this.SuspendLayout();
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(800, 68);
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                new DevComponents.DotNetBar.BubbleButton { Name = "btnToday", Text = "العمل" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnYesterday", Text = "العمل -1" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnRefresh", Text = "تازه سازي" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnKeyBoard", Text = "صفحه كليد" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint", Text = "چاپ" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnPrintWithoutPreview", Text = "چاپ بدون پيش نمایش " },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnHelp", Text = "راهنمائي" },
                new DevComponents.DotNetBar.BubbleButton { Name = "btnExit", Text = "پايان" } });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.gaugeControl1);
            // 
            // Browse_GaugeCapacityAndRealeDataInWorkStation
            // 
            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_GaugeCapacityAndRealeDataInWorkStation";
            this.Load += this.Browse_GaugeCapacityAndRealeDataInWorkStation_Load;
            this.ResumeLayout(false);
        }
    }
}
