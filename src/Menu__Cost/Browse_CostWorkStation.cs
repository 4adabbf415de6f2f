/*
 * Shows cost work stations in a grid, at most 100 at a time, narrowed by the search box and by the
 * show level passed in: a navigator search, every station of the same type as ID, a child level
 * worked out from ID, or all stations. The fields ID and ParentID follow the current row and are
 * what add (F3) and edit (F2) pass to ShowCostWorkStation. Delete (F4) goes ahead only when no
 * other station names the row as its parent. fetch rebuilds the list and runs again after each
 * delete and search. In callform mode the form allows multi-select; otherwise it is taken off the
 * main panel when it opens and put back on exit.
 */
using DataBaseControlers;
using Utilities;
using UserControls;
using DataBaseControlers.Class.F_Cost;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace Elsanex.Menu__Cost
{
    public partial class Browse_CostWorkStation : Amin8Form
    {
        /// <summary>
        /// Column handles set by SetGrid. ColID.Index finds the code cell that DoEnter and DoDelete
        /// read, and ColWorkStationName.Index is the column the cursor lands on after a fresh fetch
        /// or DoEnd.
        /// </summary>
        ClsColumnProperties ColID;
        ClsColumnProperties ColWorkStationName;
        ClsColumnProperties ColParentID;
        ClsColumnProperties ColParentWorkStationName;
        ClsColumnProperties ColWorkStationTypeName;

        /// <summary>
        /// The station code the form works on. The constructor seeds it from pID and fetch(true)
        /// may replace it with the navigator value. After that, the current row, DoHome and DoEnd
        /// overwrite it, and DoEdit passes it on.
        /// </summary>
        long ID = 0;
        /// <summary>
        /// Parent code of the current row, passed by both DoAdd and DoEdit.
        /// </summary>
        long ParentID = 0;
        /// <summary>
        /// Picks which branch of fetch builds the list; it is fixed at construction.
        /// </summary>
        EnCostWorkStationShowLevel ECostWorkStationShowLevel;

        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel gpAll;
        private NewAmin8DataGridView dgvCostWorkStation;
        private BindingSource bndCostWorkStation;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        /// <summary>
        /// کارگاه هزینه ای انتخاب شده
        /// </summary>
        public clsViewCostWorkStation SelectedWorkStation
        {
            // Null when the grid has no current row or when its bound item is not a
            // clsViewCostWorkStation, because the as cast yields null instead of throwing.
            get { return dgvCostWorkStation.CurrentRow == null ? null : dgvCostWorkStation.CurrentRow.DataBoundItem as clsViewCostWorkStation; }
        }
        /// <summary>
        /// فرم مشاهده کارگاه هزینه
        /// </summary>
        public Browse_CostWorkStation(long pID, long pParentID, EnSetrr pESetrr, user pCurrentUsers, EnCostWorkStationShowLevel pECostWorkStationShowLevel)
        {
            // The controls must exist before anything below touches dgvCostWorkStation or the
            // bubble bar.
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUser = pCurrentUsers;

            AdjustLocation();


            // These are assigned before fetch(true) runs, because fetch reads the show level and
            // ID to choose and filter the rows.
            ECostWorkStationShowLevel = pECostWorkStationShowLevel;
            ID = pID;
            ParentID = pParentID;
            if (pESetrr == EnSetrr.callform)
            {
            }
            else
            {

                // Outside callform mode the form is taken off the main panel here; DoExit puts it
                // back.
                LayoutMain.MainFormPanel_Remove(this);

            }

            SetGrid();
            DefineKey();
            // SetGrid and DefineKey run first, so the columns and the CurrentCellChanged handler
            // are in place when the first list is bound.
            fetch(true);




            if (ESetrr == EnSetrr.callform)
            {
            }
            else
            {
                DisabledDelete();
            }

            if (ESetrr == EnSetrr.callform)
            {
                // With multi-select on, DoEnter in callform mode can gather several selected rows.
                dgvCostWorkStation.MultiSelect = true;
            }
            else
            {
                DoShowInEffect(enTypeShow.LeftToRight);

                amin8BubbleBar1.Task_SetSecondBackGround(enResultDynamic.Null);
            }
        }

        /// <summary>
        /// تنظیم کلیدهای لازم در فرم
        /// </summary>
        void DefineKey()
        {
            // F3 adds with the current ParentID, F2 edits the current ID and F4 deletes the
            // current row.
            AddKey(Keys.F3, DoAdd);
            AddKey(Keys.F2, DoEdit);
            AddKey(Keys.F4, DoDelete);
            // ID and ParentID follow the current row, as on Home and End, so edit renames it and add adds beside it
            dgvCostWorkStation.CurrentCellChanged += (s, e) =>
            {
                if (SelectedWorkStation != null)
                {
                    ID = SelectedWorkStation.WorkStationCode;
                    ParentID = SelectedWorkStation.ParentWorkStationCode;
                }
            };
        }

        /// <summary>
        /// دریافت لیست نمایشی
        /// </summary>
        void fetch(bool setgrid)
        {
            if (setgrid)
            {
                // The source is cleared to an empty DataTable before the columns are added again;
                // an empty result later adds a blank row to this table through AddNew.
                bndCostWorkStation.DataSource = new System.Data.DataTable();
                SetGrid();
                // When the navigator lookup for ID returns a value, it is parsed with long.Parse
                // and replaces ID, so a non-numeric string throws here.
                var Navigator = CostViewWorkStation.GetNavigobyCostWorkStationID(ID);
                if (Navigator != null)
                    ID = long.Parse(Navigator);
            }

            // Every branch below ends with Take(100), so at most 100 stations reach the grid. Each
            // branch also requires the search box text to appear in the station name, the parent
            // name or the type name.
            List<clsViewCostWorkStation> v;

            // This branch runs only when NewGetData returns a search state. That state then
            // replaces SearchedBy before the filter is compiled from it.
            if (ECostWorkStationShowLevel == EnCostWorkStationShowLevel.Navigator && Navigator.NewGetData(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand, "ID", "dgvCostWorkStation", txtSearchByPersianTitle.Text, PublicDataApp.Access) != null)
            {
                SearchedBy = Navigator.NewGetData(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand, "ID", "dgvCostWorkStation", txtSearchByPersianTitle.Text, PublicDataApp.Access);

                var x = filterMethod(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand).Compile();

                v = CostViewWorkStation.Where(o =>
                (o.WorkStationName.Contains(txtSearchByPersianTitle.Text) || o.ParentWorkStationName.Contains(txtSearchByPersianTitle.Text) || o.WorkStationTypeName.Contains(txtSearchByPersianTitle.Text))
                && x(o)).Take(100).ToList();

            }
            else if (ECostWorkStationShowLevel == EnCostWorkStationShowLevel.AllSameWorkStationTypeID)
            {

                var x = filterMethod(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand).Compile();

                // Rows are limited to the type of station ID. For example, if ID has type 3, only
                // stations with CostWorkStationTypeID 3 remain.
                var CostWorkStationTypeID = CostWorkStation.GetCostWorkStationTypeIDByID(ID);

                v = CostViewWorkStation.Where(o =>
                (o.WorkStationName.Contains(txtSearchByPersianTitle.Text) || o.ParentWorkStationName.Contains(txtSearchByPersianTitle.Text) || o.WorkStationTypeName.Contains(txtSearchByPersianTitle.Text))
                && x(o) && o.CostWorkStationTypeID == CostWorkStationTypeID).Take(100).ToList();
            }
            else if (ECostWorkStationShowLevel == EnCostWorkStationShowLevel.AllChildLevel)
            {
                var x = filterMethod(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand).Compile();
                // This collection drives the child-level view. When IsNullCollection reports it
                // empty, only stations with no parent code are shown.
                var ParentWorkStationCodeCollection = CostWorkStation.GetParentWorkStationCodeByIDAsCollection(ID);
                if (IsNullCollection(ParentWorkStationCodeCollection))
                {
                    v = CostViewWorkStation.Where(o =>
                    (o.WorkStationName.Contains(txtSearchByPersianTitle.Text) || o.ParentWorkStationName.Contains(txtSearchByPersianTitle.Text) || o.WorkStationTypeName.Contains(txtSearchByPersianTitle.Text))
                    && x(o) && o.ParentWorkStationCode == null).Take(100).ToList();
                }
                else
                {
                    // Otherwise a row must have the collection's ValueLong as its parent and must
                    // not appear in its Context list.
                    v = CostViewWorkStation.Where(o =>
                    (o.WorkStationName.Contains(txtSearchByPersianTitle.Text) || o.ParentWorkStationName.Contains(txtSearchByPersianTitle.Text) || o.WorkStationTypeName.Contains(txtSearchByPersianTitle.Text))
                    && x(o) && !ParentWorkStationCodeCollection.Context.Contains(o.WorkStationCode) && o.ParentWorkStationCode == ParentWorkStationCodeCollection.ValueLong()).Take(100).ToList();
                }
            }
            else
            {
                // Any other show level applies only the text search and the compiled filter.
                var x = filterMethod(SearchedBy.PropertyName, SearchedBy.Text, SearchedBy.FilterOperand).Compile();
                v = CostViewWorkStation.Where(o =>
                (o.WorkStationName.Contains(txtSearchByPersianTitle.Text) || o.ParentWorkStationName.Contains(txtSearchByPersianTitle.Text) || o.WorkStationTypeName.Contains(txtSearchByPersianTitle.Text))
                && x(o)).Take(100).ToList();
            }

            Amin8BindingList<clsViewCostWorkStation> AListView = new Amin8BindingList<clsViewCostWorkStation>(v);

            // A non-negative first-displayed index means the grid already showed rows, so the
            // scroll position and cursor are kept near where they were instead of jumping to the
            // top.
            if (dgvCostWorkStation.FirstDisplayedScrollingRowIndex >= 0)
            {
                dgvCostWorkStation.DataSource = AListView;
                if (dgvCostWorkStation.Rows.Count > 0 && dgvCostWorkStation.CurrentCell != null)
                {
                // The scroll row is pulled back only when the list would end before the visible
                // window. For example, with 50 rows, first shown row 45 and 10 rows on screen, 50
                // < 55, so it becomes min(41, 49) = 41. With 60 rows it stays at 45.
                dgvCostWorkStation.FirstDisplayedScrollingRowIndex = (dgvCostWorkStation.Rows.Count < dgvCostWorkStation.FirstDisplayedScrollingRowIndex + dgvCostWorkStation.DisplayedRowCount(true)) ? Math.Min(dgvCostWorkStation.Rows.Count - dgvCostWorkStation.DisplayedRowCount(true) + 1, dgvCostWorkStation.Rows.Count - 1) : dgvCostWorkStation.FirstDisplayedScrollingRowIndex;
                // The cursor moves up by half the fully visible rows, using integer division, and
                // never goes above row 0. For example, current row 30 with 9 rows visible gives
                // row 26.
                dgvCostWorkStation.CurrentCell = dgvCostWorkStation.Rows[Math.Max(dgvCostWorkStation.CurrentCell.RowIndex - NewFunctions.CastTo<int>(dgvCostWorkStation.DisplayedRowCount(false) / 2), 0)].Cells[dgvCostWorkStation.CurrentCell.ColumnIndex];
                }
            }
            else
            {
                dgvCostWorkStation.DataSource = AListView;
                // On a first load the cursor starts on the name cell of row 0, or on no cell when
                // the list is empty.
                dgvCostWorkStation.CurrentCell = (dgvCostWorkStation.Rows.Count > 0) ? dgvCostWorkStation.Rows[0].Cells[ColWorkStationName.Index] : null;
            }

            // With no records, the binding source gets a blank new row instead of the empty list.
            if (Record_Count > 0)
            {
                bndCostWorkStation.DataSource = AListView;
            }
            else
            {
                bndCostWorkStation.AddNew();
            }

            Validationv(dgvCostWorkStation);
        }

        /// <summary>
        /// تابع فیلتر پویا
        /// </summary>
        /// <param name="propertyName">نام خاصیت</param>
        /// <param name="filterString">متن فیلتر</param>
        /// <param name="filterOperand">نوع فیلترگذاری</param>
        public Expression<Func<clsViewCostWorkStation, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The default predicate accepts every row, so any property name other than
            // WorkStationName adds no filtering here.
            Expression<Func<clsViewCostWorkStation, bool>> filteringsString = (o => true);
            switch (propertyName)
            {
                //مربوط به ایجاد فیلتر برای نام کارگاه
                case "WorkStationName":
                    // The lambda reads SearchedBy.Text when it is invoked, so it matches the
                    // search text current at that moment.
                    filteringsString = (o => o.WorkStationName.Contains(SearchedBy.Text));
                    break;
            }

            return filteringsString;
        }

        /// <summary>
        /// تنظیم گرید
        /// </summary>
        void SetGrid()
        {
            // Widths are 40, 180, 40, 180 and 160. The code columns are centred and the name
            // columns right-aligned for Persian text.
            ColID = Amin8Grid.Task_AddNormalColumn(dgvCostWorkStation, "WorkStationCode", "کد", 40, false, false, DataGridViewCellStyleAlignment.MiddleCenter);
            ColWorkStationName = Amin8Grid.Task_AddNormalColumn(dgvCostWorkStation, "WorkStationName", "کارگاه هزینه", 180, false, false, DataGridViewCellStyleAlignment.MiddleRight);
            ColParentID = Amin8Grid.Task_AddNormalColumn(dgvCostWorkStation, "ParentWorkStationCode", "کد والد", 40, false, false, DataGridViewCellStyleAlignment.MiddleCenter);
            ColParentWorkStationName = Amin8Grid.Task_AddNormalColumn(dgvCostWorkStation, "ParentWorkStationName", "کارگاه هزینه والد", 180, false, false, DataGridViewCellStyleAlignment.MiddleRight);
            ColWorkStationTypeName = Amin8Grid.Task_AddNormalColumn(dgvCostWorkStation, "WorkStationTypeName", "نوع کارگاه هزینه", 160, false, false, DataGridViewCellStyleAlignment.MiddleRight);
        }

        /// <summary>
        /// برو به اولین رکورد
        /// </summary>
        void DoHome()
        {
            // With no rows, nothing changes and ID and ParentID keep their values.
            if (dgvCostWorkStation.Rows.Count > 0)
            {
                // Moves the binding source to its first item, then reads ID and ParentID directly
                // from row 0's bound item.
                bndCostWorkStation.Position = 0;

                ID = ((clsViewCostWorkStation)dgvCostWorkStation.Rows[0].DataBoundItem).WorkStationCode;
                ParentID = ((clsViewCostWorkStation)dgvCostWorkStation.Rows[0].DataBoundItem).ParentWorkStationCode;

                dgvCostWorkStation.Refresh();
                // ClearSelection leaves no row highlighted after the move.
                dgvCostWorkStation.ClearSelection();
            }
        }

        /// <summary>
        /// برو به آخرین رکورد
        /// </summary>
        void DoEnd()
        {
            if (dgvCostWorkStation.Rows.Count > 0)
            {
                // Setting CurrentCell raises CurrentCellChanged, whose handler already updates ID
                // and ParentID; the lines below set them again from the last row.
                dgvCostWorkStation.CurrentCell = dgvCostWorkStation.Rows[dgvCostWorkStation.Rows.Count - 1].Cells[ColWorkStationName.Index];

                ID = ((clsViewCostWorkStation)dgvCostWorkStation.Rows[dgvCostWorkStation.Rows.Count - 1].DataBoundItem).WorkStationCode;
                ParentID = ((clsViewCostWorkStation)dgvCostWorkStation.Rows[dgvCostWorkStation.Rows.Count - 1].DataBoundItem).ParentWorkStationCode;




                dgvCostWorkStation.Refresh();
                dgvCostWorkStation.ClearSelection();
            }
        }
        /// <summary>
        /// خروج از فرم
        /// </summary>
        void DoExit()
        {
            // In callform mode, exit has no effect here.
            if (ESetrr == EnSetrr.callform)
            {
            }
            else
            {
                // Puts the form back on the main panel, reversing the constructor's
                // MainFormPanel_Remove, and then closes it.
                LayoutMain.MainFormPanel_Add(this);
                this.Close();
            }
        }
        /// <summary>
        /// افزودن یک رکورد
        /// </summary>
        void DoAdd()
        {
            // Unlike DoEdit, passes 0 for the station code while keeping the current row's
            // ParentID.
            ShowCostWorkStation(0, ParentID);
        }
        /// <summary>
        /// ویرایش یک رکورد
        /// </summary>
        void DoEdit()
        {
            ShowCostWorkStation(ID, ParentID);
        }
        /// <summary>
        /// انتخاب یک رکورد
        /// </summary>
        void DoEnter()
        {
            // In callform mode the selected rows are gathered in grid order, and the method
            // returns without looking at the current row.
            if (ESetrr == EnSetrr.callform)
            {
                List<clsViewCostWorkStation> CostWorkStationV = new List<clsViewCostWorkStation>();
                for (int i = 0; i < dgvCostWorkStation.Rows.Count; i++)
                {
                    //اگر ردیف جاری موجود بود
                    if (dgvCostWorkStation.Rows[i].Selected == true)
                        CostWorkStationV.Add((clsViewCostWorkStation)dgvCostWorkStation.Rows[i].DataBoundItem);
                }

                return;
            }

            if (dgvCostWorkStation.CurrentRow == null) return;
            if (dgvCostWorkStation.CurrentRow.Cells[ColID.Index].Value == null) return;
        }

        /// <summary>
        /// حذف یک رکورد
        /// </summary>
        void DoDelete()
        {
            // Delete needs a current row whose code cell is not null; otherwise it returns without
            // a prompt.
            if (dgvCostWorkStation.CurrentRow == null) return;
            if (dgvCostWorkStation.CurrentRow.Cells[ColID.Index].Value == null) return;

            if (MessageBox.Show(enMessage.آیا_از_حذف_رکورد_اطمینان_دارید__.GetDescription(), (enMessage.حذف_اطلاعات__.GetDescription()), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                // Counts CostWorkStation rows whose ParentWorkStationCode equals this code, that
                // is, its direct children. The delete goes ahead only when that count is zero or
                // less.
                long ro = NewFunctions.CastTo<long>(dbcontroler.ExecuteScalar(SqlStrinG.Select_Count("CostWorkStation", "ParentWorkStationCode", dgvCostWorkStation.CurrentRow.Cells[ColID.Index].Value)));
                if (ro <= 0)
                {
                    if (dgvCostWorkStation.CurrentRow == null)
                        return;

                    // A view object in delete mode that carries only the code. ValueInt__ turns
                    // the cell value into an int, and Field_WorkStationCode takes its text form.
                    var v = new clsViewCostWorkStation(CurrentUser, CommandType.dgDoDelete);

                        v.WorkStationCode = dgvCostWorkStation.CurrentRow.Cells[ColID.Index].Value.ValueInt__();
                        v.Field_WorkStationCode = v.WorkStationCode.ToString();

                        // RequestFormula runs Execute under the void_Del request and reports
                        // success. On failure, the error text from MoreInfo is shown and the
                        // method returns before Validationv.
                        if (RequestManager.RequestFormula(void_Del, () => v.Execute(), () => v.MoreInfo.Error))
                        {
                        // On success the count is decremented and the list read again without the row.
                        Record_Count = Record_Count - 1;
                        fetch(true);
                    }
                    else
                    {
                        MessageBox.Show(v.MoreInfo.Error, "خطا در ثبت اطلاعات", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Otherwise the message reports the child count ro and nothing is deleted.
                    MessageBox.Show("به دلیل ارتباط خاص این مورد دیگر قابل حذف نمی باشد. لطفا با مدیر سیستم تماس بگیرید. تعداد ارتباطهای این مورد برابر است با :" + ro);
                    return;
                }
            }

            // Reached after a successful delete or when the user answers No.
            Validationv(dgvCostWorkStation);
        }

        /// <summary>
        /// مرتب سازی
        /// </summary>
        void DoSort()
        {
        }

        /// <summary>
        /// جستجو
        /// </summary>
        void DoSearch()
        {
            // Search reloads with fetch(true), which includes the navigator lookup of ID.
            fetch(true);
        }
        /// <summary>
        /// رویداد بارگزاری فرم
        /// </summary>
        void frmCostWorkStation_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// انتخاب ردیف ها هنگام نمایش فرم
        /// </summary>
        private void frmCostWorkStation_Shown(object sender, EventArgs e)
        {
            // On show, the cursor goes to the name cell of row 0 and every row is then marked
            // selected, so with MultiSelect on all rows start out selected.
            if (dgvCostWorkStation != null)
                dgvCostWorkStation.CurrentCell = (dgvCostWorkStation.Rows.Count > 0) ? dgvCostWorkStation.Rows[0].Cells[ColWorkStationName.Index] : null;
            foreach (DataGridViewRow row in dgvCostWorkStation.Rows)
                row.Selected = true;
        }

        /// <summary>
        /// مدیریت کلیک منوی روبان
        /// </summary>

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // new, edit and delete do as F3, F2 and F4
            if (e.Button.Name == btnAdd.Name) DoAdd();
            if (e.Button.Name == btnEdit.Name) DoEdit();
            if (e.Button.Name == btnDelete.Name) DoDelete();
            // The filter button passes a null panel and false to ShowSearchPanel, together with
            // panel1.
            if (e.Button.Name == btnFilter.Name)
            {
                Task_BubbleBarSimple_ShowSearchPanel(null, false, panel1);
            }
            if (e.Button.Name == btnRefresh.Name)
            {
                Task_BubbleBarSimple_Refresh();
            }
            if (e.Button.Name == btnSelectAll.Name)
            {
                Task_BubbleBarSimple_SelectAll(dgvCostWorkStation);
            }
            if (e.Button.Name == btnDeleteAll.Name)
            {
                // C# evaluates arguments first, so RequestFormula is called with the
                // refetch-and-validate lambda under void_DelAll before
                // Task_BubbleBarSimple_DoDelete runs on the name column.
                Task_BubbleBarSimple_DoDelete(dgvCostWorkStation, ColWorkStationName.Index, (RequestManager.RequestFormula(void_DelAll, () => { fetch(true); Validationv(dgvCostWorkStation); })));
            }
        }

        /// <summary>
        /// components owns the binding source and bubble bar tab, so disposing it releases them
        /// along with the form.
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
        /// The bubble bar is added after gpAll, and WinForms docks later-added controls first. The
        /// bar therefore takes the top strip and gpAll, holding the grid, fills the rest.
        /// KeyPreview lets the form see key presses before the grid does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpAll = new NewUCGroupPanel();
            this.dgvCostWorkStation = new NewAmin8DataGridView();
            this.bndCostWorkStation = new BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gpAll.SuspendLayout();
            ((ISupportInitialize)this.dgvCostWorkStation).BeginInit();
            ((ISupportInitialize)this.bndCostWorkStation).BeginInit();
            this.SuspendLayout();

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.dgvCostWorkStation.Name = "dgvCostWorkStation";
            this.dgvCostWorkStation.Dock = DockStyle.Fill;

            this.gpAll.Name = "gpAll";
            this.gpAll.Dock = DockStyle.Fill;
            this.gpAll.Controls.Add(this.dgvCostWorkStation);

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_CostWorkStation";
            this.Load += this.frmCostWorkStation_Load;
            this.Shown += this.frmCostWorkStation_Shown;

            ((ISupportInitialize)this.dgvCostWorkStation).EndInit();
            ((ISupportInitialize)this.bndCostWorkStation).EndInit();
            this.gpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
