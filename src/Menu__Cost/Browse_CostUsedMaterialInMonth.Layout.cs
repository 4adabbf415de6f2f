/*
 * Holds the button handling, search predicate and control layout of the month goods-use browser. A
 * click on the bottom bar is dispatched by caption to printing, searching or Excel export. The
 * export writes the grid's table under fixed captions into a file the user names. filterMethod
 * turns a column name, a text and an operand into a predicate on clsViewCostUsedMaterialInMonth.
 * InitializeComponent builds the panel that holds the grid, the search label and the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using System.Drawing;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_Cost;
using System.Data;
using Microsoft.Office.Interop.Excel;
using DataBaseControlers;
using UserControls;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Read-only grid of goods use in a month for one workstation and a list of goods codes. The
    /// filters are fixed in the constructor, and the data loads once.
    /// </summary>
    public partial class Browse_CostUsedMaterialInMonth : Amin8Form
    {
        #region variable



        #endregion

        #region Constractors
        #endregion

        #region Events

        /// <summary>
        /// Buttons are told apart by caption text, so renaming a caption stops its action without
        /// any error.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Text)
            {
                case "چاپ":
                    {
                        DoPrintF2();
                        break;
                    }
                case "جستجو":
                    {
                        DoSearch();
                        break;
                    }
                case "ذخیره در فایل":
                    {
                        // Nothing is exported when no rows were loaded.
                        if (lstbndCostUsedMaterialInMonth == null || lstbndCostUsedMaterialInMonth.List.Count == 0) return;
                        // The document builder writes into this Excel instance, which is saved and
                        // quit at the end of the case.
                        ExcelApp oExcel = new ExcelApp();
                        clsCommon.CreateExcellDocument oExcellDocument = new clsCommon.CreateExcellDocument(oExcel);

                        System.Data.DataTable Tbl = newAmin8DataGridView1.DataTableSortFiltter; ;


                        #region ADD Header
                        // The header is written before the titles and data, with a border and the
                        // header style.
                        oExcellDocument.AddHeaderText("گزارش ریزمصرف کالا در ماه", Border: true, cStyle: clsCommon.CreateExcellDocument.CellStyle.Header);
                        #endregion

                        // There are fourteen captions, as many as the properties filterMethod
                        // handles. The two print properties refer to columns by these captions and
                        // ask for currency format with digit set to 4 and left padding.
                        oExcellDocument.AddTableTitles(Tbl,
                            new string[]{
                                "کد صنعت",
                                "نام صنعت",
                                "کد کالا",
                                "نام کالا",
                                "تعداد واحد مصرفی در قطعه",
                                "تعداد مصرف واقعی",
                                "میزان تولید",
                                "مصرف واقعی در ماه",
                                "مصرف در مدت 30 روزه",
                                "مصرف برآوردی بر اساس مبنای تولید",
                                "عملکرد",
                                "حداقل موجودی",
                                "موجودی واقعی در انبار",
                                "نیازمندی در حال پیگیری"},

                                  new clsCommon.CreateExcellDocument.ColumnPrintProperty("عملکرد", "مصرف واقعی در ماه", 100, padDirection: clsCommon.CreateExcellDocument.PaddingDirection.Left) { NumberFormat = clsCommon.CreateExcellDocument.NumberFormat.Currency, digit = 4 },
                                  new clsCommon.CreateExcellDocument.ColumnPrintProperty("مصرف واقعی در ماه", "مصرف برآوردی بر اساس مبنای تولید", 100, padDirection: clsCommon.CreateExcellDocument.PaddingDirection.Left) { NumberFormat = clsCommon.CreateExcellDocument.NumberFormat.Currency, digit = 4 }

                            );
                        // An empty path means the save dialog was cancelled, and the export ends
                        // without saving.
                        string filePath = Tools.SaveDialogExcelFile();
                        if (filePath == "")
                            return;
                        // The workbook is saved before the autofit, which then gets its range by
                        // the saved path.
                        oExcel.SaveAs(filePath);
                        // The autofit range covers rows 1 to the last written row and columns 1 to
                        // 20, which is wider than the 14 exported columns.
                        int totalColumn = 1;
                        Range range = oExcel.GetRangeExcelFile(1, totalColumn, oExcel.LastRow, 20, filePath);
                        range.Columns.AutoFit();
                        oExcel.Quit();

                        break;
                    }
                // Any other caption does nothing.
                default:
                    break;
            }
        }

        #endregion

        #region Methods




        /// <summary>
        /// Builds the search predicate for one grid column. The Arabic yeh is replaced with the
        /// Persian yeh and the text is trimmed, so input typed with either letter searches the same
        /// way. Text columns compare as strings and numeric ones as decimals. An unknown property
        /// name throws ArgumentException.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewCostUsedMaterialInMonth, bool>> filterMethod(string propertyName,
            string filterString,
            FilterOperand filterOperand)
        {

            // The replacement and trim run before the switch, so the cleaned text is used for
            // string and decimal columns alike.
            filterString = filterString.Replace("ي", "ی").Trim();
            // For example, ("BBCodeCala", " 12 ", op) compares the text "12" with each row's
            // BBCodeCala as a string, while ("BBActualExistence", "5", op) compares 5 with
            // BBActualExistence as a decimal. The lambda captures the cleaned text, so every row
            // is tested against the same value.
            switch (propertyName)
            {
                case "BBCodeCoorasheNaghsh":
                    return z => filterString.StringExpressionMethod(z.BBCodeCoorasheNaghsh, filterOperand);
                case "BBNameCoorasheNaghsh":
                    return z => filterString.StringExpressionMethod(z.BBNameCoorasheNaghsh, filterOperand);
                case "BBCodeCala":
                    return z => filterString.StringExpressionMethod(z.BBCodeCala, filterOperand);
                case "BBNameCala":
                    return z => filterString.StringExpressionMethod(z.BBNameCala, filterOperand);
                case "BBStandardUseForPlan":
                    return z => filterString.DecimalExpressionMethod(z.BBStandardUseForPlan, filterOperand);
                case "BBEqivalentUseAmount":
                    return z => filterString.DecimalExpressionMethod(z.BBEqivalentUseAmount, filterOperand);
                case "BBCountBackForUse":
                    return z => filterString.DecimalExpressionMethod(z.BBCountBackForUse, filterOperand);
                case "BBUseAmountOfMonth":
                    return z => filterString.DecimalExpressionMethod(z.BBUseAmountOfMonth, filterOperand);
                case "BBUseAmountOfThirtyDay":
                    return z => filterString.DecimalExpressionMethod(z.BBUseAmountOfThirtyDay, filterOperand);
                case "BBEstimatedUseAmount":
                    return z => filterString.DecimalExpressionMethod(z.BBEstimatedUseAmount, filterOperand);
                case "BBActualEfficiency":
                    return z => filterString.DecimalExpressionMethod(z.BBActualEfficiency, filterOperand);
                case "BBMinimumInventory":
                    return z => filterString.DecimalExpressionMethod(z.BBMinimumInventory, filterOperand);
                case "BBActualExistence":
                    return z => filterString.DecimalExpressionMethod(z.BBActualExistence, filterOperand);
                case "BBRequftment":
                    return z => filterString.DecimalExpressionMethod(z.BBRequftment, filterOperand);

                default:
                    throw new ArgumentException();
            }
        }



        

        /// <summary>
        /// components is the container made in InitializeComponent. Disposing it disposes the
        /// binding source and the bubble bar tab created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases components; a finalizer call goes straight to the
            // base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill-docked grid is added to gpMain first and the bar last. WinForms docks
        /// later-added controls first, so the bar takes the bottom, the label the top, and the grid
        /// the space left between them. KeyPreview lets the form see key presses before the focused
        /// grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Parent = this.amin8BubbleBar1;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // newAmin8DataGridView1
            // 
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.newAmin8DataGridView1);
            this.gpMain.Controls.Add(this.lblSearch);
            this.gpMain.Controls.Add(this.amin8BubbleBar1);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            // 
            // Browse_CostUsedMaterialInMonth
            // 
            this.Controls.Add(this.gpMain);
            this.KeyPreview = true;
            this.Name = "Browse_CostUsedMaterialInMonth";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
