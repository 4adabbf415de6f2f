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
    public partial class Browse_ListChek_chandRoozAyandeh : Amin8Form
    {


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
        #region Next
        #endregion
        #region Fetch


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
        #endregion

        #region DoMethod


        #endregion

        #region Print
        private void DoPrintDarWithPreview()
        {
            DoPrintDar(true);
        }
        private void DoPrintDarWithOutPreview()
        {
            DoPrintDar(false);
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
