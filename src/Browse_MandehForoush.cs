/*
 * Shows sales balances for a date range in a read-only invoice grid, with a side grid of POS
 * payments and a panel of column totals. The constructor stores the filter arguments and builds
 * the window title. Load builds the columns of both grids and wires the keys. Shown then calls
 * fetch, which loads both lists through clsViewMandehForoush and clsViewMandehForoushPos, binds
 * the invoice list through bndMandehForoush and recomputes the totals. Later changes to the
 * invoice list reach the same totals method through the grid's OnListChanged event, and F8 and F9
 * print the invoice grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Data.Linq.SqlClient;
using DevComponents.DotNetBar;

using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Form built on Amin8Form; the settings and current user go to the base constructor. Its date
    /// range, account and filter lists are set only in the constructor, so a different range needs
    /// a new form.
    /// </summary>
    public class Browse_MandehForoush : Amin8Form
    {
        #region ³ÊÇÑÇäÊåÇ

        /// <summary>
        /// Owns the binding source and the bubble bar tab created with it, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Invoice grid; its rows reach it through bndMandehForoush, which has no list until fetch
        /// assigns one.
        /// </summary>
        private NewAmin8DataGridView dgvMandehForoush;
        private BindingSource bndMandehForoush;

        #region Filter
        /// <summary>
        /// Emptied in Load and then set to the grid's row count each time the totals are
        /// recomputed.
        /// </summary>
        private UserControls.UCLabel lab_search;
        #endregion Filter

        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCTableLayoutPanel tlp;
        /// <summary>
        /// The value labels lab1 to lab11, lab51, LabPosPayk, LabNaghdPayk and LabMaliat are
        /// written only by dgvMandehForoush_OnListChanged; their la and ucLabel partners keep fixed
        /// captions.
        /// </summary>
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel la7;
        private UserControls.UCLabel la8;
        private UserControls.UCLabel la9;
        private UserControls.UCLabel la10;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab7;
        private UserControls.UCLabel lab8;
        private UserControls.UCLabel lab9;
        private UserControls.UCLabel lab10;
        private UserControls.UCLabel lab11;
        private UserControls.UCLabel la11;
        /// <summary>
        /// The only button on the bubble bar; its Tag string must match a case in
        /// amin8BubbleBar1_ButtonClick, or clicking it only focuses the grid.
        /// </summary>
        private DevComponents.DotNetBar.BubbleButton MBtnBackSpace;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabPosPayk;
        private UserControls.UCLabel lab51;
        private UserControls.UCLabel la51;
        /// <summary>
        /// Receives its list directly from fetch, not through a BindingSource, and no list-change
        /// handler is attached, so its rows feed none of the totals.
        /// </summary>
        private NewAmin8DataGridView dgvPos;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel lab6;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LabNaghdPayk;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel LabMaliat;

        #endregion ³ÊÇÑÇäÊåÇ

        #region Dispose

        /// <summary>
        /// Releases components only on an explicit dispose; when disposing is false, only the base
        /// cleanup runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion Dispose

        /// <summary>
        /// The Controls.Add order sets docking, because WinForms docks the control added last
        /// first. The bubble bar takes the very bottom, the totals table sits above it, the search
        /// label takes the top, and the group panel fills what remains. Inside the panel, dgvPos is
        /// added after the Fill grid, so it claims its 380-pixel strip on the right first. Each
        /// BeginInit and SuspendLayout is matched by EndInit or ResumeLayout at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgvMandehForoush = new NewAmin8DataGridView();
            this.bndMandehForoush = new BindingSource(this.components);
            this.dgvPos = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.tlp = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.la51 = new UserControls.UCLabel();
            this.lab51 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.lab6 = new UserControls.UCLabel();
            this.la7 = new UserControls.UCLabel();
            this.lab7 = new UserControls.UCLabel();
            this.la8 = new UserControls.UCLabel();
            this.lab8 = new UserControls.UCLabel();
            this.la9 = new UserControls.UCLabel();
            this.lab9 = new UserControls.UCLabel();
            this.la10 = new UserControls.UCLabel();
            this.lab10 = new UserControls.UCLabel();
            this.la11 = new UserControls.UCLabel();
            this.lab11 = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabPosPayk = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.LabNaghdPayk = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.LabMaliat = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBtnBackSpace = new DevComponents.DotNetBar.BubbleButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvMandehForoush)).BeginInit();
            ((ISupportInitialize)(this.bndMandehForoush)).BeginInit();
            ((ISupportInitialize)(this.dgvPos)).BeginInit();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1: the invoices, and beside them the card payments
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.dgvMandehForoush);
            this.newAmin8GroupPanel1.Controls.Add(this.dgvPos);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.TabIndex = 0;
            this.dgvMandehForoush.Dock = DockStyle.Fill;
            this.dgvMandehForoush.Name = "dgvMandehForoush";
            this.dgvMandehForoush.TabIndex = 0;
            this.dgvMandehForoush.CurrentCellChanged += new EventHandler(this.dgvMandehForoush_CurrentCellChanged);
            this.dgvPos.Dock = DockStyle.Right;
            this.dgvPos.Name = "dgvPos";
            this.dgvPos.Width = 380;
            this.dgvPos.TabIndex = 1;
            // 
            // lab_search: the rows shown
            // 
            this.lab_search.Dock = DockStyle.Top;
            this.lab_search.Name = "lab_search";
            // 
            // tlp: the totals, five captions with their values a line
            // 
            this.tlp.ColumnCount = 10;
            for (int i = 0; i < 10; i++)
                this.tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tlp.RowCount = 3;
            for (int i = 0; i < 3; i++)
                this.tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33F));
            this.la1.Dock = DockStyle.Fill;
            this.la1.Name = "la1";
            this.la1.Text = "تعداد فاکتور :";
            this.lab1.Dock = DockStyle.Fill;
            this.lab1.Name = "lab1";
            this.tlp.Controls.Add(this.la1, 0, 0);
            this.tlp.Controls.Add(this.lab1, 1, 0);
            this.la2.Dock = DockStyle.Fill;
            this.la2.Name = "la2";
            this.la2.Text = "جمع مبلغ فاکتور :";
            this.lab2.Dock = DockStyle.Fill;
            this.lab2.Name = "lab2";
            this.tlp.Controls.Add(this.la2, 2, 0);
            this.tlp.Controls.Add(this.lab2, 3, 0);
            this.la3.Dock = DockStyle.Fill;
            this.la3.Name = "la3";
            this.la3.Text = "عوامل افزاینده :";
            this.lab3.Dock = DockStyle.Fill;
            this.lab3.Name = "lab3";
            this.tlp.Controls.Add(this.la3, 4, 0);
            this.tlp.Controls.Add(this.lab3, 5, 0);
            this.la4.Dock = DockStyle.Fill;
            this.la4.Name = "la4";
            this.la4.Text = "تخفیف :";
            this.lab4.Dock = DockStyle.Fill;
            this.lab4.Name = "lab4";
            this.tlp.Controls.Add(this.la4, 6, 0);
            this.tlp.Controls.Add(this.lab4, 7, 0);
            this.la5.Dock = DockStyle.Fill;
            this.la5.Name = "la5";
            this.la5.Text = "نقد :";
            this.lab5.Dock = DockStyle.Fill;
            this.lab5.Name = "lab5";
            this.tlp.Controls.Add(this.la5, 8, 0);
            this.tlp.Controls.Add(this.lab5, 9, 0);
            this.la51.Dock = DockStyle.Fill;
            this.la51.Name = "la51";
            this.la51.Text = "نقد تسویه :";
            this.lab51.Dock = DockStyle.Fill;
            this.lab51.Name = "lab51";
            this.tlp.Controls.Add(this.la51, 0, 1);
            this.tlp.Controls.Add(this.lab51, 1, 1);
            this.la6.Dock = DockStyle.Fill;
            this.la6.Name = "la6";
            this.la6.Text = "بن :";
            this.lab6.Dock = DockStyle.Fill;
            this.lab6.Name = "lab6";
            this.tlp.Controls.Add(this.la6, 2, 1);
            this.tlp.Controls.Add(this.lab6, 3, 1);
            this.la7.Dock = DockStyle.Fill;
            this.la7.Name = "la7";
            this.la7.Text = "پوز :";
            this.lab7.Dock = DockStyle.Fill;
            this.lab7.Name = "lab7";
            this.tlp.Controls.Add(this.la7, 4, 1);
            this.tlp.Controls.Add(this.lab7, 5, 1);
            this.la8.Dock = DockStyle.Fill;
            this.la8.Name = "la8";
            this.la8.Text = "چک :";
            this.lab8.Dock = DockStyle.Fill;
            this.lab8.Name = "lab8";
            this.tlp.Controls.Add(this.la8, 6, 1);
            this.tlp.Controls.Add(this.lab8, 7, 1);
            this.la9.Dock = DockStyle.Fill;
            this.la9.Name = "la9";
            this.la9.Text = "چک تسویه :";
            this.lab9.Dock = DockStyle.Fill;
            this.lab9.Name = "lab9";
            this.tlp.Controls.Add(this.la9, 8, 1);
            this.tlp.Controls.Add(this.lab9, 9, 1);
            this.la10.Dock = DockStyle.Fill;
            this.la10.Name = "la10";
            this.la10.Text = "اعتبار باشگاه :";
            this.lab10.Dock = DockStyle.Fill;
            this.lab10.Name = "lab10";
            this.tlp.Controls.Add(this.la10, 0, 2);
            this.tlp.Controls.Add(this.lab10, 1, 2);
            this.la11.Dock = DockStyle.Fill;
            this.la11.Name = "la11";
            this.la11.Text = "مانده :";
            this.lab11.Dock = DockStyle.Fill;
            this.lab11.Name = "lab11";
            this.tlp.Controls.Add(this.la11, 2, 2);
            this.tlp.Controls.Add(this.lab11, 3, 2);
            this.ucLabel1.Dock = DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "پوز پیک :";
            this.LabPosPayk.Dock = DockStyle.Fill;
            this.LabPosPayk.Name = "LabPosPayk";
            this.tlp.Controls.Add(this.ucLabel1, 4, 2);
            this.tlp.Controls.Add(this.LabPosPayk, 5, 2);
            this.ucLabel2.Dock = DockStyle.Fill;
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "نقد پیک :";
            this.LabNaghdPayk.Dock = DockStyle.Fill;
            this.LabNaghdPayk.Name = "LabNaghdPayk";
            this.tlp.Controls.Add(this.ucLabel2, 6, 2);
            this.tlp.Controls.Add(this.LabNaghdPayk, 7, 2);
            this.ucLabel3.Dock = DockStyle.Fill;
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = "مالیات :";
            this.LabMaliat.Dock = DockStyle.Fill;
            this.LabMaliat.Name = "LabMaliat";
            this.tlp.Controls.Add(this.ucLabel3, 8, 2);
            this.tlp.Controls.Add(this.LabMaliat, 9, 2);
            this.tlp.Dock = DockStyle.Bottom;
            this.tlp.Name = "tlp";
            this.tlp.Size = new System.Drawing.Size(984, 75);
            this.tlp.TabIndex = 1;
            // 
            // amin8BubbleBar1
            // 
            this.MBtnBackSpace.Name = "MBtnBackSpace";
            this.MBtnBackSpace.Tag = "Backspace";
            this.MBtnBackSpace.TooltipText = "انتخاب سطر";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.MBtnBackSpace });
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(984, 60);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            // 
            // Browse_MandehForoush
            // 
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.lab_search);
            this.Controls.Add(this.tlp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_MandehForoush";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new EventHandler(this.Browse_MandehForoush_Load);
            this.Shown += new EventHandler(this.Browse_MandehForoush_Shown);
            this.tlp.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvPos)).EndInit();
            ((ISupportInitialize)(this.bndMandehForoush)).EndInit();
            ((ISupportInitialize)(this.dgvMandehForoush)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Fields

        /// <summary>
        /// Invoice rows from the latest fetch. It stays null until Shown runs fetch, which is why
        /// the totals method checks it first.
        /// </summary>
        private Amin8BindingList<clsViewMandehForoush> lstbndMandehForoush;
        /// <summary>
        /// POS rows from the latest fetch, bound straight to dgvPos.
        /// </summary>
        private Amin8BindingList<clsViewMandehForoushPos> ABlstPos;
        /// <summary>
        /// The two date bounds are kept as strings, passed unchanged to both queries and placed in
        /// the title.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// Zero leaves the account part out of the title; the value goes only to the invoice query.
        /// </summary>
        private decimal codeHesab;
        private string nameHesab;
        private EnFactorStatus EFactorStatus;
        /// <summary>
        /// Passed only to the invoice query.
        /// </summary>
        private DataTable dtSelected;
        /// <summary>
        /// Passed to both the invoice and the POS query.
        /// </summary>
        private List<user> ListUser;
        private string titleExpLevelAfloat;
        /// <summary>
        /// The three level lists are passed only to the invoice query.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        /// <summary>
        /// Built by setGrid and SetGrid_Pos through Col; each column binds to the row property
        /// named by its first argument.
        /// </summary>
        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColShFactor;
        private ClsColumnProperties ColKh_for;
        private ClsColumnProperties ColShFactor2;
        private ClsColumnProperties ColDate;
        private ClsColumnProperties ColCodeHesab;
        private ClsColumnProperties ColOnvanHesab;
        private ClsColumnProperties ColMablagFactor;
        private ClsColumnProperties ColAvamelAfzayandeh;
        private ClsColumnProperties ColService;
        private ClsColumnProperties ColPeyk;
        private ClsColumnProperties ColNaghdPayk;
        private ClsColumnProperties ColPosPayk;
        private ClsColumnProperties ColMaliat;
        private ClsColumnProperties ColRoundTop;
        private ClsColumnProperties ColRoundDown;
        private ClsColumnProperties ColTakhfif;
        private ClsColumnProperties ColTakhfifDarsad;
        private ClsColumnProperties ColUseEtbarClub;
        private ClsColumnProperties ColSan_no;
        private ClsColumnProperties ColNaghd;
        private ClsColumnProperties ColNaghdTasviyeh;
        private ClsColumnProperties ColBon;
        private ClsColumnProperties ColPos;
        private ClsColumnProperties ColChek;
        private ClsColumnProperties ColChekTasviyeh;
        private ClsColumnProperties ColMandehFactor;
        private ClsColumnProperties ColPos___San_no;
        private ClsColumnProperties ColPos___CodeHesab;
        private ClsColumnProperties ColPos___OnvanHesab;
        private ClsColumnProperties ColPos___Mablag;
        /// <summary>
        /// Used only to call GetMandehForoush in fetch; objPos likewise serves only
        /// GetMandehForoushPos.
        /// </summary>
        private clsViewMandehForoush VMandehForoush;
        private clsViewMandehForoushPos objPos;

        #endregion Fields

        #region Define

        /// <summary>
        /// Built once in the constructor; reused as the window text and as the heading of printed
        /// reports.
        /// </summary>
        string title;

        /// <summary>
        /// The row-source objects are created before InitializeComponent and the arguments are
        /// stored after it. No data loads here; the queries wait until the form is shown.
        /// </summary>
        public Browse_MandehForoush(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, decimal codeHesab, string nameHesab,
                                   DataTable dtSelected, List<user> pListUser, EnFactorStatus EFactorStatus, string titleExpLevelAfloat
                                    , List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
            : base(pESetrr, pCurrentUsers)
        {
            VMandehForoush = new clsViewMandehForoush();
            objPos = new clsViewMandehForoushPos();
            InitializeComponent();
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.dtSelected = dtSelected;
            this.ListUser = pListUser;
            this.EFactorStatus = EFactorStatus;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            // Trace: with codeHesab 0 and an empty titleExpLevelAfloat, only the date phrase
            // remains. With codeHesab 1101 it gains the account word, 1101 and nameHesab, and a
            // non-empty level title adds one more space-separated part.
            title = "مانده فروش از تاریخ " + azTarikh + " تا تاریخ " + taTarikh
                + (codeHesab == 0 ? "" : " حساب " + codeHesab + " " + nameHesab) + (string.IsNullOrEmpty(titleExpLevelAfloat) ? "" : " " + titleExpLevelAfloat);
            this.Text = title;
        }


        #endregion Define

        #region matme asli

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_MandehForoush_Load(object sender, EventArgs e)
        {
            // Clears the count label so nothing stale shows before the first fetch.
            lab_search.Text = "";
            // Columns must exist before Shown binds data, since AutoGenerateColumns is turned off
            // on both grids.
            setGrid();
            SetGrid_Pos();
            // Called once per Load; the key and button handlers would fire twice if it ran again.
            DefineKey();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_MandehForoush_Shown(object sender, EventArgs e)
        {
            // Runs after Load has built the columns, so the form is on screen before the queries
            // run.
            fetch();
        }

        #region SetGride

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setGrid()
        {
            // Every column is created through Col, which marks it read-only and binds it to the
            // property of the same name.
            ColRadif = Col("Radif", "ردیف", 45, enColumnType.NumericColumn);
            ColShFactor = Col("ShFactor", "شماره فاکتور", 80, enColumnType.TextColumn);
            ColKh_for = Col("Kh_for", "حساب فروش", 90, enColumnType.NumericColumn);
            ColShFactor2 = Col("ShFactor2", "فاکتور روزانه", 80, enColumnType.TextColumn);
            ColDate = Col("Date", "تاریخ", 85, enColumnType.PersianDateColumn);
            ColCodeHesab = Col("CodeHesab", "کد حساب", 90, enColumnType.NumericColumn);
            ColOnvanHesab = Col("OnvanHesab", "عنوان حساب", 160, enColumnType.TextColumn);
            ColMablagFactor = Col("MablagFactor", "مبلغ فاکتور", 100, enColumnType.CurrencyColumn);
            ColAvamelAfzayandeh = Col("AvamelAfzayandeh", "عوامل افزاینده", 90, enColumnType.CurrencyColumn);
            ColService = Col("Service", "سرویس", 80, enColumnType.CurrencyColumn);
            ColPeyk = Col("Peyk", "پیک", 80, enColumnType.CurrencyColumn);
            ColNaghdPayk = Col("NaghdPayk", "نقد پیک", 80, enColumnType.CurrencyColumn);
            ColPosPayk = Col("PosPayk", "پوز پیک", 80, enColumnType.CurrencyColumn);
            ColMaliat = Col("Maliat", "مالیات", 80, enColumnType.CurrencyColumn);
            ColRoundTop = Col("RoundTop", "گرد به بالا", 70, enColumnType.CurrencyColumn);
            ColRoundDown = Col("RoundDown", "گرد به پایین", 70, enColumnType.CurrencyColumn);
            ColTakhfif = Col("Takhfif", "تخفیف", 80, enColumnType.CurrencyColumn);
            ColTakhfifDarsad = Col("TakhfifDarsad", "درصد تخفیف", 60, enColumnType.CurrencyColumn);
            ColUseEtbarClub = Col("UseEtbarClub", "اعتبار باشگاه", 80, enColumnType.CurrencyColumn);
            ColSan_no = Col("San_no", "شماره سند", 70, enColumnType.NumericColumn);
            ColNaghd = Col("Naghd", "نقد", 90, enColumnType.CurrencyColumn);
            ColNaghdTasviyeh = Col("NaghdTasviyeh", "نقد تسویه", 90, enColumnType.CurrencyColumn);
            ColBon = Col("Bon", "بن", 80, enColumnType.CurrencyColumn);
            ColPos = Col("Pos", "پوز", 90, enColumnType.CurrencyColumn);
            ColChek = Col("Chek", "چک", 90, enColumnType.CurrencyColumn);
            ColChekTasviyeh = Col("ChekTasviyeh", "چک تسویه", 90, enColumnType.CurrencyColumn);
            ColMandehFactor = Col("MandehFactor", "مانده فاکتور", 100, enColumnType.CurrencyColumn);
            // The array order here is the column order in the grid. Each column is registered both
            // in Columns and in the grid's MatbakhColumnList.
            foreach (ClsColumnProperties col in new[] { ColRadif, ColShFactor, ColKh_for, ColShFactor2, ColDate, ColCodeHesab, ColOnvanHesab, ColMablagFactor,
                ColAvamelAfzayandeh, ColService, ColPeyk, ColNaghdPayk, ColPosPayk, ColMaliat, ColRoundTop, ColRoundDown, ColTakhfif, ColTakhfifDarsad,
                ColUseEtbarClub, ColSan_no, ColNaghd, ColNaghdTasviyeh, ColBon, ColPos, ColChek, ColChekTasviyeh, ColMandehFactor })
            {
                dgvMandehForoush.Columns.Add(col.Column);
                dgvMandehForoush.MatbakhColumnList.Add(col);
            }
            // showSumRow adds the grid's own sum row, separate from the totals panel.
            dgvMandehForoush.ColumnHeadersHeight = 45;
            dgvMandehForoush.showSumRow = true;
            dgvMandehForoush.ShowTenRecord = false;
            dgvMandehForoush.AutoGenerateColumns = false;
            // Bound here while the binding source is still empty; fetch later supplies the list.
            dgvMandehForoush.DataSource = bndMandehForoush;
            dgvMandehForoush.TellsListChanges = true;
            // Subscribed before any data exists, so the handler can run before fetch, which the
            // null check covers.
            dgvMandehForoush.OnListChanged += dgvMandehForoush_OnListChanged;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid_Pos()
        {
            // These names repeat San_no, CodeHesab and OnvanHesab from the invoice grid. They bind
            // to clsViewMandehForoushPos properties in a separate grid, so the names do not clash.
            ColPos___San_no = Col("San_no", "شماره سند", 70, enColumnType.NumericColumn);
            ColPos___CodeHesab = Col("CodeHesab", "کد حساب پوز", 90, enColumnType.NumericColumn);
            ColPos___OnvanHesab = Col("OnvanHesab", "عنوان حساب پوز", 160, enColumnType.TextColumn);
            ColPos___Mablag = Col("Mablag", "مبلغ", 100, enColumnType.CurrencyColumn);
            foreach (ClsColumnProperties col in new[] { ColPos___San_no, ColPos___CodeHesab, ColPos___OnvanHesab, ColPos___Mablag })
            {
                dgvPos.Columns.Add(col.Column);
                dgvPos.MatbakhColumnList.Add(col);
            }
            // No sum row, DataSource or list-change handler is set up here; fetch assigns the data
            // directly.
            dgvPos.AutoGenerateColumns = false;
        }


        /// <summary>A read-only column of the grid, bound to the row's property of the same name.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static ClsColumnProperties Col(string name, string headerText, int width, enColumnType type)
        {
            // The header text doubles as the tooltip, and ReadOnly keeps every cell from being
            // edited.
            return new ClsColumnProperties
            {
                Name = name,
                HeaderText = headerText,
                ReadOnly = true,
                DataPropertyName = name,
                width = width,
                ToolTipText = headerText,
                ColumnType_Enum = type,
            };
        }

        #endregion SetGride

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // The invoice query gets the full filter set. Assigning a new list to the binding
            // source replaces any earlier rows.
            lstbndMandehForoush = new Amin8BindingList<clsViewMandehForoush>(VMandehForoush.GetMandehForoush(azTarikh, taTarikh, codeHesab, ListUser,
                dtSelected, ListIDLevel1, ListIDLevel2, ListIDLevel3));
            bndMandehForoush.DataSource = lstbndMandehForoush;
            // The POS query receives only the dates and users, so the account, the selection table
            // and the level lists do not narrow it.
            ABlstPos = new Amin8BindingList<clsViewMandehForoushPos>(objPos.GetMandehForoushPos(azTarikh, taTarikh, ListUser));
            dgvPos.DataSource = ABlstPos;
            // Called directly so the panel shows totals for the new list at once; the handler does
            // not read CallAs.
            dgvMandehForoush_OnListChanged(EnGridSummaryCall.CalculateSum);
        }

        #endregion

        #region Hotkey Functions

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoSetHotkeyParams()
        {
            // Both keys go through DoPrint, differing only in the preview flag.
            AddHotkeyParams("پیش نمایش گزارش", Keys.F8, () => DoPrint(true));
            AddHotkeyParams("چاپ گزارش", Keys.F9, () => DoPrint(false));
        }

        #endregion Hotkey functions

        #region Events

        #region OnListChanged

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMandehForoush_OnListChanged(EnGridSummaryCall CallAs)
        {
            // Returns before fetch has run, leaving the labels as they are.
            if (lstbndMandehForoush == null)
                return;
            // "n0" rounds to whole units with group separators; an empty list shows 0.
            lab_search.Text = dgvMandehForoush.dgvCountRow().ToString();
            lab1.Text = lstbndMandehForoush.Count.ToString();
            // Each total sums the whole list, so two invoices of 1,500 and 2,250 show 3,750, with
            // the culture's group separator.
            lab2.Text = lstbndMandehForoush.Sum(d => d.MablagFactor).ToString("n0");
            lab3.Text = lstbndMandehForoush.Sum(d => d.AvamelAfzayandeh).ToString("n0");
            lab4.Text = lstbndMandehForoush.Sum(d => d.Takhfif).ToString("n0");
            lab5.Text = lstbndMandehForoush.Sum(d => d.Naghd).ToString("n0");
            lab51.Text = lstbndMandehForoush.Sum(d => d.NaghdTasviyeh).ToString("n0");
            lab6.Text = lstbndMandehForoush.Sum(d => d.Bon).ToString("n0");
            lab7.Text = lstbndMandehForoush.Sum(d => d.Pos).ToString("n0");
            lab8.Text = lstbndMandehForoush.Sum(d => d.Chek).ToString("n0");
            lab9.Text = lstbndMandehForoush.Sum(d => d.ChekTasviyeh).ToString("n0");
            lab10.Text = lstbndMandehForoush.Sum(d => d.UseEtbarClub).ToString("n0");
            // The balance total is summed from each row's MandehFactor, not derived from the other
            // totals shown.
            lab11.Text = lstbndMandehForoush.Sum(d => d.MandehFactor).ToString("n0");
            LabPosPayk.Text = lstbndMandehForoush.Sum(d => d.PosPayk).ToString("n0");
            LabNaghdPayk.Text = lstbndMandehForoush.Sum(d => d.NaghdPayk).ToString("n0");
            LabMaliat.Text = lstbndMandehForoush.Sum(d => d.Maliat).ToString("n0");
        }

        #endregion OnListChanged

        #region Filter

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewMandehForoush, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            // Only IsEqualTo yields a predicate; any other operand returns null.
            if (filterOperand == Utilities.FilterOperand.IsEqualTo)
                return z => KeepInside(z, propertyName, filterString);

            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewMandehForoushPos, bool>> filterMethodPos(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            // Only IsEqualTo yields a predicate; any other operand returns null.
            if (filterOperand == Utilities.FilterOperand.IsEqualTo)
                return z => KeepInside(z, propertyName, filterString);

            return null;
        }

        #endregion Filter

        #region DoPrint

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DoPrint(bool Preview)
        {
            // Dispatches on the flag; true opens a preview, false prints directly.
            if (Preview == true)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
            // An empty grid produces no report.
            if (dgvMandehForoush.RowCount <= 0) return;
            // The report is built from the grid as displayed, with the stored title and account
            // name.
            new Browse_Report_Grid(dgvMandehForoush, title, nameHesab) { Preview = true }.prnt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
            if (dgvMandehForoush.RowCount <= 0) return;
            new Browse_Report_Grid(dgvMandehForoush, title, nameHesab) { Preview = false }.prnt();
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            // Refuses to close while a grid cell or the form is being edited.
            if (dgvMandehForoush.IsCurrentCellInEditMode || IsInEditMode)
                return;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoHome()
        {
            // Select moves focus into the grid before the row change; DoEnd and the other grid
            // actions below follow the same pattern.
            dgvMandehForoush.Select();
            dgvMandehForoush.dgvSelectFirstRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
            dgvMandehForoush.Select();
            dgvMandehForoush.dgvSelectLastRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSort()
        {
            dgvMandehForoush.Select();
            // Opens the grid's own sort dialog; DoSearch opens its search dialog the same way.
            dgvMandehForoush.dgvSortDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
            dgvMandehForoush.Select();
            dgvMandehForoush.dgvSearchDialog();
        }

        #region Select

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
            dgvMandehForoush.Select();
            // Marks the current row through the grid; DoSelectAll and DoReverseSelect do the same
            // for all rows and for reversing the selection.
            dgvMandehForoush.dgvSelectCurrentRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {
            dgvMandehForoush.Select();
            dgvMandehForoush.dgvSelectAll();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {
            dgvMandehForoush.Select();
            dgvMandehForoush.dgvSelectReverse();
        }

        #endregion Select

        #region ÝÇßÊæÑ

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoShowFactor()
        {

        }

        #endregion ÝÇßÊæÑ

        #region HotKey
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            // Each key test is separate. Home and End ignore modifiers, so Ctrl+Home also runs
            // DoHome, while F, S, A and R act only with Ctrl held.
            dgvMandehForoush.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Home)
                    DoHome();
                if (e.KeyCode == Keys.End)
                    DoEnd();
                if (e.KeyCode == Keys.F7)
                    DoSort();
                if (e.Control && e.KeyCode == Keys.F)
                    DoSearch();
                if (e.Control && e.KeyCode == Keys.S)
                    DoSelectRow();
                if (e.Control && e.KeyCode == Keys.A)
                    DoSelectAll();
                if (e.Control && e.KeyCode == Keys.R)
                    DoReverseSelect();
            };
            // DefineKey runs once from Load; calling it again would attach the handlers a second time.
            amin8BubbleBar1.ButtonClick += new ClickEventHandler(amin8BubbleBar1_ButtonClick);
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The buttons carry the key they stand for in their Tag (as set in InitializeComponent).
            dgvMandehForoush.Select();
            // Convert.ToString turns a null Tag into an empty string, which matches no case, so
            // such a click only focuses the grid.
            switch (Convert.ToString(((BaseItem)sender).Tag))
            {
                case "Backspace":
                    // Mirrors Ctrl+S in the grid's KeyDown handler.
                    DoSelectRow();
                    break;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMandehForoush_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        #endregion Events
    }
}
