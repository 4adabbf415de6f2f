/*
 * Lists goods attribute rows in a grid for the mode held in ESetrr. Only the GoodsAttribute mode
 * defines columns, loads data or deletes; other modes leave the grid empty. Load runs SetGrid at
 * once, then queues BindingGrid and DefineKey with BeginInvoke. fetch maps each GoodsAttributes
 * entity through clsGoodsAttribute.View, using the current user's code, into AList, which ds
 * shows. The delete-all button removes every GoodsAttributes row after a Yes answer and rebinds
 * the grid, and it is hidden in MojodyGoods mode. DefineKey fills separate shortcut tables for the
 * grid and the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DataBaseControlers;
using System.Linq.Expressions;
using System.ComponentModel;
using Utilities;
using static Utilities.clsUtilities;
using DataBaseControlers.Class.F_GoodsAttribute;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public partial class Browse_GoodsAttribute : Amin8Form
    {
        #region Variables
        /// <summary>
        /// fetch reloads this list in place, so ds keeps pointing at the same list object across
        /// refreshes.
        /// </summary>
        private Amin8BindingList<clsViewGoodsAttribute> AList = new Amin8BindingList<clsViewGoodsAttribute>();
        private clsViewGoodsAttribute v;
        /// <summary>
        /// Backing field for ViewAnbarRang; while it is null, the getter reads the table again.
        /// </summary>
        private clsViewGoodsAttribute viewGoodsAttribute;
        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        #endregion Variables

        #region Constructors
        /// <summary>
        /// Main Construrctors
        /// </summary>
        /// <param name="pESetrr"></param>
        /// <param name="pCurrentUser"></param>
        public Browse_GoodsAttribute(EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurentUser = pCurrentUser;
            this.lab_Search.Text = this.gi.page.title + " " + this.gi.Database.info;
            this.lblInfo.Text = this.gi.Database.info;
            if (this.ESetrr == EnSetrr.MojodyGoods)
            {

                // The button is reached by the Name set in InitializeComponent, and it is hidden
                // before the form is first shown.
                this.amin8BubbleBar1.Items["mbtnDeleteAll"].Visible = false;
            }

        }
        #endregion Constructors

        #region Delegats / Events
        /// <summary>
        /// Loading Form
        /// </summary>
        private void Browse_GoodsAttribute_Load(object sender, EventArgs e)
        {
            // SetGrid runs synchronously so the columns exist. BindingGrid and DefineKey are
            // queued together and run after Load returns, so keys are defined only once data is
            // bound.
            this.SetGrid();
            this.BeginInvoke((MethodInvoker)delegate ()
            {
                this.BindingGrid();
                this.DefineKey();
            });

        }

        private void Browse_GoodsAttribute_Shown(object sender, EventArgs e)
        {
            this.lab_Search.Focus();
        }

        /// <summary>
        /// Handlering
        /// </summary>
        private void Browse_GoodsAttribute_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form gets key events before the focused control and passes
            // them to the shared handler.
            clsUtilities.Key_Down(e, this);
        }

        private void Browse_GoodsAttribute_KeyUp(object sender, KeyEventArgs e)
        {
            clsUtilities.Key_Up(e, this);
        }

        /// <summary>
        /// واکنش به بستن فرم
        /// </summary>
        private void Browse_GoodsAttribute_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloserForm(sender, e, this);
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "mbtnDeleteAll":
                    // A No answer leaves the table and the grid untouched.
                    if (Information.Question(messages.AskForDeleteAll) == Answer.Yes)
                    {
                        switch (ESetrr)
                        {
                            case EnSetrr.GoodsAttribute:
                                // Loads every row into memory and marks each one for deletion,
                                // then SubmitChanges sends the deletes. An empty table gives
                                // nothing to delete. Only GoodsAttribute mode reaches this line.
                                this.gi.Database.GoodsAttributes.DeleteAllOnSubmit(this.gi.Database.GoodsAttributes.Select(s => s).ToList());
                                this.gi.Database.SubmitChanges();
                                break;
                            default:
                                break;
                        }
                        // Once the user confirms, the message, list refresh and rebinding run
                        // after the switch in every mode.
                        Information.Message(messages.DeleteAllIsSuccessful);
                        clsUtilities.ReFillList();
                        this.BindingGrid();
                        this.dataGridView1.Focus();
                    }
                    break;
            }
        }
        #endregion Delegats / Events

        #region Property

        /// <summary>
        /// Filled lazily: the first get with no value set caches the table's first row, and later
        /// gets return the cache. Setting null makes the next get read the table again.
        /// </summary>
        public clsViewGoodsAttribute ViewAnbarRang
        {
            get
            {
                // When no value has been set, the getter reads the table and keeps its first row;
                // FirstOrDefault returns null for an empty table.
                if (this.viewGoodsAttribute == null)
                    viewGoodsAttribute = GlobalInfo.GetInstance().Database.GoodsAttributes.AsEnumerable().Select(s => clsGoodsAttribute.View(s, this.CurentUser.UserCode)).FirstOrDefault();
                return this.viewGoodsAttribute;
            }
            set
            {
                this.viewGoodsAttribute = value;
            }
        }
        #endregion Property

        #region Fetch
        private void Evaluate()
        {
        }

        /// <summary>
        /// واکشی از مدل
        /// </summary>
        private void fetch()
        {
            // The wait cursor covers the database read and is reset at the end.
            Cursor.Current = Cursors.WaitCursor;
            // Binding is suspended while AList is reloaded, so the grid does not react to the list
            // changing mid-load.
            this.ds.SuspendBinding();
            switch (ESetrr)
            {
                case EnSetrr.GoodsAttribute:
                    // ToList runs the whole mapping before Load replaces the list contents.
                    this.AList.Load(this.gi.Database.GoodsAttributes.AsEnumerable().Select(s => clsGoodsAttribute.View(s, this.CurentUser.UserCode)).ToList());
                    this.ds.DataSource = this.AList;
                    break;
                default:
                    break;
            }
            this.ds.ResumeBinding();
            // Checked after binding resumes; in modes other than GoodsAttribute, ds keeps its
            // previous source.
            if (this.ds.Count == 0)
                Information.Message(messages.EmptyData);
            this.dataGridView1.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// فیلتر کردن جستجو
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewGoodsAttribute, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // For Contains, a row matches when compare succeeds on any of five fields, with
            // numeric codes first turned to text. propertyName plays no part, and any other
            // operand rejects every row. The lambda's v is its own parameter and hides the field
            // of the same name.
            if (filterOperand == FilterOperand.Contains)
            {
                return (v) =>
                     compare(v.Code_ana.ToString(), filterString) ||
                     compare(v.NameAna, filterString) ||
                     compare(v.Code_cala.ToString(), filterString) ||
                     compare(v.AttrFieldName, filterString) ||
                     compare(v.Value, filterString);
            }
            return (_) => false;
        }
        #endregion Fetch

        #region Method

        /// <summary>
        /// تنظیم گرید
        /// </summary>
        private void SetGrid()
        {
            switch (ESetrr)
            {
                case EnSetrr.GoodsAttribute:
                    this.grpElsanex.Text = "کالاهای دارای اتریبیوت / ویژگی" + this.gi.Database.info;
                    this.dataGridView1.AutoGenerateColumns = false;
                    this.dataGridView1.DataSource = this.ds;
                    // Clearing first keeps a repeated call from adding the columns twice.
                    this.dataGridView1.Columns.Clear();
                    this.dataGridView1.Columns.Add("Row", "ردیف");
                    this.dataGridView1.Columns.Add("Code_ana", "کد فیلد");
                    this.dataGridView1.Columns.Add("NameAna", "فیلد");
                    this.dataGridView1.Columns.Add("Code_cala", "کد کالا");
                    this.dataGridView1.Columns.Add("AttrFieldName", "نام کالا");
                    this.dataGridView1.Columns.Add("Value", "مقدار خصوصیت");

                    // With AutoGenerateColumns off, DataPropertyName is what ties each column to
                    // the clsViewGoodsAttribute property of the same name; without it, cells stay
                    // blank.
                    this.dataGridView1.Columns["Row"].DataPropertyName = "Row";
                    this.dataGridView1.Columns["Code_ana"].DataPropertyName = "Code_ana";
                    this.dataGridView1.Columns["NameAna"].DataPropertyName = "NameAna";
                    this.dataGridView1.Columns["Code_cala"].DataPropertyName = "Code_cala";
                    this.dataGridView1.Columns["AttrFieldName"].DataPropertyName = "AttrFieldName";
                    this.dataGridView1.Columns["Value"].DataPropertyName = "Value";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// مرتب کردن لیست
        /// </summary>
        private void DoSort()
        {
        }

        /// <summary>
        /// جستجوی سطر
        /// </summary>
        private void DoSearch()
        {
        }
        #endregion Method

        #region Subroutines
        /// <summary>
        /// چاپ 
        /// </summary>
        private void DoPrint(bool Preview)
        {
        }

        /// <summary>
        /// چاپ با پیش نمایش
        /// </summary>
        private void DoPrintWithPreview()
        {

        }

        /// <summary>
        /// چاپ بدون پیش نمایش
        /// </summary>
        private void DoPrintWithOutPreview()
        {

        }

        /// <summary>
        /// خروج از فرم
        /// </summary>
        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// رفتن به آخرین ردیف در گريد
        /// </summary>
        private void DoEnd()
        {
        }

        /// <summary>
        /// اومدن به اول گريد
        /// </summary>
        private void DoHome()
        {
        }

        /// <summary>
        /// انتخاب سطر جاری
        /// </summary>
        private void DoSelectRow()
        {
        }

        /// <summary>
        /// انتخاب همه
        /// </summary>
        private void DoSelectAll()
        {
        }

        /// <summary>
        /// عکس کردن همه
        /// </summary>
        private void DoReverseSelect()
        {
        }

        /// <summary>
        /// تعریف کلید های میانبر
        /// </summary>
        private void DefineKey()
        {
            // تازه سازی لیست
            this.AlwaysKeys.Add(new KeyDefine(this, "BtnReFillList"));

            this.bubbleBarTab1.Font = new Font(GlobalInfo.GetInstance().FontName, GlobalInfo.GetInstance().FontSize);
            this.amin8BubbleBar1.Font = new Font(GlobalInfo.GetInstance().FontName, GlobalInfo.GetInstance().FontSize);

            KeyDefine k;

            // Shortcuts added to dataGridView1.AlwaysKeys belong to the grid, such as Enter for
            // BtnViewForm; those added to AlwaysKeys belong to the form.
            k = new KeyDefine(this, "BtnViewForm");
            k.GetKeys.Add(new keyItem(Keys.Enter));
            this.dataGridView1.AlwaysKeys.Add(k);

            // Alt+Delete on the grid maps to BtnDelete.
            k = new KeyDefine(this, "BtnDelete");
            k.GetKeys.Add(new keyItem(Keys.Alt, Keys.Delete));
            this.dataGridView1.AlwaysKeys.Add(k);


            // At form level, Alt+Down maps to BtnEnd, Alt+Up to BtnHome and Escape to BtnExit.
            k = new KeyDefine(this, "BtnEnd");
            k.GetKeys.Add(new keyItem(Keys.Alt, Keys.Down));
            AlwaysKeys.Add(k);

            k = new KeyDefine(this, "BtnHome");
            k.GetKeys.Add(new keyItem(Keys.Alt, Keys.Up));
            AlwaysKeys.Add(k);

            k = new KeyDefine(this, "BtnExit");
            k.GetKeys.Add(new keyItem(Keys.Escape));
            AlwaysKeys.Add(k);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// mbtnDeleteAll is kept in a field and named, so the constructor and the bubble bar
        /// handler can find it by Name. KeyPreview is set here, and the key handlers rely on it.
        /// panel1 holds the grid and label inside the group panel, which is added before the
        /// Top-docked bubble bar so the bar claims its strip first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new Panel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.mbtnDeleteAll = new BubbleButton();
            this.ds = new BindingSource(this.components);
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // mbtnDeleteAll
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            // bubbleBarTab1
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new BubbleButton[] { this.mbtnDeleteAll });
            // amin8BubbleBar1
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // lab_Search
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Dock = DockStyle.Top;
            // dataGridView1
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = RightToLeft.Yes;
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.lab_Search);
            // amin8GroupPanel1
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.panel1);
            // Browse_GoodsAttribute
            this.Name = "Browse_GoodsAttribute";
            this.KeyPreview = true;
            this.RightToLeft = RightToLeft.Yes;
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += this.Browse_GoodsAttribute_Load;
            this.Shown += this.Browse_GoodsAttribute_Shown;
            this.KeyDown += this.Browse_GoodsAttribute_KeyDown;
            this.KeyUp += this.Browse_GoodsAttribute_KeyUp;
            this.FormClosing += this.Browse_GoodsAttribute_FormClosing;
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Subroutines
    }
}
