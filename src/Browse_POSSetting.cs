/*
 * Shows the POS settings view in a grid that the user can filter, sort, add to, edit and delete
 * from. On Load the form registers key help text, then builds one grid column per column
 * definition, hiding those the user lacks permission for, then runs Fetch. Fetch turns each
 * column's filter into a LINQ predicate through filterMethod, orders by name or short name, and
 * binds the resulting list to the grid through bndPOSSetting. Add, edit and delete go through
 * clsPOSSetting with the shared data context and re-run Fetch on success. The bubble bar's button
 * names pick which of these runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_POSSetting : Amin8Form
    {
        #region Properties Column For View
        /// <summary>
        /// The ColumnVisible set here is only a starting value: SetGrid overwrites it for every
        /// registered column with the result of CheckPermissions, so the ID column is shown
        /// whenever the user is permitted to see it.
        /// </summary>
        private ClsColumnProperties ColID = new ClsColumnProperties()
        {
            ColumnHeader = frmResource.s3451,
            ColumnPropertyName = "ID",
            ColumnTooltip = frmResource.s3451,
            ColNumber = 1,
            ColumnWidth = 100,
            ColumnVisible=false
        };

        /// <summary>
        /// SetGrid copies ColNumber into the grid column's FillWeight; all six definitions use 1,
        /// so none is weighted above another.
        /// </summary>
        private ClsColumnProperties ColProName = new ClsColumnProperties()
        {
            ColumnHeader = "نام صندوق",
            ColumnPropertyName = "ProName",
            ColumnTooltip = "نام صندوق",
            ColNumber = 1,
            ColumnWidth =100
            
        };

        private ClsColumnProperties ColProPOS_IP = new ClsColumnProperties()
        {
            ColumnHeader = "آی پی صندوق",
            ColumnPropertyName = "POS_IP",
            ColumnTooltip = "آی پی صندوق",
            ColNumber = 1,
            ColumnWidth = 100
        };
        
        private ClsColumnProperties ColProSystem_IP = new ClsColumnProperties()
        {
            ColumnHeader = "آی پی سیستم",
            ColumnPropertyName = "System_IP",
            ColumnTooltip = "آی پی سیستم",
            ColNumber = 1,
            ColumnWidth = 100
        };

        private ClsColumnProperties ColProPOS_Code = new ClsColumnProperties()
        {
            ColumnHeader = "کد صندوق",
            ColumnPropertyName = "POS_Code",
            ColumnTooltip = "کد صندوق",
            ColNumber = 1,
            ColumnWidth = 100

        };


        private ClsColumnProperties ColProPOS_CodeName = new ClsColumnProperties()
        {
            ColumnHeader = "نام کوتاه صندوق",
            ColumnPropertyName = "POS_CodeName",
            ColumnTooltip = "نام کوتاه صندوق",
            ColNumber = 1,
            ColumnWidth = 100

        };



        #endregion


        #region Private_Member

        private clsViewPOSSetting VPOSSetting = new clsViewPOSSetting();
        /// <summary>
        /// The data context shared by Fetch, DoAdd, DoEdit and DoDelete. It is stored exactly as
        /// passed to the constructor, and Fetch reads it without a null check, so a context must be
        /// in place before the Load event runs.
        /// </summary>
        private LinqDataBaseDataContext db;
        private List<clsViewPOSSetting> _lstSelected;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdPOSSetting;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndPOSSetting;

        #endregion

        #region Public_Member

        public List<clsViewPOSSetting> LstSelected
        {
            get { return _lstSelected; }
            set { _lstSelected = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor only stores its arguments and wires the Load handler; no data is read
        /// here. FormName comes from the enum value's name, and it is the key that CheckPermissions
        /// and SetGridSetting receive for this form.
        /// </summary>
        public Browse_POSSetting(EnSetrr pESetrr, user PCurrentUser, FormState pformState, LinqDataBaseDataContext pdb = null)
        {
            InitializeComponent();

            //Methods get as parameters when (FormName user pCurrentUser,StyleType pStyleType,FormState pformState)
            FormName = pESetrr.ToString();
            CurrentUser = PCurrentUser;
            pFormState = pformState;


            //When after OpenConnection to Obcect Type {db.ObjectTrackingEnabled=false}
            db = pdb;

            //When show List selectable {checkbox}
            AmainGrid = grdPOSSetting;


            //defind Event in From Load
            this.Load += (s, e) =>
            {
                
                //Define Key Enter For this form For Value new {DefineKey Inner class Method this form}
                DefineKey();
                // SetGrid must run before Fetch. It fills ColumnsByFormName, which Fetch reads for
                // filters, and it adds the grid columns, which are the only ones shown because
                // Fetch turns AutoGenerateColumns off.
                SetGrid();
                Fetch();
            };

        }
        #endregion

        #region Member Functline



        /// <summary>
        /// define Desc Of Column
        /// </summary>
        private void DefineKey()
        {

            // Each entry pairs a display string with help text. Where a Keys value leads, string
            // concatenation inserts the enum's name, so Keys.F1 + " F1 " becomes "F1 F1 ".
            KeysDesc.Add("0 ", frmResource.s1169);
            KeysDesc.Add("1 ", frmResource.s1170);
            KeysDesc.Add("2 ", frmResource.s1171);
            KeysDesc.Add("3 ", frmResource.s1172);
            KeysDesc.Add("4 ", frmResource.s1173);
            KeysDesc.Add("5 ", frmResource.s1174);
            KeysDesc.Add("6 ", frmResource.s1175);
            KeysDesc.Add("7 ", frmResource.s1176);
            KeysDesc.Add("8 ", frmResource.s1177);
            KeysDesc.Add("9 ", frmResource.s1178);
            KeysDesc.Add(". ", frmResource.s1180);
            KeysDesc.Add(Keys.Add + " / ", frmResource.s1181);
            KeysDesc.Add(Keys.Subtract + " - ", frmResource.s1182);
            KeysDesc.Add(Keys.F1 + " F1 ", frmResource.s1184);
            KeysDesc.Add(Keys.F2 + " F2 ", frmResource.s1185);
            KeysDesc.Add(Keys.F3 + " F3 ", frmResource.s1186);
            KeysDesc.Add(Keys.F4 + " F4 ", frmResource.s1187);
            KeysDesc.Add(Keys.F5 + " F5 ", frmResource.s1188);
            KeysDesc.Add(Keys.F6 + " F6 ", frmResource.s1189);
            KeysDesc.Add(Keys.F7 + " F7 ", frmResource.s1190);
            KeysDesc.Add(Keys.F8 + " F8 ", frmResource.s1191);
            KeysDesc.Add(Keys.F9 + " F9 ", frmResource.s1192);
            KeysDesc.Add(Keys.F10 + " F10 ", frmResource.s1193);
            KeysDesc.Add(Keys.F11 + " F11 ", frmResource.s1194);
            KeysDesc.Add(Keys.PageUp + " PageUp ", frmResource.s1195);
            KeysDesc.Add(Keys.PageDown + " PageDown ", frmResource.s1196);
            KeysDesc.Add(Keys.Enter + " Enter ", frmResource.s1197);
            KeysDesc.Add(Keys.Space + " Space ", " برای انتخاب/عدم انتخاب درج/سطر ");
            KeysDesc.Add(Keys.Escape + " Esc ", frmResource.s1200);
            KeysDesc.Add(Keys.Home + " Home ", "رفتن به اول سطر");
            KeysDesc.Add(Keys.End + " End ", "رفتن به آخر سطر");
            // Keys is a flags enum, so the combined value prints as "Home, Control". This keeps
            // the entry distinct from the plain Home entry above.
            KeysDesc.Add((Keys.Control | Keys.Home) + " Home ", "رفتن به اول جدول");
            KeysDesc.Add((Keys.Control | Keys.End) + " End ", " رفتن به آخر جدول");
            KeysDesc.Add("Ctrl + ↓ ", "انتقال به پایین صفحه");
            KeysDesc.Add("Ctrl + ↑ ", "انتقال به بالای صفحه");
            KeysDesc.Add("Ctrl + ← ", "انتقال به سمت چپ");
            KeysDesc.Add("Ctrl + → ", "انتقال به سمت راست");

            KeysDesc.Add("Alt + ← ", frmResource.s1201);
            KeysDesc.Add("Alt + N ", frmResource.s1202);
            KeysDesc.Add("Alt + C ", frmResource.s1203);
            KeysDesc.Add("Alt + E ", frmResource.s1204);
            KeysDesc.Add("Alt + T ", frmResource.s1205);
            KeysDesc.Add("Alt + X ", frmResource.s1206);
            KeysDesc.Add("Alt + D ", frmResource.s1207);

        }

        /// <summary>
        /// اگر در فرم فرزند باشیم و دستور ورود اجرا شود این رویداد باید فراخوانی گردد
        /// </summary>
        private void DoEnter()
        {
            
            try
            {
                if (frmMessageResult != null)
                {
                    FormMessage[frmMessageResult.Name] = frmMessageResult;
                }
            }
            catch (Exception es)
            {
                // The message is shown and the exception is still rethrown, so the caller sees the
                // failure as well.
                MessageBox.Show(es.Message);
                throw;
            }

        }

        /// <summary>
        /// اگر در فرم فرزند باشیم و دستور خروج اجرا شود این رویداد باید فراخوانی گردد
        /// </summary>
        private void DoExit()
        {
            try
            {

                if (frmMessageResult != null)
                {
                    FormMessage[frmMessageResult.Name] = frmMessageResult;
                   
                }
               
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
                throw;
            }
        }


        /// <summary>
        /// This From Event Show Before Fetch
        /// </summary>
        private void SetGrid()
        {
            //Called DoExportToWord_Grid Event(Show in WordReport gristersTitleForm)
            DoExportToWord_Grid += () => gristersTitleForm = "گزارش  جدول  صندوق";

            //Column regristred in Dick
            ColumnsByFormName.Add(ColID.ColumnPropertyName, ColID);
            // The dictionary keys are the ColumnPropertyName values, which all differ. The same
            // names become the grid column Name and DataPropertyName below.
            ColumnsByFormName.Add(ColProName.ColumnPropertyName, ColProName);
            ColumnsByFormName.Add(ColProPOS_IP.ColumnPropertyName, ColProPOS_IP);
            ColumnsByFormName.Add(ColProSystem_IP.ColumnPropertyName, ColProSystem_IP);
            ColumnsByFormName.Add(ColProPOS_Code.ColumnPropertyName, ColProPOS_Code);
            ColumnsByFormName.Add(ColProPOS_CodeName.ColumnPropertyName, ColProPOS_CodeName);

            //Show  Only selected Column  For grid
            foreach (ClsColumnProperties c in ColumnsByFormName.Values)
            {
                //This proccess Defins Show Column CurrentUser for Only ColumnVisible =true;
                c.ColumnVisible = CheckPermissions(FormName, c.ColumnPropertyName);
                // Both branches add a column with the same binding and differ only in Visible =
                // false. A hidden column therefore still exists in the grid and can be found by
                // Name; it is just not shown.
                if (c.ColumnVisible == true)
                {
                    DataGridViewTextBoxColumn dgCol = new DataGridViewTextBoxColumn()
                    {
                        HeaderText = c.ColumnHeader,
                        DataPropertyName = c.ColumnPropertyName,
                        ToolTipText = c.ColumnTooltip,
                        FillWeight = c.ColNumber,
                        Width = c.ColumnWidth,
                        Name = c.ColumnPropertyName
                    };

                    grdPOSSetting.Columns.Add(dgCol);
                }
                else
                {
                    DataGridViewTextBoxColumn dgCol = new DataGridViewTextBoxColumn
                    {
                        HeaderText = c.ColumnHeader,
                        DataPropertyName = c.ColumnPropertyName,
                        ToolTipText = c.ColumnTooltip,
                        Width = c.ColumnWidth,
                        Name = c.ColumnPropertyName,
                        FillWeight = c.ColNumber,
                        Visible = false

                    };

                    grdPOSSetting.Columns.Add(dgCol);
                }
            }
        }

        /// <summary>
        /// Fetch Data IN Form POS 
        /// </summary>
        private void Fetch()
        {
            // The query is composed on the table and only runs at ToList below, so every filter
            // and the ordering added in between become part of one database query.
            IQueryable<clsViewPOSSetting> lstPOSSettings = db.clsViewPOSSettings;

            foreach (ClsColumnProperties c in ColumnsByFormName.Values)
            {
                // A filter applies only when the column has a non-empty FilterString and the user
                // passes the CheckFilterAs permission for that column. Each applied filter is
                // ANDed onto the query by Where.
                if (!string.IsNullOrEmpty(c.FilterString) && CheckPermissions(FormName, c.ColumnPropertyName, clsUserController.CheckFilterAs))
                {

                    // filterMethod returns a predicate only for ProName or POS_CodeName with one
                    // of four operands. For any other column or operand it returns null, and
                    // Queryable.Where throws ArgumentNullException on a null predicate, so filters
                    // must stay within those cases.
                    lstPOSSettings = lstPOSSettings.Where(filterMethod(c.ColumnPropertyName, c.FilterString, c.FilterOperand));


                }
            }

            string propertyForOrder = null;
            // If neither option is checked, propertyForOrder stays null and the query is ordered
            // by POS_CodeName.
            if (optSearch1.Checked == true)
            {
                propertyForOrder = ColProName.ColumnPropertyName;

            }


            // This check runs after optSearch1, so if both options were checked, the short name
            // wins.
            if (optSearch2.Checked == true)
            {
                propertyForOrder = ColProPOS_CodeName.ColumnPropertyName;
            }


            // Any value of propertyForOrder other than ProName falls to POS_CodeName, including
            // null. Example: optSearch1 checked and optAsc unchecked gives OrderByDescending on
            // ProName.
            if (optAsc.Checked == true)
            {
                lstPOSSettings = propertyForOrder == ColProName.ColumnPropertyName ? lstPOSSettings.OrderBy(p => p.ProName) : lstPOSSettings.OrderBy(p => p.POS_CodeName);
            }
            else
            {
                lstPOSSettings = propertyForOrder == ColProName.ColumnPropertyName ? lstPOSSettings.OrderByDescending(p => p.ProName) : lstPOSSettings.OrderByDescending(p => p.POS_CodeName);
            }

            // This keeps the grid to the columns SetGrid added, instead of generating columns from
            // the bound list's properties.
            grdPOSSetting.AutoGenerateColumns = false;
            // Clearing first makes the binding source rebind even when the new query has the same
            // reference type as before. A cell left open (the grid takes the focus back from a dialog) is closed
            // first: Mono would close it after the rows are gone.
            grdPOSSetting.EndEdit();
            bndPOSSetting.DataSource = null;
            // ToList runs the query now, so the binding source holds a fixed snapshot. Later
            // database changes appear only after Fetch runs again.
            bndPOSSetting.DataSource = lstPOSSettings.ToList();
            pFormState = FormState.Browse;
        }


        /// <summary>
        /// مشخص کردن فیل تر که باید دوباره ایجاد گردد
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="filterString"></param>
        /// <param name="filterOperand"></param>
        /// <returns></returns>
        public System.Linq.Expressions.Expression<Func<clsViewPOSSetting, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The result stays null unless both the property name and the operand match a case
            // below.
            System.Linq.Expressions.Expression<Func<clsViewPOSSetting, bool>> result = null;

            switch (propertyName)
            {

                case "ProName":
                    switch (filterOperand)
                    {
                        // LIKE is a prefix match through StartsWith, not a contains match. With
                        // the filter "Ca", "Cash1" passes and "MainCash" does not. NotLIKE negates
                        // the same test.
                        case FilterOperand.LIKE:
                            result = ((p => p.ProName.StartsWith(filterString)));

                            break;
                        case FilterOperand.NotLIKE:
                            result = ((p => !p.ProName.StartsWith(filterString)));

                            break;
                        case FilterOperand.EQUAL:
                            result = ((p => p.ProName == filterString));
                            break;
                        case FilterOperand.NOTEQUAL:
                            result = ((p => p.ProName != filterString));
                            break;

                    }
                    break;

                case "POS_CodeName":

                    switch (filterOperand)
                    {
                        case FilterOperand.LIKE:
                            result = ((p => p.POS_CodeName.StartsWith(filterString)));

                            break;
                        case FilterOperand.NotLIKE:
                            result = ((p => !p.POS_CodeName.StartsWith(filterString)));

                            break;
                        case FilterOperand.EQUAL:
                            result = ((p => p.POS_CodeName == filterString));
                            break;
                        case FilterOperand.NOTEQUAL:
                            result = ((p => p.POS_CodeName != filterString));
                            break;

                    }
                    break;
             }
            return result;

        }



        //Define New CustomTab & SetItem For Grid Setting
        private void DoGridSetting()
        {
            DataBaseControlers.FormController.SetGridSetting(FormName, grdPOSSetting, CurrentUser.ID);
        }


        private void DoExportToWord()
        {
            DataBaseControlers.clsPrintController.ExportDataGridViewToWord(this.grdPOSSetting, "gridSetting", true);
        }

        private void DoExportToExcel()
        {
            DataBaseControlers.clsPrintController.ExportDataGridViewToExcel(this.grdPOSSetting, "gridSetting", true);
        }

        /// <summary>
        /// فرستادن فرم به بالای گرید
        /// </summary>
        private void DoHome()
        {
            // The guard covers only an empty grid. Any existing selection is cleared first.
            if (grdPOSSetting.RowCount >= 1)
            {
                grdPOSSetting.ClearSelection();
                grdPOSSetting.Rows[0].Selected = true;
                // Rows[0].Index is 0, so this scrolls the first row to the top of the view.
                grdPOSSetting.FirstDisplayedScrollingRowIndex = grdPOSSetting.Rows[0].Index;
            }
        }

        /// <summary>
        /// فرستادن فرم به خط تایین گرید
        /// </summary>
        private void DoEnd()
        {
            // The guard skips an empty grid, where RowCount - 1 would be -1.
            if (grdPOSSetting.RowCount >= 1)
            {

                grdPOSSetting.ClearSelection();
                // Example: with 5 rows the last index is 4. That row becomes the only selected row
                // and is scrolled to the top.
                grdPOSSetting.Rows[grdPOSSetting.RowCount - 1].Selected = true;
                grdPOSSetting.FirstDisplayedScrollingRowIndex = grdPOSSetting.Rows[grdPOSSetting.Rows.Count - 1].Index;
            }
        }

        private void DoAdd()
        {
            // Add reports whether a record was added, and only then is the grid re-queried. There
            // is no try/catch here, unlike DoEdit and DoDelete, so an exception from Add leaves
            // this method.
            if (new clsPOSSetting().Add(CurrentUser, db))
                Fetch();
        }



        private void DoEdit()
        {
            try
            {
                // The as-cast gives null when the binding source has no current row, and in that
                // case the edit is skipped.
                var current = bndPOSSetting.Current as clsViewPOSSetting;
                if (current != null && new clsPOSSetting().Edit(CurrentUser, current.ID, db))
                {
                    // The data context caches entities by key. Without this reload, the Fetch
                    // below could return the cached instance still holding its pre-edit values, so
                    // the row is overwritten from the database first.
                    db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, current);
                    Fetch();
                }
            }
            catch (Exception exp)
            {
                // Failures are logged and shown but not rethrown.
                log.Error("DoEdit->", exp);
                MessageBox.Show(exp.Message);
            }
        }

        private void DoDelete()
        {
            try
            {
                var current = bndPOSSetting.Current as clsViewPOSSetting;
                // Delete receives the row's ID, its ProName and the possetting table rather than
                // the whole context. The grid is re-queried only when Delete reports success, and
                // errors are shown but not logged, unlike DoEdit.
                if (current != null && new clsPOSSetting().Delete(CurrentUser, current.ID, current.ProName, db.GetTable<possetting>()))
                    Fetch();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }



        /// <summary>
        /// مرتب سازی و چیدمان گرید
        /// </summary>
        private void DoSort()
        {
            // Sorting and searching both just re-run Fetch, which reads the option buttons and
            // every column filter afresh. New criteria take effect only through this call.
            Fetch();
        }

        /// <summary>
        ///  جستجوی گرید
        /// </summary>
        private void DoSearch()
        {
            Fetch();
        }


        /// <summary>
        ///  بستن فرم جاری
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {

                MessageBox.Show(exp.Message);
            }
        }

        #endregion

        /// <summary>
        /// Dispatches on the selected button's Name: add, edit, delete and close.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            amin8BubbleBar1.SelectRelatedTab(e.Button);
           
                // The cases match the button Names set in InitializeComponent; any other name does
                // nothing.
                switch (amin8BubbleBar1.SelectedButton.Name)
                {
                    case "btnAdd":
                        DoAdd();
                        break;
                    case "btnEdit":
                        DoEdit();
                        break;
                    case "btnDelete":
                        DoDelete();
                        break;

                    case "btnCancel":
                        // The cancel handler does not read its arguments, so nulls are passed.
                        btnCancel_Click(null, null);
                        break;

                }
            
           
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the bubble bar tab and the binding source,
            // because both were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is bound to bndPOSSetting, which is how Fetch's DataSource assignment reaches
        /// the screen. WinForms lays out docking from the last-added control backwards. The label
        /// therefore takes the top of grpAll and the bubble bar the bottom of the form before the
        /// grid and the group fill what remains. Each button's Name is what
        /// amin8BubbleBar1_ButtonClick dispatches on, and its Text doubles as the tooltip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdPOSSetting = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndPOSSetting = new System.Windows.Forms.BindingSource(this.components);
            this.SuspendLayout();

            this.grdPOSSetting.Name = "grdPOSSetting";
            this.grdPOSSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPOSSetting.DataSource = this.bndPOSSetting;

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;

            this.grpAll.Name = "grpAll";
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Controls.Add(this.grdPOSSetting);
            this.grpAll.Controls.Add(this.lblSearch);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (string[] b in new[] { new[] { "btnAdd", "جدید" }, new[] { "btnEdit", "اصلاح" }, new[] { "btnDelete", "حذف" }, new[] { "btnCancel", "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Text = b[1], TooltipText = b[1] });

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_POSSetting";
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
