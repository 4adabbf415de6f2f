namespace Elsanex
{
    partial class BrowseRelationMaliatHoghoughRiz
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.labMonth = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.AutoGenerateColumns = false;
            this.dgv.AllowUserToAddRows = false;
            // 
            // labMonth
            // 
            this.labMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this.labMonth.Name = "labMonth";
            this.labMonth.Text = "ارتباط پارامترهای مالیات با حقوق";
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Controls.Add(this.dgv);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // bubbleBarTab1: add (Enter), search (F3), edit (F2), delete (F5), first (Home), last (End), exit (Escape)
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (var button in new[] { "btnEnter|جدید", "btnSearch|جستجو", "btnEdit|ویرایش", "btnDelete|حذف", "btnHome|اول", "btnEnd|آخر", "btnExit|خروج" })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Split('|')[0], Tooltip = button.Split('|')[1] });
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // BrowseRelationMaliatHoghoughRiz
            // 
            this.Controls.Add(this.newUCGroupPanel1);
            this.Controls.Add(this.labMonth);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseRelationMaliatHoghoughRiz";
            this.Text = "ارتباط پارامترهای مالیات با حقوق";
            this.Load += new System.EventHandler(this.BrowseRelationMaliatHoghoughRiz_Load);
            this.Shown += new System.EventHandler(this.BrowseRelationMaliatHoghoughRiz_Shown);
            this.ResumeLayout(false);
        }
    }
}
