/*
 * Shows a goods report as a tree of goods groups beside a grid of goods. Load builds the tree,
 * creates the grid columns, fills the grid and then runs the search action. The checkbox switches
 * between all goods, with the tree disabled, and a grouped view filtered by the shared
 * Amin8Variable.ClsFilter settings. Selecting a tree node shows that group's goods. The bubble bar
 * opens camera or facet dialogs for the current row, and tvTypeIsBusy stops node selection from
 * reloading the grid while the tree is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
using System.Linq.Expressions;

namespace Elsanex.Menu__Warehouse.F_ReportWarehouse
{
    public class BrowseTreeGoodsReport : Amin8Form
    {
        #region variable

        private IContainer components;
        public UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel gp;
        private UCTreeView tvType;
        private NewAmin8DataGridView dGView;
        private BindingSource bindingSource1;
        private MyCheckBox ChBoxShowAllKala;
        private SplitContainer splitContainer1;
        private SimpleNaviPanel simpleNaviPanel1;
        private List<clsViewTreeGoodsReport> ListViewTreeGoodsReport;
        /// <summary>
        /// Holds the list currently bound to the grid; setDataSource rebuilds it on every load.
        /// </summary>
        private Amin8BindingList<clsViewTreeGoodsReport> AList;
        clsViewTreeGoodsReport v = new clsViewTreeGoodsReport();
        /// <summary>
        /// Set by tvType_AfterSelect from the selected node's idtype and text.
        /// </summary>
        public int codeGorouh;
        public string nameGorouh;

        /// <summary>
        /// Created in SetGrid. DoHome, DoEnd, DoSearch and setDataSource read them, so SetGrid must
        /// run before any of those.
        /// </summary>
        private ClsColumnProperties
            ColPro__codeCala,
            ColPro__nameCala,
            ColPro__CodeType,
            ColPro__nameType;

        /// <summary>
        /// Stays true while fetchTree rebuilds the nodes, so the selection events raised meanwhile
        /// do not query goods.
        /// </summary>
        private bool tvTypeIsBusy;

        #endregion

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the header group at the top, the tree and grid split below it and the navigation
        /// panel at the bottom, and attaches the event handlers.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblSearch = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gp = new NewUCGroupPanel();
            this.tvType = new UCTreeView();
            this.dGView = new NewAmin8DataGridView();
            this.bindingSource1 = new BindingSource(this.components);
            this.ChBoxShowAllKala = new MyCheckBox();
            this.splitContainer1 = new SplitContainer();
            this.simpleNaviPanel1 = new SimpleNaviPanel { Dock = DockStyle.Bottom };

            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Left;
            this.amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;

            this.ChBoxShowAllKala.Dock = DockStyle.Right;
            this.ChBoxShowAllKala.CheckedChanged += ChBoxShowAllKala_CheckedChanged;

            this.lblSearch.Dock = DockStyle.Fill;

            this.gp.Dock = DockStyle.Top;
            this.gp.Height = 60;
            this.gp.Controls.Add(this.lblSearch);
            this.gp.Controls.Add(this.ChBoxShowAllKala);
            this.gp.Controls.Add(this.amin8BubbleBar1);

            this.tvType.Dock = DockStyle.Fill;
            this.tvType.AfterSelect += tvType_AfterSelect;

            this.dGView.Dock = DockStyle.Fill;
            this.dGView.CellDoubleClick += dataGridView1_CellDoubleClick;
            this.dGView.CurrentCellChanged += dataGridView1_CurrentCellChanged;

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.tvType);
            this.splitContainer1.Panel2.Controls.Add(this.dGView);

            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.simpleNaviPanel1);
            this.Load += BrowseTreeGoodsReport_Load;
            this.Shown += BrowseTreeGoodsReport_Shown;
        }

        /// <summary>
        /// The navigation panel's Add, Cancel and Done buttons are disabled; the Add, Edit and
        /// Delete actions are still bound in DefineKey.
        /// </summary>
        public BrowseTreeGoodsReport(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();

            this.CurrentUser = pCurrentUser;
            this.ESetrr = pESetrr;

            simpleNaviPanel1.PropUC_Button_AddEnabled = false;
            simpleNaviPanel1.PropUC_Button_CancelEnabled = false;
            simpleNaviPanel1.PropUC_Button_DoneEnabled = false;

            DefineKey();
        }

        /// <summary>
        /// Binds the navigation panel's actions and sets the checkbox captions, one for all goods
        /// when checked and one for grouping when unchecked.
        /// </summary>
        private void DefineKey()
        {
            simpleNaviPanel1.PropBtnExit = DoExit;
            simpleNaviPanel1.PropBtnHome = DoHome;
            simpleNaviPanel1.PropBtnEnd = DoEnd;
            simpleNaviPanel1.PropBtnSort = DoSort;
            simpleNaviPanel1.PropBtnSearch = DoSearch;
            simpleNaviPanel1.PropBtnAdd = DoAdd;
            simpleNaviPanel1.PropBtnEdit = DoEdit;
            simpleNaviPanel1.PropBtnDelete = DoDelete;

            ChBoxShowAllKala.MyText = "ش";
            ChBoxShowAllKala.MyTextPos = MyCheckBox.EnMyTextPos.mtpTop;
            ChBoxShowAllKala.MyCheckTrueText = "کل کالا";
            ChBoxShowAllKala.MyCheckFalseText = "گروه بندی";
        }

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// Home and End pass the goods-code column to the shared search with the stHome or stEnd
        /// sort type.
        /// </summary>
        private void DoHome()
        {
            Utilities.Search.SearchKalaByCode(dGView, ColPro__codeCala.PropDataGridViewColumn, EnSortType.stHome);
        }

        private void DoEnd()
        {
            Utilities.Search.SearchKalaByCode(dGView, ColPro__codeCala.PropDataGridViewColumn, EnSortType.stEnd);
        }

        private void DoSort()
        {
            GridSort.SortByNumber(dGView, 0);
        }

        private void DoSearch()
        {
            Utilities.Search.SearchKalaByCode(dGView, ColPro__codeCala.PropDataGridViewColumn);
        }

        /// <summary>
        /// Sets up the grid through GridHelper and gives admins the form's menu strip. It adds four
        /// text columns, of which only the goods code stays editable. The PropHideID and
        /// clmPersianDate columns are looked up by name but not added here. The name indexer
        /// returns null for a missing column, so setting Visible would then throw.
        /// </summary>
        private void SetGrid()
        {
            GridHelper.SetupNewGrid(dGView);

            if (CurrentUser.IsAdmin)
                dGView.PropMenuStrip = MainMenuStrip;

            dGView.PropRowHeadersWidth = 23;
            dGView.PropHideID = false;

            #region Create Columns

            ColPro__codeCala = GridHelper.AddTextColumn2(dGView, "PropCodeCala", "کد کالا", true, 100, premitive.pInt32, true, 126, false);
            ColPro__codeCala.PropDataGridViewColumn.ReadOnly = false;
            ColPro__nameCala = GridHelper.AddTextColumn2(dGView, "Name", "اسم کالا", true, 220, premitive.pString, true, 126, false);
            ColPro__CodeType = GridHelper.AddTextColumn2(dGView, "PropCodeType", "کد گروه", true, 100, premitive.pInt32, true, 126, false);
            ColPro__nameType = GridHelper.AddTextColumn2(dGView, "PropNameType", "نام گروه", true, 220, premitive.pString, true, 126, false);

            dGView.Columns["PropHideID"].Visible = false;

            GridHelper.HideColumns(dGView, new string[] { "PropID" });

            dGView.Columns["clmPersianDate"].Visible = false;

            dGView.ShowCellErrors = false;
            #endregion
        }

        /// <summary>
        /// Checked means every goods row, sorted by code. Unchecked applies filterMethod with the
        /// shared filter string. Both paths bind the result through setDataSource.
        /// </summary>
        private void fetch()
        {
            List<clsViewTreeGoodsReport> q;
            if (ChBoxShowAllKala.PropChecked == true)
            {
                q = new LinqDataBaseDataContext().spGetAllKala__Goods_Report().ToList().OrderBy(a => a.PropCodeCala).ToList();
                setDataSource(q);
            }
            else
            {
                string filterString = Amin8Variable.ClsFilter.propFilterstr;

                q = new LinqDataBaseDataContext().spGetAllKala__Goods_Report().AsQueryable().Where(filterMethod("", filterString, FilterOperand.start)).ToList();
                setDataSource(q);
            }
        }

        /// <summary>
        /// An empty filter matches every row. Otherwise the text is trimmed of spaces and '+',
        /// Arabic characters are replaced, the result is shown in lblSearch, and it is split on '+'
        /// into terms. Modes 0 and 1 match a row when any term occurs in the goods code or group
        /// code, and mode 1 also checks the name. Modes 2 and 3 require the code and group code,
        /// and in mode 3 the name, each to contain some term. Any other mode matches all. For
        /// example, "12+ab" gives the terms "12" and "ab", and in mode 0 code 3121 matches through
        /// "12". An inner "++" yields an empty term, which every value contains.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewTreeGoodsReport, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (filterString != "")
            {
                filterString = filterString.Trim();
                filterString = filterString.Trim('+');
                filterString = Amin8Variable.ReplaceArabicCharacters(filterString);

                lblSearch.Text = filterString;

                List<string> lst = new List<string>();
                string[] StSplit;
                StSplit = filterString.Split('+');
                for (int i = 0; i < StSplit.Length; i++)
                    lst.Add(StSplit[i]);

                int intUnionIntersect;
                intUnionIntersect = Amin8Variable.ClsFilter.propIntUnionIntersect;

                switch (intUnionIntersect)
                {
                    case 0:
                        {
                            return p => lst.Any(a => p.PropCodeCala.ToString().ToLower().Trim().Contains(a)) ||
                                        lst.Any(a => p.PropCodeType.ToString().ToLower().Trim().Contains(a));
                        }
                    case 1:
                        {
                            return p => lst.Any(a => p.PropCodeCala.ToString().ToLower().Trim().Contains(a)) ||
                                        lst.Any(a => p.PropCodeType.ToString().ToLower().Trim().Contains(a)) ||
                                        lst.Any(a => Amin8Variable.ReplaceArabicCharacters(p.Name.ToLower().Trim()).Contains(a));
                        }
                    case 2:
                        {
                            return p => lst.Any(a => p.PropCodeCala.ToString().ToLower().Trim().Contains(a)) &&
                                        lst.Any(a => p.PropCodeType.ToString().ToLower().Trim().Contains(a));
                        }
                    case 3:
                        {
                            return p => lst.Any(a => p.PropCodeCala.ToString().ToLower().Trim().Contains(a)) &&
                                        lst.Any(a => p.PropCodeType.ToString().ToLower().Trim().Contains(a)) &&
                                        lst.Any(a => Amin8Variable.ReplaceArabicCharacters(p.Name.ToLower().Trim()).Contains(a));
                        }
                    default:
                        return p => true;
                }
            }
            return p => true;
        }

        /// <summary>
        /// Loads all groups sorted by code. Groups with a null parentId become roots, and
        /// RecursiveAdd attaches their children. Each node shows "code-name" and keeps its type
        /// entity in Tag, which AfterSelect reads.
        /// </summary>
        private void fetchTree()
        {
            tvTypeIsBusy = true;

            List<type> lstType = new LinqDataBaseDataContext().types.
                OrderBy(a => a.codetype).ToList();

            tvType.Nodes.Clear();

            foreach (type x in lstType.Where(p => p.parentId == null))
            {
                TreeNode a = new TreeNode(x.codetype + "-" + x.name);
                a.Tag = x;
                tvType.Nodes.Add(a);
            }

            foreach (TreeNode tn in tvType.Nodes)
            {
                RecursiveAdd(tn, lstType);
            }

            tvType.ExpandAll();
            tvType.Parent.Select();
            tvTypeIsBusy = false;
        }

        /// <summary>
        /// Children are the groups whose type1 compares equal with == to this node's entity. Each
        /// child is sorted by code and then expanded the same way, so recursion goes as deep as the
        /// tree.
        /// </summary>
        private void RecursiveAdd(TreeNode currentTNode, List<type> lstType)
        {
            List<type> lst = Enumerable.Where(lstType,
                                    p => p.type1 == ((type)currentTNode.Tag)).OrderBy(a => a.codetype).Select(a => a).ToList();
            foreach (type x in lst)
            {
                TreeNode a = new TreeNode(x.codetype + "-" + x.name);
                a.Tag = x;
                currentTNode.Nodes.Add(a);

                RecursiveAdd(a, lstType);
            }
        }

        private void DoAdd()
        {
            MessageBox.Show("Add");
        }

        private void DoEdit()
        {
            MessageBox.Show("Edit");
        }

        private void DoDelete()
        {
            MessageBox.Show("Delete");
        }

        /// <summary>
        /// The tree comes first, then SetGrid creates the columns that setDataSource refers to,
        /// then the grid is filled, and finally the search action runs as if its button had been
        /// pressed.
        /// </summary>
        private void BrowseTreeGoodsReport_Load(object sender, EventArgs e)
        {
            fetchTree();
            SetGrid();
            fetch();
            simpleNaviPanel1.PropBtnSearch();
        }

        private void BrowseTreeGoodsReport_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the selected tab's Text. The facet actions cast the grid's current row,
        /// which is possible only while rows exist; setDataSource disables the bar when the list is
        /// empty.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (amin8BubbleBar1.SelectedTab.Text)
            {
                case ClsInfo.strBthAddPic:

                    frmCameraSettings frmCameraSettings;

                    frmCameraSettings = new frmCameraSettings(CameraInfo.strProductsCamera,
                          EnSetrr.Show, CurrentUser, ViewName);
                    frmCameraSettings.ShowDialog();

                    break;

                case ClsInfo.strBthBarcode:

                    break;

                case ClsInfo.strBthBarcodeFast:

                    break;

                case ClsInfo.strBthFacet:

                    frmFacet frmFacet = new frmFacet(CurrentUser,
                                         EnSetrr.Show, ((clsViewTreeGoodsReport)dGView.BindingSource.Current).PropCodeCala);
                    frmFacet.ShowDialog();

                    break;

                case ClsInfo.strBthFacetByGroup:

                    frmFacet = new frmFacet(CurrentUser,
                                        EnSetrr.Show, ((clsViewTreeGoodsReport)dGView.BindingSource.Current).PropCodeType);
                    frmFacet.ShowDialog();

                    break;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ignored in all-goods mode and while the tree is being rebuilt. A group id of zero or
        /// less hands control to SetCheckForm and stops there. Otherwise the group's goods are
        /// queried, and fetch runs before the group list replaces its data source, so the grid ends
        /// up showing that group. The grid is then sorted by PropHideID in descending order.
        /// </summary>
        private void tvType_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (ChBoxShowAllKala.PropChecked)
                return;

            if (!tvTypeIsBusy)
            {
                if (dGView.Columns["PropHideID"] == null)
                    SetGrid();

                int codeGorouh = ((type)tvType.SelectedNode.Tag).idtype;
                this.codeGorouh = ((type)tvType.SelectedNode.Tag).idtype;
                nameGorouh = tvType.SelectedNode.Text;

                if (codeGorouh <= 0)
                {
                    SetCheckForm(GetExistFormName(this));
                    return;
                }

                var q = new DataBaseControlers.LinqDataBaseDataContext().
                        spGetAllKala__Goods_Report().Where(g => g.PropCodeType == codeGorouh).ToList();
                fetch();
                setDataSource(q);

                dGView.Sort(dGView.Columns["PropHideID"], System.ComponentModel.ListSortDirection.Descending);
            }
        }

        /// <summary>
        /// Binds a new Amin8BindingList. Without a PropHideID column only the code and name are
        /// marked sortable; with it all four columns are marked and PropHideID is hidden. An empty
        /// list disables the bubble bar.
        /// </summary>
        private void setDataSource(List<clsViewTreeGoodsReport> q)
        {
            AList = new Amin8BindingList<clsViewTreeGoodsReport>(q);
            dGView.DataSource = AList;

            if (dGView.Columns["PropHideID"] == null)
            {
                string[] s = new string[2];
                s[0] = ColPro__codeCala.PropName;
                s[1] = ColPro__nameCala.PropName;
                GridHelper.FixSortableAttributeOnColumns(s, AList);
            }

            if (dGView.Columns["PropHideID"] != null)
            {
                string[] s = new string[4];
                s[0] = ColPro__CodeType.PropName;
                s[1] = ColPro__nameType.PropName;
                s[2] = ColPro__codeCala.PropName;
                s[3] = ColPro__nameCala.PropName;
                GridHelper.FixSortableAttributeOnColumns(s, AList);

                dGView.Columns["PropHideID"].Visible = false;
            }

            if (AList.Count == 0)
            {
                amin8BubbleBar1.Enabled = false;
                return;
            }
            amin8BubbleBar1.Enabled = true;
        }

        /// <summary>
        /// Checking the box disables the tree panel. Either way the grid is unbound, its columns
        /// are rebuilt and the data is fetched again for the new mode.
        /// </summary>
        private void ChBoxShowAllKala_CheckedChanged(object sender, EventArgs e)
        {
            if (ChBoxShowAllKala.PropChecked == false)
                splitContainer1.Panel1.Enabled = true;
            else
                splitContainer1.Panel1.Enabled = false;

            dGView.DataSource = null;

            SetGrid();
            fetch();
        }
    }
}
