/*
 * Shows a read-only grid of sales invoices for one period, account, cash account and optional
 * level filter, with money totals and an invoice count below it. The constructor stores the
 * filters, builds the controls and binds the shortcut keys. On Load the heading is built, the
 * columns are defined and the first fetch binds the list. Toolbar buttons and shortcut keys both
 * call the same Do methods. Both fetch and search end by recomputing the totals.
 */
namespace Elsanex
{
    using DataBaseControlers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;

    public class Browse_kholaseBazaryab : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvkholaseBazaryab;
        private UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndkholaseBazaryab;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCLabel lab8;
        private UCLabel la8;
        private UCLabel la1;
        private UCLabel la2;
        private UCLabel la3;
        private UCLabel la4;
        private UCLabel la5;
        private UCLabel la6;
        private UCLabel la7;
        private UCLabel lab1;
        private UCLabel lab2;
        private UCLabel lab3;
        private UCLabel lab4;
        private UCLabel lab5;
        private UCLabel lab6;
        private UCLabel lab7;
        private UCLabel la9;
        private UCLabel lab9;
        /// <summary>
        /// Created only by the first fetch and refilled in place by any later one, so
        /// bndkholaseBazaryab keeps pointing at the same list.
        /// </summary>
        Amin8BindingList<clsViewkholaseBazaryab> lstbndkholaseBazaryab;
        /// <summary>
        /// The filter values below are assigned only in the constructor and are passed unchanged to
        /// every fetch.
        /// </summary>
        string azTarikh;
        string taTarikh;
        decimal codeHesab;
        string nameHesab;
        decimal codeHesabNaghd;
        string nameHesabNaghd;
        string titleExpLevelAfloat;
        string expLevelAfloat;
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;

        /// <summary>
        /// Each column's first constructor argument is its name, which the format list and the
        /// footer sums use to find the column.
        /// </summary>
        ClsColumnProperties ColRadif;
        ClsColumnProperties ColCodeVisitor;
        ClsColumnProperties ColNameVisitor;
        ClsColumnProperties ColCodeStreet;
        ClsColumnProperties ColNameStreet;

        ClsColumnProperties ColDate;
        ClsColumnProperties ColKh_for;
        ClsColumnProperties ColFactor;
        ClsColumnProperties ColCode_kf;
        ClsColumnProperties ColOnvan;
        ClsColumnProperties ColForoush;
        ClsColumnProperties ColNaghd;
        ClsColumnProperties ColChek;
        ClsColumnProperties ColMaliyat;
        ClsColumnProperties ColBon;
        ClsColumnProperties ColPos;
        ClsColumnProperties ColDarSadTakhfif;
        ClsColumnProperties ColTakhfif;
        ClsColumnProperties ColMandehFactor;
        ClsColumnProperties ColMandehHesab;

        clsViewkholaseBazaryab VkholaseBazaryab;
        /// <summary>
        /// Built on Load and reused as the heading of every printout.
        /// </summary>
        string title;

        /// <summary>
        /// The container owns bubbleBarTab1 and the binding source, so disposing it releases both
        /// before the base form is cleaned up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With six right-to-left columns and labels added in the order caption, value, the 18
        /// labels fill exactly 3 rows of 6 cells. The toolbar button names added here must match
        /// the cases in amin8BubbleBar1_ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvkholaseBazaryab = new NewAmin8DataGridView();
            this.lab_search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.bndkholaseBazaryab = new BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.la1 = new UCLabel(); this.la2 = new UCLabel(); this.la3 = new UCLabel(); this.la4 = new UCLabel(); this.la5 = new UCLabel();
            this.la6 = new UCLabel(); this.la7 = new UCLabel(); this.la8 = new UCLabel(); this.la9 = new UCLabel();
            this.lab1 = new UCLabel(); this.lab2 = new UCLabel(); this.lab3 = new UCLabel(); this.lab4 = new UCLabel(); this.lab5 = new UCLabel();
            this.lab6 = new UCLabel(); this.lab7 = new UCLabel(); this.lab8 = new UCLabel(); this.lab9 = new UCLabel();
            this.SuspendLayout();

            this.dgvkholaseBazaryab.Name = "dgvkholaseBazaryab";
            this.dgvkholaseBazaryab.Dock = DockStyle.Fill;
            this.dgvkholaseBazaryab.ReadOnly = true;
            this.dgvkholaseBazaryab.AllowUserToAddRows = false;
            this.dgvkholaseBazaryab.AllowUserToDeleteRows = false;
            this.dgvkholaseBazaryab.RowHeadersVisible = false;
            this.dgvkholaseBazaryab.FullRowFocus = true;

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = DockStyle.Bottom;

