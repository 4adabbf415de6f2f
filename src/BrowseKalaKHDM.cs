/*
 * A read-only dialog that shows a caller-supplied list of clsViewKalaKHDM rows in a grid and the
 * sum of their MablagEntekhsbi values in a footer label. The constructor builds the controls and
 * applies shared grid formatting, then setGrid wraps the list in a binding list, defines the
 * columns, binds it and selects every row. The total is written at the end of setGrid and
 * rewritten whenever the grid raises OnListChanged, and both read from lstbnd. Because setGrid
 * wraps lst, lst must be assigned before setGrid runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public class BrowseKalaKHDM : Amin8Form
    {
        #region Controls

        System.ComponentModel.IContainer components;
        NewUCGroupPanel newAmin8GroupPanel1;
        NewAmin8DataGridView dgv;
        UCTableLayoutPanel amin8TableLayoutPanel1;
        UCLabel la1;
        UCLabel labJamMablagEntekhsbi;
        /// <summary>
        /// Binding list that setGrid builds over lst; it is both the grid's DataSource and the
        /// source of every total, and stays null until setGrid has run.
        /// </summary>
        Amin8BindingList<clsViewKalaKHDM> lstbnd;
        List<clsViewKalaKHDM> lst;



        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid panel fills the form and the two-label footer docks to the bottom; the grid is
        /// read-only with full-row selection, so users cannot add, delete or resize rows.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.labJamMablagEntekhsbi = new UserControls.UCLabel();
            this.newAmin8GroupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgv);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Font = new System.Drawing.Font("B Yagut", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 50);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(1052, 265);
            // 
            // 
            // 
            this.newAmin8GroupPanel1.Style.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.newAmin8GroupPanel1.Style.BackColorGradientAngle = 90;
            this.newAmin8GroupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderBottomWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.newAmin8GroupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderLeftWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderRightWidth = 1;
            this.newAmin8GroupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.newAmin8GroupPanel1.Style.BorderTopWidth = 1;
            this.newAmin8GroupPanel1.Style.CornerDiameter = 4;
            this.newAmin8GroupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.newAmin8GroupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.newAmin8GroupPanel1.Style.TextColor = System.Drawing.SystemColors.ControlText;
            this.newAmin8GroupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.newAmin8GroupPanel1.TabIndex = 3;
            this.newAmin8GroupPanel1.Text = "لیست کالاهای خارج از حداد";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.Font = new System.Drawing.Font("B Yagut", 9.75F);

            this.dgv.Location = new System.Drawing.Point(3, 26);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(1046, 236);
            this.dgv.TabIndex = 0;
            this.dgv.OnListChanged += new ListChanged(this.dgv_OnListChanged);
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.ColumnCount = 2;
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.89552F));
            this.amin8TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.10448F));
            this.amin8TableLayoutPanel1.Controls.Add(this.la1, 0, 0);
            this.amin8TableLayoutPanel1.Controls.Add(this.labJamMablagEntekhsbi, 1, 0);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Location = new System.Drawing.Point(0, 315);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(1052, 33);
            this.amin8TableLayoutPanel1.TabIndex = 2;
            // 
            // la1
            // 
            this.la1.AutoSize = true;
            this.la1.Dock = System.Windows.Forms.DockStyle.Right;
            this.la1.Font = new System.Drawing.Font("B Yagut", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.la1.ForeColor = System.Drawing.Color.Blue;
            this.la1.JustAllowIranianChar = false;
            this.la1.Location = new System.Drawing.Point(423, 0);
            this.la1.Name = "la1";
            this.la1.Size = new System.Drawing.Size(626, 33);
            this.la1.TabIndex = 3;
            this.la1.Text = "مبلغ کل اختلاف ورودی و خروجی:";
            this.la1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labJamMablagEntekhsbi
            // 
            this.labJamMablagEntekhsbi.AutoSize = true;
            this.labJamMablagEntekhsbi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labJamMablagEntekhsbi.Font = new System.Drawing.Font("B Yagut", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labJamMablagEntekhsbi.ForeColor = System.Drawing.Color.Blue;
            this.labJamMablagEntekhsbi.JustAllowIranianChar = false;
            this.labJamMablagEntekhsbi.Location = new System.Drawing.Point(6, 0);
            this.labJamMablagEntekhsbi.Name = "labJamMablagEntekhsbi";
            this.labJamMablagEntekhsbi.Size = new System.Drawing.Size(408, 33);
            this.labJamMablagEntekhsbi.TabIndex = 2;
            this.labJamMablagEntekhsbi.Text = "[JamMablagEntekhsbi]";
            this.labJamMablagEntekhsbi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BrowseKalaKHDM
            // 
            this.TextConstantCode = Utilities.TextConstantEnum.NoText;
            this.AllowEnglishKeyboardLanguage = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1052, 348);
            this.ControlBox = true;
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.EnglischKeybordLanguage = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BrowseKalaKHDM";
            this.LTRInRTL = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowOnLeftOrRight = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جستجو";
            this.newAmin8GroupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Sums MablagEntekhsbi over the bound list, e.g. rows of 1200 and -200 give 1000; since
        /// lstbnd is null until setGrid runs, reading this earlier fails.
        /// </summary>
        public double JamMablagEntekhsbi { get { return lstbnd.Sum(p => p.MablagEntekhsbi); } }

        #region Constructor
        public BrowseKalaKHDM(List<clsViewKalaKHDM> lst)
        {
           

            // Controls must exist before FormatDataGridView styles dgv, and setGrid then replaces
            // its columns and data source.
            InitializeComponent();
            Utilities.FormatDataGridView.Execute(this.dgv);

            // Stored before setGrid because setGrid wraps this list rather than the parameter.
            this.lst = lst;
            setGrid();
        }
        #endregion

        #region Methods
        void DefineKey()
        {
        }

        void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Asks the grid for its selected record indexes and, when none are selected but rows
        /// exist, adds the first bound row's Index to that list.
        /// </summary>
        void fetch()
        {
            IList<long> lstSelectedRecIndexes;
            if ((lstSelectedRecIndexes = this.dgv.GetSelectedIndexes()).Count == 0 && this.lstbnd.Count != 0)
                lstSelectedRecIndexes.Add(this.lstbnd.First().Index);
        }

        void setGrid()
        {
            // A new binding list is built on every call, so any earlier binding and its filter are
            // dropped.
            this.lstbnd = new Amin8BindingList<clsViewKalaKHDM>(this.lst);
            this.lstbnd.FilterMethod = filterMethod;
            // Clearing the columns and turning off auto-generation leaves exactly the columns
            // defined below, each bound to a clsViewKalaKHDM property through DataPropertyName.
            this.dgv.Columns.Clear();
            this.dgv.AutoGenerateColumns = false;
            this.dgv.RowTemplate.Height = 25;

            #region "Recode Number"
            DataGridViewTextBoxColumn colTedadkol = new DataGridViewTextBoxColumn();
            // Widths come from ConvertSizeToPixels with a per-column size, so relative widths
            // follow these numbers rather than fixed pixels.
            colTedadkol.Width = FormatDataGridView.ConvertSizeToPixels(colTedadkol, 15);
            colTedadkol.HeaderText = "شماره رکورد";
            colTedadkol.DataPropertyName = "Index";
            colTedadkol.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTedadkol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colTedadkol.ReadOnly = true;
            dgv.Columns.Add(colTedadkol);
            #endregion

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.Width = FormatDataGridView.ConvertSizeToPixels(col6, 12);
            col6.HeaderText = "کد کالا";
            col6.DataPropertyName = "KalaCode";
            col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col6.ReadOnly = true;
            dgv.Columns.Add(col6);
            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.Width = FormatDataGridView.ConvertSizeToPixels(col5, 24);
            col5.HeaderText = "نام کالا";
            col5.DataPropertyName = "NameKala";
            col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col5.ReadOnly = true;
            dgv.Columns.Add(col5);
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.Width = FormatDataGridView.ConvertSizeToPixels(col4, 10);
            col4.HeaderText = "تاریخ";
            col4.DataPropertyName = "Date";
            col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col4.ReadOnly = true;
            dgv.Columns.Add(col4);
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.Width = FormatDataGridView.ConvertSizeToPixels(col3, 9);
            col3.HeaderText = "ساعت";
            col3.DataPropertyName = "Saat";
            col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col3.ReadOnly = true;
            dgv.Columns.Add(col3);
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.Width = FormatDataGridView.ConvertSizeToPixels(col1, 9);
            col1.HeaderText = "ورودی";
            col1.DataPropertyName = "Vorodi";
            col1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col1.ReadOnly = true;
            dgv.Columns.Add(col1);
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.Width = FormatDataGridView.ConvertSizeToPixels(col2, 8);
            col2.HeaderText = "خروجی";
            col2.DataPropertyName = "Khorooji";
            col2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col2.ReadOnly = true;
            dgv.Columns.Add(col2);
            DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
            col7.Width = FormatDataGridView.ConvertSizeToPixels(col7, 12);
            col7.HeaderText = "مغایرت ورودی";
            col7.DataPropertyName = "DiffVorodi";
            col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col7.ReadOnly = true;
            dgv.Columns.Add(col7);
            DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
            col8.Width = FormatDataGridView.ConvertSizeToPixels(col8, 11);
            col8.HeaderText = "مغایرت خروجی";
            col8.DataPropertyName = "DiffKhorooji";
            col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col8.ReadOnly = true;
            dgv.Columns.Add(col8);
            DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn();
            col9.Width = FormatDataGridView.ConvertSizeToPixels(col9, 14);
            col9.HeaderText = "مبلغ اختلاف";
            col9.DataPropertyName = "MablagEntekhsbi";
            col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col9.ReadOnly = true;
            dgv.Columns.Add(col9);
            DataGridViewTextBoxColumn col10 = new DataGridViewTextBoxColumn();
            col10.Width = FormatDataGridView.ConvertSizeToPixels(col10, 10);
            col10.HeaderText = "ایست 42";
            col10.DataPropertyName = "Est46";
            col10.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col10.ReadOnly = true;
            dgv.Columns.Add(col10);
            DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();
            col11.Width = FormatDataGridView.ConvertSizeToPixels(col11, 18);
            col11.HeaderText = "مغایرت نرمافزار";
            col11.DataPropertyName = "MaghayerateNarmAfzar";
            col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            col11.ReadOnly = true;
            dgv.Columns.Add(col11);

            this.dgv.DataSource = lstbnd;

            #region "Recode Number"
            // Collects the Index of every bound row, so the selection below covers the whole list.
            IList<long> lstSelectedRecIndexes = (from p in lstbnd select p.Index).ToList();
            if (lstSelectedRecIndexes.Count > 0)
            {
                // The offset is the number of grid rows beyond the selected ones; with 10 rows and
                // 10 indexes it is 0 and no scrolling occurs, and it only scrolls when the grid
                // holds more rows than the list.
                int ix = dgv.Rows.Count - lstSelectedRecIndexes.Count;
                if (ix > 0)
                    this.dgv.FirstDisplayedScrollingRowIndex = ix;
                this.dgv.SelectIndexes(lstSelectedRecIndexes.ToList(), 0);
            }
            #endregion
            // Sets the initial total with default number formatting; later updates come from
            // dgv_OnListChanged.
            labJamMablagEntekhsbi.Text = lstbnd.Sum(p => p.MablagEntekhsbi).ToString();
        }

        

        /// <summary>
        /// Returns null for any property name, filter string or operand, so the binding list gets
        /// no filter expression from here.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewKalaKHDM, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        void DoSearch()
        {
        }

        void DoSort()
        {
        }

        void DoEnd()
        {

        }

        void DoHome()
        {

        }
        /// <summary>
        /// Recomputes the total from lstbnd on every list change, whatever CallAs says about the
        /// cause.
        /// </summary>
        void dgv_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
            labJamMablagEntekhsbi.Text = lstbnd.Sum(p => p.MablagEntekhsbi).ToString();
        }


        #endregion

    }
}
