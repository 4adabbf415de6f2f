/*
 * Shows a modal picker that filters a DataTable supplied by the caller and lists the matching rows
 * in a read-only grid. The constructor only stores the filter type, a code and the table. Nothing
 * is loaded until the form is first shown: the Shown handler calls fetch, which picks rows by the
 * filter type, drops the filter column and binds a copy of those rows to the grid. Bubble bar
 * buttons are dispatched by item name to search, sort, navigation and check-all helpers. DoEnter
 * closes the form with DialogResult.OK and DoEscape/DoExit close it with Cancel, so the caller
 * reads the outcome from ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elsanex.Classes;
using DataBaseControlers;
using Utilities;
using DevComponents.DotNetBar;
namespace Elsanex
{
    public class BrowseSelectParam : Amin8Form
    {
        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseSelectParam));
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.gp = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.gp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.GridColor = System.Drawing.Color.SkyBlue;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // gp
            // 
            this.gp.Controls.Add(this.panel1);
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.Controls.Add(this.lblSearch);
            resources.ApplyResources(this.gp, "gp");
            this.gp.Name = "gp";
            this.gp.Style = UserControls.UCGroupPanelStyle.Card;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // bubbleBarTab2
            // 
            resources.ApplyResources(this.bubbleBarTab2, "bubbleBarTab2");
            this.bubbleBarTab2.Name = "bubbleBarTab2";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.amin8BubbleBar1.AnimationFrames = System.Windows.Forms.AnimationFrames.Frames5;
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.BubbleTabItemsCenterline = false;
            this.amin8BubbleBar1.BubbleTabItemsSize = DevComponents.DotNetBar.eBubbleButtonSize.Small;
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab2});
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // BrowseSelectParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.gp);
            this.Name = "BrowseSelectParam";
            this.Load += new System.EventHandler(this.BrowseSelectParam_Load);
            this.Shown += new System.EventHandler(this.BrowseSelectParam_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.gp.ResumeLayout(false);
            this.gp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab2;
        #endregion
        //تعریف ابزار همگانی
        private string _Param;
        private string _nameParam;
        public string Param { get { return _Param; } set { _Param = value; } }
        public string nameParam { get { return _nameParam; } set { _nameParam = value; } }
        /// <summary>
        /// Chooses which branch of fetch runs; None and any value not listed in the switch leave
        /// filteredRows unassigned.
        /// </summary>
        private EnTypeParamFormatSanad EType = new EnTypeParamFormatSanad();
        /// <summary>
        /// Compared with each row's Code column in fetch to find the row that supplies the filter
        /// value.
        /// </summary>
        private int codeFormat = 0;
        /// <summary>
        /// The caller's own table: fetch selects from it and removes a column from this same
        /// instance, so the caller sees that column gone afterwards.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Only stores its inputs; the grid is filled later, from BrowseSelectParam_Shown.
        /// </summary>
        public BrowseSelectParam(EnSetrr pESetrr, user pCurrentUsers, EnTypeParamFormatSanad EType, int codeFormat, DataTable dt)
        {
            InitializeComponent();
            this.EType = EType;
            this.codeFormat = codeFormat;
            this.dt = dt;
        }

        private void BrowseSelectParam_Load(object sender, EventArgs e)
        {
        }

        private void BrowseSelectParam_Shown(object sender, EventArgs e)
        {
            m_currentUsers.frmCount++;
            dataGridView1.Focus();
            // fetch runs on Shown rather than in Load, so filtering and binding happen once the
            // form is on screen.
            fetch();
        }

        private void DoEscape()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void DoEnter()
        {
            // OK tells the caller of ShowDialog that the current row was accepted; Close then ends
            // the modal loop.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void fetch()
        {

            this.SetGridSize();
            panel1.Width = amin8BubbleBar1.ControlsWidth;
            this.amin8BubbleBar1.BackColor = Color.Transparent;
            try
            {
                DataRow[] filteredRows = null;
                DataTable copy1 =null ;
                // Each iteration that assigns filteredRows overwrites the previous one, so only
                // the last assignment reaches the grid.
                foreach (DataRow dr in dt.Rows)
                {
                    switch (EType)
                    {
                        case EnTypeParamFormatSanad.None:
                            break;
                        case EnTypeParamFormatSanad.AccountType:
                            // For the row whose Code equals codeFormat the filter uses that row's
                            // AccountTypeCode; for every other row it uses the row's own Code.
                            // Example: codeFormat 4 and a row with Code 4 and AccountTypeCode 2
                            // give the filter AccountTypeCode = '2'. Because both branches assign,
                            // the last row of dt decides the result.
                            if (Convert.ToInt32(dr["Code"]) == codeFormat)
                            {
                                filteredRows = dt.Select("AccountTypeCode = '" + Convert.ToInt32(dr["AccountTypeCode"]) + "'");
                                // copy1 refers to dt itself, not a copy, so removing a column
                                // through it changes dt.
                                copy1 = dt;
                                // The column is removed only on the last row, after that row's
                                // value has already been read into the filter.
                                if (dt.Rows.IndexOf(dr) == dt.Rows.Count - 1)
                                {
                                    copy1 .Columns.Remove("AccountTypeCode");
                                    copy1 .AcceptChanges();
                                }
                            }
                            else
                            {
                                filteredRows = dt.Select("AccountTypeCode = '" + Convert.ToInt32(dr["Code"]) + "'");
                                copy1 = dt;
                                if (dt.Rows.IndexOf(dr) == dt.Rows.Count - 1)
                                {
                                    copy1.Columns.Remove("AccountTypeCode");
                                    copy1.AcceptChanges();
                                }
                            }
                            break;
                        case EnTypeParamFormatSanad.Project:

                            // Only the row whose Code equals codeFormat assigns; since that Code
                            // equals codeFormat, the filter selects rows whose Project equals
                            // codeFormat, and then the Project column is dropped.
                            if (Convert.ToInt32(dr["Code"]) == codeFormat)
                            {
                                filteredRows = dt.Select("Project = '" + Convert.ToInt32(dr["Code"]) + "'");
                                copy1 = dt;
                                copy1.Columns.Remove("Project");
                                copy1.AcceptChanges();
                            }
                            break;
                        case EnTypeParamFormatSanad.BankAccount:
                            // Uses the matching row's BankAccountCode as the filter value, then
                            // drops that column from dt.
                            if (Convert.ToInt32(dr["Code"]) == codeFormat)
                            {
                                filteredRows = dt.Select("BankAccountCode = '" + Convert.ToInt32(dr["BankAccountCode"]) + "'");
                                copy1 = dt;
                                copy1.Columns.Remove("BankAccountCode");
                                copy1.AcceptChanges();
                            }
                            break;
                        default:
                            break;
                    }
                   

                }
                // CopyToDataTable builds a new table from the selected rows using dt's current
                // columns, so the removed filter column does not reach the grid. If filteredRows
                // is still null or empty, the call throws and the catch below shows the message.
                DataTable copy = filteredRows.CopyToDataTable();
               
                this.dataGridView1.DataSource = null;



                this.dataGridView1.DataSource = copy;

            }
            catch (Exception exx)
            {
                // On any error the message is shown and fetch returns; the grid keeps whatever it
                // was showing before.
                MessageBox.Show(exx.Message, resources.View("error"), MessageBoxButtons.OK);
            }

        }

        private void SetGrid()
        {
            // Columns[1] must exist; with fewer than two columns the indexer throws and the empty
            // catch silently skips the remaining settings.
            try
            {
                dataGridView1.TopLeftHeaderCell.Value = "#";
                dataGridView1.TopLeftHeaderCell.ToolTipText = resources.View("ToolTipDataGridHeader");
                dataGridView1.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.RowHeadersWidth = Classes.StaticCardStockControler.RowHeaderNumberWidt;


                dataGridView1.SortAsc = true;
                // SortCol holds the column name wrapped in brackets, so a column named Code
                // becomes [Code].
                dataGridView1.SortCol = string.Format("[{0}]", dataGridView1.Columns[1].Name);
                dataGridView1.AllowUserToResizeRows = false;
                dataGridView1.AllowUserToResizeColumns = false;
                dataGridView1.RowHeadersVisible = true;
                dataGridView1.VirtualMode = true;
            }
            catch { }
        }

        private void SetGridSize()
        {
        }
        /// <summary>
        /// Routes bubble bar clicks by the item's Name; an item whose name is not listed falls to
        /// default and does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            BaseItem clickedItem = e.ClickedItem;
            // A click that hit no item carries a null ClickedItem and is ignored.
            if (clickedItem == null)
                return;
            switch (clickedItem.Name)
            {


                #region  Amin8GridEx 

                case "Amin8GridEx":
                    // Flips the sort direction and clears both the sort column and the grid's
                    // search label link.
                    this.dataGridView1.SortAsc = !dataGridView1.SortAsc;
                    this.dataGridView1.SortCol = null;
                    this.dataGridView1.Search = null;
                    break;

                #endregion

                #region Menu Buttons

                case "btnJostojow":
                    this.DoSearch();
                    break;
                case "btnTartib":
                    this.DoSort();
                    break;



                #endregion

                #region   Menu Process

                case "btnPersel":
                    this.DoSelect();
                    break;
                case "btnBavel":
                    this.DoHome();
                    break;
                case "btnAkhar":
                    this.DoEnd();
                    break;

                #endregion
                #region   Menu MultiRowSelection
                case "btnHameBarjaste":
                    this.DoSelectAll();
                    break;

                case "btnHameLaghvBarjaste":
                    this.DoUnSelectAll();
                    break;

                #endregion
                default:
                    break;
            }
        }

        private void DoSearch()
        {
            dataGridView1.Search = lblSearch;
        }

        private void DoSort()
        {

            // Places the sort dialog using the monitor count and main-screen values inherited from
            // the base form, aligned middle-left.
            dataGridView1.ShowSortDialog(m_iMonitorCount, m_iMainScreen, ScreenOps.AlignType.MIDDLE_LEFT);
        }

        private void DoSelect()
        {
            DoEnter();
        }

        private void DoHome()
        {
            // The Count guard keeps Rows[0] from throwing on an empty grid.
            if (this.dataGridView1.Rows.Count > 0)
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[0];
            }
        }

        private void DoEnd()
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                // Moves to the first cell of the last row, with the same empty-grid guard as
                // DoHome.
                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
            }
        }

        private void DoSelectAll()
        {
            // Acts only while the grid has focus; it passes column 0 and the column name Check
            // with true, and DoUnSelectAll makes the same call with false.
            if (IsFocusOnGridEx(dataGridView1))
                dataGridView1.SelectColCheckBoxForAll(0, "Check", true);
        }

        private void DoUnSelectAll()
        {
            if (IsFocusOnGridEx(dataGridView1))
                dataGridView1.SelectColCheckBoxForAll(0, "Check", false);
        }

        private void DefineKey()
        {
            // KeyPreview lets the form receive key presses before the focused control does.
            this.KeyPreview = true;

        }
    }
}
