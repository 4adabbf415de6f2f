/*
 * Shows the profit-and-loss rows for goods loads in an upper grid and their outgoings in a lower
 * grid, with totals and printing. The constructor only stores the filter values passed in. Load
 * sets fonts and hotkeys, and Shown then calls fetch. fetch fills ListBargeSafi from
 * db.sp_BargeSafi and narrows it to the goods codes in DtSelected when that table has rows. It
 * then fills ListMakharejeBargeSafi from the rows matching those loads and binds both grids. The
 * grid list-changed handlers sum columns into labels, and the print methods copy those label texts
 * into the report header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

using Debug = System.Diagnostics.Debug;

using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_BargeSafi : Amin8Form
    {
        #region کنترل های فرم

        /// <summary>
        /// Container for designer components; Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public UCLabel lblSearch;
        private NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private UCTableLayoutPanel tableLayoutPanel2;
        private UCLabel lblDtlSumVazn;
        private UCLabel lblDtlCount;
        private UCLabel lblTtlCount;
        private UCLabel lblDtlSumTedad;
        private UCLabel lblTtlSumTedad;
        private UCLabel lblTtlSumVazn;
        private UCLabel lblTtlSumSumPrice;
        private UCLabel lblDtlSumSumPrice;
        private NewAmin8DataGridView dataGridView2;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private UCTableLayoutPanel amin8TableLayoutPanel2;
        private UCLabel lblDtlSumMakharej;
        private UCLabel lblTtlSumMakharej;

        #endregion
        #region فیلدها و متغیر های فرم

        private bool isSafiKala;    // درصورت صحیح بودن مقدار واگذار شده موجودی کل کالاها محاسبه میشود
                                    // درصورت  غلط بودن مقدار واگذار شده موجودی را برای یک کالا انجام میدهد

        decimal code_kf;            // کد کالایی که میخواهیم بر گه ساقی برایش بگیریم

        List<decimal> ListCodeTitle;// کدهای کالا که در لیست انتخاب شده اند
        /// <summary>
        /// Load numbers passed unchanged to db.sp_BargeSafi on every fetch.
        /// </summary>
        List<int> lstBargs;         // شماره بارگیری ها

        string azTarikh;            // از تاریخ
        string taTarikh;            // تا تاریخ

        List<long> ListIDLevel1;    // شماره شناسه های گروه کالای درجه 1 از فرم برگه ساقی
        List<long> ListIDLevel2;    // شماره شناسه های گروه کالای درجه 2 از فرم برگه ساقی
        List<long> ListIDLevel3;    // شماره شناسه های گروه کالای درجه 3 از فرم برگه ساقی
        string OnvaneLevelFloat;

        /// <summary>
        /// When null or empty, fetch shows every row the procedure returns. Otherwise only rows
        /// whose Matead value appears in this table's "Matead" column are kept.
        /// </summary>
        DataTable DtSelected;
        int CodeAnbb;               // کد انبار
        string NamAnbb;             // نام انباره


        /// <summary>
        /// Rows bound to dataGridView1; replaced on each fetch and read by select, unselect, the
        /// totals and the outgoings filter.
        /// </summary>
        Amin8BindingList<viewBargeSafi> ListBargeSafi;
        /// <summary>
        /// Rows bound to dataGridView2, limited to Matead and Barg pairs present in ListBargeSafi,
        /// so it has to be loaded after that list.
        /// </summary>
        Amin8BindingList<viewMakharejeBargeSafi> ListMakharejeBargeSafi;

        viewBargeSafi tempViewBargeSafi = null;
        viewMakharejeBargeSafi tempViewMakharejeBargeSafi = null;

        viewFactorMarsaleForBargSafi vFactorMarsaleForBargSafi;



        #endregion
        #region Default Methods
        /// <summary>
        /// Stores the filters only; no data is read here, since fetch first runs from the Shown
        /// event.
        /// </summary>
        public Browse_BargeSafi(user pCurrentUser, EnSetrr pESetrr, bool isBargeSafiKala, decimal pCode_kf
            , List<int> bargs, string pAzTarikh, string pTaTarikh, List<long> listIDLevel1
            , List<long> listIDLevel2, List<long> listIDLevel3,string OnvaneLevelFloat,DataTable pDtSelected
            , int pCodeAnbb, string pNamAnbb)
        {
            // این سازنده برای آن ایجاد شده است تا در فور آبرگه ساقی
            // بتوانیم لیست میزان خرج و درآمد های هر کالا را ببینیم

            InitializeComponent();

            ///مقدار دهی به این متغیر باعث میشود که حساب و کتاب در این فرم درست انجام شود
            SetLanguage = enLanguage.fa;

            // The shared setting object gets the user and settings here, before DefineKey reads
            // hotkeys from it during Load.
            setting.curUser = pCurrentUser;
            setting.SetSetting(pESetrr);

            isSafiKala = isBargeSafiKala;
            code_kf = pCode_kf;
            lstBargs = bargs;
            azTarikh = pAzTarikh;
            taTarikh = pTaTarikh;

            ListIDLevel1 = listIDLevel1;
            ListIDLevel2 = listIDLevel2;
            ListIDLevel3 = listIDLevel3;
            this.OnvaneLevelFloat = OnvaneLevelFloat;

            DtSelected = pDtSelected;
            CodeAnbb = pCodeAnbb;
            NamAnbb = pNamAnbb;
            

            // Subscribed here so that each time fetch rebinds dataGridView1, SetGrid reapplies the
            // predefined column layout.
            dataGridView1.DataSourceChanged +=
                new EventHandler(dataGridView1_DataSourceChanged);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Events

        /// <summary>
        /// Load runs before Shown, so fonts and hotkeys are in place before the first fetch fills
        /// the grids.
        /// </summary>
        private void Browse_BargeSafi_Load(object sender, EventArgs e)
        {
            SetDefaultValue();
            DefineKey();


        }
        /// <summary>
        /// Data is loaded once the form is shown, and the form is then raised above other windows.
        /// </summary>
        private void Browse_BargeSafi_Shown(object sender, EventArgs e)
        {
            fetch(true);
            this.BringToFront();
        }
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// Dispatches on the clicked button's Tag text; a tag not listed does nothing, and Refresh
        /// opens the same find dialog as Search.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string tag = ((BubbleBarButton)e.Item).Tag.ToString();

            switch (tag)
            {
                case "Exit":
                    DoExit();
                    break;
                case "Home":
                    DoHome();
                    break;
                case "End":
                    DoEnd();
                    break;

                case "Sort":
                    DoSort();
                    break;
                case "Search":
                    DoSearch();
                    break;

                case "Select":
                    DoSelect();
                    break;
                case "SelectAll":
                    DoSelectAll();
                    break;
                case "UnSelectAll":
                    DoUnSelectAll();
                    break;

                case "Print":
                    // Print uses AltPrnPrev as the preview flag and PrintWithOutPreview uses its
                    // inverse, so that setting swaps which button previews. Both pass AltKey false
                    // and F2, which leads to DoPrintWithPreviewF2 or DoPrintWithOutPreviewF2.
                    DoPrint(setting.AltPrnPrev, false, Keys.F2);
                    break;
                case "PrintWithOutPreview":
                    DoPrint(!setting.AltPrnPrev, false, Keys.F2);
                    break;

                case "Refresh":
                    DoSearch();
                    break;
                    
            }
        }

        private void DoExit()
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Focuses the grid and, if it has rows, moves to the first row in the column of the first
        /// displayed cell.
        /// </summary>
        private void DoHome()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.FirstDisplayedCell.ColumnIndex];
        }
        /// <summary>
        /// Focuses the grid and, if it has rows, moves to the last row while keeping the current
        /// column.
        /// </summary>
        private void DoEnd()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count == 0)
                return;
            dataGridView1.CurrentCell =
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
        }
        /// <summary>
        /// After the sort dialog closes with OK, fetch reloads both lists and rebinds both grids.
        /// </summary>
        private void DoSort()
        {
            NewSortForm SortForm = new NewSortForm(dataGridView1);
            if (SortForm.ShowDialog() == DialogResult.OK)
                fetch(false);
        }
        /// <summary>
        /// The find dialog gets the grid and a search type parsed by name from typeSearchObject; on
        /// OK both lists are reloaded.
        /// </summary>
        private void DoSearch()
        {
            NewFindForm form = new NewFindForm
                (dataGridView1, (EnTypeData)Enum.Parse(typeof(EnTypeData), dataGridView1.typeSearchObject.ToString()));
            if (form.ShowDialog() == DialogResult.OK)
                fetch(false);
        }
        /// <summary>
        /// Returns without change when there is no current row or its bound item is not a
        /// viewBargeSafi.
        /// </summary>
        private void DoSelect()
        {
            // the current row's mark turns over, as select all and unselect all set every row's
            if (dataGridView1.CurrentRow == null || !(dataGridView1.CurrentRow.DataBoundItem is viewBargeSafi wMatead))
                return;
            wMatead.Check = !wMatead.Check;
            // Repaints so the changed mark shows in the grid.
            this.dataGridView1.Refresh();
        }
        /// <summary>
        /// Sets Check on every row of ListBargeSafi under a wait cursor, then repaints once after
        /// the loop.
        /// </summary>
        private void DoSelectAll()
        {
            Cursor = Cursors.WaitCursor;

            foreach (viewBargeSafi wMatead in ListBargeSafi)
            {
                wMatead.Check = true;
            }
            this.dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }
        private void DoUnSelectAll()
        {
            Cursor = Cursors.WaitCursor;

            foreach (viewBargeSafi wMatead in ListBargeSafi)
            {
                wMatead.Check=false;
            }
            this.dataGridView1.Refresh();
            Cursor = Cursors.Default;
        }
        #endregion


        /// <summary>
        /// Both branches call the same procedure with the same arguments and differ only in the
        /// in-memory filter that follows.
        /// </summary>
        private void fetch(bool isLoade)
        {
            if (DtSelected == null || DtSelected.Rows.Count < 1)
                LoadDataBlob<viewBargeSafi>(ref ListBargeSafi, db.sp_BargeSafi(isSafiKala, code_kf, lstBargs, azTarikh, taTarikh, CodeAnbb, NewOrder));

            else
            {
                // Rows.Find needs a primary key, so "Matead" is made the key here; DataTable
                // throws if that column holds duplicate values. Example: keys 10 and 12 with
                // procedure rows for Matead 10, 11 and null keep only the row for 10, because rows
                // without a Matead value are dropped before the lookup.
                DtSelected.PrimaryKey = new DataColumn[] { DtSelected.Columns["Matead"] };

                //اگر جدول موقت مقدار داشت لیست را برای نسخه های استخراج شده را جستجو میکند
                //بار را کم کردیم چون ممکن است شماره سند خالی باشد یس کویری را بصورت گرین انجام میدهیم

                //اگردارای مقدار باشد و شماره کالا در جدول موقت مورد نظر موجود باشد برگشت مقدار غیر نال

                LoadDataBlob<viewBargeSafi>(ref ListBargeSafi, db.sp_BargeSafi(isSafiKala, code_kf, lstBargs, azTarikh, taTarikh, CodeAnbb, NewOrder).
                                            Where(w => w.Matead.HasValue && DtSelected.Rows.Find(w.Matead.Value) != null).ToList());
            }
            // the outgoings of the listed goods' loads
            LoadDataBlob<viewMakharejeBargeSafi>(ref ListMakharejeBargeSafi, db.GetTable<viewMakharejeBargeSafi>().ToList()
                .Where(m => ListBargeSafi.Any(b => b.Matead == m.Matead && b.Barg == m.Barg)).ToList());
            // Assigning DataSource raises DataSourceChanged, which runs SetGrid. The outgoings
            // filter above loads the whole view into memory and keeps a row only when both Matead
            // and Barg match an upper row: with an upper row (10, 3), an outgoing row (10, 3)
            // stays and (10, 4) is dropped.
            this.dataGridView1.DataSource = this.ListBargeSafi;
            this.dataGridView2.DataSource = this.ListMakharejeBargeSafi;
        }
        /// <summary>
        /// Rebuilds the group title and find button fonts through Managers.PersistentFont from each
        /// current font's text and size.
        /// </summary>
        private void SetDefaultValue()
        {
            grpFilters.TitleStyle.Font = Managers.PersistentFont(grpFilters.TitleStyle.Font.ToString()
                , grpFilters.TitleStyle.Font.Size);

            btnFind.Font = Managers.PersistentFont(btnFind.Font.ToString(),
                btnFind.Font.Size);
        }
        /// <summary>
        /// Applies the column layout stored under the key "BargeSafi".
        /// </summary>
        private void SetGrid()
        {
            columnManager2.SetPreDefinedDataGridView("BargeSafi");
        }
        /// <summary>
        /// Refreshes the upper totals: the row count, three sums of the Get_sell values, and the
        /// outgoings as the per-row sum of nine fields (a row with alktronik 1, bijak 2 and the
        /// rest 0 adds 3). When the list is null the labels keep their previous text.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            if(ListBargeSafi!=null)
            {
                lblTtlCount.Text = ListBargeSafi.Count.ToString();

                // The format adds thousands separators and up to eighteen decimals without
                // trailing zeros, so 1234.50 prints as 1,234.5.
                lblTtlSumSumPrice.Text = ListBargeSafi.Sum(s => s.Get_sell_VazneKhales).ToString("#,0.##################");
                lblTtlSumTedad.Text = ListBargeSafi.Sum(s => s.Get_sell_TedadVahed).ToString("#,0.##################");
                lblTtlSumVazn.Text = ListBargeSafi.Sum(s => s.Get_sell_VaznVahed).ToString("#,0.##################");

                lblTtlSumMakharej.Text = ListBargeSafi.Sum(s => (s.alktronik + s.bijak + s.chap + s.control + s.dam + s.gashte + s.sell + s.sell_NgND + s.transfer)).ToString("#,0.##################");
            }
        }
        /// <summary>
        /// Refreshes the lower totals from ListMakharejeBargeSafi: row count, weight, quantity and
        /// price sums, with SumPrice converted to decimal before it is added.
        /// </summary>
        private void dataGridView2_OnListChanged(EnGridSummaryCall CallAs)
        {
            if(ListMakharejeBargeSafi!=null)
            {
                lblDtlCount.Text = ListMakharejeBargeSafi.Count.ToString();
                lblDtlSumVazn.Text = ListMakharejeBargeSafi.Sum(w => w.vazn).ToString("#,0.##################");
                lblDtlSumTedad.Text = ListMakharejeBargeSafi.Sum(w => w.TotalTedad).ToString("#,0.##################");
                lblDtlSumSumPrice.Text = ListMakharejeBargeSafi.Sum(w => Convert.ToDecimal(w.SumPrice)).ToString("#,0.##################");
                lblDtlSumMakharej.Text = ListMakharejeBargeSafi.Sum(w => w.TotalTedad).ToString("#,0.##################");
                
            }
        }

        //اتوما تیک کردن قسمت فیلتر گردهی
        public System.Linq.Expressions.Expression<Func<viewBargeSafi, bool>> filterMethod(string propertyName, string filterString,
                                                                        FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                default:
                    return w => true;
            }
        }
       
        //متد های مربوط به چاپ
        private void DoPrint(bool Preview, bool AltKey, Keys KeyF)
        {
            if (AltKey)
                if (Preview)
                    DoPrintWithPreviewF2Alt();
                else
                    DoPrintWithOutPreviewF2Alt();
            else
                if (Preview)
                if (KeyF == Keys.F2)
                    DoPrintWithPreviewF2();
                else
                    DoPrintWithPreviewF3();
            else
                if (KeyF == Keys.F2)
                DoPrintWithOutPreviewF2();
            else
                DoPrintWithOutPreviewF3();
        }
        /// <summary>
        /// Returns when nothing has been loaded yet. Otherwise it prints the grid rows as a
        /// DataTable, with a header holding the form key, a date formatted in PersianCulture, the
        /// title, and the upper then lower count and sum label texts.
        /// </summary>
        private void DoPrintWithPreviewF2()
        {
            if (ListBargeSafi == null)
                return;

            PrintForm prnFrm = new PrintForm(PreviewZoom.PageWidth);
            prnFrm.SetDataTable(dataGridView1.ToDataTable());
            using (DataSources.MasterClass _MasterClass = new DataSources.MasterClass("frmBrowse_BargeSafi",
                string.Empty, string.Empty, string.Format(PersianCulture.Instance, "تاریخ {0}", DateTime.Now), lblTitle.Text, "خلاصه درآمدها : ",
                lblTtlCount.Navigator.Text, lblTtlSumSumPrice.Text, lblTtlSumTedad.Text, lblTtlSumVazn.Text, lblTtlSumMakharej.Text, "دریافتی ها : ",
                lblDtlCount.Navigator.Text, lblDtlSumSumPrice.Text, lblDtlSumTedad.Text, lblDtlSumVazn.Text, lblDtlSumMakharej.Text))
            {
                // Caption is cleared only after SetBaseData has received the header. The using
                // block disposes the header after the print dialog closes.
                prnFrm.SetBaseData(Basecfg, _MasterClass);
                prnFrm.SetDictionary(@"frmBrowse_BargeSafi_detail", "Elsanex.Frm_Print.frmBrowse_BargeSafi_detail.xml");
                prnFrm.FormName = this.Name;
                _MasterClass.Caption = "";

                prnFrm.ShowDialog(this);
            }
        }
        private void DoPrintWithOutPreviewF2()
        {
            if (ListBargeSafi == null)
                return;

            // Same report as the preview version, but at native size. Each checked noShowSum box
            // passes a marker text in place of that lower sum.
            PrintForm prnFrm = new PrintForm(PreviewZoom.NativeSize);
            prnFrm.SetDataTable(dataGridView1.ToDataTable());
            using(DataSources.MasterClass _MasterClass=new DataSources.MasterClass("frmBrowse_BargeSafi",
                string.Empty,string.Empty, string.Format(PersianCulture.Instance, "تاريخ {0}", DateTime.Now),  lblTitle.Text,"خلاصه درآمدها : ",
                lblTtlCount.Navigator.Text,lblTtlSumSumPrice.Text,lblTtlSumTedad.Text,lblTtlSumVazn.Text
                ,lblTtlSumMakharej.Text,"دریافتی ها : ",
                lblDtlCount.Navigator.Text,noShowSumVazn.Checked?"NoShow":lblDtlSumVazn.Text
                ,noShowSumTedad.Checked ? "noShow":lblDtlSumTedad.Text
                ,noShowSumSumPrice.Checked ? "noShow":lblDtlSumSumPrice.Text,lblDtlSumMakharej.Text))
            {
                prnFrm.SetBaseData(Basecfg, _MasterClass);
                prnFrm.SetDictionary(@"frmBrowse_BargeSafi_detail", "Elsanex.Frm_Print.frmBrowse_BargeSafi_detail.xml");
                prnFrm.FormName = this.Name;
                _MasterClass.Caption = "";

                prnFrm.ShowDialog(this);
            }
        }

        private void DoPrintWithPreviewF3()
        {
        }
        private void DoPrintWithOutPreviewF3()
        {
        }

        private void DoPrintWithPreviewF2Alt()
        {
        }
        private void DoPrintWithOutPreviewF2Alt()
        {
        }
        private void DoPrintWithPreviewF3Alt()
        {
        }
        private void DoPrintWithOutPreviewF3Alt()
        {
        }

        /// <summary>
        /// Copies each button's key and modifier from setting; this relies on the constructor
        /// having already called SetSetting.
        /// </summary>
        private void DefineKey()
        {
            btnPrint.Hotkey.HotKey = setting.KPrint;
            btnPrint.Hotkey.HotKeyModifiers = setting.AltPrint;

            btnPrnWithOutPreview.Hotkey.HotKey = setting.KPrintWithOutPreview;
            btnPrnWithOutPreview.Hotkey.HotKeyModifiers = setting.AltPrintWithOutPreview;
            
            btnExit.Hotkey.HotKey = setting.KExit;
            btnExit.Hotkey.HotKeyModifiers = setting.AltExit;

            btnHome.Hotkey.HotKey = setting.KHome;
            btnHome.Hotkey.HotKeyModifiers = setting.AltHome;

            btnEnd.Hotkey.HotKey = setting.KEnd;
            btnEnd.Hotkey.HotKeyModifiers = setting.AltEnd;

            btnSelect.Hotkey.HotKey = setting.KSelect;
            btnSelect.Hotkey.HotKeyModifiers = setting.AltSelect;

            btnSelectAll.Hotkey.HotKey = setting.KSelectAll;
            btnSelectAll.Hotkey.HotKeyModifiers = setting.AltSelectAll;

            btnUnSelectAll.Hotkey.HotKey = setting.KUnSelectAll;
            btnUnSelectAll.Hotkey.HotKeyModifiers = setting.AltUnSelectAll;

            btnSort.Hotkey.HotKey = setting.KSort;
            btnSort.Hotkey.HotKeyModifiers = setting.AltSort;

            btnFind.Hotkey.HotKey = setting.KFind;
            btnFind.Hotkey.HotKeyModifiers = setting.AltFind;

        }

        #region import dll

        #endregion


    }
}
