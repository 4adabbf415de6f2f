using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using mCoreWindowsFC;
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
    public class Browse_CostUsedMaterialInMonth : Amin8Form
    {
        #region variable
        Amin8BindingList<clsViewCostUsedMaterialInMonth> lstbndCostUsedMaterialInMonth;
        clsViewCostUsedMaterialInMonth VAnalyzeEstimatedKalaMasrafi;

        string AzTarikh;
        string TaTarikh;
        long WorkStationID;
        string WorkStationName;
        List<Decimal> CodeCalaList;

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        #endregion

        #region Constractors
        /// <summary>
        /// SetGrid runs before Fetch because the grid does not generate columns, so the bound rows
        /// need their columns in place first.
        /// </summary>
        public Browse_CostUsedMaterialInMonth(user CurrentUsers, EnSetrr ESetrr, string azTarikh, string taTarikh,long workStationID,string workStationName,List<decimal> codeCalaList)
            : base(ESetrr, CurrentUsers)
        {
            InitializeComponent();

            AzTarikh = azTarikh;
            TaTarikh = taTarikh;
            WorkStationID = workStationID;
            WorkStationName = workStationName;
            CodeCalaList = codeCalaList;
            
            SetGrid();
            SetProperty.SetDefaultObject<UCGroupPanel>(this);
            SetProperty.SetDefaultObject<UCLabel>(this);
            lblSearch.FontName = ESetrr.Font.Farsi;
            Fetch();
            DefineKey();
        }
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
                        ExcelApp oExcel = new ExcelApp();
                        clsCommon.CreateExcellDocument oExcellDocument = new clsCommon.CreateExcellDocument(oExcel);

                        System.Data.DataTable Tbl = (System.Data.DataTable)newAmin8DataGridView1.DataSource; ;


                        #region ADD Header
                        oExcellDocument.AddHeaderText("گزارش ریزمصرف کالا در ماه", Border: true, cStyle: clsCommon.CreateExcellDocument.CellStyle.Header);
                        #endregion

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
                        oExcel.SaveAs(filePath);
                        // The autofit range covers rows 1 to the last written row and columns 1 to
                        // 20, which is wider than the 14 exported columns.
                        int totalColumn = 1;
                        Range range = oExcel.GetRangeExcelFile(1, totalColumn, oExcel.LastRow, 20, filePath);
                        range.Columns.AutoFit();
                        oExcel.Quit();

                        break;
                    }
                default:
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first argument of each column matches a member of clsViewCostUsedMaterialInMonth and
        /// a case in filterMethod, so keep all three in step. The first seven columns are frozen so
        /// codes, names and per-unit figures stay in view while scrolling right. Efficiency shows 2
        /// decimals on screen, while the export uses 4.
        /// </summary>
        private void SetGrid()
        {
            AddColumn("BBCodeCoorasheNaghsh", "کد صنعت", 90, align: ColumnAlignment.Center).Set_Frozen();
            AddColumn("BBNameCoorasheNaghsh", "نام صنعت", 120).Set_Frozen();
            AddColumn("BBCodeCala", "کد کالا", 90, align: ColumnAlignment.Center).Set_Frozen();
            AddColumn("BBNameCala", "نام کالا", 120).Set_Frozen();
            AddColumn("BBStandardUseForPlan", "واحد مصرفی در قطعه", 140, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBEqivalentUseAmount", "واقعی تر مصرف", 120, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBCountBackForUse", "میزان تولید", 120, align: ColumnAlignment.Right).Set_Frozen();
            AddColumn("BBUseAmountOfMonth", "مصرف واقعی در ماه", 140, align: ColumnAlignment.Center);
            AddColumn("BBUseAmountOfThirtyDay", "مصرف در مدت 30 روزه", 140, align: ColumnAlignment.Center);
            AddColumn("BBEstimatedUseAmount", "مصرف برآوردی بر اساس مبنای تولید", 140, align: ColumnAlignment.Center);
            AddColumn("BBActualEfficiency", "عملکرد", 140).Set_Decimal(2);
            AddColumn("BBMinimumInventory", "حداقل موجودی", 140, align: ColumnAlignment.Center);
            AddColumn("BBActualExistence", "موجودی واقعی در انبار", 140, align: ColumnAlignment.Center);
            AddColumn("BBRequftment", "نیازمندی در حال پیگیری", 140, align: ColumnAlignment.Center);
        }

        /// <summary>
        /// Columns are not generated automatically, so only the ones SetGrid added are shown.
        /// </summary>
        private void Fetch()
        {
            lstbndCostUsedMaterialInMonth = clsCostUsedMaterialInMonth.objInstance.GetAllCostUsedMaterialInMonth(AzTarikh,TaTarikh,WorkStationID,CodeCalaList);
            this.newAmin8DataGridView1.AutoGenerateColumns = false;
            this.newAmin8DataGridView1.DataSource = lstbndCostUsedMaterialInMonth;
        }

        /// <summary>
        /// Ctrl+Enter sends Alt+Tab ("%" is Alt in SendKeys), which leaves this window. Plain Enter
        /// moves to the next control. Home and End jump rows only with Ctrl, leaving plain Home and
        /// End to the focused control.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        {
                            if (e.Control)
                                SendKeys.SendWait("%{TAB}");
                            else
                                SendKeys.SendWait("{TAB}");
                            break;
                        }
                    case Keys.Escape:
                        {
                            if (clsFunction.MessageBoxForExit() == System.Windows.Forms.DialogResult.Yes)
                                this.Close();
                            break;
                        }
                    case Keys.Home:
                        {
                            if (e.Control)
                                DoHome();
                            break;
                        }
                    case Keys.End:
                        {
                            if (e.Control)
                                DoEnd();
                            break;
                        }
                    case Keys.F2:
                        {
                            DoPrintF2();
                            break;
                        }
                    case Keys.F3:
                        {
                            DoSearch();
                            break;
                        }
                    default:
                        break;
                }
            });
        }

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

            filterString = filterString.Replace("ي", "ی").Trim();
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

        private void DoExit()
        {
            this.Close();
        }
        private void DoHome()
        {
            this.newAmin8DataGridView1.CurrentCell = this.newAmin8DataGridView1[0, 0];
        }
        private void DoEnd()
        {
            // On an empty grid, RowCount - 1 is -1.
            this.newAmin8DataGridView1.CurrentCell = this.newAmin8DataGridView1[0, this.newAmin8DataGridView1.RowCount - 1];
        }
        private void DoSort()
        {
        }

        private void DoSearch()
        {
            newAmin8DataGridView1.DisplayAndSelectDataGridViewColumnSeacrh(this.lblSearch);
        }

        private void DoPrint(bool Preview)
        {
        }
        
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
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
