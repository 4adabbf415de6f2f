/*
 * Lists premium records from Pro_ViewPremia in a grid and lets the user search, sort, edit, add
 * and delete them from the bubble bar. Every button press goes through
 * amin8BubbleBar1_ButtonClick, which picks a Do method by the button's caption. DoSearch runs
 * getFilters and then either filters by the expression in cond or takes every row. It turns the
 * result into DtPremium and calls SetGrid, which rebuilds the columns from the ClsColumnProperties
 * fields and binds them to that table. Edit and add open frmGetPremium modally and search again
 * only when that dialog ends in the ok state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.Linq.Expressions;
using Utilities;

namespace Elsanex
{
    public partial class Browse_Premium : Amin8Form
    {
        #region - Private Members -        
        private System.ComponentModel.IContainer components;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel grpPremium;
        private NewAmin8DataGridView grdPremium;

        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.BindingSource bndPOSSetting;

        private ViewPremium vt;
        #endregion

        #region - Properties and Private Variables -
        /// <summary>
        /// این DataTable جدول جستجوی حقوق میباشد که نتایج جستجو در ان ذخیره میشوند
        /// </summary>
        private System.Data.DataTable _dtPremium;
        /// <summary>
        /// Holds the current search result. DoSearch sets it to null when nothing matches, and
        /// SetGrid treats null by unbinding the grid.
        /// </summary>
        public System.Data.DataTable DtPremium
        {
            get { return this._dtPremium; }
            set { this._dtPremium = value; }
        }

        /// <summary>
        /// لیست رکوردهای انتخاب شده از جدول جستجوی حقوق
        /// </summary>
        private System.Collections.Generic.List<ViewPremium> _dtSelected;
        /// <summary>
        /// When this list is not null, the load handler in Browse mode skips its row preselection
        /// loop.
        /// </summary>
        public System.Collections.Generic.List<ViewPremium> dtSelected
        {
            get { return this._dtSelected; }
            set { this._dtSelected = value; }
        }

        #endregion

        #region - Columns' Info -
        /// <summary>
        /// Each column definition below uses the same ViewPremium member name for Name,
        /// FilterColumn and BindField. SetGrid adds them in the order they are declared here, and
        /// that order fixes the indices SetGrid later uses by number: 0 is ID and 9 to 11 are the
        /// three amounts.
        /// </summary>
        ClsColumnProperties ColID = new ClsColumnProperties
        {
            Name = "ID",
            Caption = "کد حقوق",
            ColumnDataTable = typeof(decimal),
            Width = 70,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            FilterOpned = true,
            FilterColumn = "ID",
            BindField = "ID"
        };

        ClsColumnProperties ColPro_MainCodeCala = new ClsColumnProperties
        {
            Name = "Pro_MainCodeCala",
            Caption = "کد محصول",
            ColumnDataTable = typeof(String),
            Width = 60,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            FilterOpned = true,
            FilterColumn = "Pro_MainCodeCala",
            BindField = "Pro_MainCodeCala"
        };

        ClsColumnProperties ColPro_MainNameCala = new ClsColumnProperties
        {
            Name = "Pro_MainNameCala",
            Caption = "نام محصول",
            ColumnDataTable = typeof(System.String),
            Width = 120,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            FilterColumn = "Pro_MainNameCala",
            BindField = "Pro_MainNameCala"
        };

        /// <summary>
        /// SetGrid keeps the account code, the detail code and ID bound but hidden.
        /// </summary>
        ClsColumnProperties ColPro_CodeHesab = new ClsColumnProperties
        {
            Name = "Pro_CodeHesab",
            Caption = "کد حساب",
            ColumnDataTable = typeof(decimal),
            Width = 60,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_CodeHesab",
            BindField = "Pro_CodeHesab"
        };

        ClsColumnProperties ColPro_NameHesab = new ClsColumnProperties
        {
            Name = "Pro_NameHesab",
            Caption = "نام حساب",
            ColumnDataTable = typeof(System.String),
            Width = 120,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            FilterColumn = "Pro_NameHesab",
            BindField = "Pro_NameHesab"
        };

        ClsColumnProperties ColPro_CodeConcat = new ClsColumnProperties
        {
            Name = "Pro_CodeConcat",
            Caption = "کد تفضیلی",
            ColumnDataTable = typeof(long),
            Width = 60,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_CodeConcat",
            BindField = "Pro_CodeConcat"
        };

        ClsColumnProperties ColPro_NameConcat = new ClsColumnProperties
        {
            Name = "Pro_NameConcat",
            Caption = "نام تفضیلی",
            ColumnDataTable = typeof(System.String),
            Width = 120,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            FilterColumn = "Pro_NameConcat",
            BindField = "Pro_NameConcat"
        };
		
		    ClsColumnProperties ColPro_PremiumCodeCala = new ClsColumnProperties
        {
            Name = "Pro_PremiumCodeCala",
            Caption = "کد محصول حقوق",
            ColumnDataTable = typeof(int),
            Width = 90,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_PremiumCodeCala",
            BindField = "Pro_PremiumCodeCala"
        };

        ClsColumnProperties ColPro_PremiumNameCala = new ClsColumnProperties
        {
            Name = "Pro_PremiumNameCala",
            Caption = "نام محصول حقوق",
            ColumnDataTable = typeof(System.String),
            Width = 130,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.General,
            ReadOnly = true,
            FilterOpned = true,
            FilterColumn = "Pro_PremiumNameCala",
            BindField = "Pro_PremiumNameCala"
        };
        /// <summary>
        /// The from, to and premium amounts use the Money column type and end up at grid indices 9,
        /// 10 and 11, which SetGrid formats with group separators.
        /// </summary>
        ClsColumnProperties ColPro_FromValue = new ClsColumnProperties
        {
            Name = "Pro_FromValue",
            Caption = "از مبلغ",
            ColumnDataTable = typeof(long),
            Width = 110,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.Money,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_FromValue",
            BindField = "Pro_FromValue"
        };

        ClsColumnProperties ColPro_ToValue = new ClsColumnProperties
        {
            Name = "Pro_ToValue",
            Caption = "تا مبلغ",
            ColumnDataTable = typeof(long),
            Width = 110,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.Money,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_ToValue",
            BindField = "Pro_ToValue"
        };

        ClsColumnProperties ColPro_PremiumValue = new ClsColumnProperties
        {
            Name = "Pro_PremiumValue",
            Caption = "مبلغ حقوق",
            ColumnDataTable = typeof(long),
            Width = 110,
            Protected = true,
            Invisible = false,
            ColumnType = EnColumnType.Money,
            FilterOpned = true,
            TextAling = enDataGridViewContentAlignment.MiddleRight,
            FilterColumn = "Pro_PremiumValue",
            BindField = "Pro_PremiumValue"
        };
        #endregion

        /// <summary>
        /// Releases the designer's component container before the base form's own cleanup. The null
        /// check covers a form whose designer created no container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region - Constructor -

        /// <summary>
        /// Calls CloseForm when there is no user, no database connection, or the board rejects this
        /// form's ClassID. It then creates the data context, under the user's name, that every
        /// search, edit and delete below uses.
        /// </summary>
        public Browse_Premium(user pCurrentUser, EnSetrr pESetrr, string pTitle, FormState PFS)
        {
            InitializeComponent();

            #region -   check data   -

            if (pCurrentUser == null)
                CloseForm();

            if (!CheckDbConnection())
                CloseForm();

            // board.DefineObjects receives this context before CheckClassIDs is consulted.
            db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString) { CurrentUser = pCurrentUser.Name };
            board.DefineObjects(db);

            if (!board.CheckClassIDs(this.ClassID))
                CloseForm();

            #endregion

            #region -   set properties   -
            SetTitle(this.Text);

            // The name gets a suffix from the open mode, so the same browser opened with different
            // EnSetrr values carries different form names.
            this.Name = "Browse_Premium" + Utilities.Classes.EnFormATName.GetFormNameExtention(pESetrr);

            // Edit and copy start hidden, and SetUserAccesses then receives them along with filter
            // and delete.
            btnEdit.Visible = false;
            btnCopy.Visible = false;
            lblSearch.Text = pTitle;
            grpPremium.Text = this.Text;

            SetUserAccesses(btnEdit, btnCopy,btnFilter, btnDelete);

            SetVersion(board.CurrentBoard);

            #endregion

            #region -   Check EditPossible   -

            // If editing is denied but the form was opened for editing, the rest of setup is
            // skipped. FormStateOfOpening and ESetRR keep their prior values and SetSize is not
            // called, and the load handler's search depends on ESetRR being Browse.
            if (!DPermissions.EditPossible && PFS == FormState.Edit)
                return;

            FormStateOfOpening = PFS;
            ESetRR = pESetrr; 
            SetSize();

            #endregion
        }
        #endregion

        #region - Private DoSomeThing -
        /// <summary>
        /// Fills DtPremium and redraws the grid. If filtering throws, a warning shows the filter
        /// text and the result stays null, which the empty-result branch turns into an unbound
        /// grid.
        /// </summary>
        private void DoSearch()
        {
            List<ViewPremium> result = null;
            string tmpFilter;
            try
            {
                getFilters();
                if(cond !=null)
                    try
                    {
                        // Passing the compiled delegate selects the in-memory Enumerable.Where. So
                        // every row of the view is fetched and the filter runs per row on the
                        // client, and an exception from any row lands in the catch below.
                        result = db.Pro_ViewPremia.Where(cond.Compile()).ToList<ViewPremium>();
                    }
                    catch (Exception ex)
                    {
                        result = null;
                        tmpFilter = cond.ToString();
                        // Cuts the filter body out of the printed lambda. For x => (x.ID > 5) the
                        // first '>' is the arrow at index 3, so the substring starts at index 5
                        // and has length 15 - 3 - 2 = 10, giving (x.ID > 5).
                        tmpFilter = tmpFilter.Substring(tmpFilter.IndexOf('>') + 2, tmpFilter.Length - tmpFilter.IndexOf('>') - 2).Trim();
                        DesktopMessageBox.Show("ﻊﻗﻮﻳﺖ", string.Format("{0}\n\nﻱﻚ{0} ﻒﻴﻠﺘﺮ ﻚﻠﻴﺳﺖﻰ ﺪرﺳﺕ ﻦﻴﺴﺗ" , (tmpFilter ?? "")), DesktopMessageBoxButtons.OK, DesktopMessageBoxIcon.Warning);
                    }
                else
                    result = db.Pro_ViewPremia.ToList<ViewPremium>();
                //اگر نتیجه ای پیدا نشد
                if (result == null || result.Count == 0)
                {
                    tmpFilter = "";
                    // A null DtPremium makes SetGrid unbind the grid, so an empty search leaves no
                    // stale rows on screen.
                    DtPremium = null;
                    SetGrid();
                    return;
                }
                // The results become a DataTable so the grid can bind to it and the load handler
                // can query it with DataTable.Select.
                DtPremium = GlobalSubs.LINQToDataTable(result.ToList<object>());
                SetGrid();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Toggles the sort button's checked state on each press and opens cmsSort as its menu. No
        /// sorting is done in this method.
        /// </summary>
        private void DoSort()
        {
            try
            {
                btnSort.ContextMenuStrip = cmsSort;
                btnSort.Checked = !btnSort.Checked;
                btnSort.ShowContextMenu();
            }
            catch (Exception ex)
            {
                //    DoSort::
                ShowError(ex);
            }
        }

        /// <summary>
        /// Deletes the record behind the grid's current row after a Yes/No confirmation that quotes
        /// cell 1, the product code. The lookup casts cell 0, the hidden ID column, to decimal to
        /// match ColID's decimal type, so that cell must hold a boxed decimal.
        /// </summary>
        private void DoDelete()
        {
            try
            {
                if (DesktopMessageBox.Show(this.Text, MsgSentencenMaker.AreYouSureDelete(grdPremium.CurrentRow.Cells[1].Value + ""), DesktopMessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                //این قسمت رکورد حقوق را حذف میکند
                ViewPremium p = db.Pro_ViewPremia.SingleOrDefault(t => t.ID == (decimal)grdPremium.CurrentRow.Cells[0].Value);
                // If the record has gone from the database since the last search, a fresh search
                // runs before the not-found warning, so the grid stops showing it.
                if (p == null)
                {
                    DoSearch();
                    DesktopMessageBox.Show(this.Text , MsgSentencenMaker.ItemIsNotFound(EnFormType.Insert) , DesktopMessageBoxButtons.OK , DesktopMessageBoxIcon.Warning);
                }
                else
                {
                    // The grid row is removed only after SubmitChanges succeeds. A failing submit
                    // reaches the catch with the row still shown.
                    db.Pro_ViewPremia.DeleteOnSubmit(p);
                    db.SubmitChanges();
                    grdPremium.CurrentRow.Delete();
                }
            }
            catch (Exception ex)
            {
                //    btnDelete_Click::
                ShowError(ex);
            }
        }

        /// <summary>
        /// این رویداد سطر مورد انتخاب را ویرایش مینماید
        /// </summary>
        private void DoEdit()
        {
            try
            {
                // This lookup only confirms that the current row still exists. The ID handed to
                // the dialog is read separately, from the first selected row, below.
                ViewPremium p = db.Pro_ViewPremia.SingleOrDefault(t => t.ID == (decimal)grdPremium.CurrentRow.Cells[0].Value);
                if (p == null)
                {
                    DoSearch();
                    DesktopMessageBox.Show(this.Text , MsgSentencenMaker.ItemIsNotFound(EnFormType.Insert) , DesktopMessageBoxButtons.OK , DesktopMessageBoxIcon.Warning);
                }
                else
                {
					
					cls.Reset();
					
					long pID = 0;
					// TryParse leaves pID at 0 when the ID cell is empty or not a whole number.
					// For example, a cell holding 12.5 gives 0.
					long.TryParse( this.grdPremium.SelectedRows[0].Cells["ID"].Value + "",out pID);
					
					 // The dialog is modal. Only an ok state resets cls and reloads the grid; any
					 // other outcome leaves the grid as it was.
					 frmGetPremium PP = new frmGetPremium(FormState.Edit, Program.User, EnSetrr.Edit, pID);
					
					 PP.ShowDialog(this);
					
					if ( PP.state == FormState.ok )
					{
						cls.Reset();
						DoSearch();
					}
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

        }

        /// <summary>
        /// این شننده سطر جدیدی را به شاخه معینی ایجاد میکند
        /// </summary>
        private void DoAdd()
        {
            try
            {
                // Opens the premium dialog in insert mode with ID 0. An ok result searches again
                // so the new record appears; otherwise the dialog is disposed and a collection is
                // forced.
                cls.Reset();
				
                frmGetPremium Pre = new frmGetPremium(FormState.Insert, Program.User ,EnSetrr.PrimaryData,0);
				Pre.ShowDialog(this);
                
                if (Pre.state == FormState.ok)
                {
                    DoSearch();
                }
                else
                {
                    Pre.Dispose();
                    Pre = null;
                    GC.Collect(3);
                }
            }
            catch (Exception ex)
            {
                //    amin8BubbleBar1_ButtonClick.btnAdd::
                ShowError(ex);
            }
        }

        

        private void DoExit()
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Moves to the last grid row with the base form's MoveLast, and DoHome below does the same
        /// for the first row.
        /// </summary>
        private void DoEnd()
        {
            try
            {
                if (!MoveLast(grdPremium))
                    return;
            }
            catch (Exception ex)
            {
                //    DoEnd::
                ShowError(ex);
            }
        }

        private void DoHome()
        {
            try
            {
                if (!MoveFirst(grdPremium))
                    return;
            }
            catch (Exception ex)
            {
                //    DoHome::
                ShowError(ex);
            }
        }

        /// <summary>
        /// این رویداد سبب نمایش نتایج جستجو در فرم میشود
        /// </summary>
        private void SetGrid()
        {
            // Columns are cleared first, then a null table unbinds the grid. An empty table
            // returns with no columns and leaves the existing data source in place.
            try
            {
                //این قسمت دیتاگرید را پاک میکند
                if (grdPremium != null)
                    grdPremium.Columns.Clear();

                if (DtPremium == null)
                {
                    this.grdPremium.DataSource = null;
                    return;
                }

                // Returning here keeps the previous DataSource, but the columns are already gone,
                // so nothing is displayed.
                if (DtPremium.Rows.Count == 0)
                {
                    return;
                }

                //این قسمت ستونهای دیتاگرید را ایجاد میکند
                grdPremium.Columns.Add(ColID.MakeColumn());
                // The add order sets the column indices: 1 and 2 are product code and name, which
                // are frozen below, and 9 to 11 are the amounts, which are formatted below.
                grdPremium.Columns.Add(ColPro_MainCodeCala.MakeColumn());
                grdPremium.Columns.Add(ColPro_MainNameCala.MakeColumn());
                grdPremium.Columns.Add(ColPro_CodeHesab.MakeColumn());
                grdPremium.Columns.Add(ColPro_NameHesab.MakeColumn());
                grdPremium.Columns.Add(ColPro_CodeConcat.MakeColumn());
                grdPremium.Columns.Add(ColPro_NameConcat.MakeColumn());
                grdPremium.Columns.Add(ColPro_PremiumCodeCala.MakeColumn());
                grdPremium.Columns.Add(ColPro_PremiumNameCala.MakeColumn());
                grdPremium.Columns.Add(ColPro_FromValue.MakeColumn());
                grdPremium.Columns.Add(ColPro_ToValue.MakeColumn());
                grdPremium.Columns.Add(ColPro_PremiumValue.MakeColumn());

                // ID, account code and detail code stay bound but hidden. This lets DoDelete read
                // the ID from the hidden cell 0.
                grdPremium.Columns[this.ColID.BindField].Visible = false;
                grdPremium.Columns[this.ColPro_CodeHesab.BindField].Visible = false;
                grdPremium.Columns[this.ColPro_CodeConcat.BindField].Visible = false;

                //این قسمت اطلاعات را به دیتاگرید بایند میکند
                grdPremium.AutoGenerateColumns = false;
                // AutoGenerateColumns is switched off before binding, so the table's fields add no
                // extra columns and only the predefined ones are bound.
                grdPremium.DataSource = DtPremium;
                // Freezing columns 1 and 2 keeps product code and name in view while scrolling.
                // The hidden ID column at 0 sits to their left.
                grdPremium.Columns[1].Frozen = true;
                grdPremium.Columns[2].Frozen = true;

                //این قسمت فیلدهای را که نباید منتقل شود را منتقل نمیکند
                for (int i = 0; i < grdPremium.Columns.Count; i++)
                    if (grdPremium.Columns[i].Name != ColPro_MainNameCala.Name)
                        grdPremium.Columns[i].DisplayIndex = i;
                    else
                        grdPremium.Columns[i].DisplayIndex = 2;

                //این قسمت تعداد سطر موجود در دیتاگرید را به نمایش میگذارد
                grdPremium.Columns[9].DefaultCellStyle.Format = "n0";
                // The n0 format shows the amounts with group separators and no decimals. For
                // example, 1500000 shows as 1,500,000 under a culture that groups with commas, and
                // the alignment is set here for each amount column.
                grdPremium.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdPremium.Columns[10].DefaultCellStyle.Format = "n0";
                grdPremium.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdPremium.Columns[11].DefaultCellStyle.Format = "n0";
                grdPremium.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The count is taken after binding, so it reflects the rows now shown.
                grdPremium.RowCountText = grdPremium.Rows.Count.ToString();
            }
            catch (Exception ex)
            {
                //    SetGrid::
                ShowError(ex);
            }
        }

        /// <summary>
        /// Reads the whole view and passes each row's value for every column to that column's
        /// AproxWidth. The grid itself is not touched.
        /// </summary>
        private void Fetch()
        {
            try
            {
                foreach (ViewPremium t in db.Pro_ViewPremia.ToList())
                {
                    ColID.AproxWidth(t.ID.ToString());
                    ColPro_MainCodeCala.AproxWidth(t.Pro_MainCodeCala);
                    ColPro_MainNameCala.AproxWidth(t.Pro_MainNameCala);
                    ColPro_CodeHesab.AproxWidth(t.Pro_CodeHesab);
                    ColPro_NameHesab.AproxWidth(t.Pro_NameHesab);
                    ColPro_CodeConcat.AproxWidth(t.Pro_CodeConcat);
                    ColPro_NameConcat.AproxWidth(t.Pro_NameConcat);
                    ColPro_PremiumCodeCala.AproxWidth(t.Pro_PremiumCodeCala);
                    ColPro_PremiumNameCala.AproxWidth(t.Pro_PremiumNameCala);                   
                    ColPro_FromValue.AproxWidth(t.Pro_FromValue); 
                    ColPro_ToValue.AproxWidth(t.Pro_ToValue);
                    ColPro_PremiumValue.AproxWidth(t.Pro_PremiumValue);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// این رویداد عبارت مورد جستجو را مرتب و در سیستم جستجو ارسال مینماید
        /// </summary>
        /// <param name="propertyName">نام فیلد مورد جستجو</param>
        /// <param name="filterString">عبارت مورد جستجو</param>
        /// <param name="filterOperand">[=,&lt;,&gt;,&lt;=,&gt;=,&lt;&gt;]</param>
        /// <returns>عبارت مورد جستجو</returns>
        public Expression<Func<ViewPremium, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Builds Dynamic LINQ text over a parameter named x. For Contains on Pro_NameHesab
            // with abc it becomes (x.Pro_NameHesab ?? "").ToString().Contains("abc"), so a null
            // member is tested as an empty string.
            string operandString;
            switch (filterOperand)
            {
                case FilterOperand.Contains: filterString = string.Format("(x.{0} ?? \"\").ToString().Contains(\"{1}\")", propertyName, filterString); break;
                // DoesNotConatain negates the same test. A null member therefore passes unless the
                // search text is empty, because an empty string contains an empty string.
                case FilterOperand.DoesNotConatain: filterString = string.Format("(!((x.{0} ?? \"\").ToString().Contains(\"{1}\")))", propertyName, filterString); break;
                default:
                    // Equals is written as a single =, which Dynamic LINQ accepts as equality.
                    // Every other operand passes its enum member name to Fill as the operator
                    // text.
                    operandString = filterOperand == FilterOperand.Equals ? "=" : filterOperand.ToString();
                    filterString = string.Format("(x.{0} ", propertyName) + "{0}{3} {2}\"{1}\")".Fill(operandString, filterString, "{", "}");
                    break;
            }

            // ParseLambda declares the parameter x that the text refers to and requires a bool
            // result. The untyped lambda it returns is cast to the typed predicate.
            return (Expression<Func<ViewPremium, bool>>)System.Linq.Dynamic.Core.DynamicExpressionParser.ParseLambda(new[] { Expression.Parameter(typeof(ViewPremium), "x") }, typeof(bool), filterString);
        }

        #endregion

        #region - BubbleBar's Events -
        /// <summary>
        /// این رویداد دکمه های مجاور دیتاگرید جستجو را مدیریت مینماید
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            try
            {
                // Cell-enter handling is switched off while the chosen action runs and switched
                // back on after it.
                this.grdPremium.EnterCellEvent = false;
                // Dispatch goes by the button's visible caption, so changing a caption in the
                // designer disconnects its action, and an unmatched caption does nothing.
                switch (e.Button.Text)
                {
                    case "جستجو": DoSearch(); break;
                    case "مرتب سازی": DoSort(); break;
                    case "به روز رسانی": DoEdit(); break;
                    case "حذف": DoDelete(); break;
                    case "جدید": DoAdd(); break;
                    case "بازگشت": DoExit(); break;
                    case "آخرین": DoEnd(); break;
                    case "نخستین": DoHome(); break;
                }

                // Focus returns to the grid after every action.
                this.grdPremium.Select();
                this.grdPremium.EnterCellEvent = true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion

        #region - Form's Events -
        /// <summary>
        /// این رویداد فرم را مقدار دهی مینماید
        /// </summary>
        private void Browse_Takhfifat_Load(object sender, EventArgs e)
        {
            try
            {
                // Skipped in the designer. ReportPrintName is set before any search runs.
                if (DesignMode) return;

                base.ReportPrintName = "گزارش حقوق";

                //اگر عملیات فراخوانی در حالت جستجوت مقدار باشت
                if (ESetRR == EnSetrr.Browse)
                {
                    // Only Browse mode loads data on opening. In other modes the grid holds no
                    // search result until a search is run.
                    DoSearch();

                    // Rows are preselected only when no dtSelected list was supplied.
                    if (dtSelected != null)
                        return;

                    for (int i = 0; i < grdPremium.RowCount; i++)
                    {
                        // Each row is matched against DtPremium by its column 1 value, the product
                        // code, with that value quoted inside a DataTable.Select filter.
                        if (DtPremium.Select(grdPremium.Columns[1].DataPropertyName + " = '" + grdPremium.Rows[i].Cells[1].Value + "'").Length > 0)
                            grdPremium.Rows[i].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void Browse_Takhfifat_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {           
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion

        #region - Private Events -
        /// <summary>
        /// با فشردن این کلید عملیات جستجو روی فیلد جستجو شروع میشود
        /// </summary>
        private void DoEnter()
        {
            // Runs the same search as the search button.
            try
            {
                DoSearch();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion
    }
}
