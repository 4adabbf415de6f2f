// Copies of Browse_GoodsAttributeType members that Browse_GoodsAttributeType.Commands.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    partial class Browse_GoodsAttributeType
    {
        /// <summary>
        /// مجموعه قابل Bind شده به گرید
        /// </summary>
        private Amin8BindingList<clsViewGoodsAttributeType> AList;
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        /// <summary>
        /// سازنده فرم
        /// </summary>
        /// <param name="pESetrr"></param>
        /// <param name="pCurrentUser"></param>
        public Browse_GoodsAttributeType(Utilities.EnSetrr pESetrr, user pCurrentUser)
            : base()
        {
            InitializeComponent();

            this.CurrUser = pCurrentUser;
        }
        /// <summary>
        /// نگهدارنده نوع ویژگی جاری
        /// </summary>
        public clsViewGoodsAttributeType ViewAnbarRang
        {
            set { v = value; }
            get { return v; }
        }
        /// <summary>
        /// رویداد بارگیری فرم
        /// </summary>
        /// <param name="sender">منبع تولید کننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void Browse_GoodsAttributeType_Load(object sender, EventArgs e)
        {
                // به دلیل تنظیم ریجون فرم حین لود فرم قبل از شوو باید
                // ستون تعریف شود

                
                SetGrid();
               
                fetch();
        }
        /// <summary>
        /// رویداد فعال شدن فرم
        /// </summary>
        /// <param name="sender">منبع تولید کننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void Browse_GoodsAttributeType_Shown(object sender, EventArgs e)
        {
            // The role is looked up by the form's caption, so changing Text changes which role
            // applies. The check runs on Shown, so SetGrid and fetch have already run when a user
            // without the role sees the form close.
            if (RoleWindow.GetRole(this.Text) == false)
            {
                this.Close();
            }
        }
        private void Browse_GoodsAttributeType_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons are told apart by their Name string. Renaming a button in the designer
            // silently drops it from this switch.
            switch (((BubbleButton)sender).Name)
            {
                case "btnCancel":
                    DoExit();
                    break;

               
            }
        }
        private void Evaluate()
        {
        }
        private void fetch()
        {
        }
        public Expression<Func<clsViewGoodsAttributeType, bool>> filterMethod(String propertyName, String filterString, FilterOperand filterOperand)
        {
            return null;
        }
        private void SetGrid()
        {
            AddColumnsInfo();
            dataGridView1.GroupByBoxVisible = false;
            // RetrieveStructure builds the columns from the bound data, so a "txtGetRang" column
            // must exist in the root table. The group-by box stays hidden while the group column
            // is assigned and is shown again afterwards.
            dataGridView1.GroupByColumn = dataGridView1.RetrieveStructure().RootTable.Columns["txtGetRang"];
            dataGridView1.GroupByBoxVisible = true;
            dataGridView1.GroupRowFormatStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridView1.GroupRowFormatStyle.ForeColor = System.Drawing.Color.Black;
            dataGridView1.GroupRowFormatStyle.ForeColor = System.Drawing.Color.Black;
            dataGridView1.CardGroupFormatStyle.BackColor = System.Drawing.Color.Silver;
            dataGridView1.CardGroupFormatStyle.ForeColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// جستجوی نتایج
        /// </summary>
        private void DoSearch()
        {
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoEnd()
        {
            if (!dataGridView1.Editing) dataGridView1.RowSel = dataGridView1.LastRow;
        }
        private void DoHome()
        {
            if (!dataGridView1.Editing) dataGridView1.RowSel = dataGridView1.FirstRow;
        }
        private void DoSelectRow()
        {
            if (dataGridView1.SelectedItems.Count == 0) return;



            if (dataGridView1.SelectedItems.Count == 0) return;
            // The lookup and casts expect the first bubble bar tab to hold a "listItemRowSel"
            // ControlContainerItem hosting a NewAmin8CheckBox.
            DevComponents.DotNetBar.ControlContainerItem ccRowSel = (DevComponents.DotNetBar.ControlContainerItem)amin8BubbleBar1.BubbleBarTabs[0].Items["listItemRowSel"];
            NewAmin8CheckBox ck = (NewAmin8CheckBox)ccRowSel.Control;
            ck.Checked = !ck.Checked;
        }
        private void DoReverseSelect()
        {
            if (dataGridView1.SelectedItems.Count == 0) return;

            DevComponents.DotNetBar.ControlContainerItem ccRowSel = (DevComponents.DotNetBar.ControlContainerItem)amin8BubbleBar1.BubbleBarTabs[0].Items["listItemReserve"];
            NewAmin8CheckBox ck = (NewAmin8CheckBox)ccRowSel.Control;
            ck.Checked = !ck.Checked;

            foreach (Janus.Windows.GridEX.GridEXRow item in dataGridView1.GetRows())
            {
                Object itemChecked = item.Cells["Opration"].Value;
                if (Convert.ToBoolean(itemChecked) != ck.Checked) item.Cells["Opration"].Value = ck.Checked;
            }
        }
        private void DefineKey()
        {
        }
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
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 60);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            // 
            // lab_Search
            // 
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Right;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(100, 60);
            this.lab_Search.Text = "جستجو";
            // 
            // Browse_GoodsAttributeType
            // 
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Browse_GoodsAttributeType";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.Browse_GoodsAttributeType_Load);
            this.Shown += new System.EventHandler(this.Browse_GoodsAttributeType_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsAttributeType_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsAttributeType_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_GoodsAttributeType_FormClosing);
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
