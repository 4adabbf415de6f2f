/*
 * Shows the rows of a DataTable in a read-only grid and acts as a browse dialog where the user can
 * search, sort, add, edit, delete, step through and pick rows. Every toolbar click goes through
 * one dispatcher to a Do method. The search and sort dialogs return a table that is stored in
 * DtTakhfifat, and Fetch then rebuilds the columns and rebinds the grid to it. Add and edit open
 * AxTakhfifat and refetch when it returns OK. Picking copies the selected rows into the caller's
 * dtSelected table, and the dialog result tells the caller whether one row or several were picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Utilities;
using DataBaseControlers;
using Newtonsoft.Json;
using Elsanex.Classes;
using DevComponents.DotNetBar.Rendering;

namespace Elsanex
{
     public class Browse_HesabDefault : Fennotro8Form
        {
            #region VARIEBLE
            /// <summary>
            /// Designer container that owns bubbleBarTab1, so disposing it in Dispose also releases
            /// that tab.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private Fennotro8BubbleBar fennotro8BubbleBar1;
            private BubbleBarTab bubbleBarTab1;
            private UserControls.NewUCGroupPanel grpTakhfifat;
            private Fennotro8DataGridView grdBayGani;
            public UserControls.UCLabel lblSearch;
            /// <summary>
            /// Holds only the key of the row being edited; it is set in DoEdit and nowhere else.
            /// </summary>
            private DataBaseControlers.ViewTakhfifat vt;
            /// <summary>
            /// Backing store for DtTakhfifat, the table the grid binds to on each Fetch.
            /// </summary>
            private DataTable _dtTakhfifat;
            /// <summary>
            /// Backing store for dtSelected, the caller-supplied table that DoEnter fills.
            /// </summary>
            private DataTable _dtSelected;
            #endregion

            #region Dispose

            /// <summary>
            /// Disposes the designer container only on an explicit dispose, not from a finalizer,
            /// then lets the base form release its own resources.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            #endregion

            #region VISUAL

            /// <summary>
            /// Builds the layout: the bubble bar is docked at the top, and the group panel is
            /// docked at the bottom with the grid filling it. It also wires the toolbar, grid and
            /// form events that drive the rest of the class. The grid is read-only and selects full
            /// rows, so the Do methods work on SelectedRows and CurrentRow instead of editing
            /// cells.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
                this.fennotro8BubbleBar1 = new Elsanex.Fennotro8BubbleBar();
                this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
                this.grpTakhfifat = new UserControls.NewUCGroupPanel();
                this.grdBayGani = new Elsanex.Fennotro8DataGridView();
                this.lblSearch = new UserControls.UCLabel();               
                this.grpTakhfifat.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.grdBayGani)).BeginInit();
                this.SuspendLayout();
                // 
                // fennotro8BubbleBar1
                // 
                this.fennotro8BubbleBar1.BarType = DevComponents.DotNetBar.eBubbleBarType.Shortcut;
                this.fennotro8BubbleBar1.BubbleSingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(243)))), ((int)(((byte)(244)))));
                this.fennotro8BubbleBar1.BubbleTotalTextVisible = false;
                this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
                this.fennotro8BubbleBar1.ForeColor = System.Drawing.Color.Gray;
                this.fennotro8BubbleBar1.Location = new System.Drawing.Point(0, 0);
                this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
                this.fennotro8BubbleBar1.Size = new System.Drawing.Size(1147, 106);
                this.fennotro8BubbleBar1.TabIndex = 0;
                this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
                this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);
                // 
                // bubbleBarTab1
                // 
                this.bubbleBarTab1.Text = "کد تخفیف";
                // 
                // grpTakhfifat
                // 
                this.grpTakhfifat.isShowingText = true;
                this.grpTakhfifat.styleManager = null;
                this.grpTakhfifat.Controls.Add(this.grdBayGani);
                this.grpTakhfifat.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.grpTakhfifat.Location = new System.Drawing.Point(0, 136);
                this.grpTakhfifat.Name = "grpTakhfifat";
                this.grpTakhfifat.realText = "خرید زیرمجموعه";
                this.grpTakhfifat.Size = new System.Drawing.Size(1147, 489);
                // 
                // 
                // 
                this.grpTakhfifat.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                this.grpTakhfifat.Style.BackColorGradientAngle = 90;
                this.grpTakhfifat.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                this.grpTakhfifat.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.grpTakhfifat.Style.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.grpTakhfifat.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.grpTakhfifat.Style.BorderLeftColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.grpTakhfifat.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.grpTakhfifat.Style.BorderRightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.grpTakhfifat.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                this.grpTakhfifat.Style.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                this.grpTakhfifat.Style.CornerDiameter = 4;
                this.grpTakhfifat.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                this.grpTakhfifat.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                this.grpTakhfifat.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                this.grpTakhfifat.Style.TextFormatFlags = ((DevComponents.DotNetBar.TextFormattingFlags)((DevComponents.DotNetBar.TextFormattingFlags.Right | DevComponents.DotNetBar.TextFormattingFlags.VerticalCenter)));
                this.grpTakhfifat.Style.WordWrap = true;
                this.grpTakhfifat.TabIndex = 1;
                this.grpTakhfifat.Text = "کد تخفیف";
                this.grpTakhfifat.Visible = true;
              
                // 
                // grdBayGani
                // 
                this.grdBayGani.AllowUserToAddRows = false;
                this.grdBayGani.AllowUserToDeleteRows = false;
                this.grdBayGani.AllowUserToOrderColumns = true;
                this.grdBayGani.AllowUserToResizeRows = false;
                this.grdBayGani.BackgroundColor = System.Drawing.Color.White;
                this.grdBayGani.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.grdBayGani.ColumnHeadersHeight = 25;
                dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
                dataGridViewCellStyle4.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.grdBayGani.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
                this.grdBayGani.DefaultCellStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
                this.grdBayGani.Dock = System.Windows.Forms.DockStyle.Fill;
                this.grdBayGani.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
                this.grdBayGani.Location = new System.Drawing.Point(0, 29);
                this.grdBayGani.Name = "grdBayGani";
                this.grdBayGani.ReadOnly = true;
                this.grdBayGani.ColumnHeadersHeight = 25;
                this.grdBayGani.RowHeadersVisible = false;
                this.grdBayGani.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                this.grdBayGani.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("B Yekan", 9.75F);
                this.grdBayGani.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.grdBayGani.Size = new System.Drawing.Size(1147, 460);
                this.grdBayGani.TabIndex = 0;
                this.grdBayGani.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
                this.grdBayGani.SizeChanged += new System.EventHandler(this.grdBayGani_SizeChanged);
                // 
                // lblSearch
                // 
                this.lblSearch.BackColor = System.Drawing.Color.Transparent;
                this.lblSearch.BackgroundStyle.Class = "";
                this.lblSearch.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
               
                this.lblSearch.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Transparent;
                this.lblSearch.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Transparent;
                this.lblSearch.BackgroundStyle.BorderRightColor = System.Drawing.Color.Transparent;
                this.lblSearch.BackgroundStyle.BorderTopColor = System.Drawing.Color.Transparent;
                this.lblSearch.Font = new System.Drawing.Font("B Yekan", 9.75F);
                this.lblSearch.Location = new System.Drawing.Point(0, 0);
                this.lblSearch.Name = "lblSearch";
                this.lblSearch.Size = new System.Drawing.Size(189, 22);
                this.lblSearch.TabIndex = 2;
                this.lblSearch.Text = "جستجو : ";
                // 
                // Browse_Takhfifat
                // 
              
                this.BackColor = System.Drawing.Color.White;
                this.ClientSize = new System.Drawing.Size(1147, 625);
                this.Controls.Add(this.grpTakhfifat);
                this.Controls.Add(this.fennotro8BubbleBar1);
                this.Controls.Add(this.lblSearch);            
               
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "Browse_Takhfifat";
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "  ";
                this.Load += new System.EventHandler(this.Browse_Takhfifat_Load);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_Takhfifat_KeyDown);               
                this.grpTakhfifat.ResumeLayout(false);                
                ((System.ComponentModel.ISupportInitialize)(this.grdBayGani)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }



            #endregion

            #region Properties

            /// <summary>
            /// The table shown in the grid. Setting it changes nothing on screen until Fetch
            /// rebinds it.
            /// </summary>
            public DataTable DtTakhfifat
            {
                get { return _dtTakhfifat; }
                set { _dtTakhfifat = value; }
            }

            /// <summary>
            /// Set by the caller before showing the form. It must already contain the seven columns
            /// that DoEnter writes, or the row assignments there throw. When it is null, DoEnter
            /// only sets the dialog result.
            /// </summary>
            public DataTable dtSelected
            {
                get { return _dtSelected; }
                set { _dtSelected = value; }
            }
            #endregion

            #region Constructor

            /// <summary>
            /// The base form receives the title, state, user and settings object, and the later
            /// calls read them back through ESetrr and CurrentUser.
            /// </summary>
            public Browse_HesabDefault(String pTitle, FormState PFS, user PCurrentUser, EnSetrr pESetrr)



                : base(pTitle, PFS, PCurrentUser, pESetrr)
            {

                // Must run before the button setup below, because the bubble bar and its buttons
                // are created here.
                InitializeComponent();
                // Each of the nine toolbar buttons gets a tooltip and a fixed 80×80 size so they
                // line up evenly in the bar.
                fennotro8BubbleBar1.butDoSearch.Tooltip = "جستجو";
                fennotro8BubbleBar1.butDoSearch.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoSort.Tooltip = "جستجو پیشرفته";
                fennotro8BubbleBar1.butDoSort.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoEnter.Tooltip = "انتخاب";
                fennotro8BubbleBar1.butDoEnter.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoDelete.Tooltip = "حذف";
                fennotro8BubbleBar1.butDoDelete.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoEdit.Tooltip = "اصلاح";
                fennotro8BubbleBar1.butDoEdit.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoAdd.Tooltip = "افزودن";
                fennotro8BubbleBar1.butDoAdd.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoExit.Tooltip = "خروج";
                fennotro8BubbleBar1.butDoExit.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoEnd.Tooltip = "ردیف بعدی";
                fennotro8BubbleBar1.butDoEnd.FixedSize = new System.Drawing.Size(80, 80);

                fennotro8BubbleBar1.butDoHome.Tooltip = "ردیف قبلی";
                fennotro8BubbleBar1.butDoHome.FixedSize = new System.Drawing.Size(80, 80);

              
                // The current user's key ties each bar item below to that user's settings.
                long prim_key1 = PCurrentUser.prim_key1;

                #region تنظیمات در نوار

                // Registers eight buttons under their setting names; butDoEnter is not among them.
                // SettingForm then applies the stored settings for this form and user to those
                // buttons.
                BarItemSettings settings = new BarItemSettings();
                List<BarItem> items = new List<BarItem> {
                  settings.AddItem("AddTakhfifat",fennotro8BubbleBar1.butDoAdd, prim_key1),
                  settings.AddItem("DeleteTakhfifat",fennotro8BubbleBar1.butDoDelete, prim_key1),
                  settings.AddItem("EditTakhfifat",fennotro8BubbleBar1.butDoEdit, prim_key1),
                  settings.AddItem("SearchTakhfifat",fennotro8BubbleBar1.butDoSearch, prim_key1),
                  settings.AddItem("AdvancSearchTakhfifat",fennotro8BubbleBar1.butDoSort, prim_key1),
                  settings.AddItem("GoFirstTakhfifat",fennotro8BubbleBar1.butDoHome, prim_key1),
                  settings.AddItem("GoLastTakhfifat",fennotro8BubbleBar1.butDoEnd, prim_key1),
                  settings.AddItem("ExitTakhfifat",fennotro8BubbleBar1.butDoExit, prim_key1),
                };

                settings.SettingForm(ESetrr, CurrentUser, settings.FormID, items);

                #endregion
               

            }
            #endregion

            #region Navigation
            /// <summary>
            /// برای جستجوی یک سری معیار خاص
            /// </summary>
            private void DoSearch()
            {
                // The search dialog is given its table, filter and sort statements before it is
                // shown, and it builds its result from them.
                BayGani Bay = new BayGani(ESetrr, CurrentUser);
                Bay.db_TABLE = Bay.SelectTableStatement();
                Bay.db_WHERE = Bay.SelectWhereStatement();
                Bay.db_SORT = Bay.SelectSortStatement();
                if (Bay.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's result replaces the grid's table, and Fetch shows it. When the
                    // dialog is cancelled, the current table and grid stay as they are.
                    DtTakhfifat = Bay.dtResult;
                    Fetch();
                }
            }

            /// <summary>
            /// برای مرتب سازی
            /// </summary>
            private void DoSort()
            {
                // Works like DoSearch, but takes the sort dialog's result table.
                sort Sort = new sort(ESetrr, CurrentUser);
                if (Sort.ShowDialog() == DialogResult.OK)
                {
                    DtTakhfifat = Sort.db_dtResult;
                    Fetch();
                }
            }

            /// <summary>
            /// برای تایید انتخاب
            /// </summary>
            private void DoEnter()
            {
                // Clears the target table first, so it holds only the current pick.
                if (dtSelected != null)
                {
                    dtSelected.Rows.Clear();
                    DataRow dr;
                    
                    // Copies the seven bound columns of each selected grid row into a new row of
                    // the caller's table, using the same names as the grid columns.
                    for (int i = 0; i < grdBayGani.SelectedRows.Count; i++)
                    {
                        dr = dtSelected.NewRow();

                        dr["CodeTakhfifat"] = grdBayGani.SelectedRows[i].Cells["CodeTakhfifat"].Value;
                        dr["dt"] = grdBayGani.SelectedRows[i].Cells["dt"].Value;
                        dr["AmountTekrar"] = grdBayGani.SelectedRows[i].Cells["AmountTekrar"].Value;
                        dr["AmountNafar"] = grdBayGani.SelectedRows[i].Cells["AmountNafar"].Value;

                        dr["AmountAsli"] = grdBayGani.SelectedRows[i].Cells["AmountAsli"].Value;
                        dr["AmountBadAzTakhfif"] = grdBayGani.SelectedRows[i].Cells["AmountBadAzTakhfif"].Value;
                        dr["AmountTakhfifBdNeghdi"] = grdBayGani.SelectedRows[i].Cells["AmountTakhfifBdNeghdi"].Value;
                        dtSelected.Rows.Add(dr);
                    }
                }
                // The caller can tell the cases apart by the result: OK means exactly one row was
                // selected, and Yes means any other count, including zero.
                if (grdBayGani.SelectedRows.Count == 1)
                    this.DialogResult = DialogResult.OK;
                else
                    this.DialogResult = DialogResult.Yes;
            }

            /// <summary>
            /// برای حذف
            /// </summary>
            private void DoDelete()
            {
                // With no current row there is nothing to confirm or delete.
                if (grdBayGani.CurrentRow == null)
                    return;
                DialogResult dlg;
                // The confirmation shows the code of the current row when one row is selected, and
                // the selected count otherwise. Cancel is the default button.
                if (grdBayGani.SelectedRows.Count == 1)
                    dlg = UserControls.UCMessageBox.Show("آیا مایل به حذف این سطر می باشید؟ " + Convert.ToString(grdBayGani.CurrentRow.Cells["CodeTakhfifat"].Value) + "", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                else
                    dlg = UserControls.UCMessageBox.Show("آیا مایل به حذف این سطر و سطر های بعدی می باشید؟ (" + grdBayGani.SelectedRows.Count + " ردیف)", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlg == DialogResult.OK)
                {
                    // The loop bound is re-read on every pass, and each pass acts on whatever row
                    // is current at that moment.
                    for (int i = 0; i < grdBayGani.SelectedRows.Count; i++)
                    {
                        int rowindex = grdBayGani.CurrentRow.Index;
                        // The delete uses the PrimKey field of the bound DataRowView, a field the
                        // grid has no column for.
                        int Id = Convert.ToInt32(((DataRowView)(grdBayGani.Rows[rowindex].DataBoundItem))["PrimKey"]);
                        MyResult result = clsKala.Delete_Kala_Joziyat(Id, CurrentUser);
                        // The local table row is removed only when the delete call reports ErrNo
                        // 0. On any other value the row stays and the loop goes on.
                        if (result.ErrNo == 0)
                        {
                            ((DataTable)(grdBayGani.DataSource)).Rows.RemoveAt(rowindex);
                            // When the last row is gone, Fetch rebinds the grid (which updates the
                            // navigation buttons) and the method stops.
                            if (grdBayGani.Rows.Count == 0)
                            {
                                Fetch();
                                return;
                            }
                            // Keeps a current cell after the removal. Example: with 5 rows,
                            // deleting index 4 leaves 4 rows, so rowindex equals the count and the
                            // cursor moves back to index 3. Deleting index 2 leaves the cursor at
                            // index 2, which now holds the row that followed.
                            if (rowindex == grdBayGani.Rows.Count)
                                grdBayGani.CurrentCell = grdBayGani["CodeTakhfifat", --rowindex];
                            else
                                grdBayGani.CurrentCell = grdBayGani["CodeTakhfifat", rowindex];
                        }
                    }
                }
            }

            /// <summary>
            /// برای اصلاح
            /// </summary>
            private void DoEdit()
            {
                // Reads the key from the first selected row. With no row selected, the indexer
                // throws.
                vt = new ViewTakhfifat { PrimKey = Convert.ToInt32(((DataRowView)(grdBayGani.SelectedRows[0].DataBoundItem))["PrimKey"]) };

                var primKey = vt != null ? vt.PrimKey : 0;
                Fennotro8Form fTakhfifat;
                    // The edit dialog receives the key, and the grid is refetched only if the
                    // dialog returns OK.
                    fTakhfifat = new AxTakhfifat("اصلاح خرید زیرمجموعه", FormState.Edit, CurrentUser, ESetrr, primKey);
                if (fTakhfifat.ShowDialog() == DialogResult.OK)
                    Fetch();
            }

            /// <summary>
            /// برای اضافه کردن
            /// </summary>
            private void DoAdd()
            {
                Fennotro8Form fTakhfifat;
                    // The add dialog gets no key, and the grid is refetched only if the dialog
                    // returns OK.
                    fTakhfifat = new AxTakhfifat("ثبت خرید زیرمجموعه جدید",FormState.Add, CurrentUser,ESetrr);
                if (fTakhfifat.ShowDialog() == DialogResult.OK)
                    Fetch();   
            }

            /// <summary>
            /// برای خروج
            /// </summary>
            private void DoExit()
            {
                // Exiting returns OK, the same result as picking a single row, so a caller that
                // checks only OK cannot tell the two apart.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

            /// <summary>
            /// برای حرکت
            /// </summary>
            private void DoEnd()
            {
                // Selects the row after the current one unless the current row is the last.
                // Example: with 5 rows and current index 3, row 4 is selected; at index 4 nothing
                // happens. Only Selected is set; the current row does not move.
                if (grdBayGani.CurrentRow.Index < grdBayGani.RowCount - 1)
                grdBayGani.Rows[grdBayGani.CurrentRow.Index + 1].Selected = true;
            }

            /// <summary>
            /// برای حرکت
            /// </summary>
            private void DoHome()
            {
                // Mirrors DoEnd: selects the row before the current one unless the current row is
                // the first.
                if (grdBayGani.CurrentRow.Index > 0)
                grdBayGani.Rows[grdBayGani.CurrentRow.Index - 1].Selected = true;
            }
            #endregion

            #region SetGrid
            
            /// <summary>
            /// تنظیم ابعاد شی گرید ویو
            /// </summary>
            private void SetGridSize()
            {
                // The grid height follows the form height minus a fixed 160 for the bar and
                // margins (a form 665 high gives 505), and its width follows the bubble bar.
                grdBayGani.Height = this.Height-160;
                grdBayGani.Width = fennotro8BubbleBar1.Width;
            }

            /// <summary>
            /// برای تنظیم گرید ویو
            /// </summary>
            private void SetGrid()
            {
                // Columns are built by hand with automatic generation turned off, so only these
                // seven appear. Clearing first stops repeated calls from adding duplicates.
                grdBayGani.AutoGenerateColumns = false;
                grdBayGani.Columns.Clear();

                //-------------------------کد تخفیف
                var txtCodeTakhfifat = new ColumnTextBox("CodeTakhfifat", "کد تخفیف", 200);
                txtCodeTakhfifat.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtCodeTakhfifat.ReadOnly = true;

                grdBayGani.Columns.Add(txtCodeTakhfifat);
                
                //-------------------------تاریخ    
                var txtdt = new ColumnTextBox("dt", "تاریخ", 200);
                txtdt.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtdt.ReadOnly = true;

                grdBayGani.Columns.Add(txtdt);            


                //-------------------------تکرار

                var txtAmountTekrar = new ColumnTextBox("AmountTekrar", "تکرار", 200, datatype: DataGridViewContentAlignment.BottomCenter);
                txtAmountTekrar.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtAmountTekrar.ReadOnly = true;

                grdBayGani.Columns.Add(txtAmountTekrar);

                //-------------------------تعداد نفر
                var txtAmountNafar = new ColumnTextBox("AmountNafar", "تعداد نفر", 200);
                txtAmountNafar.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtAmountNafar.ReadOnly = true;
                grdBayGani.Columns.Add(txtAmountNafar);

                //-------------------------مبلغ اصلی
                var txtAmountAsli = new ColumnTextBox("AmountAsli", "مبلغ اصلی", 200);
                txtAmountAsli.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtAmountAsli.ReadOnly = true;
                grdBayGani.Columns.Add(txtAmountAsli);

                //-------------------------مبلغ بعد از تخفیف
                var txtAmountBadAzTakhfif = new ColumnTextBox("AmountBadAzTakhfif", "مبلغ بعد از تخفیف", 200);
                txtAmountBadAzTakhfif.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtAmountBadAzTakhfif.ReadOnly = true;
                grdBayGani.Columns.Add(txtAmountBadAzTakhfif);

                //-------------------------تخفیف به نقدی
                var txtAmountTakhfifBdNeghdi = new ColumnTextBox("AmountTakhfifBdNeghdi", "مبلغ تخفیف", 200);
                txtAmountTakhfifBdNeghdi.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtAmountTakhfifBdNeghdi.ReadOnly = true;
                grdBayGani.Columns.Add(txtAmountTakhfifBdNeghdi);

                // Binding comes last, so the table's columns map by name onto the columns just
                // added; table columns with no matching grid column are not shown.
                grdBayGani.DataSource = DtTakhfifat;



            }
            
            /// <summary>
            /// نمایش اطلاعات در گرید
            /// </summary>
            private void Fetch()
            {
                // Unbinds before SetGrid so the columns can be rebuilt. Both this change and the
                // rebind raise DataSourceChanged, which updates the navigation buttons.
                grdBayGani.DataSource = null;
                SetGrid();
                // Selects the first row so that DoEnter, DoEdit and DoDelete have a selection to
                // work on right after a refresh.
                if (grdBayGani.RowCount > 0)
                    grdBayGani.Rows[0].Selected = true;
            }
            #endregion

            #region Events

            /// <summary>
            /// Matches the clicked item by reference against each toolbar button. The sender must
            /// be a ButtonItem, or the cast throws.
            /// </summary>
            private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
            {
                if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoSearch)
                    DoSearch();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoSort)
                    DoSort();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoEnter)
                    DoEnter();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoDelete)
                    DoDelete();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoEdit)
                    DoEdit();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoAdd)
                    DoAdd();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoExit)
                    DoExit();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoEnd)
                    DoEnd();
                else if (((DevComponents.DotNetBar.ButtonItem)(sender)) == fennotro8BubbleBar1.butDoHome)
                    DoHome();
            }
            
            /// <summary>
            /// Next-row and previous-row are enabled only while the grid has rows, which keeps
            /// DoEnd and DoHome from running on an empty grid.
            /// </summary>
            private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
            {
                if (grdBayGani.Rows.Count == 0)
                    fennotro8BubbleBar1.butDoEnd.Enabled = false;
                else
                    fennotro8BubbleBar1.butDoEnd.Enabled = true;

                if (grdBayGani.Rows.Count == 0)
                    fennotro8BubbleBar1.butDoHome.Enabled = false;
                else
                    fennotro8BubbleBar1.butDoHome.Enabled = true;
            }

            /// <summary>
            /// Recomputes the grid size from the form and bar each time the grid is resized.
            /// </summary>
            private void grdBayGani_SizeChanged(object sender, EventArgs e)
            {
                SetGridSize();
            }

            private void Browse_Takhfifat_Load(object sender, EventArgs e)
            {
                // The search label is placed by the designer but hidden as soon as the form loads.
                lblSearch.Visible = false;
            }

            private void Browse_Takhfifat_KeyDown(object sender, KeyEventArgs e)
            {
                #region M<<13007>>
                // Escape closes the form with Cancel, so the caller ignores dtSelected in that
                // case.
                if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                #endregion
            }

            #endregion
        }

}
