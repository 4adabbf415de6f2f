/*
 * Lists rows of the ViewFactorAmaliats view inside a from/to date range and binds them to
 * grdFactor through bndFactor. Fetch does the query; btnShow, the bar's Show and Refresh buttons,
 * and a returning edit or delete dialog all reach it, mostly through ShowFactor. The
 * CurrentChanged handler keeps VCRMFactor on the row under the cursor, and DoEdit and DoDelete
 * pass that row's recIndex to frmCRMFactor. Key bindings and bar buttons exist only after
 * DefineKey runs from the Shown event.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using UserControls;
using Janus.Windows.GridEX;


namespace Elsanex
{
    public partial class BrowseCRMFactor : Amin8Form
    {

        ClsColumnProperties ColProFactor__recIndex;
        ClsColumnProperties ColProFactor__kh_for;
        ClsColumnProperties ColProFactor__factor;
        ClsColumnProperties ColProFactor__sh_san_f;
        ClsColumnProperties ColProFactor__date;
        ClsColumnProperties ColProFactor__code_kf;
        ClsColumnProperties ColProFactor__nna;
        ClsColumnProperties ColProFactor__nam_a;
        ClsColumnProperties ColProFactor__mablagFactor;
        ClsColumnProperties ColProFactor__radif;

        /// <summary>
        /// Row under bndFactor's cursor, or null while nothing is loaded or the result is empty;
        /// SetGrid, DoEdit and DoDelete all test it first.
        /// </summary>
        ViewFactorAmaliat VCRMFactor;

        /// <summary>
        /// One context per form, so Fetch and the edit dialog work against the same tracked
        /// entities.
        /// </summary>
        LinqDataBaseDataContext db;

        user currentUser;


        public BrowseCRMFactor(EnSetrr pESetrr, DataBaseControlers.user PCurrentUser, LinqDataBaseDataContext pdb = null)
            : base(PCurrentUser, pESetrr)
        {
            InitializeComponent();
            // A caller may share its context; otherwise the form makes its own.
            this.db = pdb ?? new LinqDataBaseDataContext();
            this.currentUser = PCurrentUser;
            // Keeps the row that edit and delete act on in step with grid navigation, without any
            // explicit selection lookup.
            bndFactor.CurrentChanged += (s, e) => VCRMFactor = bndFactor.Current as ViewFactorAmaliat;
        }

        void DefineKey()
        {
            // Lets the form see keys before the focused grid or text box does, so the Key_*
            // actions fire wherever focus is.
            KeyPreview = true;

            Key_Up = () => grdFactor.SelectedItems.MoveUp();
            Key_Down = () => grdFactor.SelectedItems.MoveDown();

            Key_Enter = () => DoEnter();
            Key_CtrlUp = () => DoCtrlUp();
            Key_CtrlDown = () => DoCtrlDown();

            Key_Home = () => DoHome();
            Key_End = () => DoEnd();

            Key_Exit = () => DoExit();

            // the bar's buttons, by the names its click handler reads
            MyButton.Add("btnEdit", "Edit", "اصلاح", Keys.F2);
            MyButton.Add("btnDelete", "Delete", "حذف", Keys.Delete);
            MyButton.Add("btnRefresh", "Refresh", "بازخوانی", Keys.F5);
        }

        void DoEnter()
        {
            grdFactor.Select();
        }

        void DoCtrlUp()
        {
            SetDefaultValueAndEvaluate();
        }

        void DoCtrlDown()
        {
            // Searches the grid with the text collected in lblSearch, which is also passed in to
            // be updated.
            grdFactor.UpDownSearch(lblSearch.Text, lblSearch);
        }


        void DoExit()
        {
            Close();
        }

        void SetGrid()
        {
            // With no current row, column setup is skipped entirely, so an empty result keeps
            // whatever columns the grid already had.
            if (VCRMFactor == null)
                return;

            ResetColumn();
            Amin8ModifyColumn(null, "sh_F", "شماره فاکتور", 100, false);
            Amin8ModifyColumn(null, "Date_Factor", "تاریخ", 100, false);
            Amin8ModifyColumn(null, "Hs_C", "کد حساب", 100, false);
            Amin8ModifyColumn(null, "NameHesab", "نام حساب", 200, false);
            Amin8ModifyColumn(null, "Price_Factor", "مبلغ فاکتور", 120, false);

            // Layout settings are stored and applied under the form's Name, so each form type
            // keeps its own grid layout.
            grdFactor.ApplySetting(Name);
        }

        void Fetch()
        {
            // An empty box means no bound on that side; both empty returns every row.
            string azTarikh = txtFromDate.Text.Trim(), taTarikh = txtToDate.Text.Trim();
            // a date given that is no Persian date is refused
            if ((azTarikh != "" && !PersianDate.IsValid(azTarikh)) || (taTarikh != "" && !PersianDate.IsValid(taTarikh)))
            {
                UCMessageBox.Show("تاریخ وارد شده معتبر نیست", "خطا در تاریخ");
                return;
            }
            // Bounds are compared as text, so the range follows lexical order of Date_Factor,
            // which matches calendar order only when every value shares one fixed-width layout.
            var rows = db.ViewFactorAmaliats.AsQueryable();
            if (azTarikh != "")
                rows = rows.Where(f => string.Compare(f.Date_Factor, azTarikh) >= 0);
            if (taTarikh != "")
                rows = rows.Where(f => string.Compare(f.Date_Factor, taTarikh) <= 0);
            // ToList runs the query once; the sorted snapshot is what the grid shows until the
            // next Fetch.
            bndFactor.DataSource = new Amin8BindingList<ViewFactorAmaliat>(rows.OrderBy(f => f.Date_Factor).ToList());
            // Reads the new first row, or null on an empty result, so SetGrid decides on the list
            // just loaded.
            VCRMFactor = bndFactor.Current as ViewFactorAmaliat;

            SetGrid();
        }

        void SetDefaultValueAndEvaluate()
        {

            try
            {
                grdFactor.Select();

                // Sends a Right-arrow keystroke to the grid that was just focused; any exception
                // is shown in a message box instead of escaping the key handler.
                SendKeys.Send("{Right}");


            }
            catch (Exception ex)
            {

                UCMessageBox.Show(ex.Message, "در هنگام انتخاب رکورد جدید خطایی صورت گرفته است");
            }
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {

            string ss = e.Button.Name;
            // Dispatches on the button's Name string; names with no case are ignored.
            switch (ss)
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
                case "btnShow":
                    ShowFactor();
                    break;
                case "btnSettiRR":
                    // Reloads right after column settings change so the grid is rebuilt with them.
                    SetColumn(this, db);
                    Fetch();
                    break;
                case "btnRefresh":
                    Fetch();
                    break;
                default:
                    break;
            }
        }

        void DoHome()
        {
            bndFactor.Position = 0;
        }


        void DoEnd()
        {
            bndFactor.Position = bndFactor.Count - 1;
        }
        void DoAdd()
        {
        }


        void DoEdit()
        {
            if (VCRMFactor == null || !(VCRMFactor is ViewFactorAmaliat))
            {
                UCMessageBox.Show("داده ای برای ویرایش وجود ندارد", "نبود داده");
                return;
            }


            user user = currentUser;

            // Runs the dialog on the form's shared context with the current row's recIndex; only
            // an OK result reloads the list.
            using (frmCRMFactor frm = new frmCRMFactor("ویرایش فاکتور", db, user, EnSetrr.Edit, VCRMFactor.recIndex))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ShowFactor();
                }
            }
        }

        void DoDelete()
        {
            if (VCRMFactor == null || !(VCRMFactor is ViewFactorAmaliat))
            {
                UCMessageBox.Show("داده ای برای حذف وجود ندارد", "نبود داده");
                return;
            }


            user user = currentUser;
            // Delete uses its own short-lived context, separate from the form's db, disposed once
            // the dialog closes.
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            using (frmCRMFactor frm = new frmCRMFactor("حذف فاکتور", db, user, EnSetrr.Delete, VCRMFactor.recIndex))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ShowFactor();
                }
            }
        }

        void ShowFactor()
        {
            NewUCGroupPanel gp = new NewUCGroupPanel();

            gp.labTitle.BackColor = this.ColorScheme.GetRequiredColor("Form.1");
            gp.labTitle.Text = "فاکتور فروش";
            gp.labTitle.Font = new System.Drawing.Font(Amin8TextBox.defFontFamily, 10.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            gp.Dock = System.Windows.Forms.DockStyle.Fill;
            // ShowFactor always ends by re-running Fetch, which is how the Show button and
            // returning dialogs refresh the grid.
            Fetch();
        }

        void DoSort()
        {

        }

        void DoSearch()
        {
        }



        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowFactor();
        }

        private void BrowseCRMFactor_Shown(object sender, EventArgs e)
        {

            // Key actions and bar buttons are registered here, after the form is on screen.
            DefineKey();
        }


    }
}
