using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using UserControls;
using System.Data.Linq;
using Microsoft.Win32;
using DataBaseControlers;
using System.Linq.Expressions;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    /// <summary>
    /// Report form for stock items with no movement up to a chosen date. The constructor parameters
    /// carry the date, account, item, secondary item, store, category level, serial and size or
    /// package filter values the report is built from.
    /// </summary>
    public class BrowseGoodsSleepReport : Amin8Form 
    {
        #region Variables

        ClsColumnProperties ColPro__codeCala;
        private Amin8BindingList<clsViewGoodsSleepReport> AList;
        private clsViewGoodsSleepReport v;
        private string TaTarikh;
        private long Code_Hesab;
        private string hesab_name;
        private int code_cala;
        private string cala_name;
        private int codeKala2;
        private string nameKala2;
        private int CodeAnbar;
        private string NameAnbar;
        private string TitleLevelAfloat;
        private string exp;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private bool ShowLevel1;
        private bool ShowLevel2;
        private bool ShowLevel3;
        private bool WithCala2;
        private bool WithSerial;
        private bool WithAnbar;
        private bool CalculateSumBaste;
        private bool WithLevel1;
        private bool WithLevel2;
        private bool WithLevel3;
        private bool ActiveTol;
        private double Tol;
        private bool ActiveArz;
        private double Arz;
        private bool ActiveGhotr;
        private double Ghotr;
        private bool ActiveBaste;
        private double WithBaste;
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;
        private clsViewGoodsSleepReport kht;

        public clsViewGoodsSleepReport ViewAnbarRang
        {
            get { return null; }
            set { }
        }

        #endregion Variables

        #region Constructor

        public BrowseGoodsSleepReport(EnSetrr pESetrr, user pCurrentUser, 
            string pTaTarikh, 
            long pCode_Hesab,string phesab_name,
            int pcode_cala,
            string pcala_name,
            int pcodeKala2,
            string pnameKala2,
            int pCodeAnbar,
            string pNameAnbar,
            string pTitleLevelAfloat,
            string pexp,
            List<long> pListIDLevel1,List<long> pListIDLevel2,List<long> pListIDLevel3,
            bool pShowLevel1,bool pShowLevel2, bool pShowLevel3,
            bool pWithCala2,bool pWithSerial,bool pWithAnbar,
            bool pWithLevel1, bool pWithLevel2, bool pWithLevel3,
            bool pActiveTol, double pTol,
            bool pActiveArz, double pArz,
            bool pActiveGhotr, double pGhotr,
            bool pActiveBaste, double pBaste) 
        {
        }
                       
        #endregion Constructor

        #region Events

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) { }

        private void BrowseGoodsSleepReport_Load(object sender, EventArgs e) { }

        private void BrowseGoodsSleepReport_Shown(object sender, EventArgs e) { }

        private void BrowseGoodsSleepReport_KeyDown(object sender, KeyEventArgs e) { }

        private void BrowseGoodsSleepReport_KeyUp(object sender, KeyEventArgs e) { }

        private void BrowseGoodsSleepReport_FormClosing(object sender, FormClosingEventArgs e) { }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e) { }
        #endregion Events

        #region Methods
        protected override void DoSetHotkeyParams() { }

        private void Evaluate() { }

        private void fetch() { }

        /// <summary>
        /// تابع فیلتر پردازش درخواست جستجوی کاربر
        /// </summary>
        /// <param name="propertyName">ستونی که جستجو باید روی آن صورت بگیرد</param>
        /// <param name="filterString">رشته ای که جستجو باید به دنبال آن بگردد</param>
        /// <param name="filterOperand">نوع عملگر جستجو</param>
        public Expression<Func<clsViewGoodsSleepReport, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<clsViewGoodsSleepReport, bool>> expression = null;
            return expression;
        }
        private void SetGrid() { }

        /// <summary>
        /// مرتب سازی
        /// </summary>
        private void DoSort() { }
        /// <summary>
        /// جستجو
        /// </summary>
        private void DoSearch() { }

        /// <summary>
        ///چاپ 
        /// </summary>
        /// <param name="Preview">آیا با نمایش صفحه فعال می گردد</param>
        private void DoPrint(bool Preview) { }

        /// <summary>
        /// پیش نمایش چاپ
        /// </summary>
        private void DoPrintWithPreview() { }
        /// <summary>
        /// چاپ بدون تنظیمات
        /// </summary>
        private void DoPrintWithOutPreview() { }

        /// <summary>
        /// خروج و بستن فرم جاریس
        /// </summary>
        private void DoExit() { }

        private void DoEnd() { }

        private void DoHome() { }

        /// <summary>
        /// انتخاب سطر جاری
        /// </summary>
        private void DoSelectRow() { }

        /// <summary>
        /// انتخاب همه سطر ها
        /// </summary>
        private void DoSelectAll() { }
        /// <summary>
        /// وارونه سازی سطر های انتخاب شده
        /// </summary>
        private void DoReverseSelect() { }
        private void DefineKey() { }
        #endregion Methods

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() { }
        #endregion Component Designer generated code
    }
}
