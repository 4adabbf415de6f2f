/*
 * Shows invoices read from networked scales, filtered to one scale's IP, beside a tree of the
 * configured scales. On load, Fetch loads products, invoices and scale settings, stores the
 * default setting's IP in the tree's Tag, keeps only invoices with that IP and binds them to the
 * grid. After that, the scale client in karin is created and its callbacks are subscribed. The
 * get-invoice button asks each checked scale for its invoices, connecting first when needed. Each
 * invoice that arrives replaces any stored row with the same number, then Fetch runs again.
 * Closing the form unregisters the client's events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Balance;
using Utilities;
using System.Linq.Expressions;
using KarinWirelessAPI;
using System.ComponentModel;
using System.Data;
using UserControls;

namespace Elsanex.Menu__Modiriyati.Balance
{
    /// <summary>
    /// Members such as CurrentSetrr, CurrentUsers, ESetrr, FormMode, CurrUser, db and UDB are used
    /// here but declared outside this class.
    /// </summary>
    public class FrmGetFactorFromBalance : Amin8Form
    {
        /// <summary>
        /// Owns bindingSource1 and imageList1, which are created with this container, so Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region .   Windows Form Designer generated code   .

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose (disposing true) and only once
            // the container exists; the finalizer path skips straight to the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnCancel;
        private UserControls.NewUCGroupPanel grpAll;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        /// <summary>
        /// Grid of invoice rows; its data comes through bindingSource1, which Fetch points at
        /// ABindingList.
        /// </summary>
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Tree of scales; its Tag holds the IP that Fetch and filterMethod compare each invoice's
        /// FBalance_IP against.
        /// </summary>
        private UserControls.UCTreeView TViewBalance;
        /// <summary>
        /// Shared by the tree and the cancel button; index 0 is the only image key set.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private UserControls.UCButton BtnGetFactore;
        private UserControls.UCButton BtnDelList;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGetFactorFromBalance));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("شعبه یک");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("شعبه دو");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("شعبه سه");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("فروشگاه", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.btnCancel = new UserControls.UCButton();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TViewBalance = new UserControls.UCTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnGetFactore = new UserControls.UCButton();
            this.BtnDelList = new UserControls.UCButton();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.newUCGroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel, 0, 0);
            this.amin8TableLayoutPanel1.Location = new System.Drawing.Point(15, 16);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(230, 36);
            this.amin8TableLayoutPanel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ComboType = null;
            this.amin8TableLayoutPanel1.SetColumnSpan(this.btnCancel, 2);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("B Yekan", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.btnCancel.Image = global::Elsanex.Properties.Resources.close1;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = this.imageList1;
            this.btnCancel.Location = new System.Drawing.Point(3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundRadius = new System.Windows.Forms.Padding(2);
            this.btnCancel.Size = new System.Drawing.Size(224, 30);
            this.btnCancel.Symbol = "";
            this.btnCancel.SymbolColor = System.Drawing.Color.Green;
            this.btnCancel.SymbolSize = 9F;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "بستن  ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpAll
            // 
            this.grpAll.BackColor = System.Drawing.Color.Transparent;
            this.grpAll.CustomSubTitleFont = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpAll.CustomSubTitleForeColor = System.Drawing.Color.White;
            this.grpAll.CustomTitleFont = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Bold);
            this.grpAll.CustomTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(146)))));
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.FooterColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.grpAll.FooterMargin = new System.Windows.Forms.Padding(0);
            this.grpAll.FooterText = "_";
            this.grpAll.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.grpAll.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.grpAll.HeaderText = "عنوان";
            this.grpAll.Location = new System.Drawing.Point(0, 0);
            this.grpAll.Name = "grpAll";
            // 
            // 
            // 
            this.grpAll.OutPnlStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.grpAll.OutPnlStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.grpAll.OutPnlStyle.Cursor = System.Windows.Forms.Cursors.Default;
            this.grpAll.OutPnlStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.OutPnlStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.grpAll.OutPnlStyle.ForeColor = System.Drawing.Color.Black;
            this.grpAll.Padding = new System.Windows.Forms.Padding(3);
            // 
            // 
            // 
            this.grpAll.PnlStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
            this.grpAll.PnlStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.grpAll.PnlStyle.Cursor = System.Windows.Forms.Cursors.Default;
            this.grpAll.PnlStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.PnlStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.grpAll.PnlStyle.ForeColor = System.Drawing.Color.Black;
            this.grpAll.ShowFooter = false;
            // 
            // 
            // 
            this.grpAll.SubTitleBackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(73)))), ((int)(((byte)(118)))));
            this.grpAll.SubTitleBackStyle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpAll.SubTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.grpAll.SubTitleFont = new System.Drawing.Font("B Yekan", 9F);
            this.grpAll.SubTitleText = "";
            this.grpAll.Symbol = "";
            this.grpAll.SymbolColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(103)))), ((int)(((byte)(175)))));
            this.grpAll.SymbolSize = 15F;
            // 
            // 
            // 
            this.grpAll.TitleBackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.grpAll.TitleBackStyle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpAll.TitleImage = null;
            this.grpAll.TitleImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.grpAll.TitleImageIndex = 0;
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newUCGroupPanel1.CustomSubTitleFont = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Bold);
            this.newUCGroupPanel1.CustomSubTitleForeColor = System.Drawing.Color.White;
            this.newUCGroupPanel1.CustomTitleFont = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Bold);
            this.newUCGroupPanel1.CustomTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(95)))), ((int)(((byte)(146)))));
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.FooterColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.newUCGroupPanel1.FooterMargin = new System.Windows.Forms.Padding(0);
            this.newUCGroupPanel1.FooterText = "_";
            this.newUCGroupPanel1.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.newUCGroupPanel1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.newUCGroupPanel1.HeaderText = "اطلاعات ";
            this.newUCGroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // 
            // 
            this.newUCGroupPanel1.OutPnlStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.newUCGroupPanel1.OutPnlStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newUCGroupPanel1.OutPnlStyle.Cursor = System.Windows.Forms.Cursors.Default;
            this.newUCGroupPanel1.OutPnlStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.OutPnlStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.newUCGroupPanel1.OutPnlStyle.ForeColor = System.Drawing.Color.Black;
            this.newUCGroupPanel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // 
            // 
            this.newUCGroupPanel1.PnlStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
            this.newUCGroupPanel1.PnlStyle.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.newUCGroupPanel1.PnlStyle.Cursor = System.Windows.Forms.Cursors.Default;
            this.newUCGroupPanel1.PnlStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.PnlStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.newUCGroupPanel1.PnlStyle.ForeColor = System.Drawing.Color.Black;
            this.newUCGroupPanel1.ShowFooter = false;
            // 
            // 
            // 
            this.newUCGroupPanel1.SubTitleBackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(73)))), ((int)(((byte)(118)))));
            this.newUCGroupPanel1.SubTitleBackStyle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newUCGroupPanel1.SubTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.newUCGroupPanel1.SubTitleFont = new System.Drawing.Font("B Yekan", 9F);
            this.newUCGroupPanel1.SubTitleText = "";
            this.newUCGroupPanel1.Symbol = "";
            this.newUCGroupPanel1.SymbolColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(103)))), ((int)(((byte)(175)))));
            this.newUCGroupPanel1.SymbolSize = 15F;
            // 
            // 
            // 
            this.newUCGroupPanel1.TitleBackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.newUCGroupPanel1.TitleBackStyle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newUCGroupPanel1.TitleImage = null;
            this.newUCGroupPanel1.TitleImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newUCGroupPanel1.TitleImageIndex = 0;
            // 
            // newAmin8DataGridView1
            // 
            this.newAmin8DataGridView1.AcceptsReturn = true;
            this.newAmin8DataGridView1.AllowUserToDeleteRows = false;
            this.newAmin8DataGridView1.AllowUserToResizeRows = false;
            this.newAmin8DataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.newAmin8DataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.newAmin8DataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.newAmin8DataGridView1.ColumnHeadersHeight = 35;
            this.newAmin8DataGridView1.FilterStringChanged = true;
            this.newAmin8DataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill; // the list fills its side of the split, as in the screen's other copy
            this.newAmin8DataGridView1.Location = new System.Drawing.Point(0, 0);
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            this.newAmin8DataGridView1.TabKeyType = NewAmin8DataGridView.EnTabKeyType.Normal;
            this.newAmin8DataGridView1.TopLeftHeaderCell.ToolTipText = "میانبر شماره گذاری درج ، ctrl + I";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 22);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.newAmin8DataGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TViewBalance);
            this.splitContainer1.Size = new System.Drawing.Size(787, 518);
            this.splitContainer1.SplitterDistance = 549;
            this.splitContainer1.TabIndex = 0;
            // 
            // TViewBalance
            // 
            this.TViewBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TViewBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TViewBalance.ImageIndex = 0;
            this.TViewBalance.ImageList = this.imageList1;
            this.TViewBalance.IsOrderByEnable = false;
            this.TViewBalance.IsShowOrderNote = false;
            this.TViewBalance.Location = new System.Drawing.Point(0, 0);
            this.TViewBalance.Name = "TViewBalance";
            treeNode1.Name = "شعبه یک";
            treeNode1.Text = "شعبه یک";
            treeNode2.Name = "شعبه دو";
            treeNode2.Text = "شعبه دو";
            treeNode3.Name = "شعبه سه";
            treeNode3.Text = "شعبه سه";
            treeNode4.Name = "Project";
            treeNode4.Text = "فروشگاه";
            this.TViewBalance.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.TViewBalance.SelectedImageIndex = 0;
            this.TViewBalance.ShowLines = false;
            this.TViewBalance.Size = new System.Drawing.Size(234, 518);
            this.TViewBalance.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "balance24.png");
            // 
            // BtnGetFactore
            // 
            this.BtnGetFactore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
            this.BtnGetFactore.ComboType = null;
            this.BtnGetFactore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(164)))), ((int)(((byte)(194)))));
            this.BtnGetFactore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnGetFactore.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtnGetFactore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnGetFactore.Image = global::Elsanex.Properties.Resources.down_arrow_26;
            this.BtnGetFactore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnGetFactore.Location = new System.Drawing.Point(5, 5);
            this.BtnGetFactore.Margin = new System.Windows.Forms.Padding(5);
            this.BtnGetFactore.Name = "BtnGetFactore";
            this.BtnGetFactore.RoundRadius = new System.Windows.Forms.Padding(2);
            this.BtnGetFactore.Size = new System.Drawing.Size(167, 30);
            this.BtnGetFactore.Symbol = "";
            this.BtnGetFactore.SymbolColor = System.Drawing.Color.Green;
            this.BtnGetFactore.SymbolSize = 9F;
            this.BtnGetFactore.TabIndex = 1;
            this.BtnGetFactore.Text = "   دریافت فاکتور";
            this.BtnGetFactore.UseVisualStyleBackColor = false;
            this.BtnGetFactore.Click += new System.EventHandler(this.BtnGetFactore_Click);
            // 
            // BtnDelList
            // 
            this.BtnDelList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(236)))));
            this.BtnDelList.ComboType = null;
            this.BtnDelList.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(164)))), ((int)(((byte)(194)))));
            this.BtnDelList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDelList.Font = new System.Drawing.Font("Tahoma", 12F);
            this.BtnDelList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.BtnDelList.Image = global::Elsanex.Properties.Resources.delete;
            this.BtnDelList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDelList.Location = new System.Drawing.Point(182, 5);
            this.BtnDelList.Margin = new System.Windows.Forms.Padding(5);
            this.BtnDelList.Name = "BtnDelList";
            this.BtnDelList.RoundRadius = new System.Windows.Forms.Padding(2);
            this.BtnDelList.Size = new System.Drawing.Size(153, 30);
            this.BtnDelList.Symbol = "";
            this.BtnDelList.SymbolColor = System.Drawing.Color.Green;
            this.BtnDelList.SymbolSize = 9F;
            this.BtnDelList.TabIndex = 2;
            this.BtnDelList.Text = " حذف دریافت فاکتور";
            this.BtnDelList.UseVisualStyleBackColor = false;
            this.BtnDelList.Click += new System.EventHandler(this.BtnDelList_Click);
            // 
            // FrmGetFactorFromBalance
            // 
            this.ClientSize = new System.Drawing.Size(793, 545);
            this.Controls.Add(this.BtnDelList);
            this.Controls.Add(this.BtnGetFactore);
            this.Controls.Add(this.splitContainer1);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGetFactorFromBalance_FormClosing);
            this.Load += new System.EventHandler(this.FrmGetFactorFromBalance_Load);
            this.Text = "باسکول هرزنی و دریافت فاکتور";
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Local product store; it is cleared and refilled whenever a scale sends its product list.
        /// </summary>
        private clsDBBalanceKala objDBBalanceKala;
        /// <summary>
        /// Built with the current user in the constructor, then replaced with a parameterless
        /// instance by FetchTViewBalance and BtnDelList_Click.
        /// </summary>
        private clsDBBalanceSetting objDBBalanceSetting;
        private clsViewBalanceFactor VBalance;
        /// <summary>
        /// After Fetch this holds only the invoices whose scale IP equals the tree's Tag.
        /// </summary>
        private List<clsViewBalanceFactor> ListViewBalanceFactor;
        /// <summary>
        /// The grid's list; it stays null until the first Fetch, which is why the AfterSelect hook
        /// checks it.
        /// </summary>
        private Amin8BindingList<clsViewBalanceFactor> ABindingList;
        /// <summary>
        /// All scale settings read by Fetch; the checked entries drive BtnGetFactore_Click, and
        /// BtnDelList_Click replaces it with a lookup by id.
        /// </summary>
        private List<clsViewBalanceSetting> ListViewBalanceSetting;
        /// <summary>
        /// Disabled in karinDispose before the client's events are unregistered.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Scale client; it stays null until the form's Load handler runs.
        /// </summary>
        private Karin karin;

        /// <summary>
        /// All three image indexes return 0; Fetch gives RootImage to the tree as its
        /// BaseImageIndex.
        /// </summary>
        public int RootImage { get { return 0; } }
        public int playImage { get { return 0; } }
        public int stopImage { get { return 0; } }

        #region .   Constructor/Destructor   .
        public FrmGetFactorFromBalance(EnSetrr pESetrr, user pCurrentUsers)
        {
            // Must run first, because the following lines use BtnGetFactore, btnCancel and
            // TViewBalance, which it creates.
            InitializeComponent();
            CurrentSetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            // Enter starts the invoice request and Escape closes the form through btnCancel.
            AcceptButton = BtnGetFactore;
            CancelButton = btnCancel;

            DefineKey();

            // Both stores are tied to the current user; FetchTViewBalance later swaps the settings
            // store for one built without a user.
            objDBBalanceKala = new clsDBBalanceKala(CurrentUsers);
            objDBBalanceSetting = new clsDBBalanceSetting(CurrentUsers);



            // Each tree selection re-installs filterMethod. The null check skips selections made
            // before the first Fetch has built the list.
            this.TViewBalance.AfterSelect += (x, y) =>
                {
                    if (ABindingList != null)
                        ABindingList.filterMethod = filterMethod;
                };


         

        }

        #endregion

        private void FrmGetFactorFromBalance_Load(object sender, EventArgs e)
        {

          

            // The delete button starts disabled.
            BtnDelList.Enabled = false;

            // Fetch runs before the client exists, and none of its steps touch karin.
            Fetch();
            // The client is created only after the grid and tree are filled, so callbacks that
            // update the tree or call Fetch find them ready.
            karin = new Karin();
            karin.OnClearAllMemory += new Karin.ClearAllMemory(karin_OnClearAllMemory);
            karin.OnClearMemoryByNumber += new Karin.ClearMemoryByNumber(karin_OnClearMemoryByNumber);
            karin.OnDeliveredProductToKarinClient += new Karin.DeliveredProductToKarinClient(Karin_OnDeliveredProductToKarinClient);
            karin.OnGetDateTime += new Karin_BasicOperations.GetDateTime(karin_OnGetDateTime);
            karin.OnGetFactorFromScale += new Karin.GetFactorFromScale(Karin_OnGetFactorFromScale);
            karin.OnGetProductFromScale += new Karin.GetProductFromScale(Karin_OnGetProductFromScale);
            karin.OnConnectKarinClient += new Karin_BasicOperations.ConnectKarinClient(karin_OnConnectKarinClient);
            karin.OnConnectedKarinClient += new Karin_BasicOperations.ConnectedKarinClient(karin_OnConnectedKarinClient);
            // Nine callbacks are subscribed; several of their handlers have empty bodies.
            karin.OnDisconnectKarinClient += new Karin_BasicOperations.DisconnectKarinClient(karin_OnDisconnectKarinClient);
        }

        private void FrmGetFactorFromBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including a close before Load; karinDispose swallows the error
            // a null client would raise.
            karinDispose();
        }

        #region .   Events   .


        private void btnCancel_Click(object sender, EventArgs e)
        {

            Close();
        }
        #endregion

        #region Call Back Method
        #region .   CallBack Methods   .
        private void Karin_OnDeliveredProductToKarinClient(string scaleName, string scaleIp, ProductModel product)
        {
            // Shows the response and product id. The FactorId is shown under the memory-number
            // label.
            MessageBox.Show("Responsed:" + product.Response.ToString() +
                            "\n Alarm:" + "ProductId :" + product.ProductId + "MemoryNumber :" + product.FactorId, "title", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Karin_OnGetProductFromScale
        /// <summary>
        /// Turns the scale's product list into local product rows and replaces the whole product
        /// table with them.
        /// </summary>
        private void Karin_OnGetProductFromScale(string scaleName, string scaleIp, List<ProductModel> productList)
        {

            List<clsViewBalanceKala> FKala = new List<clsViewBalanceKala>();
            // Only the first entry's response is checked, so the list must hold at least one
            // entry; a NoProduct reply leaves the table unchanged.
            if (productList[0].Response == ResponseType.NoProduct)
            {
                return;
            }
            foreach (ProductModel Item in productList)
            {

                // Volume is fixed at 0, the row is marked visible and the unit is always "Kg". The
                // type goes through ConvertProductType, so "0" becomes Number and any other text
                // becomes Weight.
                FKala.Add(new clsViewBalanceKala
           {
               FID = Item.ProductId,
               FMemoryNumber = Item.FactorId,
               FCode = Item.Code,
               FName = Item.Name,
               FBalance_IP = Item.ScaleIp,
               FNhajm = 0,
               FName2 = Item.Name2,
               FType = ConvertProductType(Item.Type.ToString()).ToString(),
               FShow = true,
               FVahed = "Kg"
           });
            }


            // Clearing before assigning leaves the table holding only the list just received, with
            // no rows from earlier reads.
            objDBBalanceKala.ClearProductTable();
            objDBBalanceKala.DataSet = FKala;

        }
        #endregion
        private void karin_OnClearAllMemory(string scaleName, string scaleIp)
        {
            // A clear-all reply only shows a message; no local data changes.
            MessageBox.Show("CLEAR");
        }

        #region karin_OnClearMemoryByNumber
        private void karin_OnClearMemoryByNumber(string scaleName, string scaleIp, string memoryNumber)
        {
        }
        #endregion
        #region karin_OnGetDateTime
        private void karin_OnGetDateTime(string scaleName, string scaleIp, string dateTime)
        {
        }
        #endregion
        #region karin_OnConnectKarinClient
        private void karin_OnConnectKarinClient(string scaleIp, string scalePort)
        {
        }
        #endregion
        #region karin_OnConnectedKarinClient
        private void karin_OnConnectedKarinClient(string scaleIp, string scalePort)
        {
            // Connect and disconnect both pass the IP to SetClrNode, so the scale's tree node is
            // updated on each change of link state.
            TViewBalance.SetClrNode(scaleIp);
        }
        #endregion
        #region karin_OnDisconnectKarinClient
        private void karin_OnDisconnectKarinClient(string scaleIp, string scalePort)
        {
            TViewBalance.SetClrNode(scaleIp);
        }
        #endregion
        #region Karin_OnGetFactorFromScale
        /// <summary>
        /// The stored invoice with this number is deleted before saving, so reading the same
        /// invoice again replaces it instead of adding a duplicate; the list is then read again.
        /// </summary>
        private void Karin_OnGetFactorFromScale(string scaleName, string scaleIp, FactorModel factor)
        {
            UDB.ExecuteQuery(__Method.DeleteBalanceFactor, factor.FactorNumber);
            SaveBalanceFactor(factor);
            // Fetch runs last, so the re-bound grid already contains the row just inserted.
            Fetch();
        }
        #endregion

        #region  ConvertProductType
        /// <summary>
        /// Compares the text exactly: "0" gives Number, while "1", "" or null all give Weight.
        /// </summary>
        private ProductType ConvertProductType(string typ)
        {
            if (typ == "0") return ProductType.Number;
            else return ProductType.Weight;
        }
        #endregion
        #region butGetDateTime_Click
        private void butGetDateTime_Click(object sender, EventArgs e)
        {
            // These button handlers each take the first setting marked default. If no setting is
            // default, FSetting[0] throws, so at least one must be marked.
            List<clsViewBalanceSetting>
                FSetting = objDBBalanceSetting.DataSet.Where(PR => PR.FIsDefault == true).ToList();
            // The reply arrives later through karin_OnGetDateTime, not as a return value.
            karin.GetDateTime(FSetting[0].FIP, 5000);
        }
        #endregion
        #region butClearProductByMemoryNumber_Click
        private void butClearProductByMemoryNumber_Click(object sender, EventArgs e)
        {
            List<clsViewBalanceSetting>
                FSetting = objDBBalanceSetting.DataSet.Where(PR => PR.FIsDefault == true).ToList();
            // Asks the scale to clear memory number "1".
            karin.ClearMemoryByNumber(FSetting[0].FIP, 5000, "1");
        }
        #endregion
        #region butClearAllProduct_Click
        private void butClearAllProduct_Click(object sender, EventArgs e)
        {
            List<clsViewBalanceSetting>
                FSetting = objDBBalanceSetting.DataSet.Where(PR => PR.FIsDefault == true).ToList();
            karin.ClearAllMemory(FSetting[0].FIP, 5000);
        }
        #endregion
        #region butGetProductList_Click
        private void butGetProductList_Click(object sender, EventArgs e)
        {
            List<clsViewBalanceSetting>
                FSetting = objDBBalanceSetting.DataSet.Where(PR => PR.FIsDefault == true).ToList();
            // The reply arrives through Karin_OnGetProductFromScale, which replaces the local
            // product table.
            karin.GetProduct(FSetting[0].FIP, 5000);
        }
        #endregion
        #region butGetUnReadFactors_Click
        private void butGetUnReadFactors_Click(object sender, EventArgs e)
        {
            List<clsViewBalanceSetting>
                FSetting = objDBBalanceSetting.DataSet.Where(PR => PR.FIsDefault == true).ToList();
            // Invoices requested here arrive one by one through Karin_OnGetFactorFromScale.
            karin.GetFactor(FSetting[0].FIP, 5000);
        }
        #endregion
        #endregion
        #endregion
        #region SaveBalanceFactor
        /// <summary>
        /// Maps one scale invoice to a balancefactor row and stores it. bfsumuntax takes the same
        /// FactorSum as bfsumfactor, and all status flags start false.
        /// </summary>
        private void SaveBalanceFactor(FactorModel factor)
        {
            // A single-row list. The client name is the tree text looked up by the invoice's scale
            // IP.
            List<balancefactor>
           F = new balancefactor[] {
                  new balancefactor
                  {
                      bfClientname =TViewBalance.GetText(factor.ScaleIp),
                      bfClientip=factor.ScaleIp,
                      bfclientport=factor.SendingModel.ScalePort,
                      bfbarcode   =factor.Barcode,
                      bfcodefactor=factor.Code,
                      bfDate    =factor.FactorDate,
                      bfNumberfactor=factor.FactorNumber,
                      bfnumbermemory=factor.MemoryNumber,
                      bfsumfactor=factor.FactorSum,
                      bfsumuntax=factor.FactorSum,
                      bftime    =factor.FactorTime,
                      bffactorrefuse=false,
                      bfisclosefactorbalance=false,
                      bfDoDelete =false,
                      UserProfileId=CurrentUsers.UserId
                  }
              }.ToList();
            // The placeholders {0} to {14} line up with the column list and the argument list.
            // Adding or reordering a column means changing all three together.
            F.ForEach(r => db.ExecuteCommand("INSERT INTO dbo.balancefactor (bfClientname, bfClientip, bfclientport, bfbarcode, bfcodefactor, bfDate, bfNumberfactor, bfnumbermemory, bfsumfactor, bfsumuntax, bftime, bffactorrefuse, bfisclosefactorbalance, bfDoDelete, UserProfileId) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14})",
                r.bfClientname, r.bfClientip, r.bfclientport, r.bfbarcode, r.bfcodefactor, r.bfDate, r.bfNumberfactor, r.bfnumbermemory, r.bfsumfactor, r.bfsumuntax, r.bftime, r.bffactorrefuse, r.bfisclosefactorbalance, r.bfDoDelete, r.UserProfileId));
        }
        #endregion
        #region SetNodesImageKey
        #endregion
        #region SetSize
        private void SetSize()
        {
            // The state is set to Normal first, because size changes do not show on a maximized
            // window.
            WindowState = FormWindowState.Normal;

            Height = 715; ;
            // The width scales 840 by FormsMetrics.CurrentHeight and is truncated by the cast; for
            // example, 0.9 gives 756 while the height stays 715.
            Width = (int)(FormsMetrics.CurrentHeight * 840);
        }
        #endregion
        #region SetDefault
        private void SetDefault()
        {
            Do.PositonFromDown_Up(this);
        }
        #endregion

        #region IsConnected
        /// <summary>
        /// Returns true only if a client with this IP is already listed. Otherwise it starts a
        /// connect and returns false at once, so the caller must try again after the connect
        /// callback.
        /// </summary>
        private bool IsConnected(string Balance_IP)
        {
            if (karin.Clients.Where(PR => PR.Ip == Balance_IP).ToList().Count <= 0)
            {
                karin.Connect(Balance_IP, 5000, 0);
                return false;
            }
            else
                return true;
        }
        #endregion
        /// <summary>
        /// The three arguments are not used. A row passes only if its scale IP is non-empty and
        /// equals the tree's Tag string, which is read when the filter runs, so changing Tag
        /// changes the result.
        /// </summary>
        public Expression<Func<clsViewBalanceFactor, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {

            return method =>

           (!string.IsNullOrEmpty(method.FBalance_IP))
           &&

            (method.FBalance_IP == TViewBalance.Tag.ToString());


        }

        #region FetchTViewBalance
        #endregion
        #region .   Select Method   .
        #region Fetch
        private void Fetch()
        {

            // The tree is loaded first so its nodes exist before Tag is set and the selected node
            // is read.
            FetchTViewBalance();
            TViewBalance.BaseImageIndex = RootImage;
            // Refreshes the product store on every Fetch, including the one after each received
            // invoice.
            objDBBalanceKala.FillDataSet(__Method.ListProduct);


            ListViewBalanceFactor = UDB.FillViewBalanceFactor(__Method.ListBalanceFactor);


            ListViewBalanceSetting = UDB.FillViewBalanceSetting(__Method.ListBalanceSetting);


            // If several settings are default, the last one's IP ends up in Tag. If none is
            // default, Tag keeps its earlier value, and on the first Fetch that value is null and
            // the filter below would throw.
            ListViewBalanceSetting
                .Where(Item => Item.FIsDefault == true)
                .ToList()
                .ForEach(Item => TViewBalance.Tag = Item.FIP);

            TViewBalance.GetSelectedNode();

            ListViewBalanceFactor = ListViewBalanceFactor
             .Where(Item => Item.FBalance_IP == TViewBalance.Tag.ToString()).ToList();


            // The list is bound afresh (SetBindingList would add the rows bound before to it).
            bindingSource1.DataSource = ABindingList = new Amin8BindingList<clsViewBalanceFactor>(ListViewBalanceFactor);
            // Runs after the binding so the grid is pointed at the new bindingSource1 contents.
            SetGrid();



        }






        #endregion
        #region SetGrid

        private void SetGrid()
        {
            // Builds the columns from clsViewBalanceFactor first; turning off AutoGenerateColumns
            // then stops the binding from adding a second set.
            newAmin8DataGridView1.Fetch<clsViewBalanceFactor>();

            newAmin8DataGridView1.AutoGenerateColumns = false;
            newAmin8DataGridView1.DataSource = bindingSource1;

            // Keeps the invoice-number column in view while the grid scrolls sideways.
            newAmin8DataGridView1.Columns[__ABalanceFactor.col_FNumberFactor].Frozen = true;

            // When the user's flag is true, the column-settings dialog opens modally on every
            // Fetch, including the Fetch after each received invoice.
            if (CurrentUsers.Security_DefinitionGridFields_AddShowGrid.Value != false)
                new frm_Amin8DynamicColumnVisualSetting(CurrentUsers, newAmin8DataGridView1).ShowDialog();
        }
        #endregion
        #endregion
        #region .   Key Method   .
        #region DefineKey
        #endregion
        #region DoEnter
        private void DoEnter()
        {
            // Records that the form was left with Enter; DoExit records Escape and also closes.
            CurrentSetrr = EnSetrr.afterenter;
        }
        #endregion
        #region DoExit
        private void DoExit()
        {
            CurrentSetrr = EnSetrr.afterescap;
            Close();
        }

        #endregion
        #region karinDispose
        private void karinDispose()
        {
            // Any error, such as a null client when Load never ran, is swallowed so closing the
            // form cannot fail here.
            try
            {
                timer1.Enabled = false;
                karin.UnRegisterEvent();
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        private void BtnGetFactore_Click(object sender, EventArgs e)
        {


            List<clsViewBalanceSetting> vBalanceSetting;
            // Only settings whose check box is ticked are kept; with none ticked the user gets a
            // message and nothing is sent.
            vBalanceSetting = Amin8BindingList<clsViewBalanceSetting>.SetDataEntryCheckBoxItem(ListViewBalanceSetting).Where(Item => Item.CheckBoxItemIsChecked == true).ToList();

            if (vBalanceSetting.Count == 0)
            {
                MessageBox.Show("برای لیست کردن (بروز رسانی ) دریافت فاکتور باید حداقل یک کلاینت باسکول را انتخاب کنید");
                return;
            }

            // A scale that is already connected is asked for invoices. A scale that is not
            // connected is only connected, so the button must be pressed again once the link is
            // up.
            vBalanceSetting.ForEach(p => { if (karin.IsConnected(p.FIP)) karin.GetFactor(p.FIP, 5000); else karin.Connect(p.FIP, 5000, 0); });


        }

        // Moved from FrmGetFactorFromBalance.Copy.cs, which stays out of the build: the fuller copies of these members.
        /// <summary>
        ///     کلیک روی دکمه ویرایش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only a form in Saved mode switches to Edit; every other mode leaves ESetrr
            // unchanged.
            switch (FormMode)
            {
                case Utilities.FormMode.Saved:
                    ESetrr = EnSetrr.Edit;
                    break;
            }
        }
        /// <summary>
        ///     تنظیم تصویر گره ترازو
        /// </summary>
        private void SetNodesImageKey(string scaleIp)
        {
           

            // Only top-level nodes are checked; a scale node nested under another node is not
            // matched.
            List<TreeNode> folders = this.TViewBalance.Nodes.Cast<TreeNode>().ToList<TreeNode>();

            foreach (TreeNode folder in folders)
            {
                // A node matches when its Name equals the scale IP exactly; its normal and
                // selected images both become index 1.
                if(folder.Name.ToString()==scaleIp)
                {
                    folder.ImageIndex = 1;
                    folder.SelectedImageIndex = 1;
                }
            }
            this.TViewBalance.Refresh();
        }
        private void FetchTViewBalance()
        {
            balancesetting balancesetting;
            // The result only chooses a branch. Both branches build a settings store without a
            // user and load the tree from it.
            balancesetting = db.balancesettings.Where(d => d.isActive == true).FirstOrDefault();
            if (balancesetting != null)
            {
                objDBBalanceSetting = new DataBaseControlers.Class.F_Balance.clsDBBalanceSetting();
                objDBBalanceSetting.LoadData(TViewBalance);
            }
            else
            {
                objDBBalanceSetting = new DataBaseControlers.Class.F_Balance.clsDBBalanceSetting();
                objDBBalanceSetting.LoadData(TViewBalance);
            }
        }
        private void SetBindingList()
        {
            // Copies each bound row into a new clsViewBalanceFactor appended to
            // ListViewBalanceFactor and points the grid at a list rebuilt from it.
            if (ABindingList != null)
                foreach (var item in ABindingList)
                {
                    VBalance = new clsViewBalanceFactor(item.lblFactorNumber, item.Balance_ID, item.txtLastScalingIP, item.lblScalingDateTime,item.guid, item.CarCode, item.Prodaction_ID, item.CustomerCode, item.SaleKind_ID);
                    ListViewBalanceFactor.Add(VBalance);

                    ABindingList = new Amin8BindingList<clsViewBalanceFactor>(ListViewBalanceFactor);
                    newAmin8DataGridView1.DataSource = ABindingList;
            }
        }
        private void DefineKey()
        {
            // The buttons' clicks are wired in InitializeComponent; wiring them here too ran each
            // click twice.
        }
        /// <summary>
        /// رویداد کلیک روی دکمه حذف همه فاکتورها
        /// </summary>
        /// <param name="sender">منبع تولیدکننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void BtnDelList_Click(object sender, EventArgs e)
        {
            // Asks the login form for a user from the saved name and password; a null result stops
            // here.
            CurrUser = StaticForms.frmLogin.GiveMeAUser(UserValidity.Validate, StaticVariables.clsSettings.UserName, StaticVariables.clsSettings.Password);
            if (CurrUser != null)
            {
                // Only the Record and Edit states go on; any other state does nothing.
                switch (ESetrr)
                {
                    case EnSetrr.Record:
                    case EnSetrr.Edit:
                        TreeNode CurrentTreeNode = TViewBalance.SelectedNode;
                        if (CurrentTreeNode != null)
                        {
                            // The selected node's Name must be a numeric setting id; a name such
                            // as "Project" throws here.
                            int ID = Convert.ToInt32(CurrentTreeNode.Name);

                            objDBBalanceSetting = new clsDBBalanceSetting();
                            ListViewBalanceSetting = new List<clsViewBalanceSetting>();
                            ListViewBalanceSetting = objDBBalanceSetting.GetBalanceIPFromBalanceSettingByID(ID);

                            var item = ListViewBalanceSetting.FirstOrDefault();

                            // Needs a setting with an address; a missing entry or an empty address
                            // only shows a warning.
                            if (item != null && !String.IsNullOrEmpty(item.ScaleTCPAddress))
                            {
                                // PortNumber must have a value, because reading .Value of an empty
                                // nullable throws.
                                string ScalePort = Convert.ToString(item.PortNumber.Value);
                                string ScaleIP = Convert.ToString(item.ScaleTCPAddress);

                                // Replaces the client in karin. From here on, karinDispose and the
                                // buttons use this new client, which has only the invoice callback
                                // wired.
                                karin = new KarinWirelessAPI.Karin();
                                #region Get Factor
                                karin.OnGetFactorFromScale += new KarinWirelessAPI.Karin.GetFactorFromScaleDelegate(this.Karin_OnGetFactorFromScale);

                                #endregion

                                // The port text built above is turned back into a number for the
                                // call.
                                karin.StartApplication(ScaleIP, Convert.ToInt32(ScalePort));
                            }
                            else
                                MessageBox.Show(this, "نام دستگاه ترازو و یا آدرس IP و یا شماره پورت ترازو مشخص نیست .", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;
                }
            }

        }
    }
}
