// Copies of Browse_MojoudiKalaDarAnbarha members that Browse_MojoudiKalaDarAnbarha.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class Browse_MojoudiKalaDarAnbarha
    {
		private System.ComponentModel.IContainer components;
		public UserControls.UCLabel lblSearch;
		private NewAmin8DataGridView dataGridView1;
		private UserControls.NewUCGroupPanel amin8GroupPanel1;
		private System.Windows.Forms.Panel panel1;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private System.Windows.Forms.BindingSource bndViewMojodi;
		/// <summary>
		/// Four columns by three rows; the twelve labels take the cells in the order they are
		/// added.
		/// </summary>
		private UserControls.UCTableLayoutPanel tableLayoutPanel1;
		private UserControls.UCLabel labRe;
		private UserControls.UCLabel laStatus;
		private UserControls.UCLabel amin8Label1;
		private UserControls.UCLabel labIn;
		private UserControls.UCLabel labInSelect;
		private UserControls.UCLabel labOut;
		private UserControls.UCLabel laMablag;
		private UserControls.UCLabel amin8Label6;
		private UserControls.UCLabel labOutSelect;
		private UserControls.UCLabel laTedad;
		private UserControls.UCLabel ucLabel1;
		private UserControls.UCLabel LabReSelect;
		/// <summary>
		/// bubbleBarTab1 and bndViewMojodi are created with components as their container, so
		/// disposing it releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released when disposing; the base class handles the
			// rest.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// The fill-docked panel is added before the bar and panel1 because docking runs from the
		/// last-added control: the bar takes the top, panel1 the bottom, and the group panel fills
		/// the rest. The same order puts lblSearch above the grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblSearch = new UserControls.UCLabel();
			this.dataGridView1 = new NewAmin8DataGridView();
			this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.bndViewMojodi = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
			this.labRe = new UserControls.UCLabel();
			this.laStatus = new UserControls.UCLabel();
			this.amin8Label1 = new UserControls.UCLabel();
			this.labIn = new UserControls.UCLabel();
			this.labInSelect = new UserControls.UCLabel();
			this.labOut = new UserControls.UCLabel();
			this.laMablag = new UserControls.UCLabel();
			this.amin8Label6 = new UserControls.UCLabel();
			this.labOutSelect = new UserControls.UCLabel();
			this.laTedad = new UserControls.UCLabel();
			this.ucLabel1 = new UserControls.UCLabel();
			this.LabReSelect = new UserControls.UCLabel();
			this.SuspendLayout();

			//-------- bubble bar
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Dock = DockStyle.Top;
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
				NewBubbleButton("boomExit"),
				NewBubbleButton("boomMantagheh_1"),
				NewBubbleButton("boomMantagheh_2"),
				NewBubbleButton("boomMantagheh_3"),
				NewBubbleButton("boomKala"),
				NewBubbleButton("boomPreviewReport"),
				NewBubbleButton("boomPrintReport"),
				NewBubbleButton("boomSort"),
				NewBubbleButton("boomFilter"),
				NewBubbleButton("boomSaveGrid"),
				NewBubbleButton("boomRestoreGrid"),
				NewBubbleButton("boomFooter"),
				NewBubbleButton("boomSelectAll")});
			this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

			//-------- grid
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Dock = DockStyle.Top;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.DataSourceChanged += new EventHandler(this.dataGridView1_DataSourceChanged);
			this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
			this.dataGridView1.DataSource = this.bndViewMojodi;
			this.amin8GroupPanel1.Name = "amin8GroupPanel1";
			this.amin8GroupPanel1.Dock = DockStyle.Fill;
			this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
			this.amin8GroupPanel1.Controls.Add(this.lblSearch);

			//-------- summary
			this.labRe.Name = "labRe";
			this.laStatus.Name = "laStatus";
			this.amin8Label1.Name = "amin8Label1";
			this.labIn.Name = "labIn";
			this.labInSelect.Name = "labInSelect";
			this.labOut.Name = "labOut";
			this.laMablag.Name = "laMablag";
			this.amin8Label6.Name = "amin8Label6";
			this.labOutSelect.Name = "labOutSelect";
			this.laTedad.Name = "laTedad";
			this.ucLabel1.Name = "ucLabel1";
			this.LabReSelect.Name = "LabReSelect";
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.Controls.AddRange(new Control[] {
				this.laStatus, this.laTedad, this.amin8Label1, this.labIn,
				this.labInSelect, this.amin8Label6, this.labOut, this.labOutSelect,
				this.laMablag, this.ucLabel1, this.labRe, this.LabReSelect});
			this.panel1.Name = "panel1";
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Controls.Add(this.tableLayoutPanel1);

			//-------- form
			this.ClientSize = new Size(800, 500);
			this.Controls.Add(this.amin8GroupPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Name = "Browse_MojoudiKalaDarAnbarha";
			this.Load += new EventHandler(this.Browse_MojoudiKalaDarAnbarha_Load);
			this.Shown += new EventHandler(this.Browse_MojoudiKalaDarAnbarha_Shown);
			this.ResumeLayout(false);
		}
    }
}
