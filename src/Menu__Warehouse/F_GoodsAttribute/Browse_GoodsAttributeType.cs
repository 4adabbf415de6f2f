/*
 * Shows goods-attribute-type view rows in a read-only grid and hands the selected row back to the
 * code that opened the window. Load runs SetGrid, which types, locks, shows and sizes the columns
 * built in InitializeComponent and sets the binding source's filter. Shown then runs fetch, which
 * loads the rows through db.DalGoodsAttributeType, binds them to ds and sets the sort. The bubble
 * bar routes each button to a handler by its Name. On closing, the first selected row is copied
 * into ViewAnbarRang before base.Close_Form runs, so the opener can read it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsAttribute;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public partial class Browse_GoodsAttributeType : Amin8Form
    {
        #region Variables

        /// <summary>
        /// Bound list that fetch builds from the DAL result and then puts on ds. It is still null
        /// when InitializeComponent assigns it to ds, so that assignment binds no rows.
        /// </summary>
        Amin8BindingList<clsViewGoodsAttributeType> AList;
        /// <summary>
        /// Set to the grid's first selected row by SetGrid and by fetch. When nothing is selected
        /// it keeps its earlier value.
        /// </summary>
        clsViewGoodsAttributeType jon;
        #endregion
       
        /// <summary>
        /// The window's result for its opener, set in FormClosing. It stays null if no row is
        /// selected when the window closes.
        /// </summary>
        public clsViewGoodsAttributeType ViewAnbarRang { get; set; }

        #region Form Methods
        /// <summary>
        /// DefineKey runs before InitializeComponent, while every control field is still null.
        /// </summary>
        public Browse_GoodsAttributeType(EnSetrr pESetrr, user pCurrentUser)
            : base(pCurrentUser, FormState.Browse, pESetrr)
        {
            DefineKey();
            this.InitializeComponent();
        }

        /// <summary>
        /// Load fires before Shown, so the columns are configured and ds.Filter is set before fetch
        /// binds any data.
        /// </summary>
        private void Browse_GoodsAttributeType_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// Running the fetch here lets the window paint first. The fetch still blocks the UI thread
        /// until the DAL call returns.
        /// </summary>
        private void Browse_GoodsAttributeType_Shown(object sender, EventArgs e)
        {
            Evaluate();
        }



        /// <summary>
        /// The selection is read before Close_Form, while the grid still holds its rows.
        /// </summary>
        private void Browse_GoodsAttributeType_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            // Only SelectedRows[0] is returned, even when several rows are selected.
            if (dataGridView1.SelectedRows.Count != 0)
            {
                ViewAnbarRang = (clsViewGoodsAttributeType)dataGridView1.SelectedRows[0].DataBoundItem;
            }
            
            base.Close_Form();

        }

        #endregion

        #region Amin8BubbleBar Methods
        /// <summary>
        /// Cases are matched against the clicked button's Name, so each case string must equal a
        /// BubbleButton's Name exactly. A name with no matching case does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "mbtnprint":
                    DoPrintWithPreview();
                    break;
                case "mbtnPrintNoPreview":
                    DoPrintWithOutPreview();
                    break;
                case "mbtnHome":
                    DoHome();
                    break;
                case "mbtnEnd":
                    DoEnd();
                    break;
                case "mbtnExit":
                    DoExit();
                    break;
                case "mbtnSearch":
                    DoSearch();
                    break;
                case "mbtnSelectRow":
                    DoSelectRow();
                    break;
                case "mbtnSelectAll":
                    DoSelectAll();
                    break;
                case "mbtnReverseSelect":
                    DoReverseSelect();
                    break;
                case "mbtnDeleteAll":
                    break;
            }

        }
        #endregion

        #region GoodsAttributeType Methods
        #region Initials Methods
        private void Evaluate()
        {
            fetch();
        }

        private void fetch()
        {
            try
            {


                // StartNew runs the query on a pool thread, but .Result blocks this thread until
                // it finishes. An exception from the query therefore arrives here wrapped in an
                // AggregateException and is passed on by the catch below.
                AList = new Amin8BindingList<clsViewGoodsAttributeType>(Task<List<clsViewGoodsAttributeType>>.Factory.StartNew(() =>
                {
                    return db.DalGoodsAttributeType.GetGoodsAttributeTypeView(null);
                }).Result);

                // This is read before ds.DataSource is replaced, so jon is a row from the list
                // that was bound before this fetch.
                if (dataGridView1.SelectedRows.Count != 0)
                {
                    jon = (clsViewGoodsAttributeType)dataGridView1.SelectedRows[0].DataBoundItem;
                }

                ds.DataSource = AList;
                // The sort is built from the same seven price columns, in the same order, as the
                // filter in SetGrid. Cod is not part of it.
                ds.Sort = GenerateSortStringValues(DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceArea), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceShowPlace), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceColor), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PricePackingRatio),
                    DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow));

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public System.Linq.Expressions.Expression<Func<clsViewGoodsAttributeType, bool>> filterMethod(String propertyName, String filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// Columns are looked up by name. Each PropertyNames constant must equal a Name from the
        /// columns array in InitializeComponent, or the indexer yields null and the property access
        /// throws.
        /// </summary>
        private void SetGrid()
        {
            // Only the seven price columns get a string ValueType. Cod keeps its default.
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceArea].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceShowPlace].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PricePackingRatio].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceColor].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash].ValueType = typeof(string);
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow].ValueType = typeof(string);
            ds.Filter = GenerateFilterStringValues(DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceArea), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceShowPlace), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceColor), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PricePackingRatio),
                DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash), DemandProperty(dataGridView1, clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow));

            // Turns row-error glyphs back on; the designer sets this to false.
            dataGridView1.ShowRowErrors = true;

            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.Cod].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceArea].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceShowPlace].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PricePackingRatio].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceColor].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash].ReadOnly = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow].ReadOnly = true;

            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.Cod].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceArea].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceShowPlace].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PricePackingRatio].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceColor].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash].Visible = true;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow].Visible = true;

            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.Cod].Width = 50;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceArea].Width = 50;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceShowPlace].Width = 100;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PricePackingRatio].Width = 150;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceColor].Width = 50;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.PriceCustomerCash].Width = 80;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceCustomerCash].Width = 80;
            dataGridView1.Columns[clsViewGoodsAttributeType.PropertyNames.WholesalePriceSizeShow].Width = 150;

            // At Load no data has been bound yet, so if no row is selected jon keeps whatever it
            // held before.
            if (dataGridView1.SelectedRows.Count != 0)
            {
                jon = (clsViewGoodsAttributeType)dataGridView1.SelectedRows[0].DataBoundItem;
            }
        }
        #endregion

        #region Procedures Methods

        /// <summary>
        /// Switches between search mode and the toolbar. The two branches are mirror images.
        /// </summary>
        private void DoSearch()
        {
            // The branch is chosen by amin8GroupPanel1.Visible alone; it starts false, so the
            // first call takes this branch. The group panel and the bubble bar both sit inside
            // panel1, so they can only be seen while panel1 is visible.
            if (amin8GroupPanel1.Visible == false)
            {
                panel1.Visible = true;
                amin8GroupPanel1.Visible = true;
                amin8BubbleBar1.Visible = false;
            }
            else
            {
                panel1.Visible = false;
                amin8GroupPanel1.Visible = false;
                amin8BubbleBar1.Visible = true;
            }
        }




        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {
            // The grid and 0 are handed to DevexpressControler.MoveLast, which does the work.
            DataBaseControlers.DevexpressControler.MoveLast(dataGridView1, 0);
        }

        private void DoHome()
        {
            // The grid and 0 are handed to DevexpressControler.MoveFirst, which does the work.
            DataBaseControlers.DevexpressControler.MoveFirst(dataGridView1, 0);
        }

        private void DoSelectRow()
        {
            // Adds the current row to the selection without clearing rows that are already
            // selected. This relies on the grid's default MultiSelect.
            if (dataGridView1.CurrentRow != null)
                dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = true;
        }


        private void DoReverseSelect()
        {
            // Flips each row's state. For example, with 5 rows of which 2 are selected, 3 rows are
            // selected afterwards.
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                if (item.Selected == true)
                {
                    item.Selected = false;
                }
                else
                {
                    item.Selected = true;
                }
            }
        }

        private void DefineKey()
        {
        }
        #endregion
        #endregion

        #region Control Methods

        #endregion

        #region Dispose

        /// <summary>
        /// components owns ds and bubbleBarTab1, which were created with it as their container, so
        /// both are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// AutoGenerateColumns is off, so the only columns are the ones built from these two
        /// arrays. Each column's Name and DataPropertyName are the same entry of columns, and
        /// captions must match columns in length and order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_GoodsAttributeType));
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dataGridView1.RowHeadersWidth = 100;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(485, 282);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.AutoGenerateColumns = false;
            string[] columns = { "Cod", "PriceArea", "PriceShowPlace", "PricePackingRatio", "PriceColor", "PriceCustomerCash", "WholesalePriceCustomerCash", "WholesalePriceSizeShow" };
            string[] captions = { "کد", "قیمت متراژ", "قیمت محل نمایش", "قیمت نسبت بسته بندی", "قیمت رنگ", "قیمت مشتری نقدی", "قیمت عمده مشتری نقدی", "قیمت عمده نمایش اندازه" };
            for (int i = 0; i < columns.Length; i++)
                this.dataGridView1.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = columns[i], DataPropertyName = columns[i], HeaderText = captions[i] });
            // 
            // ds
            // 
            this.ds.DataSource = this.AList;
            // 
            // lab_Search
            // 
            this.lab_Search.AutoSize = true;
            this.lab_Search.Location = new System.Drawing.Point(372, 301);
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(53, 13);
            this.lab_Search.TabIndex = 5;
            this.lab_Search.Text = "جستجو با :";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.BarInteractionMode = DevComponents.DotNetBar.eBarInteractionMode.Click;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 285);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(485, 50);
            this.amin8BubbleBar1.SizeMode = DevComponents.DotNetBar.eSizeMode.FixedSize;
            this.amin8BubbleBar1.TabIndex = 7;
            this.amin8BubbleBar1.TabSpacing = 2;
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.TextAlignment = DevComponents.DotNetBar.eBubbleTextAlignment.Bottom;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.ButtonSpacing = 5;
            this.bubbleBarTab1.ButtonStyle = DevComponents.DotNetBar.eBubbleButtonStyle.Office2007;
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mbtnDeleteAll});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.PredefinedColor = DevComponents.DotNetBar.eBubbleBarColor.Blue;
            this.bubbleBarTab1.Style.RightToLeft = DevComponents.DotNetBar.eStyleRightToLeft.Inherit;
            this.bubbleBarTab1.Text = "tabItem1";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("mbtnDeleteAll.Image")));
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.SizeMode = DevComponents.DotNetBar.eBubbleButtonSize.Small;
            this.mbtnDeleteAll.Tooltip = "Delete All";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(485, 285);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = true;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.BackgroundStyle.Class = "TabControlPanel";
            this.amin8GroupPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8GroupPanel1.DrawTitleBox = false;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 335);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Size = new System.Drawing.Size(485, 0);
            this.amin8GroupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.amin8GroupPanel1.StyleMouseDown.Class = "";
            this.amin8GroupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.StyleMouseOver.Class = "";
            this.amin8GroupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.amin8GroupPanel1.TabIndex = 9;
            this.amin8GroupPanel1.Visible = false;
            // 
            // Browse_GoodsAttributeType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(485, 335);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Browse_GoodsAttributeType";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "انواع خصوصیت های کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_GoodsAttributeType_FormClosing);
            this.Load += new System.EventHandler(this.Browse_GoodsAttributeType_Load);
            this.Shown += new System.EventHandler(this.Browse_GoodsAttributeType_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsAttributeType_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Browse_GoodsAttributeType_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amin8BubbleBar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        /// <summary>
        /// The grid's DataSource. SetGrid sets its Filter, and fetch sets its DataSource and Sort.
        /// </summary>
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        #region Private Methods

        private Boolean joo(clsViewGoodsAttributeType z)
        {
            return true;
        }
        #endregion
     
        #endregion
    }
}
