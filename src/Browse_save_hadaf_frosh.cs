/*
 * Shows the rows that SelectHadafFrosh returns for the two codes given at construction in a grid,
 * and saves each edited row as soon as a cell changes. The constructor stores the codes and builds
 * the two database helpers on the base form's db. Rows are fetched into dt only once the form is
 * first shown, then bound to a grid whose columns FillGridHeader defines. DoSearch opens a query
 * dialog and, on OK, fetches and binds again the same way. DoPrint chooses a print path from the
 * printer setting of the current settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;
using DataBaseControlers;
using System.Collections.Generic;
namespace Elsanex
{
    public class Browse_save_hadaf_frosh : Amin8Form
    {
        #region controls

        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCLabel lab_search;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        #endregion

        #region properties

        /// <summary>
        /// Built in the constructor; it supplies the table in fetch and stores each edited row in
        /// the cell-change handler.
        /// </summary>
        private DataBaseControlers.clsDBHadafFrosh objDBHadafFrosh;
        private DataBaseControlers.ClsDBSelects objDBSelects;

        private bool flag_start_edit = false;
        private bool flag_search = false;
        private bool falag_refresh = false;
        private List<DataBaseControlers.viewHadafFrosh> ListViewHadafFrosh;
        private int radif = 0;
        /// <summary>
        /// Index of the column DoSort orders by and colours red; nothing here changes it, so the
        /// first column is used.
        /// </summary>
        int coul_sort_index = 0;
        public bool isSearch = false;
        System.Data.DataTable dt;
        /// <summary>
        /// Set from the constructor arguments; codeHesab and codeAnbar both filter the select in
        /// fetch and are sent with every save.
        /// </summary>
        System.Nullable<decimal> codeHesab;
        string nameHesab;
        System.Nullable<decimal> codeAnbar;
        string nameAnbar;

        /// <summary>
        /// The header text of ColPro__recIndex is the column name DoSearch reads the current row's
        /// key from.
        /// </summary>
        private ClsColumnProperties ColPro__recIndex;
        private ClsColumnProperties ColPro__tedad;
        private ClsColumnProperties ColPro__code_cala;
        #endregion

        #region designer

        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs, and it is disposed only on the
            // managed disposal path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = DockStyle.Top;
            this.lab_search.Text = "هدف فروش";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_save_hadaf_frosh";
            this.Text = "ثبت هدف فروش";
            this.ClientSize = new System.Drawing.Size(640, 460);
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new EventHandler(this.Browse_save_hadaf_frosh_Load);
            this.Shown += new EventHandler(this.Browse_save_hadaf_frosh_Shown);
        }

        #endregion

        #region constructor

        public Browse_save_hadaf_frosh(Utilities.EnSetrr ESetrr, DataBaseControlers.user pCurrentUsers ,
                                       System.Nullable<decimal> codeHesab, string nameHesab ,
                                       System.Nullable<decimal> codeAnbar, string nameAnbar )
            : base(ESetrr, pCurrentUsers)
        {
            // Controls are created first; this.db comes from the base form, so the database
            // helpers can be built here.
            InitializeComponent();
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            objDBHadafFrosh = new DataBaseControlers.clsDBHadafFrosh(this.db);
            objDBSelects = new DataBaseControlers.ClsDBSelects(this.db);

        }

        private void Browse_save_hadaf_frosh_Load(object sender, EventArgs e)
        {
            

        }

        private void Browse_save_hadaf_frosh_Shown(object sender, EventArgs e)
        {
            // Loading waits for Shown, not Load, so data is read after the window first appears;
            // fetch must run before SetGrid, which binds whatever dt holds.
            this.fetch();
            this.SetGrid();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Command keys are passed on, so the base form and its controls process shortcut
            // and dialog keys as usual.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region events

        /// <summary>A line the user changed (or typed anew) is kept at once.</summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header, and a row not bound to a DataRowView, such as the new-row
            // placeholder, has no record to save.
            if (e.RowIndex < 0 || !(dataGridView1.Rows[e.RowIndex].DataBoundItem is System.Data.DataRowView))
                return;
            // The whole row is saved with both codes and today's date string, so each cell edit
            // causes one save.
            objDBHadafFrosh.SaveHadafFrosh(((System.Data.DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row, codeHesab, codeAnbar, Utilities.PersianDate.TodayString);
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {

        }

        #endregion

        #region methods

        private void fetch()
        {
            dt = objDBHadafFrosh.SelectHadafFrosh(codeHesab, codeAnbar);
        }

        public void SetGrid()
        {

            // Clearing first means a null dt leaves an empty grid rather than the previous
            // columns.
            dataGridView1.Columns.Clear();
            
            if (dt != null)
            {
                // With auto generation off, only the columns FillGridHeader adds are shown, even
                // if the table holds more.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns.Clear();
                this.FillGridHeader();
                dataGridView1.DataSource = this.dt;
                
                this.ReSize_Columns_Height();
            }
        }

        public void DoPrint(bool Preview)
        {
            // BPrinter 0 prints through this form with or without a preview, 1 prints express
            // under the Peyman document type name, and 2 always previews; any other value prints
            // nothing.
            if (currentSetRr.stPrinters.BPrinter == 0)
            {
                if (Preview == true)
                {
                    this.DoPrintWithPreview();
                }
                else
                {
                    this.DoPrintWithOutPreview();
                }
            }


            //  'اگر تنظيمات چاپگر اکسپرس تنظيم شده باشد و چاپگر وصل شده باشد
            if (currentSetRr.stPrinters.BPrinter == 1)
            {
                amin8Printer.PrintExpress(DataBaseControlers.StaticListDocType.GetValuename(StaticListDocType.EnumDocTypeName.Peyman));
            }

            //  'اگر تنظيمات نرم افزار گزارشگر در تنظيمات چاپگر انتخاب شده باشد
            if (currentSetRr.stPrinters.BPrinter == 2)
            {
                this.DoPrintWithPreview();
            }
        }

        private void DoPrintWithPreview()
        {



        }

        private void DoPrintWithOutPreview()
        {
        }

        private void DoExit()
        {
        }

        private void DoHome()
        {

        }

        private void DoEnd()
        {

        }

        private void DoSort()
        {
            if (dataGridView1.Columns.Count > 0)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    dataGridView1.Columns[i].HeaderCell.Style.ForeColor = System.Drawing.SystemColors.InfoText;
                }
                
                // Every column is set to Programmatic sort mode, so only this call orders the
                // grid, here ascending.
                dataGridView1.Sort(dataGridView1.Columns[coul_sort_index], System.ComponentModel.ListSortDirection.Ascending);
                dataGridView1.Columns[coul_sort_index].HeaderCell.Style.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void DoSearch()
        {

            System.Data.DataRow dr;

            this.Cursor = Cursors.WaitCursor;
            string radif_temp;

            // With no current cell the key is "0"; otherwise it is read from the current row's
            // record under the recIndex header.
            if (dataGridView1.CurrentCell == null)
            {
                radif_temp = "0";
            }
            else
            {
                dr = ((System.Data.DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
                radif_temp = dr[ColPro__recIndex.ColHeaderText].ToString();
            }

            frm_query frm = new frm_query(CurrentSetRr, CurrentUsers, this.AccessEnabled);


            // The tab page name joins this form's name and the key, for example
            // "Browse_save_hadaf_frosh-12" when the current row's key is 12.
            frm.Name_Tab_Page = "Browse_save_hadaf_frosh-" + radif_temp;

            // ShowDialog blocks until the dialog closes, so DialogResult is read only after the
            // user is done.
            frm.ShowDialog(this);
            frm.BringToFront();

            if (frm.DialogResult == DialogResult.OK)
            {
                // isSearch is public and set only here; fetch still filters by the same two codes.
                this.isSearch = true;
                this.fetch();
                this.SetGrid();
            }

            // The wait cursor is cleared whether the dialog returned OK or not.
            this.Cursor = Cursors.Default;
        }
        
        private void DefineKey()
        {
            

        }


        #endregion
    }
}
