/*
 * Shows the porsant patterns from ViewPorsantPattern in a read-only grid ordered by Code, with a
 * bubble bar for moving to the first or last row and for adding, editing or deleting a pattern.
 * The constructor builds and themes the controls and stores the role, user, form state and
 * context. It then calls DefineKey, which hooks keys and calls DoSetting, and DoEnter, which
 * builds the columns and loads rows through Fetch. Add, edit and delete are passed to clsOrdering,
 * and the list is reloaded only when that call returns true. Each load reads through a new
 * context, not through db. db is disposed on close only when this form created it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using Utilities;
using DataBaseControlers;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using UserControls;
namespace Elsanex
{
    public class Browse_PorsantPattern : Amin8Form
    {
        /// <summary>
        /// Column descriptors that SetGrid fills in and turns into grid columns, each registered in
        /// ColumnsByFormName under its property name.
        /// </summary>
        ClsColumnProperties ColID = new ClsColumnProperties();
        ClsColumnProperties ColProCode = new ClsColumnProperties();
        ClsColumnProperties ColProName = new ClsColumnProperties();
        ClsColumnProperties ColProTypePeriodPorsantName = new ClsColumnProperties();
        ViewPorsantPattern VPorsantPattern = new ViewPorsantPattern();

        DataBaseControlers.LinqDataBaseDataContext db;
        bool ownDb; // the context is this list's own, not the caller's


        public List<ViewPorsantPattern> LstSelected { get; set; }
        List<ViewPorsantPattern> _lstSelected = new List<ViewPorsantPattern>();


        /// <summary>
        /// pdb is optional. When it is null, the form makes its own context and ownDb records that,
        /// so Dispose frees it.
        /// </summary>
        public Browse_PorsantPattern(EnSetrr pESetrr, user PCurrentUser, FormState pformState, LinqDataBaseDataContext pdb = null)
        {
            // ownDb must be taken before the next line replaces pdb. Afterwards pdb is never null,
            // so a context made here would never be disposed.
            ownDb = pdb == null;
            if (pdb == null) pdb = new LinqDataBaseDataContext();
            InitializeComponent();
            this.grdPorsantPattern.ApplyThemeOnGrid(dbAccess.mySetting);
            this.grpAll.ApplyThemeOnPanel(dbAccess.mySetting);


            
            db = pdb;
            ERole = pESetrr;
            CurrentUser = PCurrentUser;
            formState = pformState;



            // These calls come after the assignments above, because DoSetting uses CurrentUser and
            // db.
            DefineKey();
            DoEnter();
            DoGridSetting();
        }

        #region FUNCTION
        private void DefineKey()
        {
            KeyDown += new KeyEventHandler(DoGrdKeyEventHandle);
            EUserAccess eUserAccess = DoSetting(EMenu.Forms_ProductTreeInformation, CurrentUser, db);
        }
        private void DoEnter()
        {
            SetGrid();            
        }
        private void DoExit()
        {
            this.Close();
        }

        private void SetGrid()
        {
            // ColID is built but hidden, so each row still carries its ID while only code, name
            // and period are shown.
            ColID.ColumnHeader = "شناسه"; ColID.ColumnPropertyName = "ID"; ColID.ColumnWidth = 60; ColID.ColumnVisible = false;
            ColProCode.ColumnHeader = "کد الگو"; ColProCode.ColumnPropertyName = "Code"; ColProCode.ColumnWidth = 80;
            ColProName.ColumnHeader = "نام الگو"; ColProName.ColumnPropertyName = "Name"; ColProName.ColumnWidth = 200;
            ColProTypePeriodPorsantName.ColumnHeader = "دوره پورسانت"; ColProTypePeriodPorsantName.ColumnPropertyName = "TypePeriodPorsantName"; ColProTypePeriodPorsantName.ColumnWidth = 120;
            // Each descriptor becomes a text column whose Name and DataPropertyName are both the
            // property name. Because AutoGenerateColumns is false, these four are the only columns
            // the grid shows.
            foreach (ClsColumnProperties c in new[] { ColID, ColProCode, ColProName, ColProTypePeriodPorsantName })
            {
                ColumnsByFormName[c.ColumnPropertyName] = c;
                var column = new DataGridViewTextBoxColumn
                {
                    HeaderText = c.ColumnHeader,
                    DataPropertyName = c.ColumnPropertyName,
                    Name = c.ColumnPropertyName,
                    Width = c.ColumnWidth,
                    Visible = c.ColumnVisible
                };
                grdPorsantPattern.Columns.Add(column);
                // the grid sizes each column to its cells as it is added; the size mode and width given hold
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                column.Width = c.ColumnWidth;
            }
            // Rows are loaded only after the columns exist, so the bound data lands in them.
            Fetch();
        }
        private void Fetch()
        {
            // The patterns by code; the count shows above the grid.
            bndPorsantPattern.DataSource = null;
            // read anew, so that the names the pattern dialog changed show
            using (var fresh = new LinqDataBaseDataContext())
                bndPorsantPattern.DataSource = fresh.GetTable<ViewPorsantPattern>().OrderBy(p => p.Code).ToList();
            // The count comes from the binding source after the load, so three patterns give the
            // label ending in ": 3".
            lblSearch.Text = "جستجوی پیشرفته - تعدادرکورد : " + bndPorsantPattern.Count;
        }

        /// <summary>
        /// Builds a predicate over ViewPorsantPattern from a property name, a text value and an
        /// operand by passing them to FilterDynamically.
        /// </summary>
        public Expression<Func<ViewPorsantPattern, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return ServiceControlers.FilterDynamically.filterMethod<ViewPorsantPattern>(propertyName, filterString, filterOperand);
        }
        private void DoGridSetting()
        {
        }
        #region BubbleBar
        private void DoExportToWord()
        {
            
        }
        private void DoExportToExcel()
        {
            
        }

        /// <summary>
        /// The RowCount check keeps Rows[0] from throwing on an empty grid. The first row is
        /// selected and scrolled to the top.
        /// </summary>
        private void DoHome()
        {
            if (grdPorsantPattern.RowCount >= 1)
            {
                grdPorsantPattern.ClearSelection();
                grdPorsantPattern.Rows[0].Selected = true;
                grdPorsantPattern.FirstDisplayedScrollingRowIndex = 0;
            }
        }
        /// <summary>
        /// The last row is at RowCount - 1, so with 5 rows row 4 is selected and scrolled into
        /// view.
        /// </summary>
        private void DoEnd()
        {
            if (grdPorsantPattern.RowCount >= 1)
            {
                grdPorsantPattern.ClearSelection();
                grdPorsantPattern.Rows[grdPorsantPattern.RowCount - 1].Selected = true;
                grdPorsantPattern.FirstDisplayedScrollingRowIndex = grdPorsantPattern.RowCount - 1;
            }
        }

        private void DoAdd()
        {
            // The grid is reloaded only when the add dialog reports true.
            if (new clsOrdering().AddPorsantPattern(CurrentUser))
                Fetch();
        }
        private void DoEdit()
        {
            // Current is null when the list is empty or holds no pattern, and then nothing is
            // opened.
            var current = bndPorsantPattern.Current as ViewPorsantPattern;
            if (current != null && new clsOrdering().EditPorsantPattern(CurrentUser, current.ID))
                Fetch();
        }
        private void DoDelete()
        {
            var current = bndPorsantPattern.Current as ViewPorsantPattern;
            // The pattern's name is passed along with its ID, and the list is reloaded only when
            // the delete reports true.
            if (current != null && new clsOrdering().DeletePorsantPattern(CurrentUser, current.ID, current.Name))
                Fetch();
        }

        private void DoSort()
        {

        }
        private void DoSearch()
        {

        }
        #endregion

        #endregion

        #region Event

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hide leaves the form and its context alive, unlike DoExit, which closes the form.
            this.Hide();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Indexes 0 to 6 follow the order in which InitializeComponent adds the seven buttons:
            // Home, End, Add, Edit, Delete, Sort, Search.
            switch (e.Index)
            {
                case 0: //Home
                    DoHome();
                    break;
                case 1: //End
                    DoEnd();
                    break;
                case 2: //Add
                    DoAdd();
                    break;
                case 3: //Edit
                    DoEdit();
                    break;
                case 4: //Delete
                    DoDelete();
                    break;
                case 5: //Sort
                    DoSort();
                    break;
                case 6: //Search
                    DoSearch();
                    break;
                case 10: //Word
                    DoExportToWord();
                    break;
                case 11: //Excel
                    DoExportToExcel();
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region ========= Dispose Region ===========
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A context passed in by the caller is left for the caller to dispose.
            if (ownDb) db.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        
        #region Code Designer
        #region Declaretion

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdPorsantPattern;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        #endregion

        #region WindowsControler

        #region Constructor

        #endregion Constructor
        #endregion

        #region Design
        /// <summary>
        /// The grid is bound to bndPorsantPattern with AutoGenerateColumns off and ReadOnly on, so
        /// rows change only through Fetch and users cannot add or delete rows in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bndPorsantPattern = new System.Windows.Forms.BindingSource();
            this.grdPorsantPattern = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bndPorsantPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPorsantPattern)).BeginInit();
            this.grpAll.SuspendLayout();
            this.SuspendLayout();

            // 
            // grdPorsantPattern
            // 
            this.grdPorsantPattern.AllowUserToAddRows = false;
            this.grdPorsantPattern.AllowUserToDeleteRows = false;
            this.grdPorsantPattern.AllowUserToOrderColumns = true;
            this.grdPorsantPattern.AutoGenerateColumns = false;
            this.grdPorsantPattern.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.grdPorsantPattern.ChooseMyPrinterButtonBackgroundImage = null;
            this.grdPorsantPattern.DataSource = this.bndPorsantPattern;
            this.grdPorsantPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPorsantPattern.Font = Shared.DEFAULT_GRID_FONT;
            this.grdPorsantPattern.KeyboardLCID = Amin8Constants.PERSIAN_LCID;
            this.grdPorsantPattern.Location = new System.Drawing.Point(3, 17);
            this.grdPorsantPattern.Margin = Shared.DEFAULT_MARGIN;
            this.grdPorsantPattern.MaximumSize = new System.Drawing.Size(10000, 10000);
            this.grdPorsantPattern.Name = "grdPorsantPattern";
            this.grdPorsantPattern.ReadOnly = true;
            this.grdPorsantPattern.Size = new System.Drawing.Size(585, 307);
            this.grdPorsantPattern.TabIndex = 4;

            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.BackColorBottom = System.Drawing.Color.Transparent;
            this.lblSearch.BackColorTop = System.Drawing.Color.Transparent;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Font = Shared.DEFAULT_FONT_PERSIAN_TAJ;
            this.lblSearch.ForeColor = System.Drawing.Color.Maroon;
            this.lblSearch.Location = new System.Drawing.Point(0, 0);                      
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(770, 23);
            this.lblSearch.TabIndex = 55;
            this.lblSearch.Text = "جستجوی پیشرفته - تعدادرکورد : 1";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.Colors.Add(Elsanex.DotNetBarColor.OliverColor);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.FocusCuesEnabled = false;
            this.amin8BubbleBar1.ItemPaintStyle = DevComponents.DotNetBar.ePaintStyle.Office2010;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(1, 1);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Selectable = false;
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(420, 36);
            this.amin8BubbleBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.amin8BubbleBar1.TabIndex = 2;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.TabStop = true;
            this.amin8BubbleBar1.ThemeAware = false;
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.TitleVisible = false;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            // 
            // grpAll
            // 
            this.grpAll.BackColor = System.Drawing.Color.Transparent;
            this.grpAll.BackgroundColor = System.Drawing.Color.Transparent;            
            this.grpAll.CanvasColor = System.Drawing.Color.Transparent;
            this.grpAll.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.grpAll.Controls.Add(this.grdPorsantPattern);
            this.grpAll.Controls.Add(this.amin8BubbleBar1);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.CornerRadius = 3;            
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.DrawTitleBox = false;
            this.grpAll.Location = new System.Drawing.Point(0, 0);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(770, 564);
            this.grpAll.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.grpAll.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpAll.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(222)))), ((int)(((byte)(251)))));
            this.grpAll.Style.BackColorGradientAngle = 90;
            this.grpAll.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.grpAll.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;            
            this.grpAll.Style.BorderSides = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)));
            this.grpAll.Style.BorderWidth = 1;
            this.grpAll.Style.CornerDiameter = 4;
            this.grpAll.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;            
            this.grpAll.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpAll.Style.TextColor = System.Drawing.Color.Black;
            this.grpAll.Style.TextFont = Shared.DEFAULT_FONT;
            this.grpAll.TabIndex = 57;            
            this.grpAll.TopLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(227)))), ((int)(((byte)(248)))));
            this.grpAll.TopRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(227)))), ((int)(((byte)(248)))));

            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Visible = true;
            foreach (string[] b in new[] { new[] { "btnHome", "اول" }, new[] { "btnEnd", "آخر" }, new[] { "btnAdd", "جدید" }, new[] { "btnEdit", "اصلاح" },
                new[] { "btnDelete", "حذف" }, new[] { "btnSort", "مرتب سازی" }, new[] { "btnSearch", "جستجو" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Text = b[1], TooltipText = b[1] });
            // 
            // Browse_PorsantPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(770, 564);
            this.Controls.Add(this.grpAll);
            this.DoubleBuffered = true;
            this.Text = Shared.PRODUCT_NAME + " - " + "لیست درصد کالا";



            ((System.ComponentModel.ISupportInitialize)(this.bndPorsantPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPorsantPattern)).EndInit();
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion Code Designer
        /// <summary>
        /// Sits between the list Fetch reads and the grid. Its Current gives DoEdit and DoDelete
        /// the selected pattern.
        /// </summary>
        private System.Windows.Forms.BindingSource bndPorsantPattern;
    }
        
}
