/*
 * Shows a DataTable handed in by the caller in a browse grid, with Home and End to move and Escape
 * to close. On Load, SetGrid defines the headers and widths and loads the stored layout, then
 * fetch binds the table and adds the master-line column, then DefineKey binds the keys. The
 * table's column names must match the keys given to setColData for these headers and widths to
 * apply.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_fileNoExists : Amin8Form
    {
        private System.Data.DataTable dt;
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;

        public Browse_fileNoExists(System.Data.DataTable dt)
        {
            InitializeComponent();

            // Kept by reference, and fetch binds the grid to this same table.
            this.dt = dt;

            //-------------------
            amin8BubbleBar1.Items[1].Visible = false;
            amin8BubbleBar1.Items[2].Visible = false;
            amin8BubbleBar1.Items[3].Visible = false;
            amin8BubbleBar1.Items[4].Visible = false;
            amin8BubbleBar1.Items[5].Visible = false;
            amin8BubbleBar1.Items[6].Visible = false;
            //-------------------
        }

        private void Browse_fileNoExists_Load(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
            DefineKey();
        }

        private void Browse_fileNoExists_KeyDown(object sender, KeyEventArgs e)
        {
            //-------------------
            if (e.KeyCode == Keys.Escape)
            {
                DoExit();
            }
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                
            }
        }

        private void fetch()
        {
            // Binding runs after SetGrid in Load, so the column definitions already exist when the
            // table's columns arrive.
            dataGridView1.setDataSource(dt);

            dataGridView1.addMasterLineColumn();
        }

        public void SetGrid()
        {
            dataGridView1.setColData("recIndex", "#", 40);
            dataGridView1.setColData("chkfile", "check_file", 100);
            dataGridView1.setColData("famSarparast", "سرپرست خانواده", 130);
            dataGridView1.setColData("chno_ghoghebsnad", "شماره سند احتقاق", 50);
            dataGridView1.setColData("chno_Shenasname", "شماره شناسنامه", 80);
            dataGridView1.setColData("chnameNamekhanevadegi", "نام و نام خانوادگی", 100);
            dataGridView1.setColData("chunit", "واحد", 80);
            dataGridView1.setColData("chnofamily", "نفر اصلی", 236);
            // The chno_ghoghebsnad and chno_Shenasname columns are given TypeCode.String through
            // setExtraData.
            dataGridView1.setExtraData("chno_ghoghebsnad", System.TypeCode.String, true);
            dataGridView1.setExtraData("chno_Shenasname", System.TypeCode.String, true);

            dataGridView1.setColVisible("recIndex", true);
            dataGridView1.setColVisible("chkfile", true);
            dataGridView1.setColVisible("famSarparast", true);
            dataGridView1.setColVisible("chno_ghoghebsnad", true);
            dataGridView1.setColVisible("chno_Shenasname", true);
            dataGridView1.setColVisible("chnameNamekhanevadegi", true);
            dataGridView1.setColVisible("chunit", true);
            dataGridView1.setColVisible("chnofamily", true);

            dataGridView1.setColMasterLine("recIndex", false);
            dataGridView1.setColMasterLine("chkfile", false);
            dataGridView1.setColMasterLine("famSarparast", false);
            dataGridView1.setColMasterLine("chno_ghoghebsnad", false);
            dataGridView1.setColMasterLine("chno_Shenasname", false);
            dataGridView1.setColMasterLine("chnameNamekhanevadegi", false);
            dataGridView1.setColMasterLine("chunit", false);
            dataGridView1.setColMasterLine("chnofamily", false);

            NewSetGrid();
            // With a debugger attached, the layout store is switched to sqlite before LoadSetting
            // runs.
            if (System.Diagnostics.Debugger.IsAttached)
                dataGridView1.StoreState = Utilities.GrideXEnum.store_state.sqlite;
            dataGridView1.LoadSetting();
        }

        /// <summary>
        /// Redefines the headers and widths while the grid is hidden, reloads the stored settings,
        /// then shows the grid again.
        /// </summary>
        private void SetGridSize()
        {
            dataGridView1.Hide();
            dataGridView1.setColData("recIndex", "#", 40);
            dataGridView1.setColData("chkfile", "check_file", 100);
            dataGridView1.setColData("famSarparast", "سرپرست خانواده", 170);
            dataGridView1.setColData("chno_ghoghebsnad", "شماره سند احتقاق", 60);
            dataGridView1.setColData("chno_Shenasname", "شماره شناسنامه", 80);
            dataGridView1.setColData("chnameNamekhanevadegi", "نام و نام خانوادگی", 90);
            dataGridView1.setColData("chunit", "واحد", 80);
            dataGridView1.LoadSetting();
            dataGridView1.Show();
        }

        private void DoHome()
        {
            GrideXControler.DoHome(dataGridView1);
        }

        private void DoEnd()
        {
            GrideXControler.DoEnd(dataGridView1);
        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Home and End go through AddKey, while Escape is bound with SetKey to Action_DoExit.
        /// </summary>
        private void DefineKey()
        {
            AddKey(Keys.Home, DoHome);
            AddKey(Keys.End, DoEnd);

            SetKey(this, Keys.Escape, Keys.None, Action_DoExit);
        }//end of function DefineKey

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
