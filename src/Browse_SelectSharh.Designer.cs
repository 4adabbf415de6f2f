using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    partial class Browse_SelectSharh
    {
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsKarbar;

        /// <summary>
        /// The picker: the search label and the grid of descriptions in a group panel, the bar of buttons at the foot
        /// with its five tabs (all, general, supervisor, period, final; each tab's mode names the list it shows),
        /// and the status line with the user.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gp = new UserControls.NewUCGroupPanel();
            lblSearch = new UserControls.UCLabel();
            dataGridView1 = new Amin8DataGridView();
            amin8BubbleBar1 = new Amin8BubbleBar();
            bubbleBarTab1 = new BubbleBarTab(components);
            statusStrip1 = new StatusStrip();
            tsKarbar = new ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();

            lblSearch.Dock = DockStyle.Top;
            lblSearch.Height = 24;
            lblSearch.Name = "lblSearch";
            lblSearch.Text = "";

            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.RightToLeft = RightToLeft.Yes;
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;

            gp.Dock = DockStyle.Fill;
            gp.Name = "gp";
            gp.Text = "شرح ها";
            gp.Controls.Add(dataGridView1);
            gp.Controls.Add(lblSearch);

            string[] tabs = { "همه", "عمومی", "ناظر", "مدت", "قطعی" };
            eBubbleButtonMode[] modes = { eBubbleButtonMode.Invisible, eBubbleButtonMode.New, eBubbleButtonMode.Select, eBubbleButtonMode.Refresh, eBubbleButtonMode.Edit };
            string[][] buttons =
            {
                new[] { BubbleButton.BtnEnter, "انتخاب" }, new[] { BubbleButton.BtnSearch, "جستجو" }, new[] { BubbleButton.BtnSort, "مرتب سازی" },
                new[] { BubbleButton.BtnHome, "اولین" }, new[] { BubbleButton.BtnEnd, "آخرین" }, new[] { BubbleButton.BtnDelete, "حذف" },
                new[] { BubbleButton.BtnRptGrid, "اکسل" }, new[] { BubbleButton.BtnRptGridPreview, "چاپ" }, new[] { BubbleButton.BtnExit, "خروج" },
            };
            for (int i = 0; i < tabs.Length; i++)
            {
                var tab = i == 0 ? bubbleBarTab1 : new BubbleBarTab(components);
                tab.Name = "bubbleBarTab" + (i + 1);
                tab.Text = tabs[i];
                tab.DisplayTabMode = modes[i];
                foreach (var b in buttons)
                    tab.Buttons.Add(new BubbleButton { Name = b[0], Text = b[1], Tooltip = b[1] });
                amin8BubbleBar1.Tabs.Add(tab);
            }
            amin8BubbleBar1.Dock = DockStyle.Bottom;
            amin8BubbleBar1.Height = 70;
            amin8BubbleBar1.Name = "amin8BubbleBar1";

            statusStrip1.Items.Add(tsKarbar);
            statusStrip1.Name = "statusStrip1";
            tsKarbar.Name = "tsKarbar";

            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(gp);
            Controls.Add(amin8BubbleBar1);
            Controls.Add(statusStrip1);
            Name = "Browse_SelectSharh";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "انتخاب شرح";
            Load += Browse_SelectSharh_Load;
            Shown += Browse_SelectSharh_Shown;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
