using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PosInterface;

using Utilities;
using System.Data.Linq;
using DataBaseControlers;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Lists two cheque tables, the _P table in the upper split panel and the _D table in the lower
    /// one. Each has a footer with its date range, row count and amount total. The tables arrive
    /// already filled, and this form only displays them.
    /// </summary>
    public class Browse_ListChek_chandRoozAyandeh : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label1;
        private UserControls.UCLabel label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labJamP;
        private UserControls.UCLabel labDateP;
        private UserControls.UCLabel laJamP;
        private UserControls.UCLabel laTedadP;
        private UserControls.UCLabel labRoozP;
        private UserControls.UCLabel labTedadP;
        private UserControls.UCLabel laRoozP;
        private Amin8DataGridView dataGridView_P;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel labJamD;
        private UserControls.UCLabel labDateD;
        private UserControls.UCLabel laJamD;
        private UserControls.UCLabel laTedadD;
        private UserControls.UCLabel labRoozD;
        private UserControls.UCLabel labTedadD;
        private UserControls.UCLabel laRoozD;
        private Amin8DataGridView dataGridView_D;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBtnPrintF3;
        private DevComponents.DotNetBar.BubbleButton mBtnPrintPreviewF3;

        private int type;
        private bool showLevel1 = false; public bool ShowLevel1 { get { return true; } }
        internal string OnvanLevel1 = "";
        private bool showLevel2 = false; public bool ShowLevel2 { get { return true; } }
        internal string OnvanLevel2 = "";
        private bool showLevel3 = false; public bool ShowLevel3 { get { return true; } }
        internal string OnvanLevel3 = "";
        DataTable dtListChek_P;
        DataTable dtListChek_D;

        string AzTarikh;
        string TaTarikh_P;
        string TaTarikh_D;
        clsPublicFunction.Common objCommon = new clsPublicFunction.Common();
        bool DoSetGrid_P;
        bool DoSetGrid_D;
        /// <summary>
        /// Both tables must be non-null and must carry every column that Calculate_p and
        /// Calculate_D read by name. A missing column throws during Load, and the Load handler
        /// reports it.
        /// </summary>
        public Browse_ListChek_chandRoozAyandeh(EnSetrr pESetrr, user pCurrentUsers,
            DataTable dtListChek_D, DataTable dtListChek_P, int type,
            string AzTarikh, string TaTarikh_P, string TaTarikh_D)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because that is where this.Text gets the form
            // title used as the first level.
            OnvanLevel1 = this.Text; lblLevel1.Text = OnvanLevel1;
            OnvanLevel2 = ""; lblLevel2.Text = OnvanLevel2; lblLevel2.TextList = null;
            OnvanLevel3 = "مشاهده"; lblLevel3.Text = OnvanLevel3;

            this.dtListChek_D = dtListChek_D;
            this.dtListChek_P = dtListChek_P;
            // The print tab is shown and usable only for users with edit access.
            this.bubbleBarTab1.Visible = bubbleBarTab1.Enabled = (this.access.edit);
            this.type = type;
            this.AzTarikh = AzTarikh;
            this.TaTarikh_P = TaTarikh_P;
            this.TaTarikh_D = TaTarikh_D;
            toolStripRecordCount1.TableAdapter = null;
        }
        private void Browse_ListChek_chandRoozAyandeh_Load(object sender, EventArgs e)
        {
            try
            {
                DoSetPoint();
                dataGridView_D.DoStandardSetting();
                dataGridView_P.DoStandardSetting();
                // These are reset before fetch so SetGrid_P and SetGrid_D add their columns. Both
                // set the flags back to true, so a later fetch does not add a second set of
                // columns.
                DoSetGrid_P = false;
                DoSetGrid_D = false;

                DefineKey();

                fetch(true);
                // Focus starts on the lower grid.
                this.ActiveControl = dataGridView_D;
            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        private void Browse_ListChek_chandRoozAyandeh_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        protected override void DoSetHotkeyParams()
        {
            ShowF3 = true;
            ShowF11 = true;
            ShowF12 = true;
            ShowF8 = true;
            ShowEnter = true;

            ShowShiftAltF7 = true;
            ShowShiftCtrlF8 = true;

            EnableF3 = true;
        }
        /// <summary>
        /// Appends to the designer text of the footer labels, so it must run only once per form.
        /// Load is its only caller.
        /// </summary>
        private void DoSetPoint()
        {
            laRoozP.Text += "  " + AzTarikh + " تا " + TaTarikh_P;
            // The span always starts at midnight and ends at the current clock time. Opened at
            // 14:05, it reads "از 00:00 تا 14:05".
            laJamP.Text += "   " + "از " + "00:00" + " تا " + DateTime.Now.ToString("HH:mm");

            laRoozD.Text += "  " + AzTarikh + " تا " + TaTarikh_D;
            laJamD.Text += "   " + "از " + "00:00" + " تا " + DateTime.Now.ToString("HH:mm");

            labTedadP.AutoSize = true;
            labTedadD.AutoSize = true;

            // Runs after AutoSize is turned on, so labTedadD.Width matches its text. laTedadD is
            // then placed 20 pixels past that width.
            laTedadD.Location = new System.Drawing.Point(labTedadD.Width + 20, laTedadD.Location.Y);
        }
        #region Next
        private void DoNext(int dg = 0)
        {
        }
        /// <summary>
        /// Index 0 is Sunday and 6 is Saturday, the same order as System.DayOfWeek, so
        /// (int)date.DayOfWeek can be passed in directly. Any value outside 0 to 6 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string day_week(int n_day)
        {
            string[] arr_day = { "یکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };
            return arr_day[n_day];
        }
        #endregion
        #region Fetch
        private void fetch(bool ISLoad)
        {
            fetch_P(ISLoad);
            fetch_D(ISLoad);
        }

        private void fetch_P(bool ISLoad)
        {
            SetGrid_P();
            Calculate_p();
        }
        /// <summary>
        /// The column order fixes the cell indices 0 to 8 that Calculate_p writes, and index 8
        /// holds the amount that gets summed. If the columns are reordered, those indices must
        /// change too.
        /// </summary>
        private void SetGrid_P()
        {
            if (DoSetGrid_P) return;
            DoSetGrid_P = true;

            dataGridView_P.Columns.Add (new DataGridViewTextBoxColumn { HeaderText = "ردیف",ReadOnly=true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "بانک", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شعبه", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "کد", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شماره چک", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ واریز", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "از حساب", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ", ReadOnly = true });
            dataGridView_P.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "مبلغ", ReadOnly = true });
            dataGridView_P.DoStandardSetting();
            dataGridView_P.Fill();
            DoSetGrid_P = true;
        }

        /// <summary>
        /// Clears the grid and rebuilds it from dtListChek_P, so calling it again never duplicates
        /// rows.
        /// </summary>
        private void Calculate_p()
        {
            DataTable dtListChek = dtListChek_P;

            this.Cursor=Cursors.WaitCursor;

                dataGridView_P.Rows.Clear();

                foreach (DataRow row in dtListChek.Rows)
                {

                    dataGridView_P.Rows.Add();

                    // AllowUserToAddRows is false, so there is no placeholder row and Count - 1 is
                    // the row just added. Count itself gives a 1-based row number.
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[0].Value = dataGridView_P.Rows.Count;
                    dataGridView_P.Rows[dataGridView_P.Rows.Count-1].Cells[1].Value = row["نام بانک"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[2].Value = row["شعبه"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[3].Value = row["کد همکار"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[4].Value = row["شماره چک"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[5].Value = row["تاریخ واریز"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[6].Value = row["از حساب"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[7].Value = row["تاریخ"].ToString();
                    dataGridView_P.Rows[dataGridView_P.Rows.Count - 1].Cells[8].Value = row["مبلغ"].ToString();

                    // The count and total are recomputed after every added row, so the labels end
                    // with the figures for the whole table. With an empty table the loop body
                    // never runs, and both labels keep their previous text.
                    labTedadP.Text = dataGridView_P.RowCount.ToString();
                    decimal jame = 0;
                    foreach (DataGridViewRow r in dataGridView_P.Rows)
                    {
                        decimal mablagh;
                        // The amount is parsed back from the cell text using the current culture.
                        // An empty or non-numeric cell adds nothing. Amounts of 1500000 and 250000
                        // give a total of 1750000.
                        if (decimal.TryParse(Convert.ToString(r.Cells[8].Value), out mablagh)) jame += mablagh;
                    }
                    // The formatted total goes to laTedadP, while the row count goes to labTedadP.
                    laTedadP.Text = objCommon.FormatNumber(jame, true);

                }
                this.Cursor=Cursors.Default;
            }

        #endregion

        #region D
        private void fetch_D(bool ISLoad)
        {
            SetGrid_D();
            Calculate_D();
        }
        /// <summary>
        /// Must keep the same nine columns in the same order as SetGrid_P, because Calculate_D
        /// writes by the same indices.
        /// </summary>
        private void SetGrid_D()
        {
            if (DoSetGrid_D) return;
            DoSetGrid_D = true;

            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "ردیف", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "بانک", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شعبه", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "کد", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "شماره چک", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ واریز", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "از حساب", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "تاریخ", ReadOnly = true });
            dataGridView_D.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "مبلغ", ReadOnly = true });
            dataGridView_D.DoStandardSetting();
            dataGridView_D.Fill();
            DoSetGrid_D = true;
        }

        /// <summary>
        /// Mirrors Calculate_p, using dtListChek_D and the lower footer labels.
        /// </summary>
        private void Calculate_D()
        {
            DataTable dtListChek = dtListChek_D;

            this.Cursor = Cursors.WaitCursor;

            dataGridView_D.Rows.Clear();

            foreach (DataRow row in dtListChek.Rows)
            {

                dataGridView_D.Rows.Add();

                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[0].Value = dataGridView_D.Rows.Count;
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[1].Value = row["نام بانک"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[2].Value = row["شعبه"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[3].Value = row["کد همکار"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[4].Value = row["شماره چک"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[5].Value = row["تاریخ واریز"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[6].Value = row["از حساب"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[7].Value = row["تاریخ"].ToString();
                dataGridView_D.Rows[dataGridView_D.Rows.Count - 1].Cells[8].Value = row["مبلغ"].ToString();

                labTedadD.Text = dataGridView_D.RowCount.ToString();
                decimal jame = 0;
                foreach (DataGridViewRow r in dataGridView_D.Rows)
                {
                    decimal mablagh;
                    if (decimal.TryParse(Convert.ToString(r.Cells[8].Value), out mablagh)) jame += mablagh;
                }
                laTedadD.Text = objCommon.FormatNumber(jame, true);

            }
            this.Cursor = Cursors.Default;
        }

        #endregion


        #region barEvent
        /// <summary>
        /// The cases match the buttons' Name values, not their field names. MBtnPrintF3 is named
        /// "btnPrintF3" and mBtnPrintPreviewF3 is named "bntPrintPreviewF3" in InitializeComponent,
        /// so renaming either side breaks the dispatch.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            try
            {
                switch (e.Item.Name)
                {
                    case "BtnExit":
                        DoExit();
                        break;
                    case "btnPrintF3":
                        DoPrintDarWithOutPreview();
                        break;
                    case "bntPrintPreviewF3":
                        DoPrintDarWithPreview();
                        break;
                }


            }
            catch (Exception ex) { GlobalMetod.ExceptionMessage(ex); }
        }
        #endregion

        #region DoMethod
        /// <summary>
        /// Disposing closes the form without setting a DialogResult.
        /// </summary>
        private void DoExit()
        {
            this.Dispose();
        }

        private void DoEnter()
        {
        }

        private void DoEdit()
        {
        }
        #endregion

        #region Print
        /// <summary>
        /// The preview flag only chooses which of the two report links is used.
        /// </summary>
        private void DoPrintDar(bool Preview)
        {
            string ReportPath = Preview ? GlobalMetod.get_reportLink(r_typeEnum.report601arp) : GlobalMetod.get_reportLink(r_typeEnum.report601ar);
            try
            {
            }
            catch (System.Exception e) { GlobalMetod.ExceptionMessage(e); }
            this.Cursor = Cursors.Default;
        }
        private void DoPrintDarWithPreview()
        {
            DoPrintDar(true);
        }
        private void DoPrintDarWithOutPreview()
        {
            DoPrintDar(false);
        }
        private void DoPrintPar(bool Preview)
        {
            string ReportPath = Preview ? GlobalMetod.get_reportLink(r_typeEnum.report601parp) : GlobalMetod.get_reportLink(r_typeEnum.report601par);
            try
            {
            }
            catch (System.Exception e) { GlobalMetod.ExceptionMessage(e); }

            this.Cursor = Cursors.Default;
        }
        private void DoPrintParWithPreview()
        {
            DoPrintPar(true);
        }
        private void DoPrintParWithOutPreview()
        {
            DoPrintPar(false);
        }
        #endregion

        #region DefineKey
        private void DefineKey()
        {
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labJamP = new UserControls.UCLabel();
            this.labDateP = new UserControls.UCLabel();
            this.laJamP = new UserControls.UCLabel();
            this.laTedadP = new UserControls.UCLabel();
            this.labRoozP = new UserControls.UCLabel();
            this.labTedadP = new UserControls.UCLabel();
            this.laRoozP = new UserControls.UCLabel();
            this.dataGridView_P = new Amin8DataGridView();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.labJamD = new UserControls.UCLabel();
            this.labDateD = new UserControls.UCLabel();
            this.laJamD = new UserControls.UCLabel();
            this.laTedadD = new UserControls.UCLabel();
            this.labRoozD = new UserControls.UCLabel();
            this.labTedadD = new UserControls.UCLabel();
            this.laRoozD = new UserControls.UCLabel();
            this.dataGridView_D = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBtnPrintF3 = new DevComponents.DotNetBar.BubbleButton();
            this.mBtnPrintPreviewF3 = new DevComponents.DotNetBar.BubbleButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            this.label1.Name = "label1";
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;

            this.labJamP.Name = "labJamP";
            this.labDateP.Name = "labDateP";
            this.laJamP.Name = "laJamP";
            this.laTedadP.Name = "laTedadP";
            this.labRoozP.Name = "labRoozP";
            this.labTedadP.Name = "labTedadP";
            this.laRoozP.Name = "laRoozP";
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.laRoozP, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labRoozP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labDateP, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.laJamP, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labJamP, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTedadP, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.laTedadP, 6, 0);

            this.dataGridView_P.Name = "dataGridView_P";
            this.dataGridView_P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_P.AllowUserToAddRows = false;
            this.dataGridView_P.AllowUserToDeleteRows = false;

            this.labJamD.Name = "labJamD";
            this.labDateD.Name = "labDateD";
            this.laJamD.Name = "laJamD";
            this.laTedadD.Name = "laTedadD";
            this.labRoozD.Name = "labRoozD";
            this.labTedadD.Name = "labTedadD";
            this.laRoozD.Name = "laRoozD";
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Controls.Add(this.laRoozD, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labRoozD, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labDateD, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.laJamD, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labJamD, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labTedadD, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.laTedadD, 6, 0);

            this.dataGridView_D.Name = "dataGridView_D";
            this.dataGridView_D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_D.AllowUserToAddRows = false;
            this.dataGridView_D.AllowUserToDeleteRows = false;

            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView_P);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView_D);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.label2);

            this.MBtnPrintF3.Name = "btnPrintF3";
            this.mBtnPrintPreviewF3.Name = "bntPrintPreviewF3";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.MBtnPrintF3,
                this.mBtnPrintPreviewF3});
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ListChek_chandRoozAyandeh";
            this.Text = "لیست چک های چند روز آینده";
            this.Load += new System.EventHandler(this.Browse_ListChek_chandRoozAyandeh_Load);
            this.Shown += new System.EventHandler(this.Browse_ListChek_chandRoozAyandeh_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
