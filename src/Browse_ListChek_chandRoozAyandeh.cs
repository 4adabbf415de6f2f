/*
 * Shows cheques due in the coming days in a split form: paid cheques in the upper read-only grid
 * and received ones in the lower, each above a one-row footer of labels. Calculate_p and
 * Calculate_D count a grid's rows and sum its hidden Mablagh column into that grid's footer. The
 * print wrappers call DoPrintDar or DoPrintPar with a preview flag. InitializeComponent gives each
 * grid its own column set from ChekColumns and wires the bubble bar's button clicks and the form's
 * Load and Shown events.
 */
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
    public partial class Browse_ListChek_chandRoozAyandeh : Amin8Form
    {


        /// <summary>
        /// Sets the base form's hotkey flags: six keys are shown and F3, the key named on both
        /// print buttons, is the only one enabled here.
        /// </summary>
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
        /// Fills the upper footer from the rows of the P grid, so calling it again gives the same
        /// figures.
        /// </summary>
        private void Calculate_p()
        {
            this.Cursor=Cursors.WaitCursor;

                // The grid holds the cheques fetch_P bound to it; the footer gives their count and
                // total. The amount is parsed back from the cell text using the current culture. An
                // empty or non-numeric cell adds nothing. Amounts of 1500000 and 250000 give a total
                // of 1750000.
                labTedadP.Text = dataGridView_P.RowCount.ToString();
                // decimal keeps the money sum exact; the parsed column is the hidden raw Mablagh,
                // not the formatted MablaghText.
                decimal jame = 0;
                foreach (DataGridViewRow r in dataGridView_P.Rows)
                {
                    decimal mablagh;
                    if (decimal.TryParse(Convert.ToString(r.Cells["Mablagh"].Value), out mablagh)) jame += mablagh;
                }
                laTedadP.Text = objCommon.FormatNumber(jame, true);

                this.Cursor=Cursors.Default;
            }

        #endregion

        #region D

        /// <summary>
        /// Mirrors Calculate_p, using the D grid and the lower footer labels.
        /// </summary>
        private void Calculate_D()
        {
            this.Cursor = Cursors.WaitCursor;

            // RowCount is exactly the bound cheques because InitializeComponent turns off
            // AllowUserToAddRows, so no blank new-row is counted.
            labTedadD.Text = dataGridView_D.RowCount.ToString();
            decimal jame = 0;
            foreach (DataGridViewRow r in dataGridView_D.Rows)
            {
                decimal mablagh;
                // Convert.ToString turns a null or DBNull cell into an empty string, so TryParse
                // fails and the row is skipped instead of throwing.
                if (decimal.TryParse(Convert.ToString(r.Cells["Mablagh"].Value), out mablagh)) jame += mablagh;
            }
            laTedadD.Text = objCommon.FormatNumber(jame, true);

            this.Cursor = Cursors.Default;
        }

        #endregion


        #region barEvent
        #endregion

        #region DoMethod


        #endregion

        #region Print
        /// <summary>
        /// Each wrapper fixes the boolean argument of DoPrintDar or DoPrintPar: true for the
        /// WithPreview variant and false for WithOutPreview.
        /// </summary>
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
        /// <summary>
        /// components owns bubbleBarTab1, so disposing it releases that tab before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each grid gets a fresh array from ChekColumns because one DataGridViewColumn can belong
        /// to only one grid. Within each split panel, the Fill-docked grid is added before the
        /// Bottom footer and Top caption. WinForms docks the last-added control first, so the
        /// caption and footer take their edges and the grid fills the space left between them.
        /// </summary>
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
            this.MbtnToExcel = new DevComponents.DotNetBar.BubbleButton();
            this.MbtnVieweReport = new DevComponents.DotNetBar.BubbleButton();
            this.MbtnShowTree = new DevComponents.DotNetBar.BubbleButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            this.label1.Name = "label1";
            this.label1.Text = "چک های پرداختی";
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Text = "چک های دریافتی";
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;

            this.labJamP.Name = "labJamP";
            this.labDateP.Name = "labDateP";
            this.laJamP.Name = "laJamP";
            this.laJamP.Text = "مبلغ روز:";
            this.laRoozP.Text = "روز:";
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
            this.dataGridView_P.AutoGenerateColumns = false;
            this.dataGridView_P.ReadOnly = true;
            this.dataGridView_P.Columns.AddRange(ChekColumns());
            this.dataGridView_P.RowTemplate.Height = 26;

            this.labJamD.Name = "labJamD";
            this.labDateD.Name = "labDateD";
            this.laJamD.Name = "laJamD";
            this.laJamD.Text = "مبلغ روز:";
            this.laRoozD.Text = "روز:";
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
            this.dataGridView_D.AutoGenerateColumns = false;
            this.dataGridView_D.ReadOnly = true;
            this.dataGridView_D.Columns.AddRange(ChekColumns());
            this.dataGridView_D.RowTemplate.Height = 26;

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
            this.MBtnPrintF3.Text = "چاپ";
            this.mBtnPrintPreviewF3.Text = "پیش نمایش";
            this.MbtnToExcel.Name = "btnToExcel";
            this.MbtnToExcel.Text = "اکسل";
            this.MbtnVieweReport.Name = "btnVieweReport";
            this.MbtnVieweReport.Text = "گزارش";
            this.MbtnShowTree.Name = "btnShowTree";
            this.MbtnShowTree.Text = "درخت";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.MBtnPrintF3,
                this.mBtnPrintPreviewF3,
                this.MbtnToExcel,
                this.MbtnVieweReport,
                this.MbtnShowTree});
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new System.Drawing.Size(900, 520);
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

        private DevComponents.DotNetBar.BubbleButton MbtnToExcel;
        private DevComponents.DotNetBar.BubbleButton MbtnVieweReport;
        private DevComponents.DotNetBar.BubbleButton MbtnShowTree;

        /// <summary>
        /// The columns of a cheque grid: the row number, the operation, the amount with separators
        /// (column 2, which SetGrid writes), the cheque, its due date and bank, and the bound amount,
        /// number and flag that SetGrid reads.
        /// </summary>
        private static DataGridViewColumn[] ChekColumns()
        {
            // An empty DataPropertyName leaves a column unbound, so the row number, operation,
            // text amount and flag columns hold only what code writes into them.
            Func<string, string, string, DataGridViewColumn> col = (name, header, property) =>
                new DataGridViewTextBoxColumn { Name = name, HeaderText = header, DataPropertyName = property };
            DataGridViewColumn[] cols =
            {
                col("RowNumber", "ردیف", ""), col("Amaliat", "عملیات", ""), col("MablaghText", "مبلغ", ""),
                col("ChekNo", "شماره چک", "Number"), col("Tarikh", "تاریخ", "Tarikh"), col("Name_Bank", "بانک", "Name_Bank"),
                col("Sh_Hesab", "شماره حساب", "Sh_Hesab"), col("Mablagh", "مبلغ", "Mablagh"),
                col("Number", "شماره", "Number"), col("flag", "نوع", "")
            };
            // Index 7 is the raw Mablagh and index 9 is flag; hidden columns can still be read by
            // name, which both footer calculations rely on for Mablagh.
            cols[7].Visible = cols[9].Visible = false;
            return cols;
        }
        #endregion
    }
}
