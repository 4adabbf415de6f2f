/*
 * A list form that shows records of ClsViewSetSendGroupKalaInWeb in a grid and lets the user
 * filter them by code or name, sort, print and move through them with the keyboard. Loading sets
 * up the grid columns, which runs the first fetch, then wires the keys and shows the record count.
 * fetch builds two "contains" predicates from the stored ViewSetSendGroupKalaInWeb filter, reloads
 * AList for the current user and rebinds it through bindingSource1. After that, each list change
 * in the grid either refreshes the count or, on a data error, reloads the list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Anbar.View;
using DevComponents.DotNetBar;
using DataBaseControlers.Class.F_Citys;
using Utilities;
using System.Web;
using DataBaseControlers;
using DataBaseControlers.Class.F_Prs;
using DataBaseControlers.Class.F_Prs.View;
using DataBaseControlers.Class.F_Anbar;
using DataBaseControlers.Class.F_Anbar.Access;
using Elsanex.Classes.GeneralMethods;
namespace Elsanex.Menu__EShop.Setting
{
    public partial class BrowseSetSendGroupKalaInWeb : Amin8Form
    {
        #region _ ADD LIST _
        /// <summary>
        /// The rows shown in the grid; fetch replaces this list on every reload, and Evaluate
        /// counts it.
        /// </summary>
        Amin8BindingList<ClsViewSetSendGroupKalaInWeb> AList;
        ClsViewSetSendGroupKalaInWeb v;
        #endregion _ ADD LIST _
        #region _ ADD COLUMN _
        ClsColumnProperties ColPro__code;
        ClsColumnProperties ColPro__name;
        ClsColumnProperties ColPro__DateSend;
        ClsColumnProperties ColPro__TimeSend;
        ClsColumnProperties ColPro__TypeShow;
        ClsColumnProperties ColPro__RowVersion;
        ClsColumnProperties ColPro__RecordID;
        #endregion _ ADD COLUMN _
        /// <summary>
        /// Stores the form mode and the current user; fetch and SetGrid read the user's ID.
        /// </summary>
        public BrowseSetSendGroupKalaInWeb(EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
        }
        /// <summary>
        /// SetGrid must run before Evaluate, since SetGrid calls fetch(true), which fills AList for
        /// the first record count.
        /// </summary>
        private void BrowseSetSendGroupKalaInWeb_Load(object sender, EventArgs e)
        {
            lan();
            SetGrid();
            DefineKey();
            Evaluate();
        }
        /// <summary>
        /// Focus goes to the grid only once the form is on screen, so the keyboard works on the
        /// rows at once.
        /// </summary>
        private void BrowseSetSendGroupKalaInWeb_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }
        /// <summary>
        /// Public, so a caller can set a filter before the form loads; the first fetch(true) uses
        /// it, or empty text for both fields when it is null.
        /// </summary>
        public ClsViewSetSendGroupKalaInWeb ViewSetSendGroupKalaInWeb { get; set; }
        /// <summary>
        /// Routes each bubble-bar button to its action by comparing the button's Name; a name that
        /// matches no branch does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            ButtonItem button = (ButtonItem)sender;
            if (button.Name == "mbtnSearch")
            {
                DoSearch();
            }
            else if (button.Name == "mbtnPrint")
            {
                DoPrint(false);
            }
            else if (button.Name == "mbtnPrintPriview")
            {
                DoPrint(true);
            }
            else if (button.Name == "mbtnHelp")
            {

            }
            else if (button.Name == "mbtnExit")
            {
                DoExit();
            }
            else if (button.Name == "mbtnSortGrid")
            {
                DoSort();
            }
        }
        /// <summary>
        /// On a data error the list is reloaded with the current filter and the count is not
        /// updated; any other change only refreshes the count.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            if (CallAs == EnGridSummaryCall.EnDataError)
            {
                fetch(true);
                return;
            }
            Evaluate();
        }
        #region _ STANDARD METHODS _
        private void Evaluate()
        {
            labSumCount.Text = GeneralMethods.getRecordsCount(AList);

        }
        /// <summary>
        /// With isLoade false, a search with the same text as the stored filter returns early and
        /// skips the database call. For example, searching "ab" stores "%ab%" in both fields, and
        /// Trim('%') turns that back into "ab" for the predicates. Trim also removes any '%' the
        /// user types at either end of the text.
        /// </summary>
        private void fetch(bool isLoade)
        {
            if (!isLoade)
            {
                if (ViewSetSendGroupKalaInWeb != null && ViewSetSendGroupKalaInWeb.code_Like == ("%" + lab_Search.Text + "%") && ViewSetSendGroupKalaInWeb.name_Like == ("%" + lab_Search.Text + "%"))
                {
                    return;
                }
                // When the search changed, the stored filter is rebuilt from the search text, so both
                // predicates below look for that text.
                ViewSetSendGroupKalaInWeb = new ClsViewSetSendGroupKalaInWeb(ESetrr);
                ViewSetSendGroupKalaInWeb.code_Like = "%" + lab_Search.Text + "%";
                ViewSetSendGroupKalaInWeb.name_Like = "%" + lab_Search.Text + "%";
            }
            var fPredicate = filterMethod("code", ViewSetSendGroupKalaInWeb == null ? "" : ViewSetSendGroupKalaInWeb.code_Like.Trim('%'), FilterOperand.Contains);
            var sPredicate = filterMethod("name", ViewSetSendGroupKalaInWeb == null ? "" : ViewSetSendGroupKalaInWeb.name_Like.Trim('%'), FilterOperand.Contains);
            // A new list object is loaded each time and bound again, so the grid never keeps rows
            // from an earlier filter.
            AList = new ClsViewSetSendGroupKalaInWeb(ESetrr).selectAllViewSetSendGroupKalaInWeb(CurrentUser.ID, fPredicate, sPredicate);
            bindingSource1.DataSource = AList;
            dataGridView1.DataSource = bindingSource1;
        }
        private void SetGrid()
        {
            // Column settings saved for this user are applied first; the calls below then change
            // them.
            dataGridView1.ManageColumnsFromDataBase(CurrentUser.ID);
            // Only code and name get a Count aggregate; the other columns are only made visible,
            // and RowVersion and RecordID get neither.
            ColPro__code = dataGridView1.Column("code")._setVisible().setAggregateFunc(EnAggregateFunc.Count);
            ColPro__name = dataGridView1.Column("name")._setVisible().setAggregateFunc(EnAggregateFunc.Count);
            ColPro__DateSend = dataGridView1.Column("DateSend")._setVisible();
            ColPro__TimeSend = dataGridView1.Column("TimeSend")._setVisible();
            ColPro__TypeShow = dataGridView1.Column("TypeShow")._setVisible();
            ColPro__RowVersion = dataGridView1.Column("RowVersion");
            ColPro__RecordID = dataGridView1.Column("RecordID");
            // no captions are kept for the user: each column takes its field's caption from the string resource
            foreach (var column in dataGridView1.ColumnProperties)
                column.HeaderText = ClsMain.GetResourceStr(column.Name);
            // The first load happens here, once the columns are set up.
            fetch(true);
        }
        #endregion _ STANDARD METHODS _
        #region _ METHODS KEY _
        private void DoSort()
        {
            dataGridView1.ShowSortForm(AmvalMessage.MessageSort);
        }
        /// <summary>
        /// Shows the search label, then reloads only if the search text has changed since the last
        /// fetch.
        /// </summary>
        private void DoSearch()
        {
            lab_Search.Visible = true;
            fetch(false);
        }
        /// <summary>
        /// Print errors are shown to the user as a message instead of ending the form.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            try
            {
                dataGridView1.printGrid(Preview);
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoEnd()
        {
            dataGridView1.JumpToEnd();
        }
        private void DoHome()
        {
            dataGridView1.JumpToHome();
        }
        private void DoSelectRow()
        {
            dataGridView1.selectRow(false);
        }
        private void DoSelectAll()
        {
            dataGridView1.selectAll();
        }
        private void DoReverseSelect()
        {
            dataGridView1.ReverseSelect();
        }
        private void DoShowInfo()
        {
            ErrorMessage("ctrl + I");
            dataGridView1.showInfoGrid();
        }
        /// <summary>
        /// KeyPreview lets the form see these keys before the focused control, so the grid does not
        /// take Ctrl+A or Ctrl+End for itself. Each call adds another handler, so this must run
        /// only once, as it does in Load.
        /// </summary>
        private void DefineKey()
        {
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.End && e.Control == true)
                {
                    DoEnd();
                }
                else if (e.KeyCode == Keys.Home && e.Control == true)
                {
                    DoHome();
                }
                else if (e.KeyCode == Keys.Space && e.Control == true)
                {
                    DoSelectRow();
                }
                else if (e.KeyCode == Keys.A && e.Control == true)
                {
                    DoSelectAll();
                }
                else if (e.KeyCode == Keys.R && e.Control == true)
                {
                    DoReverseSelect();
                }
                else if (e.KeyCode == Keys.M && e.Control == true)
                {
                    // Ctrl+M opens the bubble-bar menu at a fixed point in the form.
                    amin8BubbleBar1.Popup(new Point(6, 10));
                }
                else if (e.KeyCode == Keys.I && e.Control == true)
                {
                    DoShowInfo();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape closes the form, the same as the Exit button.
                    DoExit();
                }
            });
        }
        #endregion _ METHODS KEY _
    }
}
