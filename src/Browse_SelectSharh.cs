/*
 * Lets the user pick a description record in a selection dialog. The chosen row's sshhr text is
 * left in the public sharh field, and DialogResult is set to OK. The constructor stores the
 * requested Enssharh mode and builds the two column definitions. Shown hides every bubble-bar tab,
 * reveals the one tab that mode maps to, and binds the grid through fetch. Bubble-bar clicks first
 * move the visible tab along a fixed chain, then send the clicked button to the sort, delete,
 * export, print, exit or selection helpers; a delete refreshes the shared DataLoad cache before
 * the grid is rebound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_SelectSharh : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Set from DataLoad in Shown and again each time the bubble-bar handler switches tabs.
        /// </summary>
        private List<ssharh> ListSsharh;
        /// <summary>
        /// Output of the dialog: the sshhr text of the chosen row. It keeps its previous value,
        /// null at first, when Enter, End or Home find no row to read.
        /// </summary>
        public string sharh;
        /// <summary>
        /// Given at construction, A by default, and read once in Shown to decide which tab becomes
        /// visible.
        /// </summary>
        private Enssharh Essharh;
        /// <summary>
        /// Built by SetGrid and passed to MakeList on every fetch, so SetGrid must run before the
        /// first fetch; the constructor runs before Shown, which guarantees this.
        /// </summary>
        private ClsColumnProperties ColPro___title;
        private ClsColumnProperties ColPro___sshhr;

        public Browse_SelectSharh(user pCurrentUser, EnSetrr pESetrr, Enssharh pEnssharh = Enssharh.A) : base(
            pCurrentUser, pESetrr)
        {
            InitializeComponent();
            // Hands the current user's form settings and this form's Name to the grid before any
            // data is bound.
            dataGridView1.SettingsCollectionCommand(PuSetting: pCurrentUser.FormSetting, PuName: Name);

            Essharh = pEnssharh;
            SetGrid();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row comes from the grid's focused or current row, not from e.RowIndex.
            var r = dataGridView1.GetFocusedRowOrCurrent();
            sharh = dataGridView1.GetRowValue<ssharh>(r, p => p.sshhr);
            DialogResult = DialogResult.OK;
        }

        private void Browse_SelectSharh_Load(object sender, EventArgs e)
        {
            // Registers a global tab whose caption is the application name, " : ", and
            // Tabs.TabName.
            Globals.AddNewTab(ApplicationName() + " : " + Tabs.TabName);
        }

        private void Browse_SelectSharh_Shown(object sender, EventArgs e)
        {
            ShowTree();
            // Detached so that any SelectedItemChanged raised by the SelectedTab assignments below
            // does not run the tab-chain logic in the handler; it is attached again after the
            // switch.
            amin8BubbleBar1.SelectedItemChanged -= amin8BubbleBar1_ButtonClick;
            // Mode A leaves every tab hidden. Each other mode shows exactly one tab; for example,
            // C selects the Modat tab and makes Tabs[3] the only visible one.
            amin8BubbleBar1.Tabs.ForEach(x => x.Visible = false);
            switch (Essharh)
            {
                case Enssharh.A:
                    break;
                case Enssharh.B:
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.BubbleBarTab_Nazer;
                    amin8BubbleBar1.Tabs[2].Visible = true;
                    DataLoad.ssharh_GetActiveBy(sh => sh.sshhrN == true);
                    break;
                case Enssharh.C:
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.BubbleBarTab_Modat;
                    amin8BubbleBar1.Tabs[3].Visible = true;
                    DataLoad.ssharh_GetActiveBy(sh => sh.sshhrM == true);
                    break;
                case Enssharh.D:
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.BubbleBarTab_Ghat;
                    amin8BubbleBar1.Tabs[4].Visible = true;
                    DataLoad.ssharh_GetActiveBy(sh => sh.sshhrGh == true);
                    break;
            }

            amin8BubbleBar1.SelectedItemChanged += amin8BubbleBar1_ButtonClick;
            // Takes the shared cached list, then binds the grid.
            ListSsharh = DataLoad.Listssharh;
            fetch();
            dataGridView1.Focus();
            // Restores the normal cursor after loading.
            Cursor = Cursors.Default;
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // The wait cursor stays until the last line of the handler, after both switches have
            // run.
            Cursor = Cursors.WaitCursor;

            var o = amin8BubbleBar1.SelectedTab;

            // The selected tab's mode picks the flag that filters the list: New uses sshhrA,
            // Select uses sshhrN, Refresh uses sshhrM, Edit uses sshhrGh. Example: a Select-mode
            // tab is hidden and marked Invisible, Tabs[2] is shown and selected, and Tabs[3] is
            // hidden with its mode reset to New, ready for a later step.
            switch (o.DisplayTabMode)
            {
                case eBubbleButtonMode.New:
                    ListSsharh = DataLoad.ssharh_GetActiveBy(sh => sh.sshhrA == true);
                    o.Visible = false;
                    o.DisplayTabMode = eBubbleButtonMode.Invisible;
                    amin8BubbleBar1.Tabs[1].Visible = true;
                    amin8BubbleBar1.Tabs[2].Visible = false;
                    amin8BubbleBar1.Tabs[2].DisplayTabMode = eBubbleButtonMode.New;
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.Tabs[1];
                    break;
                case eBubbleButtonMode.Select:
                    ListSsharh = DataLoad.ssharh_GetActiveBy(sh => sh.sshhrN == true);
                    o.Visible = false;
                    o.DisplayTabMode = eBubbleButtonMode.Invisible;
                    amin8BubbleBar1.Tabs[2].Visible = true;
                    amin8BubbleBar1.Tabs[3].Visible = false;
                    amin8BubbleBar1.Tabs[3].DisplayTabMode = eBubbleButtonMode.New;
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.Tabs[2];
                    break;
                case eBubbleButtonMode.Refresh:
                    ListSsharh = DataLoad.ssharh_GetActiveBy(sh => sh.sshhrM == true);
                    o.Visible = false;
                    o.DisplayTabMode = eBubbleButtonMode.Invisible;
                    amin8BubbleBar1.Tabs[3].Visible = true;
                    amin8BubbleBar1.Tabs[4].Visible = false;
                    amin8BubbleBar1.Tabs[4].DisplayTabMode = eBubbleButtonMode.New;
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.Tabs[3];
                    break;
                case eBubbleButtonMode.Edit:
                    ListSsharh = DataLoad.ssharh_GetActiveBy(sh => sh.sshhrGh == true);
                    o.Visible = false;
                    o.DisplayTabMode = eBubbleButtonMode.Invisible;
                    // Edit is the end of the chain, so no further tab is reset.
                    amin8BubbleBar1.Tabs[4].Visible = true;
                    amin8BubbleBar1.SelectedTab = amin8BubbleBar1.Tabs[4];
                    break;
            }

            // Runs after the tab switch, so both happen on the same click.
            switch (e.ButtonName)
            {
                case BubbleButton.BtnSearch:

                    SearchHelper.DoSearch(this, dataGridView1);
                    break;
                case BubbleButton.BtnSort:
                    DoSort();
                    break;
                case BubbleButton.BtnDelete:
                    DoDelete();
                    break;
                // Edit and Add do nothing from the bubble bar.
                case BubbleButton.BtnEdit:
                    break;
                case BubbleButton.BtnAdd:
                    break;
                case BubbleButton.BtnExit:
                    DoExit();
                    break;
                case BubbleButton.BtnEnter:
                    DoEnter();
                    break;
                case BubbleButton.BtnEnd:
                    DoEnd();
                    break;
                case BubbleButton.BtnHome:
                    DoHome();
                    break;
                case BubbleButton.BtnRptGrid:
                    dataGridView1.ExportToEXCEL();
                    break;
                case BubbleButton.BtnRptGridPreview:
                    dataGridView1.DataGridPrint();
                    break;

                default:
                    // Any unlisted button asks whether to quit, with "zzz" in the message replaced
                    // by tsKarbar.Text; the answer is stored in the form's DialogResult, and only
                    // OK closes the form.
                    DialogResult = MessageBox.Show(Language.StrQuitProg.Replace("zzz", tsKarbar.Text), "Elsanex ...",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult == DialogResult.OK)
                    {
                        Close();
                    }
                    break;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Called at the end of every fetch; its body is empty.
        /// </summary>
        private void DefineKey()
        {
        }

        private void SetGrid()
        {
            // Two columns, bound to Title and sshhr, 500 and 600 wide, both centred.
            ColPro___title = new ClsColumnProperties(eDefault.DefaultNone, "عنوان",
                "Title", false, 500, true, false, 0, EnAlignment.Center, false);
            ColPro___sshhr = new ClsColumnProperties(eDefault.DefaultNone, "شرح",
                "sshhr", false, 600, true, false,
                0, EnAlignment.Center, false);
        }

        private void fetch()
        {
            // fetch runs on Shown and again after every delete, so the old columns are cleared
            // before the grid is bound again.
            dataGridView1.Columns.Clear();
            // Binds records that pass IsSharhListed, laid out by SharhTitle and the two column
            // definitions.
            dataGridView1.DataSource =
                dataGridView1.MakeList(DataLoad.ssharh_GetByActiveBy(p => IsSharhListed(p)),
                    SharhTitle, ColPro___title, ColPro___sshhr);

            // Columns are sized to the new data before formatting; rows are sized after
            // formatting, so the row heights use the formatted cells.
            dataGridView1.AutoResizeColumns();
            dataGridView1.DoubleBuffered(true);

            dataGridView1.FormatColumns();
            dataGridView1.AutoResizeRows();

            DefineKey();
        }

        private void DoSearch()
        {
            tObj = null;
        }

        /// <summary>
        /// Always sorts by the first column, ascending, replacing any order the user set.
        /// </summary>
        private void DoSort()
        {
            //~~> Normal Sorting
            dataGridView1.Sort(dataGridView1.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Each guard has its own warning: an empty grid gives strRowIsNull and no current row
        /// gives strRowIsInvallid. A record is deleted only after a Yes answer.
        /// </summary>
        private void DoDelete()
        {
            //~~> Delete a Row from DataGrid
            if (dataGridView1.Rows.Count > 0)
            {
                if (dataGridView1.CurrentRow != null)
                {
                    tObj = new clsDBSSharh();

                    // Rows with no bound description have no stored record to delete and are skipped
                    // without a message.
                    if (dataGridView1.GetRowValue<ssharh, int?>(dataGridView1.CurrentRow, p => p.Code) != null)
                    {
                        // Highlights the row that is about to be deleted while the confirmation is
                        // open.
                        dataGridView1.CurrentRow.Cells[0].Selected = true;
                        //~~> تائیه حذف ردیف جاری
                        if (
                            MessageBox.Show(
                                "آیا از حذف ردیف اطمینان دارید؟" + "\r\n" + "با حذف این رکورد اطلاعات آن حذف می شود",
                                @"حذف رکورد جار", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                            DialogResult.Yes)
                        {
                            // The Code is known to be non-null here; the stored record is looked
                            // up by it.
                            var ot = tObj.Gettssharh(dataGridView1.GetRowValue<ssharh, int>(dataGridView1.CurrentRow, p => p.Code));

                            if (ot != null)
                            {
                                ot.Delete();
                                // The cache is refreshed before fetch so that the rebound grid no
                                // longer shows the deleted row.
                                DataLoad.Refresh("ssharh");
                                fetch();
                            }
                            else //==~~> مشخصات ردیف انتخابی وجود ندارد
                            {
                                // Shown when no stored record matches the row's Code.
                                MessageBox.Show(Language.strEditError, Amin8Infomations.ProductName(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Language.strRowIsInvallid, Amin8Infomations.ProductName(), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(Language.strRowIsNull, Amin8Infomations.ProductName(), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            dataGridView1.Focus();
        }

        /// <summary>
        /// Only selects the first cell of the current row, and only when that cell has a value;
        /// nothing is edited.
        /// </summary>
        private void DoEdit()
        {
            //~~> Edite Row of DataGrid

            if (dataGridView1.Rows.Count > 0)
            {
                if (dataGridView1.CurrentRow != null)
                {
                    if (dataGridView1.CurrentRow.Cells[0].Value != null)
                    {
                        dataGridView1.CurrentRow.Cells[0].Selected = true;
                    }
                }
            }

            dataGridView1.Focus();
        }

        private void DoAdd()
        {
            dataGridView1.Focus();
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnter()
        {
            //~~> Enter a Row of DataGrid
            if (dataGridView1.CurrentRow != null)
            {
                // Uses the focused row if there is one, otherwise the current row, the same as a
                // double-click.
                var r = dataGridView1.GetFocusedRowOrCurrent();
                sharh = dataGridView1.GetRowValue<ssharh>(r, p => p.sshhr);
            }

            // Set even when there is no current row, so the caller gets OK with sharh unchanged.
            DialogResult = DialogResult.OK;
        }

        private void DoEnd()
        {
            // Reads the last row; on an empty grid no row is read.
            if (dataGridView1.RowCount > 0)
                sharh = dataGridView1.GetRowValue<ssharh>(dataGridView1.Rows[dataGridView1.RowCount - 1],
                    p => p.sshhr);
            // OK is returned even for an empty grid.
            DialogResult = DialogResult.OK;
        }

        private void DoHome()
        {
            // Reads the first row; on an empty grid no row is read.
            if (dataGridView1.RowCount > 0)
                sharh = dataGridView1.GetRowValue<ssharh>(dataGridView1.Rows[0], p => p.sshhr);
            // As in DoEnd, OK is returned even when no row was read.
            DialogResult = DialogResult.OK;
        }
    }
}
