namespace Elsanex.MiriTro.Menu3__Hesabdari.Annex
{
    using System.Windows.Forms;
    using UserControls;

    // The screen's layout: the date range and search bar over the vouchers grid, the annex files of the
    // chosen voucher under it with their add and delete buttons, and the record navigator.
    partial class frmAddEditDeleteAnnex
    {
        private UCDateInput CCDateT1;
        private UCDateInput CCDateT2;
        private UCBindingNavigator bindingNavigator1;
        private FlowLayoutPanel ucButtonBar1;

        private void LayoutControls()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new BindingSource(this.components);
            this.dsAnnex = new BindingSource(this.components);
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.CCDateT1 = new UCDateInput();
            this.CCDateT2 = new UCDateInput();
            this.ChBoxOnlyAnnex = new MyCheckBox();
            this.lblSearch = new UCLabel();
            this.fennotro8GroupPanel1 = new NewUCGroupPanel(this.components);
            this.splitContainer1 = new SplitContainer();
            this.NADGViewListAsnad = new NewFennotro8DataGridView();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.NADGViewAnnex = new NewFennotro8DataGridView();
            this.colShowAnnex = new DataGridViewButtonColumn();
            this.ucButtonBar1 = new FlowLayoutPanel();
            this.btnAddAnnexFile = new UCButton();
            this.BtnDeleteSelectedAnnexFile = new UCButton();
            this.bindingNavigator1 = new UCBindingNavigator();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();

            this.CCDateT1.Name = "CCDateT1";
            this.CCDateT2.Name = "CCDateT2";
            this.ChBoxOnlyAnnex.Name = "ChBoxOnlyAnnex";
            this.ChBoxOnlyAnnex.Text = "فقط اسناد پیوست دار";
            this.ChBoxOnlyAnnex.AutoSize = true;
            this.ChBoxOnlyAnnex.CheckedChanged += this.ChBoxOnlyAnnex_CheckedChanged;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.AutoSize = true;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Height = 30;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "از تاریخ", AutoSize = true, Anchor = AnchorStyles.Right }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CCDateT1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "تا تاریخ", AutoSize = true, Anchor = AnchorStyles.Right }, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CCDateT2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ChBoxOnlyAnnex, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSearch, 5, 0);

            this.NADGViewListAsnad.Name = "NADGViewListAsnad";
            this.NADGViewListAsnad.Dock = DockStyle.Fill;
            this.NADGViewListAsnad.AutoGenerateColumns = false;
            this.NADGViewListAsnad.Columns.Add(Column("san_no", "شماره سند"));
            this.NADGViewListAsnad.Columns.Add(Column("Radif", "ردیف"));
            this.NADGViewListAsnad.Columns.Add(Column("code_hesab", "کد حساب"));
            this.NADGViewListAsnad.Columns.Add(Column("Onvan", "عنوان حساب"));
            this.NADGViewListAsnad.Columns.Add(Column("sharh2", "شرح"));
            this.NADGViewListAsnad.DataSource = this.ds;
            this.NADGViewListAsnad.CurrentCellChanged += this.NADGViewListAsnad_CurrentCellChanged;

            this.colShowAnnex.Name = "colShowAnnex";
            this.colShowAnnex.HeaderText = "نمایش";
            this.colShowAnnex.Text = "نمایش";
            this.colShowAnnex.UseColumnTextForButtonValue = true;
            this.NADGViewAnnex.Name = "NADGViewAnnex";
            this.NADGViewAnnex.Dock = DockStyle.Fill;
            this.NADGViewAnnex.AutoGenerateColumns = false;
            this.NADGViewAnnex.Columns.Add(Column("AnnexName", "نام پیوست"));
            this.NADGViewAnnex.Columns.Add(this.colShowAnnex);
            this.NADGViewAnnex.DataSource = this.dsAnnex;
            this.NADGViewAnnex.CellClick += this.DGViewRoozChek_CellClick;

            this.btnAddAnnexFile.Name = "btnAddAnnexFile";
            this.btnAddAnnexFile.Text = "افزودن پیوست";
            this.btnAddAnnexFile.AutoSize = true;
            this.btnAddAnnexFile.Click += this.btnAddAnnexFile_Click;
            this.BtnDeleteSelectedAnnexFile.Name = "BtnDeleteSelectedAnnexFile";
            this.BtnDeleteSelectedAnnexFile.Text = "حذف پیوست انتخاب شده";
            this.BtnDeleteSelectedAnnexFile.AutoSize = true;
            this.BtnDeleteSelectedAnnexFile.Click += this.BtnDeleteAnnexFile_Click;
            this.ucButtonBar1.Name = "ucButtonBar1";
            this.ucButtonBar1.Dock = DockStyle.Fill;
            this.ucButtonBar1.FlowDirection = FlowDirection.RightToLeft;
            this.ucButtonBar1.Controls.Add(this.btnAddAnnexFile);
            this.ucButtonBar1.Controls.Add(this.BtnDeleteSelectedAnnexFile);

            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel1.ColumnCount = 1;
            this.ucTableLayoutPanel1.RowCount = 2;
            this.ucTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.ucTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
            this.ucTableLayoutPanel1.Controls.Add(this.NADGViewAnnex, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.ucButtonBar1, 0, 1);

            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.NADGViewListAsnad);
            this.splitContainer1.Panel2.Controls.Add(this.ucTableLayoutPanel1);
            this.fennotro8GroupPanel1.Name = "fennotro8GroupPanel1";
            this.fennotro8GroupPanel1.Title = "پیوست های اسناد";
            this.fennotro8GroupPanel1.Dock = DockStyle.Fill;
            this.fennotro8GroupPanel1.Controls.Add(this.splitContainer1);

            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.Dock = DockStyle.Top;
            this.openFileDialog1.Title = "افزودن پیوست";

            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.bindingNavigator1);
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "پیوست های اسناد";
            this.Load += this.frmAddEditDeleteAnnex_Load;
            this.Shown += this.frmAddEditDeleteAnnex_Shown;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static DataGridViewTextBoxColumn Column(string property, string caption)
        {
            return new DataGridViewTextBoxColumn { Name = property, DataPropertyName = property, HeaderText = caption };
        }
    }
}
