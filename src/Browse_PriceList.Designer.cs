namespace Elsanex
{
    partial class Browse_PriceList
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.btn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IDPriceList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btn,
            this.IDPriceList,
            this.title,
            this.price});
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 32;
            this.dataGridView1.Size = new System.Drawing.Size(705, 306);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_PriceList_KeyUp);
            // 
            // btn
            // 
            this.btn.DataPropertyName = "select";
            this.btn.HeaderText = "انتخاب";
            this.btn.Name = "btn";
            this.btn.Width = 50;
            // 
            // IDPriceList
            // 
            this.IDPriceList.DataPropertyName = "code";
            this.IDPriceList.HeaderText = "کد";
            this.IDPriceList.Name = "IDPriceList";
            this.IDPriceList.ReadOnly = true;
            // 
            // title
            // 
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "عنوان";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 250;
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            this.price.DefaultCellStyle.Format = "n0";
            this.price.HeaderText = "قیمت";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 150;
            // 
            // lab_Search
            // 
            this.lab_Search.BackColor = System.Drawing.Color.Transparent;
            this.lab_Search.Font = new System.Drawing.Font("B Nazanin", 24F, System.Drawing.FontStyle.Bold);
            this.lab_Search.Location = new System.Drawing.Point(3, 3);
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(595, 77);
            this.lab_Search.TabIndex = 13;
            this.lab_Search.TitleText = "";
            this.lab_Search.Visible = false;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(715, 144);
            this.amin8BubbleBar1.TabIndex = 19;
            this.amin8BubbleBar1.TabStop = false;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.BubbleButtons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عمليات";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.TooltipText = "حذف";
            this.mbtnDeleteAll.Image = global::Elsanex.Properties.Resources.DeleteAll48x48;
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "حذف";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 444);
            this.panel1.TabIndex = 20;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.Font = new System.Drawing.Font("B Nazanin", 12F);
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 144);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(715, 300);
            this.amin8GroupPanel1.TabIndex = 21;
            // 
            // Browse_PriceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 444);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "Browse_PriceList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "لیست قیمت";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_PriceList_FormClosing);
            this.Load += new System.EventHandler(this.Browse_PriceList_Load);
            this.Shown += new System.EventHandler(this.Browse_PriceList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_PriceList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewCheckBoxColumn btn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDPriceList;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
    }
}
