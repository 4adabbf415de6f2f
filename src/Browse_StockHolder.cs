/*
 * Lists shareholders in a grid and lets the user add, edit, delete, search and print them. On load
 * it adds the grid's columns, sets the title, loads every shareholder into a binding list behind
 * `ds`, and registers the columns the search button can filter on. Toolbar clicks go to exit, add,
 * delete or info. Add and info both use one reused entry dialog, which is reset and configured
 * before each `ShowDialog`. A confirmed add reloads the whole list, while a confirmed edit only
 * redraws the current item. Search reads the current row's value in the chosen column and uses
 * `filterMethod` to build a LINQ predicate from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Utilities;
using DataBaseControlers;
using RRCGraphic.DrawingControls;
namespace Elsanex
{
    public partial class Browse_StockHolder : Amin8Form
    {
        /// <summary>
        /// Rebuilt by each `fetch` around `ListStockHolder` and set as the data source of `ds`,
        /// which the grid is bound to. Printing reads from this list.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.stockholder> BListStockholder;
        private List<DataBaseControlers.stockholder> ListStockHolder;

        /// <summary>
        /// Filled only by `DoEnter` just before the form closes, so a caller reads it once the form
        /// has closed.
        /// </summary>
        public List<DataBaseControlers.stockholder> ListStockHolderSelected { get; set; }
        /// <summary>
        /// Chooses the branch in each switch below. Only `Stockholder` has a case, so any other
        /// value leaves the title unset and loads nothing.
        /// </summary>
        private EnStockHolderTypeBlock EStockHolderTypeBlock;
        ClsColumnProperties ColPro__ID;
        private List<DataBaseControlers.stockholder> ListStockHolderBuffer;

        /// <summary>
        /// The block type is stored after `InitializeComponent`. That still comes before the Load
        /// handler, which reads it through `SetEvaluateForm` and `fetch`.
        /// </summary>
        public Browse_StockHolder(EnSetrr ESetrr, DataBaseControlers.user pCurrentUsers, EnStockHolderTypeBlock EStockHolderTypeBlock, FormState EFormState) : base(pCurrentUsers, ESetrr)
        {
            
            CurrentForm = FormTypeID.Transaction;
            InitializeComponent();

            this.EStockHolderTypeBlock = EStockHolderTypeBlock;
        }

        /// <summary>
        /// Order matters. `SetGrid` adds the columns and `SetEvaluateForm` turns off column
        /// generation, both before `fetch` binds data. `DefineKey` runs last because it looks up
        /// columns by name.
        /// </summary>
        private void Browse_StockHolder_Load(object sender, EventArgs e)
        {
            SetGrid();
            SetEvaluateForm();

            fetch();
            DefineKey();

        }
        private void Browse_StockHolder_Shown(object sender, EventArgs e)
        {
            // Runs after Load's `fetch`, so the rows are already bound, and makes the first row
            // current. On an empty grid, the guards in `dataGridView1_RowEnter` make this do
            // nothing.
            dataGridView1_RowEnter(dataGridView1, new DataGridViewCellEventArgs(0, 0));
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Exit, Info, Add and Delete are handled here; the cart button has no job of its own.
            switch (e.Button.Name)
            {
                case BarButtonName.buttonXExit:
                    DoExit();
                    break;
                case "buttonXAdd":
                    DoAdd();
                    break;
                case "buttonXDelete":
                    DoDelete();
                    break;
                // Opens the current row in the edit dialog. With no current row nothing happens.
                case BarButtonName.buttonXInfo:
                    if (dataGridView1.CurrentRow != null)
                        ShowDetails(dataGridView1.CurrentRow.Index);
                    break;
            }
        }

        private void SetEvaluateForm()
        {
            

            switch (EStockHolderTypeBlock)
            {
                case EnStockHolderTypeBlock.Stockholder:
                    this.Text = Amin8Common.PublicResources[(int)PublicResourceName.BrowseStockHoldersText];
                    break;
            }
            // The filter caption's placeholder is filled with an empty string, so no column is
            // named yet. Searches later hand this label to `SearchGridBase`.
            lblSearch.Text = string.Format(Amin8Common.PublicResources[(int)PublicResourceName.FilterBasedText], "");

            // This must be false before `fetch` sets `DataSource`. Otherwise the grid would add a
            // generated column for every `stockholder` property beside the ones `SetGrid` added.
            dataGridView1.AutoGenerateColumns = false;

        }
        private void setDefaultValue()
        {
            btnHashTagSearch.SelectedItem = Hashtags[0];
        }

        private void fetch()
        {
            DataBaseControlers.DataBaseWorker dataBaseWorker = new DataBaseControlers.DataBaseWorker(true, true);

            switch (EStockHolderTypeBlock)
            {
                case EnStockHolderTypeBlock.Stockholder:
                    ListStockHolder = dataBaseWorker.GetAllStockHolder();
                    break;
            }
            // Each call builds a new binding list and data source, and the earlier ones are
            // dropped.
            BListStockholder = new Amin8BindingList<stockholder>(ListStockHolder);
            ds.DataSource = BListStockholder;
            dataGridView1.DataSource = null; // bound afresh, so that a refetched list's rows get their items and numbers again
            dataGridView1.DataSource = ds;

            // The error is checked only after binding, so the grid already shows whatever the
            // worker returned before the red message appears.
            if (dataBaseWorker.IsError)
            {
                CMessageBox Dialog = new CMessageBox()
                {
                    PopupHolders = new clsMessageBoxHolders(new clsMessageBoxHolder(dataBaseWorker.ErrorMessage, Color.Red))
                };
                Dialog.ShowDialog();
            }

        }

        /// <summary>
        /// Builds a predicate of the form `attribut2 =&gt; attribut2.&lt;propertyName&gt;
        /// &lt;op&gt; &lt;value&gt;`. For example, `("Description", "ab", any operand without its
        /// own case)` gives `attribut2 =&gt; attribut2.Description.Contains("ab")`. An unknown
        /// property name makes `GetProperty` return null, so `MakeMemberAccess` throws.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<stockholder, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            var entryParameter = System.Linq.Expressions.Expression.Parameter(typeof(stockholder), "attribut2");
            var memberAccess = System.Linq.Expressions.Expression.MakeMemberAccess(entryParameter, typeof(stockholder).GetProperty(propertyName));


            System.Linq.Expressions.ConstantExpression constant = null;
            // The constant's type follows the property's type: a nullable date, a string, a
            // nullable int or a nullable short. For dates and strings every `#` is removed first,
            // and a date string is converted with `PersianDate.ToMiladi`.
            if (typeof(DateTime?).IsAssignableFrom(typeof(stockholder).GetProperty(propertyName).PropertyType))
                constant = System.Linq.Expressions.Expression.Constant(PersianDate.ToMiladi(filterString.Replace("#", "")), typeof(DateTime?));
            else if (typeof(string).IsAssignableFrom(typeof(stockholder).GetProperty(propertyName).PropertyType))
                constant = System.Linq.Expressions.Expression.Constant(filterString.Replace("#", ""), typeof(string));
            else if (typeof(int?).IsAssignableFrom(typeof(stockholder).GetProperty(propertyName).PropertyType))
            {
                // Non-numeric text makes `int.Parse` throw. Empty text gives a null constant
                // instead, so `Equal` then matches rows whose property is null.
                if (filterString != "") constant = System.Linq.Expressions.Expression.Constant(int.Parse(filterString), typeof(System.Nullable<System.Int32>));
                else constant = System.Linq.Expressions.Expression.Constant(null, typeof(System.Nullable<System.Int32>));
            }
            else if (typeof(System.Nullable<System.Int16>).IsAssignableFrom(typeof(stockholder).GetProperty(propertyName).PropertyType))
            {
                if (filterString != "") constant = System.Linq.Expressions.Expression.Constant(Int16.Parse(filterString), typeof(System.Nullable<System.Int16>));
                else constant = System.Linq.Expressions.Expression.Constant(null, typeof(System.Nullable<System.Int16>));
            }


            Expression<Func<stockholder, bool>> final = null;
            // Only `Equal` uses the typed constant. Every other operand calls a string method on
            // the property with the raw `filterString`, including any `#`. For example,
            // `StartWithHash` with `"#ab"` tests `StartsWith("#ab")`.
            switch (filterOperand)
            {
                case FilterOperand.Equal:
                    final = System.Linq.Expressions.Expression.Lambda<Func<stockholder, bool>>(System.Linq.Expressions.Expression.MakeBinary(ExpressionType.Equal, memberAccess, constant), entryParameter);
                    break;
                case FilterOperand.EndsWithHash:
                    string filterStringEW = filterString;
                    MethodCallExpression method1 = System.Linq.Expressions.Expression.Call(memberAccess, "EndsWith", null, new Expression[] { System.Linq.Expressions.Expression.Constant(filterStringEW, typeof(string)) });
                    final = System.Linq.Expressions.Expression.Lambda<Func<stockholder, bool>>(method1, entryParameter);
                    break;
                case FilterOperand.StartWithHash:
                    string filterStringSW = filterString;
                    MethodCallExpression method2 = System.Linq.Expressions.Expression.Call(memberAccess, "StartsWith", null, new Expression[] { System.Linq.Expressions.Expression.Constant(filterStringSW , typeof(string)) });
                    final = System.Linq.Expressions.Expression.Lambda<Func<stockholder, bool>>(method2, entryParameter);
                    break;
                // Builds the same `EndsWith` call as `EndsWithHash`.
                case FilterOperand.EndsWithDollar:
                    string filterStringEd = filterString;
                    MethodCallExpression method3 = System.Linq.Expressions.Expression.Call(memberAccess, "EndsWith", null, new Expression[] { System.Linq.Expressions.Expression.Constant(filterStringEd, typeof(string)) });
                    final = System.Linq.Expressions.Expression.Lambda<Func<stockholder, bool>>(method3, entryParameter);
                    break;
                default:
                    string filterString1 = filterString;
                    MethodCallExpression method = System.Linq.Expressions.Expression.Call(memberAccess, "Contains", null, new Expression[] { System.Linq.Expressions.Expression.Constant(filterString1, typeof(string)) });
                    final = System.Linq.Expressions.Expression.Lambda<Func<stockholder, bool>>(method, entryParameter);
                    break;

            }
            return final;
        }

        private void SetGrid()
        {

            ColPro__ID = new ClsColumnProperties("#" + BarButtonName.buttonXInfo, FieldNameGrid.ID_Stockholder, "کد", EnDataType.Integer);

            NewDataGridViewColumn ColRowNumber = new NewDataGridViewColumn(new DataGridViewColumn());

            // The row-number column is added before `fillTablecolumns` adds the table's own
            // columns, and it cannot be used for sorting.
            ColRowNumber.DataGridViewColumn = TableStyleHelper.GetDataGridViewColumn(FieldNameGrid.RowNumber, "ردیف");
            dataGridView1.Columns.Add(ColRowNumber.DataGridViewColumn);
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;

      
            // Adds the grid columns defined for the Stockholders table in the shared base-table
            // data set.
            fillTablecolumns(dataGridView1, GlobalVariablesAndObjects.dsBaseTable, enTableName.Stockholders, EnSetrr.BrowseArticle);
            dataGridView1.Refresh();
        }
        private void DefineKey()
        {
            // `ColSet` and `DTSet` are parallel lists, matched index by index. Each of the three
            // searchable columns is treated as `NVarChar`.
            List<DataGridViewColumn> ColSet = new List<DataGridViewColumn>(new DataGridViewColumn[] { dataGridView1.Columns[FieldNameGrid.AddingDate], dataGridView1.Columns[FieldNameGrid.SellerName], dataGridView1.Columns[FieldNameGrid.Description] });
            List<SqlDbType> DTSet = new List<SqlDbType>(new SqlDbType[] { SqlDbType.NVarChar, SqlDbType.NVarChar, SqlDbType.NVarChar });
            base.SetComboHashTags(amin8BubbleBar1.CButtonSearch, ColSet, DTSet);
            // Key columns passed to the base form. `Contact` is one of them but is not offered as
            // a search hashtag.
            base.Key_Add = dataGridView1.Columns[FieldNameGrid.AddingDate];
            base.Key_Contact = dataGridView1.Columns[FieldNameGrid.Contact];
            base.Key_SellerName = dataGridView1.Columns[FieldNameGrid.SellerName];
            base.Key_Description = dataGridView1.Columns[FieldNameGrid.Description];
        }

        private void DoEnter()
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Keeps the `Tag` of each selected row that is a `stockholder` and drops the
                // others. Callers read the result from `ListStockHolderSelected` after `Close`.
                ListStockHolderSelected = dataGridView1.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Tag as stockholder).Where(s => s != null).ToList();
                Close();
            }
            else
            {
                CMessageBox Dialog = new CMessageBox()
                {
                    PopupHolders = new clsMessageBoxHolders(new clsMessageBoxHolder("هیچ سطری برای ویرایش انتخاب نشده است", Color.Red)
                    )
                };
                Dialog.ShowDialog();
            }
        }
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Sets `DialogResult` before closing so the caller of `ShowDialog` receives it.
        /// </summary>
        private void DoExit(DialogResult DResult)
        {
            DialogResult = DResult;
            this.Close();
        }
        private void DoHome()
        {
            dataGridView1.MoveFirst();
        }
        private void DoEnd()
        {
            dataGridView1.MoveLast();
        }
        private void DoEdit()
        {

            // Without a current row there is nothing to edit.
            if (dataGridView1.CurrentRow == null)
            {
                 return;
            }

            switch (EStockHolderTypeBlock)
            {
                case EnStockHolderTypeBlock.Stockholder:
                    stockholder vChekDaftar;
                    vChekDaftar = ((stockholder)(dataGridView1.CurrentRow.Tag));
                    // `LG` is one instance shared by every add and edit, so it is reset first and
                    // then all of its inputs are set again.
                    LG.InitializeAdData();
                    LG.CurrentStockHolder =GlobalVariablesAndObjects.CurrentActiveStockHolder;
                    LG.CurStockholder = vChekDaftar;
                    LG.EStockHolderTypeBlock = EStockHolderTypeBlock;
                    LG.IsTransfer = false;

                    vChekDaftar = ((stockholder)(dataGridView1.CurrentRow.Tag));
                    if (vChekDaftar != null)
                    {


                        // `.Value` requires `ItsActive` to hold a value. An inactive record gets a
                        // message and the dialog stays closed.
                        if (LG.CurStockholder.ItsActive.Value == false)
                        {
                            CMessageBox Dialog = new CMessageBox() { PopupHolders = new clsMessageBoxHolders(new clsMessageBoxHolder("شما مجاز نیستید، این رکورد از داده های غیر فعال است") 
                                    ) };
                            Dialog.ShowDialog();
                            return;
                        }
                        else
                        {
                            LG.CurrentState = FormState.Editing;
                            // The dialog opens only when `HasChild` returns false for the editing
                            // state.
                            if (!LG.HasChild(LG.CurrentState))
                            {
                                LG.ShowDialog();
                                // After a confirmed edit, only the binding's current item is
                                // redrawn. The list is not fetched again.
                                if (LG.Canceled == false)
                                    ds.ResetCurrentItem();
                            }
                        }
                    }
                    break;

            }
        }

        private void DoAdd()
        {
            switch (EStockHolderTypeBlock)
            {
                case EnStockHolderTypeBlock.Stockholder:
                   LG.InitializeAdData();
                    LG.CurrentStockHolder = GlobalVariablesAndObjects.CurrentActiveStockHolder;                    
                    LG.CurrentState = FormState.Creating;
                    LG.EStockHolderTypeBlock = EStockHolderTypeBlock;
                    LG.IsTransfer = false;
                    // A new, empty `stockholder` becomes the dialog's record in creating mode.
                    LG.CurStockholder = new stockholder();

                    if (!LG.HasChild(FormState.Creating))
                    {
                        LG.ShowDialog();
                        // A confirmed add reloads the whole list, because the new record is not in
                        // the current binding list.
                        if (LG.Canceled == false)
                            fetch();
                    }
                    break;

            }
            // Moves to the last row whether or not anything was added.
            dataGridView1.MoveLast();
        }

        private void DoDelete()
        {
            // The row's `stockholder` is reached through the master row's `DataBoundItem`, not
            // through `Tag` as the edit path does.
            if (dataGridView1.Rows.Count > 0)
            {
                NewDataGridViewRow DGVR = dataGridView1.CurrentRow as NewDataGridViewRow;
                DataGridViewRow Row = DGVR.MasterDataGridViewRow.DataGridViewRow;
                stockholder holder = (stockholder)Row.DataBoundItem;
                // As the entry form's delete mode: once confirmed, the purchase account, the share account, then
                // the shareholder, each only after the one before it was deleted. The add keeps no account codes on
                // the shareholder's row (both are set to null), so for a shareholder added here no account row is
                // deleted; the entry form's delete mode takes the codes typed.
                if (clsOk_Cancel.ShowMessage(true, this.ESetrr.ToString(), Msg_Save_Record_Edit, this) != DialogResult.OK
                    || !new clsDBstockholderHesab().DeleteRecord(holder.BuyerAccountCode ?? 0) || !new clsDBstockholderHesab().DeleteRecord(holder.AccountAndSharesCode ?? 0)
                    || !new clsDBStockHolder().DeleteRecord(holder.ID))
                    return;
                // The record is removed from `ds` only after all three deletes succeed.
                // Cancelling, or any failed delete, returns before this point. A null account code
                // is sent to `DeleteRecord` as 0.
                SelectRow(dataGridView1, 1);
                // the deleted shareholder itself leaves the list, whichever item the binding holds as current
                this.ds.Position = this.ds.IndexOf(holder);
                // Removes the deleted shareholder, which the line above made current, from the
                // bound list so the grid no longer shows it.
                this.ds.RemoveCurrent();

                Row.ReadOnly = false;
                SelectRow(dataGridView1, 1);
                clsMessageBoxHolders Holders = new clsMessageBoxHolders(new clsMessageBoxHolder("رکورد حذف شد"));

                CMessageBox Dialog = new CMessageBox() { PopupHolders = Holders };
                Dialog.ShowDialog(this);
            }
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
            NewDataGridViewRow src = dataGridView1.CurrentRow as NewDataGridViewRow;
            if (src == null)
            {
                return;
            }

            // The search value comes from the current row's own record, so results are compared
            // against that row's value in the chosen column.
            DataBaseControlers.stockholder p = src._MasterDataRow as DataBaseControlers.stockholder;


            var currentFieldName = btnHashTagSearch.SelectedItem.ColumnName;

            var ColParams = from i in new[] { currentFieldName } select i;
            ColParams = ColParams.ToList();
            // `Convert.ToString` turns a null property value into an empty string. For a nullable
            // int column, `filterMethod` then builds a null constant.
            var fntn = filterMethod(currentFieldName, Convert.ToString(p.GetType().GetProperty(currentFieldName).GetValue(p)), btnHashTagSearch.SelectedItem.FilterOperand);

            // Gets the hashtag's caption, the column name, the one-name column list, the predicate
            // and the label to update.
            SearchGridBase(btnHashTagSearch.SelectedItem.ToString(), btnHashTagSearch.SelectedItem.ColumnName, dataGridView1, btnHashTagSearch.SelectedItem.FilterOperand, ColParams, fntn, lblSearch);
            dataGridView1.Visible = true;
            dataGridView1.Refresh();
            // After filtering, the first row is entered again, just as the `Shown` handler does at
            // start.
            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(0, 0);
            dataGridView1_RowEnter(dataGridView1, e);
        }
        private void DoPrint(bool Preview)
        {
            switch (EStockHolderTypeBlock)
            {
                case EnStockHolderTypeBlock.Stockholder:
                    // Hands the report a copy of the whole loaded list and selects the shareholder
                    // report and viewer. Other block types keep the report that was set before.
                    printReports.ListStockHolderS = BListStockholder.ToList();
                    GlobalVariablesAndObjects.currentReport = GlobalVariablesAndObjects.reportStore.StockHolder;
                    GlobalVariablesAndObjects.currentReportViewer = GlobalVariablesAndObjects.reportViewerStore.StockHolder;
                    break;
            }

            if (Preview) printReports.PreviewReport();
            else printReports.PrintReport();
        }
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private bool IsFullOwner(stockholder p)
        {
            // Only an exact value of 1 counts as full ownership.
            if ((p.OwnerPercentage == 1))
            {
                return true;
            }
            return false;
        }

        // The edit dialog the list opens (made once, with the list's user), the row entered, and a row's details.
        private frmAddEditDeleteStockHolder lg;

        private frmAddEditDeleteStockHolder LG
        {
            get
            {
                // Created on first use with this form's user and setting, and added to
                // `components`. The designer's `Dispose` then disposes it together with this form.
                if (lg == null)
                    components.Add(lg = new frmAddEditDeleteStockHolder(CurrentUsers, ESetrr));
                return lg;
            }
        }

        /// <summary>Makes the entered row current, where the grid has it.</summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores negative, out-of-range and hidden rows. For the others, the first visible
            // cell becomes current, and `First` throws if the row has no visible cell.
            if (e.RowIndex >= 0 && e.RowIndex < dataGridView1.Rows.Count && dataGridView1.Rows[e.RowIndex].Visible)
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>Opens the shareholder of that row in the edit dialog.</summary>
        private void ShowDetails(int index)
        {
            // No bounds check here: the caller passes the current row's index. Setting the current
            // cell makes this row the `CurrentRow` that `DoEdit` reads.
            dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            DoEdit();
        }
    }
}
