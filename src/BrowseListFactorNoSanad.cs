/*
 * Shows the rows of a DataTable given at construction in a grid, with column titles in row 0 and
 * seven columns of each table row copied into the rows below. The table is only read when the form
 * loads, and once it is shown the grid takes focus. The confirm button closes the form with
 * DialogResult.OK, while the exit button closes it without setting a result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class BrowseListFactorNoSanad : Amin8Form
    {
        /// <summary>
        /// Read only by the Load handler, which expects columns codeFaktor, NameKala, shrh,
        /// NumberFactor, facturtype, Abalam and Vaziyat; a missing column name makes the DataRow
        /// indexer throw.
        /// </summary>
        private DataTable dt;
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dataGridView1;
        private UserControls.UCButton BtnBali;
        private UserControls.UCButton BtnExit;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.UCLabel label6;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// Nothing is read from the table here, so it must still hold its rows when Load runs.
        /// </summary>
        public BrowseListFactorNoSanad(EnSetrr pESetrr, user pCurrentUsers, DataTable dt)
        {
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.dt = dt;
        }

        private void DoPre()
        {

        }

        private void DoNext()
        {

        }

        /// <summary>
        /// Row 0 holds the titles, so table row i goes into grid row i + 1. For a table of 3 rows
        /// the grid gets 4 rows: titles in row 0 and data in rows 1 to 3. An empty table leaves
        /// only the title row.
        /// </summary>
        private void BrowseListFactorNoSanad_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            this.dataGridView1.ColumnCount = 7;
            this.dataGridView1.Rows.Add(dt.Rows.Count + 1);
            this.dataGridView1[0, 0].Value = "کد فاکتور";
            this.dataGridView1[1, 0].Value = "نام و نام خانوادگی طرف حسا";
            this.dataGridView1[2, 0].Value = "شرح صورتحساب";
            this.dataGridView1[3, 0].Value = "شماره فاکتور";
            this.dataGridView1[4, 0].Value = "نوع فاکتور";
            this.dataGridView1[5, 0].Value = "مبلغ";
            this.dataGridView1[6, 0].Value = "وضعیت";

            dataGridView1.ColumnWidth = new float[] { 8, 25, 30, 15, 10, 15, 10 };
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.dataGridView1[0, i + 1].Value = dt.Rows[i]["codeFaktor"];
                this.dataGridView1[1, i + 1].Value = dt.Rows[i]["NameKala"];
                this.dataGridView1[2, i + 1].Value = dt.Rows[i]["shrh"];
                this.dataGridView1[3, i + 1].Value = dt.Rows[i]["NumberFactor"];
                this.dataGridView1[4, i + 1].Value = dt.Rows[i]["facturtype"];
                this.dataGridView1[5, i + 1].Value = dt.Rows[i]["Abalam"];
                this.dataGridView1[6, i + 1].Value = dt.Rows[i]["Vaziyat"];
            }
        }

        public void DoPrint(Boolean Preview)
        {

        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void BtnBali_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a caller using ShowDialog can tell confirm
            // from exit.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DoExit()
        {
            this.Close();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
{
}

        private void BrowseListFactorNoSanad_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }

        private void DoHome()
        {
            // Row 1 is the first data row because row 0 holds the titles.
            this.dataGridView1.Focus();
            this.dataGridView1.FocusCountinus(true, 1, 0);
        }

        private void DoEnd()
        {
            this.dataGridView1.Focus();
            // RowCount - 1 is the last data row, or the title row when the table was empty.
            this.dataGridView1.FocusCountinus(true, dataGridView1.RowCount - 1, 0);
        }

        private void DefineKey()
        {
            this.KeyPreview = true;
            // The two F3 entries share Keys.F3 as their first argument and differ in the third:
            // Control+F3 leads to the preview print and plain F3 to the print without preview.
            this.AddKey(Keys.Control | Keys.Home, new clsMethodCaller(DoHome), Keys.Control | Keys.Home);
            this.AddKey(Keys.Control | Keys.End, new clsMethodCaller(DoEnd), Keys.Control | Keys.End);
            this.AddKey(Keys.F3, new clsMethodCaller(DoPrintWithPreview), Keys.Control | Keys.F3);
            this.AddKey(Keys.F3, new clsMethodCaller(DoPrintWithOutPreview), Keys.F3);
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
            this.dataGridView1 = new Amin8DataGridView();
            this.BtnBali = new UserControls.UCButton();
            this.BtnExit = new UserControls.UCButton();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.label6 = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel2.Controls.Add(this.BtnBali);
            this.newAmin8GroupPanel2.Controls.Add(this.BtnExit);
            this.newAmin8GroupPanel2.Controls.Add(this.label6);

            this.BtnBali.Click += new System.EventHandler(this.BtnBali_Click);
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);

            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            // layout: the grid fills the form above the confirm and exit buttons
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newAmin8GroupPanel2.Height = 40;
            this.BtnBali.Text = "تایید";
            this.BtnBali.Location = new System.Drawing.Point(10, 8);
            this.BtnExit.Text = "خروج";
            this.BtnExit.Location = new System.Drawing.Point(95, 8);
            this.amin8BubbleBar1.Visible = false;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.newAmin8GroupPanel2);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseListFactorNoSanad";
            this.Load += new System.EventHandler(this.BrowseListFactorNoSanad_Load);
            this.Shown += new System.EventHandler(this.BrowseListFactorNoSanad_Shown);
        }
    }
}