            // the totals below the grid: a caption and its value, three pairs a row
            this.la1.Name = "la1"; this.la2.Name = "la2"; this.la3.Name = "la3"; this.la4.Name = "la4"; this.la5.Name = "la5";
            this.la6.Name = "la6"; this.la7.Name = "la7"; this.la8.Name = "la8"; this.la9.Name = "la9";
            this.lab1.Name = "lab1"; this.lab2.Name = "lab2"; this.lab3.Name = "lab3"; this.lab4.Name = "lab4"; this.lab5.Name = "lab5";
            this.lab6.Name = "lab6"; this.lab7.Name = "lab7"; this.lab8.Name = "lab8"; this.lab9.Name = "lab9";
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.RightToLeft = RightToLeft.Yes;
            this.amin8TableLayoutPanel1.ColumnCount = 6;
            this.amin8TableLayoutPanel1.RowCount = 3;
            this.amin8TableLayoutPanel1.Height = 84;
            for (int i = 0; i < 6; i++)
                this.amin8TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 6));
            foreach (UCLabel label in new[] { la1, lab1, la2, lab2, la3, lab3, la4, lab4, la5, lab5, la6, lab6, la7, lab7, la8, lab8, la9, lab9 })
            {
                label.Dock = DockStyle.Fill;
                this.amin8TableLayoutPanel1.Controls.Add(label);
            }

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgvkholaseBazaryab);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (var item in new[] { new[] { "PrintItem", "پیش نمایش" }, new[] { "PrintItemWithOutPreview", "چاپ" }, new[] { "HomeItem", "ابتدا" },
                new[] { "EndItem", "انتها" }, new[] { "SortItem", "مرتب سازی" }, new[] { "SearchItem", "جستجو" }, new[] { "SelectRowItem", "انتخاب" },
                new[] { "SelectAllItem", "انتخاب همه" }, new[] { "ReverseSelectItem", "انتخاب معکوس" }, new[] { "ExitItem", "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleBarItem { Name = item[0], Text = item[1], Tooltip = item[1] });

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_kholaseBazaryab";
            this.Text = "خلاصه بازاریاب";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Load += this.Browse_kholaseBazaryab_Load;
            this.Shown += this.Browse_kholaseBazaryab_Shown;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// DefineKey runs after InitializeComponent because it needs amin8BubbleBar1 to exist.
        /// </summary>
        public Browse_kholaseBazaryab(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, decimal codeHesab, string nameHesab, decimal codeHesabNaghd, string nameHesabNaghd, string titleExpLevelAfloat, string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
            : base(pESetrr, pCurrentUsers)
        {
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.codeHesabNaghd = codeHesabNaghd;
            this.nameHesabNaghd = nameHesabNaghd;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            InitializeComponent();
            DefineKey();
        }

        /// <summary>
        /// setGrid must run before fetch because fetch ends with the totals, which read the column
        /// fields setGrid creates. For example, codeHesab 1101 puts "1101 - " and the account name
        /// into the heading.
        /// </summary>
        private void Browse_kholaseBazaryab_Load(object sender, EventArgs e)
        {
            // A code of 0 means all accounts; the report's heading names the period, both accounts and the levels.
            title = "از تاریخ " + azTarikh + " تا تاریخ " + taTarikh
                + "   حساب: " + (codeHesab == 0 ? "همه" : codeHesab + " - " + nameHesab)
                + "   حساب نقد: " + (codeHesabNaghd == 0 ? "همه" : codeHesabNaghd + " - " + nameHesabNaghd)
                + (string.IsNullOrEmpty(titleExpLevelAfloat) ? "" : "   " + titleExpLevelAfloat + ": " + expLevelAfloat);
            // The heading becomes the group panel's caption above the grid.
            newAmin8GroupPanel1.Text = title;
            setGrid();
            fetch(true);
        }

        /// <summary>
        /// Moves focus to the grid once the form is visible.
        /// </summary>
        private void Browse_kholaseBazaryab_Shown(object sender, EventArgs e)
        {
            dgvkholaseBazaryab.Focus();
        }

        /// <summary>
        /// Columns appear in the order passed here. The "n0" format shows money with group
        /// separators and no decimals, so 1234567 shows as "1,234,567".
        /// </summary>
        public void setGrid()
        {
            ColRadif = new ClsColumnProperties("Radif", "ردیف");
            ColCodeVisitor = new ClsColumnProperties("CodeVisitor", "کد بازاریاب");
            ColNameVisitor = new ClsColumnProperties("NameVisitor", "نام بازاریاب");
            ColCodeStreet = new ClsColumnProperties("CodeStreet", "کد مسیر");
            ColNameStreet = new ClsColumnProperties("NameStreet", "نام مسیر");
            ColDate = new ClsColumnProperties("Date", "تاریخ");
            ColKh_for = new ClsColumnProperties("Kh_for", "خرید/فروش");
            ColFactor = new ClsColumnProperties("Factor", "شماره فاکتور");
            ColCode_kf = new ClsColumnProperties("Code_kf", "کد مشتری");
            ColOnvan = new ClsColumnProperties("Onvan", "نام مشتری");
            ColForoush = new ClsColumnProperties("Foroush", "مبلغ فروش");
            ColNaghd = new ClsColumnProperties("Naghd", "نقد");
            ColChek = new ClsColumnProperties("Chek", "چک");
            ColMaliyat = new ClsColumnProperties("Maliyat", "مالیات");
            ColBon = new ClsColumnProperties("Bon", "بن");
            ColPos = new ClsColumnProperties("Pos", "کارتخوان");
            ColDarSadTakhfif = new ClsColumnProperties("DarSadTakhfif", "درصد تخفیف");
            ColTakhfif = new ClsColumnProperties("Takhfif", "تخفیف");
            ColMandehFactor = new ClsColumnProperties("MandehFactor", "مانده فاکتور");
            ColMandehHesab = new ClsColumnProperties("MandehHesab", "مانده حساب");
            // the invoices are all sales: the side of the invoice stays hidden beside its number
            ColKh_for.Visible = false;
            dgvkholaseBazaryab.NewColumnProperties(true, ColRadif, ColCodeVisitor, ColNameVisitor, ColCodeStreet, ColNameStreet, ColDate, ColKh_for, ColFactor,
                ColCode_kf, ColOnvan, ColForoush, ColNaghd, ColChek, ColMaliyat, ColBon, ColPos, ColDarSadTakhfif, ColTakhfif, ColMandehFactor, ColMandehHesab);
            dgvkholaseBazaryab.SetGridColumnsFormat(new[] { ColForoush, ColNaghd, ColChek, ColMaliyat, ColBon, ColPos, ColTakhfif, ColMandehFactor, ColMandehHesab }
                .Select(c => new xGridCoulmnFormat() { ColName = c.Name, Format = "n0" }).ToList());
            // Lets the grid's own list changes refresh the footer through the same method fetch
            // and search call.
            dgvkholaseBazaryab.OnListChanged += dgvkholaseBazaryab_OnListChanged;
        }

        /// <summary>
        /// The first call makes the list and binds it; later ones (a refresh) fill the same list again.
        /// </summary>
        private void fetch(bool IsLoad)
        {
            // The query is turned into a list before the bound list is touched, so an exception
            // here leaves the current rows on screen.
            var rows = db.GetViewkholaseBazaryab(this.azTarikh, this.taTarikh, this.codeHesab, this.codeHesabNaghd, this.titleExpLevelAfloat, this.expLevelAfloat,
                this.ListIDLevel1, this.ListIDLevel2, this.ListIDLevel3).ToList();
            if (IsLoad)
            {
                // Only the first fetch makes and binds the list. A refresh refills this same
                // instance.
                lstbndkholaseBazaryab = new Amin8BindingList<clsViewkholaseBazaryab>(db);
                bndkholaseBazaryab.DataSource = lstbndkholaseBazaryab;
            }
            // Events are held off while the list is emptied and refilled, then resumed once it
            // holds every row.
            lstbndkholaseBazaryab.SuspendEvents();
            lstbndkholaseBazaryab.Clear();
            lstbndkholaseBazaryab.AddRange(rows);
            lstbndkholaseBazaryab.ResumeEvents();
            dgvkholaseBazaryab.DataSource = bndkholaseBazaryab;
            // The totals are recomputed explicitly so the footer matches the new rows.
            dgvkholaseBazaryab_OnListChanged(EnGridSummaryCall.AfterFetch);
        }

        /// <summary>
        /// The totals of the rows shown, each under its column's title, and their number.
        /// </summary>
        private void dgvkholaseBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            dgvkholaseBazaryab.FooterSumControl(ColForoush.Name, la1, lab1, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColTakhfif.Name, la2, lab2, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColMaliyat.Name, la3, lab3, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColNaghd.Name, la4, lab4, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColChek.Name, la5, lab5, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColBon.Name, la6, lab6, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColPos.Name, la7, lab7, CallAs);
            dgvkholaseBazaryab.FooterSumControl(ColMandehFactor.Name, la8, lab8, CallAs);
            la9.Text = "تعداد فاکتور";
            lab9.Text = dgvkholaseBazaryab.Rows.Count.ToString();
        }

        /// <summary>
        /// For example, propertyName "Code_kf", filter "12" and StartsWith keep rows whose customer
        /// code text begins with "12". Numbers match as text, so a sale of 1500 matches Contains
        /// "50". A null value becomes "" through the concatenation. Any operand not listed falls
        /// back to Contains.
        /// </summary>
        public Expression<Func<clsViewkholaseBazaryab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Every column is compared as its text; a name that is no column of the row gives no filter.
            System.Reflection.PropertyInfo property = typeof(clsViewkholaseBazaryab).GetProperty(propertyName ?? "");
            if (property == null)
                return null;
            switch (filterOperand)
            {
                case FilterOperand.StartsWith:
                    return d => ("" + property.GetValue(d, null)).StartsWith(filterString);
                case FilterOperand.EndsWith:
                    return d => ("" + property.GetValue(d, null)).EndsWith(filterString);
                case FilterOperand.NotContains:
                    return d => !("" + property.GetValue(d, null)).Contains(filterString);
                default:
                    return d => ("" + property.GetValue(d, null)).Contains(filterString);
            }
        }

        /// <summary>
        /// Both the toolbar and the shortcut keys reach printing through here.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            // The printout heading joins the form's caption with the filter heading.
            dgvkholaseBazaryab.DoPrint(true, this.Text + "   " + title);
        }

        private void DoPrintWithOutPreview()
        {
            dgvkholaseBazaryab.DoPrint(false, this.Text + "   " + title);
        }

        /// <summary>
        /// Closing the form is the exit action for both the Escape key and the exit button.
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// The bound list is passed along with the grid so the helper can move to its first row.
        /// </summary>
        private void DoHome()
        {
            Utility.HomeGridViewRow(dgvkholaseBazaryab, lstbndkholaseBazaryab);
        }

        private void DoEnd()
        {
            Utility.EndGridViewRow(dgvkholaseBazaryab, lstbndkholaseBazaryab);
        }

        private void DoSort()
        {
            dgvkholaseBazaryab.SortByCurrentColumn();
        }

        /// <summary>
        /// The totals are recomputed after the search so they describe only the rows left by the
        /// filter.
        /// </summary>
        private void DoSearch()
        {
            dgvkholaseBazaryab.DoSearch(filterMethod);
            dgvkholaseBazaryab_OnListChanged(EnGridSummaryCall.AfterFetch);
        }

        private void DoSelectRow()
        {
            dgvkholaseBazaryab.SelectRow();
        }

        private void DoSelectAll()
        {
            dgvkholaseBazaryab.SelectAll();
        }

        private void DoReverseSelect()
        {
            dgvkholaseBazaryab.ReverseSelect();
        }

        /// <summary>
        /// Control+C previews and Control+Shift+C prints directly. Each key runs the same action as
        /// its toolbar button.
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.C, () => DoPrint(true));
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Shift | Keys.C, () => DoPrint(false));
            amin8BubbleBar1.DefineKey(Keys.Escape, DoExit);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Home, DoHome);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.End, DoEnd);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Up, DoSort);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.H, DoSearch);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Shift | Keys.Space, DoSelectRow);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Shift | Keys.A, DoSelectAll);
            amin8BubbleBar1.DefineKey(Keys.Control | Keys.Shift | Keys.V, DoReverseSelect);
        }

        private void DoShowFactor()
        {
        }

        /// <summary>
        /// A button whose name has no case here does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.ButtonName)
            {
                case "PrintItem": DoPrint(true); break;
                case "PrintItemWithOutPreview": DoPrint(false); break;
                case "ExitItem": DoExit(); break;
                case "HomeItem": DoHome(); break;
                case "EndItem": DoEnd(); break;
                case "SortItem": DoSort(); break;
                case "SearchItem": DoSearch(); break;
                case "SelectRowItem": DoSelectRow(); break;
                case "SelectAllItem": DoSelectAll(); break;
                case "ReverseSelectItem": DoReverseSelect(); break;
            }
        }
    }
}
