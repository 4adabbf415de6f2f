using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The window a chart is drawn in, a child of the main window: the chart fills a panel that the chart's maker hides while it adds the
    /// chart's areas and series, and shows again once they are in.</summary>
    public class frmChart : Amin8Form
    {
        public TableLayoutPanel MytablayoutChart { get; } = new TableLayoutPanel { Name = "MytablayoutChart", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 1 };
        public Chart newChart { get; } = new Chart { Name = "newChart", Dock = DockStyle.Fill };

        public frmChart(EnSetrr pESetrr, user pCurrentUsers, string title) : base(pCurrentUsers, pESetrr)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(800, 500);
            MytablayoutChart.Controls.Add(newChart, 0, 0);
            Controls.Add(MytablayoutChart);
            MytablayoutChart.VisibleChanged += MytablayoutChart_VisibleChanged;
            if (Global.gMainForm != null && Global.gMainForm.IsMdiContainer)
                MdiParent = Global.gMainForm;
        }

        /// <summary>Once the panel shows, the chart is drawn anew with what was added to it.</summary>
        public void MytablayoutChart_VisibleChanged(object sender, EventArgs e)
        {
            newChart.Invalidate();
        }
    }
}
