namespace Elsanex
{
    partial class BrowseItemNotExistsInNewDoreh
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new UserControls.UCButton();
            this.btnGhabol = new UserControls.UCButton();
            this.amin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.ForeColor = System.Drawing.Color.Black;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Padding = new System.Windows.Forms.Padding(3, 23, 3, 45);
            this.amin8GroupPanel1.Size = new System.Drawing.Size(1091, 431);
            this.amin8GroupPanel1.TabIndex = 5;
            this.amin8GroupPanel1.Text = "لیست فاکتورهای بدون صورتحساب بعد از تاریخ تغییر تعرفه";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Enabled = true;
            this.dataGridView1.Location = new System.Drawing.Point(3, 23);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.Size = new System.Drawing.Size(1085, 363);
            this.dataGridView1.TabIndex = 4;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSearch.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.lblSearch.Location = new System.Drawing.Point(3, 23);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblSearch.Size = new System.Drawing.Size(3, 23);
            this.lblSearch.TabIndex = 277;
            this.lblSearch.Text = ":";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnGhabol);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 431);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1091, 43);
            this.panel2.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("B Nazanin", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(131, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGhabol
            // 
            this.btnGhabol.BackColor = System.Drawing.Color.Transparent;
            this.btnGhabol.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnGhabol.Font = new System.Drawing.Font("B Nazanin", 12F, System.Drawing.FontStyle.Bold);
            this.btnGhabol.ForeColor = System.Drawing.Color.White;
            this.btnGhabol.Location = new System.Drawing.Point(226, 6);
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Size = new System.Drawing.Size(89, 30);
            this.btnGhabol.TabIndex = 7;
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.UseVisualStyleBackColor = false;
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // BrowseItemNotExistsInNewDoreh
            // 
            this.ClientSize = new System.Drawing.Size(1091, 474);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Name = "BrowseItemNotExistsInNewDoreh";
            this.Text = "لیست فاکتورهای بدون صورتحساب";
            this.Load += new System.EventHandler(this.BrowseItemNotExistsInNewDoreh_Load);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.amin8GroupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Elsanex.NewAmin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnGhabol;
    }
}
