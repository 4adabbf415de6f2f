/*
 * Extends the Windows Forms DataGridView with a right-to-left themed look, its own cell text
 * painting, keyboard shortcuts and a keyed entry mode for amount cells. The constructor adds the
 * grid to its container, builds the export status strip through InitializeComponent, then applies
 * default styles. OnDataBindingComplete and OnDataSourceChanged restyle the grid, reset the colour
 * and row-selection lists, and rerun search and summary updates once rows exist. ProcessCmdKey,
 * OnKeyDown and OnKeyPress share the flags HotKeyEnter, NumberEntered, PointEntered, DelEntered
 * and BackEntered. OnEnter sets these flags; the key handlers, Do3Zero and SetEditFlagsByFormat
 * then change them as an amount cell's display format moves between X2, X, p, n and n0. The
 * editing text box takes its caret position and padding from its Tag through Control_Enter and
 * Control_KeyDown.
 */
namespace Elsanex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DataBaseControlers;
    using UserControls;
    using Utilities;
    using System.Diagnostics;

    public partial class NewFennotro8DataGridView : DataGridView
    {
        /// <summary>
        /// The looks a grid can take; the painting, binding, scrolling and key code in this class
        /// branch on FennotroTheme.
        /// </summary>
        public enum GridStyle { None, FennotroTheme }

       
        /// <summary>
        /// Add is called on the container directly, so a null container throws before any
        /// initialisation runs.
        /// </summary>
        public NewFennotro8DataGridView(IContainer container)
        {
            container.Add(this);

            // InitializeComponent creates the components container, m_selectCellStyle and the
            // status strip with its Word, Excel and field-order items before SetDefaultStyles
            // runs.
            InitializeComponent();
            SetDefaultStyles();
        }

        #region EnResultSelectRow
        public enum EnResultSelectRow
        {
            non,
            SeclectRow,
            unSeclectRow
        }
        #endregion

        #region ColumnHeadersTextAlignment

        /// <summary>
        /// Setting this changes no header by itself; the setter only stores the value in
        /// _ColumnHeadersTextAlignment for whatever code reads it back.
        /// </summary>
        [DisplayName(" هم‌ ترازي‌ عنوان ستون های‌ ")]

        [Description("مربوط به همه ستون ها می باشد")]

        [Category("خواص دیتاگرید")]

        [DefaultValue(typeof(bool), "")]

        public DataGridViewContentAlignment ColumnHeadersTextAlignment
        {
            get { return this._ColumnHeadersTextAlignment; }
            set { this._ColumnHeadersTextAlignment = value; }
        }


        #endregion
        #region EmptyGrid

        /// <summary>
        /// استایل های مربوط به دیتاگرید که بر روی آن قابلیت های مختلفی را اعمال می کند
        /// </summary>
        public GridStyle ZStyle
        {

            get
            {
                return this.m_ZStyle;
            }
            // The setter ignores value and nothing here writes m_ZStyle, so ZStyle always reads
            // FennotroTheme. Every assignment elsewhere re-runs GridSetStyles with false.
            set
            {
                GridSetStyles(this._ESetrr, this._currentUser, false);
            }
        }

        #endregion

        #region PrivateEvents

        /// <summary>
        /// Every scroll goes through the ZStyle setter first, which reruns GridSetStyles. When the
        /// view has reached the top, row 1 is made the first displayed scrolling row before the
        /// base scroll runs, so row 0 is scrolled out of sight.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e)
        {
            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;
            if (this.FirstDisplayedScrollingRowIndex == 0)
            {
                this.FirstDisplayedScrollingRowIndex = 1;
            }

            base.OnScroll(e);

            // After the base scroll, and only with at least two columns and the grid visible, the
            // first displayed column is capped at ColumnCount - 2. For example, with 6 columns a
            // first displayed index of 5 is pulled back to 4.
            if (this.ColumnCount > 1)
            {
                if (this.Visible)
                {
                    if (this.FirstDisplayedScrollingColumnIndex > this.ColumnCount - 2)
                    {
                        this.FirstDisplayedScrollingColumnIndex = this.ColumnCount - 2;
                    }
                }
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // a column the screen leaves out of the grid (cGridProperty.RemoveColumn) is not shown
            if (this.cGridProperty.RemovedColumns.Contains(e.Column.DataPropertyName))
                e.Column.Visible = false;
            // a column the grid makes for a field of its rows shows the field's caption
            if (e.Column.DataPropertyName != "" && e.Column.HeaderText == e.Column.DataPropertyName)
                e.Column.HeaderText = ClsMain.GetResourceStr(e.Column.DataPropertyName);
            // Column 0 gets the bold Shabnam_Bd header font, right-aligned header text and
            // top-right cells. The size comes from normalFontHeightPercent. Every column, first or
            // not, is made NotSortable, so clicking a header does not run the grid's built-in
            // sort, although all headers show the same click-to-sort tooltip.
            if (e.Column.Index == 0)
            {
                e.Column.HeaderCell.ToolTipText = " جهت مرتب سازی کلیک کنید ";

                e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;

                e.Column.HeaderCell.Style.Font = FontManager.GetFont(FontManager.FontNames.Shabnam_Bd, this.normalFontHeightPercent);

                e.Column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                e.Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

                e.Column.DefaultCellStyle.Font = FontManager.GetFont(FontManager.FontNames.Shabnam_FD, this.normalFontHeightPercent);

                e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            if (e.Column.Index != 0)
            {
                e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
                e.Column.HeaderCell.ToolTipText = " جهت مرتب سازی کلیک کنید ";
                e.Column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Widths are set here only when neither Setting_SetColumnWith nor
            // Setting_FillModeColumn is on; both fields start false.
            if (!this.Setting_SetColumnWith)
            {
                if (!this.Setting_FillModeColumn)
                {
                    try
                    {
                        e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Mono sizes the column before the rows hold its cells; the mode is kept.
                    }
                    // A column that already has a width keeps it, except the column at the last
                    // index, which is set to 50. A column of width 1 or less gets an even share of
                    // the grid width minus 50. For example, a 750-pixel grid with 7 columns gives
                    // (750 - 50) / 7 - 1 = 99.
                    if (e.Column.Width > 1)
                    {
                        if (e.Column.Index == this.ColumnCount - 1)
                        {
                            e.Column.Width = 50;
                        }
                        else
                        {
                            e.Column.Width = e.Column.Width;
                        }
                    }
                    else
                    {
                        e.Column.Width = (this.Width - 50) / this.ColumnCount - 1;
                    }
                    ;
                }
            }

            // This check runs whatever the settings are. A column still 1 pixel wide or narrower
            // gets an even share when the grid has at most 4 columns, and 100 otherwise. For
            // example, a 650-pixel grid with 3 columns gives (650 - 50) / 3 - 1 = 199.
            if (e.Column.Width <= 1)
            {
                if (this.ColumnCount <= 4)
                {
                    e.Column.Width = (this.Width - 50) / this.ColumnCount - 1;
                }
                else
                {
                    e.Column.Width = 100;
                }
            }

            // The base call comes last, so ColumnAdded subscribers see the column after its
            // visibility, caption, fonts, sort mode and width have been set.
            base.OnColumnAdded(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // a tick box cell is left to the grid's own painting, which draws it as a tick box
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && this.Columns[e.ColumnIndex].CellTemplate is DataGridViewCheckBoxCell)
                return;

            // Background and focus are drawn first and the border last, so the cell's formatted text sits
            // between them. Handled stops the default painting from drawing over it.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Focus);

            // For a data cell with a value, the formatted text is drawn here in Shabnam_FD_FaNum
            // in place of the grid's own text. Header cells and empty cells keep the default
            // painting apart from the background and focus already drawn.
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && e.Value != null)
            {
                // The size starts at 14, and the loop below drops it one point at a time until the
                // measured text is no wider than the cell width minus the current size, stopping
                // at 1. For example, in a 100-pixel cell size 14 is kept only if the text measures
                // at most 86 pixels.
                int fontSize = 14;

                // LinePos has five entries, indexed by the count of '\n' characters in wrap mode
                // (0 to 4) and by 0 otherwise. fontScale is the cell height divided by that entry.
                // For example, a 38-pixel cell with no line breaks gives 38 / 76 = 0.5.
                int[] LinePos = new int[] { 76, 56, 44, 38, 32 };

                float fontScale = e.CellBounds.Height / (float)LinePos[DataGridViewExtensions.TempExtensions.GetWrapModeHandler(e) ? Convert.ToString(e.FormattedValue).Count(x => x == '\n') : 0];

                SizeF textSize = TextRenderer.MeasureText(Convert.ToString(e.FormattedValue), FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize));

                while (textSize.Width > e.CellBounds.Width - fontSize && fontSize > 1)
                { fontSize -= 1; textSize = TextRenderer.MeasureText(Convert.ToString(e.FormattedValue), FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize)); }

                // The height divided by fontScale equals LinePos[n], so the wrap-mode font is
                // min(LinePos[n] / 2, fontSize); without line breaks that is min(38, fontSize).
                // The text is anchored 4 pixels in from the cell's right edge.
                e.Graphics.DrawString(Convert.ToString(e.FormattedValue),

                                      DataGridViewExtensions.TempExtensions.GetWrapModeHandler(e) ? FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, Math.Min((e.CellBounds.Height / fontScale) / 2, fontSize)) : FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize),

                                      new SolidBrush(e.CellStyle.ForeColor),

                                      e.CellBounds.X + e.CellBounds.Width - 4,

                                      e.CellBounds.Top + ((fontSize > 12 ?
                                      fontSize - 1f : fontSize) * ((e.CellBounds.Height - (fontSize * 3f)) /
                                                                   ((float)e.CellBounds.Height - (int)(Math.Min(e.CellBounds.Height / fontScale / 2, fontSize)))) + (Environment.OSVersion.Version.Major >= 10 ? 2 : 0)),

                                      gridStringFormat);

                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);

                e.Handled = true;
            }

            // This is a second pass for paints that include the focus part. A selected cell with a
            // value is filled with SelectionBackColor and outlined by a 3-pixel pen of the same
            // colour. Its text is then drawn again in SelectionForeColor, over the text drawn
            // above.
            if ((e.PaintParts & DataGridViewPaintParts.Focus) == DataGridViewPaintParts.Focus)
            {
                Rectangle focusBounds = e.CellBounds;

                focusBounds.Inflate(new Size(-3, -3));

                if (((e.State & DataGridViewElementStates.Selected)
                     == DataGridViewElementStates.Selected) && e.Value != null)
                {
                    e.Graphics.FillRectangle(new SolidBrush(e.CellStyle.SelectionBackColor), e.CellBounds);

                    e.Graphics.DrawRectangle(new Pen(e.CellStyle.SelectionBackColor, 3), new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2));

                    // The same size fitting as above. Here the text goes into a layout rectangle
                    // that starts fontSize pixels below the cell top, is 4 pixels narrower than
                    // the cell and is LinePos[n] pixels tall.
                    int fontSize = 14;

                    int[] LinePos = new int[] { 76, 56, 44, 38, 32 };

                    float fontScale = e.CellBounds.Height / (float)LinePos[DataGridViewExtensions.TempExtensions.GetWrapModeHandler(e) ? Convert.ToString(e.FormattedValue).Count(x => x == '\n') : 0];

                    SizeF textSize = TextRenderer.MeasureText(Convert.ToString(e.FormattedValue), FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize));

                    while (textSize.Width > e.CellBounds.Width - fontSize && fontSize > 1)
                    { fontSize -= 1; textSize = TextRenderer.MeasureText(Convert.ToString(e.FormattedValue), FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize)); }

                    e.Graphics.DrawString(Convert.ToString(e.FormattedValue), DataGridViewExtensions.TempExtensions.GetWrapModeHandler(e) ?

                                                              FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, Math.Min(e.CellBounds.Height / fontScale / 2, fontSize)) :

                                                              FontManager.GetFont(FontManager.FontNames.Shabnam_FD_FaNum, fontSize), new SolidBrush(e.CellStyle.SelectionForeColor), new RectangleF(e.CellBounds.X, e.CellBounds.Y + fontSize, e.CellBounds.Width - 4, e.CellBounds.Height / fontScale), gridStringFormat);

                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Set after the first themed binding and not cleared in this class, so the header height
        /// is multiplied by 1.5 only once.
        /// </summary>
        private bool headerHeightGrown;

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            // The base call raises DataBindingComplete, so its subscribers run before any of the
            // restyling below.
            base.OnDataBindingComplete(e);

            this.setMenuVisible();

            // Only a grid with a data source is styled. With no data source, the size and resize
            // handlers are detached instead.
            if (this.DataSource != null)
            {
                if (this.ZStyle == NewFennotro8DataGridView.GridStyle.FennotroTheme)
                {
                    this.BackgroundColor = Color.WhiteSmoke;

                    // Header, cell and row-header styles come from r_DefaultCellStyle,
                    // a_DefaultCellStyle and RTDefaultCellStyle. SetDefaultStyles runs between the
                    // DefaultCellStyle and RowHeadersDefaultCellStyle assignments.
                    this.ColumnHeadersDefaultCellStyle = this.r_DefaultCellStyle;

                    // The header grows by half once, on the first completed binding; a binding again keeps it.
                    if (!this.headerHeightGrown)
                        this.ColumnHeadersHeight = (int)(ColumnHeadersHeight * 1.5f);
                    this.headerHeightGrown = true;

                    this.DefaultCellStyle = this.a_DefaultCellStyle;

                    this.SetDefaultStyles();

                    this.RowHeadersDefaultCellStyle = this.RTDefaultCellStyle;

                    // The fixed theme settings apply only while setGridProperties is false. Each
                    // such binding also raises the row template height by 20 percent, truncated;
                    // for example 22 becomes 26 and then 31.
                    if (!this.setGridProperties)
                    {
                        this.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 247, 231);

                        this.BackgroundColor = Color.WhiteSmoke;

                        this.BorderStyle = System.Windows.Forms.BorderStyle.None;

                        this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

                        this.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

                        this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

                        this.GridColor = Color.LightGray;

                        this.RowHeadersWidth = 50;

                        this.RowTemplate.Height = (int)(this.RowTemplate.Height * 1.2);

                        // !Any(not Changable) holds only when every entry has Changable set, and
                        // also when ListColumnProperties is empty; in those cases adding and
                        // deleting rows are both turned off.
                        if (!this.ListColumnProperties.Any(x => !x.NonChangParameters.Changable))
                            this.AllowUserToAddRows = false;

                        if (!this.ListColumnProperties.Any(x => !x.NonChangParameters.Changable))
                            this.AllowUserToDeleteRows = false;

                        // Columns made by this binding also become NotSortable, matching what
                        // OnColumnAdded does.
                        this.Columns.Cast<DataGridViewColumn>().ToList().ForEach(z => z.SortMode = DataGridViewColumnSortMode.NotSortable);

                        Elsanex.clsCommon.SetStyleDataGridView(this);
                    }

                    // flagReSize marks a themed binding; Fennotro8DataGridView2_SizeChanged clears
                    // it on the next size change.
                    this.flagReSize = true;
                }

                // With EditOnEnter, editing starts as soon as a cell becomes current, which is
                // what the amount-entry key handling works with.
                this.EditMode = DataGridViewEditMode.EditOnEnter;

                // The lambda passes null event args; Fennotro8DataGridView2_DataSourceChanged does
                // not read them.
                this.DataSourceChanged += (s, args) => this.Fennotro8DataGridView2_DataSourceChanged(s, null);

                this.SizeChanged += this.Fennotro8DataGridView2_SizeChanged;

                this.HorizontalScrollingOffset = 0;

                this.Resize += this.Fennotro8DataGridView2_Resize;

                // Columns whose header text is exactly تاریخ get centred cells, overriding the
                // alignment set in OnColumnAdded.
                foreach (DataGridViewColumn DGVCol in this.Columns)
                {
                    if (DGVCol.HeaderText == "تاریخ") DGVCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
            else
            {
                // Each -= removes one subscription, the counterpart of the += calls made when a
                // data source is present.
                this.SizeChanged -= this.Fennotro8DataGridView2_SizeChanged;

                this.Resize -= this.Fennotro8DataGridView2_Resize;
            }

            // For a DataTable, AcceptChanges marks all rows unchanged after binding.
            if (this.DataSource != null && this.ListColumnProperties.Any(x => !x.NonChangParameters.ListColumnBetween))
                (this.DataSource as DataTable)?.AcceptChanges();

            // Runs on every completed binding, whether or not a data source is present, and after
            // the call inside the unstyled-properties branch.
            Elsanex.clsCommon.SetStyleDataGridView(this);
        }
       

        /// <summary>
        /// تبدیل کردن فرمت سلول ها به فهم برای کاربر
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // For each column flagged ListColumnBetween, the cell at IndexColumn in the row being
            // formatted is overwritten with 1 when its decimal value lies within StartRange and
            // EndRange inclusive, and with 0 otherwise. For example, with the range 10 to 20, 15
            // becomes 1 and 25 becomes 0.
            base.OnCellFormatting(e);

            this.ListColumnProperties.Where(x => x.NonChangParameters.ListColumnBetween).ToList().
                ForEach(z =>

                this.Rows[e.RowIndex].Cells[z.NonChangParameters.IndexColumn].Value = Convert.ToDecimal(this.Rows[e.RowIndex].Cells[z.NonChangParameters.IndexColumn].Value) >= z.NonChangParameters.StartRange &&
                Convert.ToDecimal(this.Rows[e.RowIndex].Cells[z.NonChangParameters.IndexColumn].Value) <= z.NonChangParameters.EndRange
                ? 1 : 0);
        }

        /// <summary>
        /// Without the base call, the DataError event is not raised and the default error dialog
        /// does not show; only the caller name from getCallingMethod goes to debug output.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            Debug.Write(getCallingMethod());
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            try
            {
                // The base call raises DataSourceChanged first. A null data source then stops
                // before the colour and selection lists are touched, so they keep their previous
                // contents.
                base.OnDataSourceChanged(e);

                if (this.DataSource == null) return;

                #region ColorList

                // A ColorList that exists but is empty gets the one default colour 200, 221, 237.
                if (this.ColorList != null)
                {
                    if (this.ColorList.Count == 0)
                    {
                        this.ColorList.Add(Color.FromArgb(200, 221, 237));
                    }
                }

                // With ColorsCount above zero, SelectedColorList is rebuilt with one key per
                // colour index, each holding a list with just 0. For example, ColorsCount 3 gives
                // keys 0, 1 and 2.
                if (this.ColorsCount > 0)
                {
                    this.SelectedColorList = new Dictionary<int, List<decimal>>();

                    for (int i = 0; i < this.ColorsCount; i++)
                    {
                        this.SelectedColorList.Add(i, new List<decimal>() { 0 });
                    }
                }

                // Fallback for ColorsCount 0 or either list missing: one default colour and a
                // single key 0. When ColorsCount is positive and ColorList is not null, the
                // rebuild above stands.
                if (this.ColorsCount == 0 || this.SelectedColorList == null || this.ColorList == null)
                {
                    this.ColorList = new List<Color>();

                    this.ColorList.Add(Color.FromArgb(200, 221, 237));

                    this.SelectedColorList = new Dictionary<int, List<decimal>>();

                    this.SelectedColorList.Add(0, new List<decimal>() { 0 });
                }

                // Every non-null data source starts ListRowSelected and ListRowUnSelected as new
                // empty lists.
                this.listRowSelected = new ArrayList();

                this.listRowUnSelected = new ArrayList();

                #endregion ColorList

                // With no rows, the search label reset, the search and the summary update are all
                // skipped, and the label keeps its previous text.
                if (this.RowCount == 0) return;

                // نمایش فیلترهائی که در صفحه ردیف گزیده مي شود
                if (this.lblSearch != null)
                {
                    // The label is reset before DoSearching runs. Searching happens only when
                    // DoSearch is on and the grid is visible.
                    this.lblSearch.Text = "عدم فیلتر";
                    if (this.m_SetSearch && this.Visible)
                    {
                        this.DoSearching();
                    }
                }

                // DoDVListChang runs with GRIDVIEW whenever DoListChang holds an array, even an
                // empty one.
                if (this.DoListChang != null)
                {
                    this.DoDVListChang(EnGridSummaryCall.GRIDVIEW);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure quietly skips the remaining
                // steps.
                BLL.clsCommon.RecordErrorInFile(ex, this.getEncoding(), this.getCallingMethod());
            }
        }

        /// <summary>
        /// A data source that is not a DataTable makes the cast throw, and the catch logs it. With
        /// no rows, indexing row 0 also throws and is logged.
        /// </summary>
        private void Fennotro8DataGridView2_DataSourceChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                if (((DataTable)this.DataSource) == null) return;

                int i = 0;

                // Looks for the first column whose header text, with spaces removed, equals Key,
                // and makes that column's row-0 cell current. Spaces are stripped from the header
                // here but from Key in the cell test below.
                for (i = 0; i < this.Columns.Count; i++)
                {
                    if (this.Columns[i].HeaderText.Replace(" ", "") == this.Key)
                    {
                        this.CurrentCell = this[i, 0];
                        break;
                    }
                    // This test sits inside the loop and runs on every pass without a header
                    // match. Cell [0,0] becomes current as soon as its text equals Key without
                    // spaces, so a header match on a later column is reached only when [0,0] does
                    // not match.
                    if (this[0, 0].Value != null)
                    {
                        if (this[0, 0].Value.ToString() == this.Key.Replace(" ", ""))
                        {
                            this.CurrentCell = this[0, 0];
                            break;
                        }
                    }
                    if (i == this.Columns.Count)
                    {
                        this.Select();
                        if (this.Rows.Count > 0)
                        {
                            if (this.DisplayedRowCount(false) > 0)
                            {
                                this.CurrentCell = this[0, 0];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BLL.clsCommon.RecordErrorInFile(ex, this.getEncoding(), this.getCallingMethod());
            }
        }

        /// <summary>
        /// ResumeLayout(true) lays the grid out again at once after the theme is reapplied. Each
        /// size change leaves flagReSize false.
        /// </summary>
        private void Fennotro8DataGridView2_SizeChanged(object sender, EventArgs e)
        {
            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;

            this.ResumeLayout(true);

            this.flagReSize = false;
        }

        /// <summary>
        /// The ZStyle setter already calls GridSetStyles with false, and the next line calls it
        /// again with its default third argument, so each resize runs it twice.
        /// </summary>
        private void Fennotro8DataGridView2_Resize(object sender, EventArgs e)
        {
            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;

            this.GridSetStyles(this._ESetrr, this._currentUser);

            this.Invalidate();
            // Refresh and ResumeLayout run once, for the first column with a displayed width over
            // 1. If no column is on screen, neither runs.
            int j = 0;

            for (j = 0; j < this.Columns.Count; j++)
            {
                int x = this.GetColumnDisplayRectangle(j, false).Width;
                if (x > 1)
                {
                    this.Refresh();

                    this.ResumeLayout(true);

                    break;
                }

                x = 0;
            }
        }
        
        protected override void OnEnter(EventArgs e)
        {

            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;

            // Focus moves to the parent before base.OnEnter and back to the grid after it, then
            // the grid is selected. A grid without a parent throws here.
            this.Parent.Focus();

            base.OnEnter(e);

            this.Focus();

            this.Select();

            // Entry flags for amount editing are reset here. HotKeyEnter, NumberEntered,
            // DelEntered and BackEntered become true and PointEntered false, so a new entry starts
            // with no decimal point typed.
            this.HotKeyEnter = true;

            this.NumberEntered = true;

            this.PointEntered = false;

            this.DelEntered = true;

            this.BackEntered = true;
        }

        protected override void OnLeave(EventArgs e)
        {

            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;

            base.OnLeave(e);

            // Leaving clears the current cell and selection, so highlighted rows do not survive
            // loss of focus. Mono also raises Leave on the grid that keeps the focus (when its
            // window is activated); that is no leaving.
            if (this.Focused) return;

            this.CurrentCell = null;

            this.ClearSelection();
        }

        /// <summary>
        /// Runs before the grid's own key processing; returning true ends handling of the key
        /// there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.ZStyle == NewFennotro8DataGridView.GridStyle.FennotroTheme)
            {
                // F2 goes straight to OnKeyDown, which starts editing the current cell. With no
                // columns, the key is swallowed.
                if (keyData == Keys.F2)
                {
                    if (this.ColumnCount <= 0)
                        return true;

                    Keys key = Keys.F2;

                    var message = new Message();

                    message.Msg = 0x0100;  // WM_KEYDOWN 

                    message.WParam = (IntPtr)key;

                    ProcessKeyMessageEventArgs ProcessKey = new ProcessKeyMessageEventArgs(ref message);

                    this.OnKeyDown(new KeyEventArgs(key));

                    return true;
                }

                if (keyData == Keys.F8)
                {
                    try
                    {
                        // Returning false reports F8 as unhandled, so the usual key processing
                        // continues. A null lblSearch throws at the Parent check; the catch logs
                        // it and the key falls through to the checks below.
                        if (!this.m_SetSearch) return false;

                        if (this.lblSearch.Parent.Focused) return false;

                        // The break ends the loop after its first pass, so only cell [0,0] is
                        // considered, and it becomes current only if visible.
                        for (int i = 0; i < this.ColumnCount; i++)
                        {
                            if (this[i, 0].Visible)
                            {
                                this.CurrentCell = this[i, 0];
                            }

                            break;
                        }

                        // After SearchF8, a synthetic F2 goes to OnKeyDown so editing starts on
                        // the current cell.
                        this.SearchF8();

                        Keys key = Keys.F2;

                        var message = new Message();

                        message.Msg = 0x0100; // WM_KEYDOWN

                        message.WParam = (IntPtr)key;

                        var ProcessKey = new ProcessKeyMessageEventArgs(ref message);

                        this.OnKeyDown(new KeyEventArgs(key));

                        return true;
                    }
                    catch (Exception ex)
                    {
                        BLL.clsCommon.RecordErrorInFile(ex, this.getEncoding(), this.getCallingMethod());
                    }
                }
            }

            // Records whether a key below counts as handled. Any true value makes the method
            // return true, so the base never receives that key.
            bool CorrectKey = false;

            // Everything in this block applies only to an amount cell as InPriceEdit defines it,
            // which also means the current cell is not null.
            if (this.InPriceEdit())
            {
                if (this.ZStyle == NewFennotro8DataGridView.GridStyle.FennotroTheme)
                {
                    if (this.CurrentCell == null)
                        return true;

                    // With DoSort on, Tab is swallowed, so it does not move to the next cell.
                    if (this.m_SetSort == true && keyData == Keys.Tab)
                    {
                        CorrectKey = true;
                    }

                    // With DoFilter on, F3 is swallowed; the DefineKey built inside the try is not
                    // passed anywhere.
                    if (this.m_SetFilter == true && keyData == Keys.F3)
                    {
                        try
                        {
                            DefineKey objKeyDefineKey = new DefineKey();

                            objKeyDefineKey.Ctrl = false;

                            objKeyDefineKey.Alt = false;

                            objKeyDefineKey.Key = Keys.F3;
                        }
                        catch (Exception ex)
                        {
                            BLL.clsCommon.RecordErrorInFile(ex, this.getEncoding(), this.getCallingMethod());
                        }

                        CorrectKey = true;
                    }

                    // With DoFilter on, Enter is swallowed on amount cells, so OnKeyDown's Enter
                    // handling never sees it. The current row is marked selected only when both
                    // PressEnterGoToNextRow and AutoSelect are on.
                    if (this.m_SetFilter == true && keyData == Keys.Enter)
                    {
                        if (this.PressEnterGoToNextRow && this.AutoSelect)
                        {
                            this.CurrentRow.Selected = true;

                            if (this.RowBefore().Index != this.CurrentRow.Index)
                            {
                                this.CurrentRow.Selected = true;
                            }
                        }

                        CorrectKey = true;
                    }

                    // Ctrl+Up and Ctrl+Down each flip AutoSelect and move the current cell to the
                    // same column in the row returned by RowBefore or RowAfter.
                    if (this.DoCtrlUp == true && keyData == (Keys.Control | Keys.Up))
                    {
                        this.AutoSelect = !this.AutoSelect;

                        this.CurrentCell = this.RowBefore().Cells[this.CurrentCell.ColumnIndex];

                        CorrectKey = true;
                    }

                    if (this.DoCtrlDown == true && keyData == (Keys.Control | Keys.Down))
                    {
                        this.AutoSelect = !this.AutoSelect;

                        this.CurrentCell = this.RowAfter().Cells[this.CurrentCell.ColumnIndex];

                        CorrectKey = true;
                    }

                    // With RunCtrlA on, Ctrl+A selects every row. CorrectKey is still false for
                    // this key, because the checks before it test other keys, and Ctrl+A is not
                    // marked handled, so the base also receives it.
                    if (this.m_SetFilter == true && keyData == (Keys.Control | Keys.A))
                    {
                        if (!CorrectKey && this.RunCtrlA)
                        {
                            for (int i = 0; i < this.Rows.Count; i++)
                            {
                                this.Rows[i].Selected = true;
                            }
                        }
                    }

                    // Ctrl+Shift+A clears the selection of every selected row. It is not marked
                    // handled either, so the base still receives the key.
                    if (this.m_SetFilter == true && keyData == (Keys.Control | Keys.Shift | Keys.A))
                    {
                        for (int i = 0; i < this.Rows.Count; i++)
                        {
                            if (this.Rows[i].Selected) this.Rows[i].Selected = !this.Rows[i].Selected;
                        }
                    }

                    // Ctrl+Space matches two checks. The first marks it handled only when
                    // AutoSelect is on; the second, below, always calls selectRow and marks it
                    // handled while DoFilter is on.
                    if (this.m_SetFilter == true && keyData == (Keys.Control | Keys.Space))
                    {
                        if (this.AutoSelect)
                        {
                            CorrectKey = true;
                        }
                    }

                    // With DoCtrlUp on, Alt+S is swallowed on amount cells.
                    if (this.DoCtrlUp == true && keyData == (Keys.Alt | Keys.S))
                    {
                        CorrectKey = true;
                    }
                    if (this.m_SetFilter == true && keyData == (Keys.Control | Keys.Space))
                    {
                        this.selectRow();

                        CorrectKey = true;
                    }
                }
            }

            if (CorrectKey)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Nothing happens without a current user, an EnSetrr value and a current row.
            if (this._currentUser == null) return;

            if (this._ESetrr == null) return;

            if (this.CurrentRow == null || this.CurrentRow.Index < 0) return;

            // Starting at the current column, moves to higher column indexes past hidden or
            // read-only cells. If none is left, the keypress is left to the base handling already
            // done.
            int columnIndex = this.CurrentCell.ColumnIndex;

            while (!this[columnIndex, this.CurrentRow.Index].Visible || this[columnIndex, this.CurrentRow.Index].ReadOnly)
            {
                columnIndex++;

                if (columnIndex >= this.ColumnCount)
                {
                    return;
                }
            }

            // ============ بررسي شرط وجود در ليست کمبو و وجود در جدول ===================
            if (this.ListColumnProperties != null && !this.ListColumnProperties.Where(c => c.NonChangParameters.ColumnName == this.Columns[columnIndex].Name).Any())
            {
                return;
            }

            // The name falls back to the column found above but is replaced by the current cell's
            // column whenever a current cell exists. The skip above therefore only decides which
            // column the ListColumnProperties check looks at.
            string r_controlTag = this.Columns[columnIndex].Name;

            if (this.CurrentCell != null)
            {
                r_controlTag = this.CurrentCell.OwningColumn.Name;
            }

            // جدول فعلي 
            DataTable dt = (DataTable)this.DataSource;

            DataColumn drCurrent = null;

            // ستون درگیر ویرایش 
            drCurrent = dt.Columns[r_controlTag];

            // A column name with no matching DataTable column ends processing here.
            if (drCurrent == null) return;

            // For a String column whose ColumnType is عددی, Handled is set and KeyChar is shifted
            // up by 1728. Processing then continues to the numeric checks, which do not match a
            // String column.
            if (drCurrent.DataType == typeof(String))
            {
                if (this.ListColumnProperties.Any(x => x.NonChangParameters.ColumnName == drCurrent.ColumnName
                    && x.NonChangParameters.ColumnType == ColumnType.عددی))
                {
                    DataGridViewColumn targetC = this.Columns.Cast<DataGridViewColumn>().
                                  Where(z => z.Name == drCurrent.ColumnName).FirstOrDefault();
                    if (targetC != null)
                    {
                        e.Handled = true;

                        e.KeyChar = Convert.ToChar(e.KeyChar + 1728);
                    }
                }
            }

            // فقط برای ستون های عددی
            if (drCurrent.DataType == typeof(Int16) ||
                drCurrent.DataType == typeof(Int32) ||
                drCurrent.DataType == typeof(Int64) ||
                drCurrent.DataType == typeof(Decimal) ||
                drCurrent.DataType == typeof(Double) ||
                drCurrent.DataType == typeof(Single))
            {
                // The numeric-entry rules below apply only to columns of a numeric data type whose
                // ColumnType entry is عددی.
                if (this.ListColumnProperties.Any(x =>
                                                  x.NonChangParameters.ColumnName == drCurrent.ColumnName
                                                  && x.NonChangParameters.ColumnType == ColumnType.عددی))
                {
                    // While HotKeyEnter is false, every character is swallowed except codes 107
                    // and 111, code 109, and code 8 while BackEntered is set. The first three also
                    // refresh the Del/Back flags from the format; all of them return.
                    if (!this.HotKeyEnter)
                    {
                        e.Handled = true;

                        // براي جمع
                        if (e.KeyChar == (char)107 || e.KeyChar == 111)
                        {
                            e.Handled = false;
                            this.SetEditFlagsByFormat();
                            return;
                        }

                        // براي کم كردن
                        if (e.KeyChar == (char)109)
                        {
                            e.Handled = false;
                            this.SetEditFlagsByFormat();
                            return;
                        }

                        // اگر به کليد بک اسپيس فشار داده شد
                        if (e.KeyChar == (char)8 && this.BackEntered == true)
                        {
                            DataGridViewColumn targetC = this.Columns.Cast<DataGridViewColumn>().
                                                         Where(z => z.Name == drCurrent.ColumnName).FirstOrDefault();

                            if (targetC != null)
                            {
                                if (Convert.ToDouble(this.CurrentCell.Value) >= 999)
                                {
                                    e.KeyChar = (char)8;
                                }
                            }

                            e.Handled = false;
                        }

                        return;
                    }

                    // فشردن کليد دلت
                    if (e.KeyChar == (char)127 && this.DelEntered == true)
                    {
                        // An X2 template switches only this cell's own style to n0. The checks
                        // that follow still read the column template's format, not the cell's.
                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                        {
                            this.CurrentCell.Style.Format = "n0";
                        }

                        // For n0, n, p or X templates, a positive value is divided by 1000 and the
                        // key swallowed; for example, 25000 becomes 25. A zero or negative value,
                        // or any other format, swallows the key without changing the value.
                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n0")
                        {
                            if (Convert.ToDouble(this.CurrentCell.Value) > 0)
                            {
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) / 1000;

                                e.Handled = true;

                                return;
                            }
                        }

                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n")
                        {
                            if (Convert.ToDouble(this.CurrentCell.Value) > 0)
                            {
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) / 1000;

                                e.Handled = true;

                                return;
                            }
                        }

                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "p")
                        {
                            if (Convert.ToDouble(this.CurrentCell.Value) > 0)
                            {
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) / 1000;

                                e.Handled = true;

                                return;
                            }
                        }

                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X")
                        {
                            if (Convert.ToDouble(this.CurrentCell.Value) > 0)
                            {
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) / 1000;

                                e.Handled = true;

                                return;
                            }
                        }

                        e.Handled = true;

                        return;
                    }

                    // اگر کاراکتر عددي باشد
                    if (char.IsNumber(e.KeyChar) && this.NumberEntered)
                    {
                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n0")
                            || (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n")
                            || (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "p")
                            || (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X"))
                        {
                            if (Convert.ToDouble(this.CurrentCell.Value) > 0)
                            {
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) / 1000;

                                e.Handled = true;

                                return;
                            }

                            int value = 0;

                            int.TryParse(this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value.ToString(), out value);

                            string temp = value.ToString("X2");

                            if (temp.Length > 2 || value == 0)
                            {
                                temp = "     " + value.ToString("X");
                            }

                            this.CurrentCell.Value = string.Format("{0}{1}", temp, e.KeyChar.ToString());

                            this.CurrentCell.Style.Format = "X2";

                            // After this switch to X2, delete and backspace stop counting as
                            // allowed until a flag reset such as SetEditFlagsByFormat.
                            this.DelEntered = false;

                            this.BackEntered = false;

                            e.Handled = true;

                            return;
                        }

                        // An X2 template queues a Delete keystroke and then the digit through
                        // SendKeys to the focused control, and swallows the original press.
                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                        {
                            SendKeys.Send("{DEL}");

                            SendKeys.Send(e.KeyChar.ToString());

                            e.Handled = true;

                            return;
                        }
                    }

                    //  کليد اعشاري
                    if ((e.KeyChar == (char)46 && !this.PointEntered))
                    {
                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n0") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "p") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X"))
                        {
                            e.Handled = true;

                            this.CurrentCell.Value = string.Format("{0}{1}", this.CurrentCell.Value, string.Empty);

                            this.Do3Zero();

                            return;
                        }
                    }

                    //بزرگتر از 10 عدد بان کند
                    if ((e.KeyChar == (char)51) && this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                    {
                        this.DelEntered = false;

                        this.BackEntered = false;

                        e.Handled = false;

                        this.CurrentCell.Style.Format = "X";
                    }

                    //بزرگتر از 100 عدد بان کند
                    if ((e.KeyChar == (char)52) && this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                    {
                        this.DelEntered = false;

                        this.BackEntered = false;

                        this.CurrentCell.Style.Format = "p";

                        e.Handled = true;

                        e.KeyChar = (char)57;
                    }

                    //بزرگتر از 1000 عدد بان کند
                    if ((e.KeyChar == (char)53) && this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                    {
                        this.DelEntered = false;

                        this.BackEntered = false;

                        e.Handled = true;

                        e.KeyChar = (char)57;

                        this.CurrentCell.Style.Format = "n";
                    }

                    // On Enter, X2, n0 and n templates have their value rewritten as its text and
                    // the key swallowed.
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n0") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n"))
                        {
                            e.Handled = true;

                            this.CurrentCell.Value = string.Format("{0}{1}", this.CurrentCell.Value, string.Empty);
                        }

                        if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "p")
                        {
                            string outValue = this.CurrentCell.Value.ToString();

                            // This test is true for any text: it holds when a dot is present, and
                            // without a dot the inner conjunction is false. A p cell therefore
                            // gets three zeros queued by Do3Zero before its value is rewritten as
                            // text.
                            if ((outValue.Contains('.')) || !(outValue.Contains('.') && outValue.Length >= 4))
                            {
                                this.Do3Zero();
                            }
                            else
                            {
                                decimal outValueD = 0;

                                decimal.TryParse(outValue, out outValueD);

                                outValueD *= 1000;

                                this.CurrentCell.Value = outValueD;

                                this.CurrentCell.Style.Format = "n0";
                            }

                            e.Handled = true;

                            this.CurrentCell.Value = string.Format(
                                                                   "{0}{1}",
                                                                   this.CurrentCell.Value,
                                                                   string.Empty);
                        }

                        //بزرگتر از 1000 عدد بان کند
                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X"))
                        {
                            this.DelEntered = false;

                            this.BackEntered = false;

                            e.Handled = true;

                            e.KeyChar = (char)57;

                            this.CurrentCell.Style.Format = "n";
                        }
                    }

                    // اگر کاراکتر عددي باشد
                    if (char.IsNumber(e.KeyChar) && this.NumberEntered)
                    {
                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n0") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "n") ||
                            (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "p"))
                        {
                            this.PointEntered = true;

                            this.DelEntered = false;

                            this.BackEntered = false;

                            e.Handled = false;

                            if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X")
                            {
                                this.CurrentCell.Style.Format = "n0";
                            }

                            return;
                        }

                        if ((this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2"))
                        {
                            SendKeys.Send("{DEL}");
                        }
                        else
                        {
                            if ((decimal.Parse(this.CurrentCell.Value.ToString()) - Math.Truncate(decimal.Parse(this.CurrentCell.Value.ToString())) != (decimal)0.001))
                            {
                                SendKeys.Send("{DEL}");

                                SendKeys.Send("{DEL}");

                                SendKeys.Send("{DEL}");
                            }
                            else
                                this.PointEntered = true;
                        }

                        this.DelEntered = false;

                        this.BackEntered = false;

                        e.Handled = false;

                        return;
                    }

                    // Any other key on a عددی numeric column turns Del/Back back on and is
                    // swallowed.
                    this.BackEntered = true;

                    this.DelEntered = true;

                    e.Handled = true;
                }

                // Every numeric-typed column that did not return earlier, whether or not it is
                // marked عددی, ends with its Del/Back flags taken from the template format.
                this.SetEditFlagsByFormat();
            }
        
        }

        /// <summary>
        /// Keeps DelEntered and BackEntered in step with the column template format. X2 turns both
        /// off and every other format turns both on. A current cell must exist.
        /// </summary>
        private void SetEditFlagsByFormat()
        {
            if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
            {
                this.DelEntered = false;

                this.BackEntered = false;
            }
            else
            {
                this.BackEntered = true;

                this.DelEntered = true;
            }
        }

        /// <summary>
        /// The custom keys set cKeyEvent. When any of them fires, Del/Back are turned back on, the
        /// event is marked handled and base.OnKeyDown is skipped, so the grid's own handling of
        /// that key does not run.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool cKeyEvent = false;

            // F2 on an editable current cell starts editing with the text selected, then restores
            // the first displayed row so that starting the edit does not scroll the view.
            if (e.KeyCode == Keys.F2)
            {
                if (this.CurrentCell != null)
                {
                    if (!this.CurrentCell.ReadOnly)
                    {
                        int i = this.FirstDisplayedScrollingRowIndex;

                        int s = this.FirstDisplayedCell.RowIndex;

                        this.BeginEdit(true);

                        this.FirstDisplayedScrollingRowIndex = i;

                        return;
                    }
                }
            }

            // Home and End go to GoFirst and GoEnd only while DoEndHome is on, replacing the
            // grid's own Home/End movement.
            if (DoEndHome)
            {
                if (e.KeyCode == Keys.End)
                { this.GoEnd(); cKeyEvent = true; }

                if (e.KeyCode == Keys.Home)
                { this.GoFirst(); cKeyEvent = true; }
            }

            // While DoEnter is on, Enter calls GoNext in place of the grid's default Enter
            // handling.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.m_SetEnter)
                { this.GoNext(); cKeyEvent = true; }
            }
            
            // Outside amount cells, Ctrl+Space reaches here, since ProcessCmdKey consumes it only
            // for amount cells with DoFilter on.
            if ((e.Control) && (e.KeyCode == Keys.Space))
            {
                this.selectRow();

                cKeyEvent = true;
            }

            // On an amount cell, Shift+1, Alt+2, Alt+3 and Shift+4 append their digit to the
            // value's text, and Do3Zero then queues three zeros. Setting NumberEntered to false
            // turns off the digit handling in OnKeyPress.
            if (this.InPriceEdit())
            {
                if ((e.KeyCode == Keys.D1 && e.Modifiers == Keys.Shift))
                {
                    this.NumberEntered = false;

                    this.CurrentCell.Value = this.CurrentCell.Value + "1";

                    this.Do3Zero();

                    cKeyEvent = true;
                }

                if ((e.KeyCode == Keys.D2 && e.Modifiers == Keys.Alt))
                {
                    this.NumberEntered = false;

                    this.CurrentCell.Value = this.CurrentCell.Value + "2";

                    this.Do3Zero();

                    cKeyEvent = true;
                }

                if ((e.KeyCode == Keys.D3 && e.Modifiers == Keys.Alt))
                {
                    this.NumberEntered = false;

                    this.CurrentCell.Value = this.CurrentCell.Value + "3";

                    this.Do3Zero();

                    cKeyEvent = true;
                }

                if ((e.KeyCode == Keys.D4 && e.Modifiers == Keys.Shift))
                {
                    this.NumberEntered = false;

                    this.CurrentCell.Value = this.CurrentCell.Value + "4";

                    this.Do3Zero();

                    cKeyEvent = true;
                }
                // When NumberEntered and PointEntered are both set, Numpad Add first queues three
                // Delete keystrokes. An X2 template then queues two more Deletes, turns an empty
                // value into 1, prefixes the value with "0" and queues one more Delete. Any other
                // template multiplies the value by 1000, shows it as n0 and clears PointEntered;
                // for example, 2.5 becomes 2500.
                if ((e.KeyCode == Keys.Add))
                {
                    if (this.NumberEntered)
                    {
                        if (this.PointEntered)
                        {
                            SendKeys.Send("{DEL}");

                            SendKeys.Send("{DEL}");

                            SendKeys.Send("{DEL}");
                        }
                    }

                    if (this.CurrentCell.OwningColumn.CellTemplate.Style.Format == "X2")
                    {
                        SendKeys.Send("{DEL}");

                        SendKeys.Send("{DEL}");

                        if (string.IsNullOrEmpty(this.CurrentCell.Value.ToString()))
                        {
                            this.CurrentCell.Value = 1;
                        }

                        this.CurrentCell.Value = "0" + string.Format(
                                                                     "{0}{1}",
                                                                     this.CurrentCell.Value,
                                                                     string.Empty);

                        SendKeys.Send("{DEL}");
                    }
                    else
                    {
                        this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = Convert.ToDouble(this.CurrentCell.Value) * Math.Pow(10, 3);

                        this.CurrentCell.Style.Format = "n0";

                        this.PointEntered = false;
                    }

                    this.DelEntered = true;

                    this.BackEntered = true;

                    cKeyEvent = true;
                }
            }

            if (cKeyEvent == true)
            {
                this.DelEntered = true;

                this.BackEntered = true;

                e.Handled = true;

                return;
            }

            // Only keys not handled above reach here; the theme is reapplied through ZStyle before
            // base processing.
            this.ZStyle = NewFennotro8DataGridView.GridStyle.FennotroTheme;

            base.OnKeyDown(e);
        }

        #endregion

        #region Control

        #region MenuStrip

        /// <summary>
        /// Click handlers that InitializeComponent attaches to the strip's Excel, Word and
        /// field-order items; each just calls its export or settings method.
        /// </summary>
        private void MenuItemExcel_Click(object sender, EventArgs e)
        {
            this.ExportToExcel();
        }

        private void MenuItemWord_Click(object sender, EventArgs e)
        {
            this.ExportToWord();
        }

        private void MenuItemSetting_Click(object sender, EventArgs e)
        {
            this.ShowGridViewSettingForm();
        }

        #endregion MenuStrip 

        private void Fennotro8DataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Appends one DefineKey per enabled flag to the caller's list, in this fixed order: Home,
        /// End, Enter, F8, Tab, Ctrl+Space, Ctrl+A, Alt+A, Ctrl+W, Ctrl+E, Alt+S. Nothing checks
        /// for duplicates, so calling it twice on the same list adds each key twice. A null list
        /// throws at the first enabled Add.
        /// </summary>
        internal void AddDefaultKey(
            List<DefineKey> lstDefineKey,
            bool AddHome = true,
            bool AddEnd = true,
            bool AddEnter = true,
            bool AddF8 = true,
            bool AddTab = true,
            bool AddCtrlSpace = true,
            bool AddCtrlA = true,
            bool AddAltA = true,
            bool AddCtrlW = true,
            bool AddCtrlE = true,
            bool AddAltS = true)
        {
            if (AddHome)
            {
                DefineKey objKeyDefineKey1 = new DefineKey();
                objKeyDefineKey1.Ctrl = false;
                objKeyDefineKey1.Alt = false;
                objKeyDefineKey1.Key = Keys.Home;
                lstDefineKey.Add(objKeyDefineKey1);
            }

            if (AddEnd)
            {
                DefineKey objKeyDefineKey2 = new DefineKey();
                objKeyDefineKey2.Ctrl = false;
                objKeyDefineKey2.Alt = false;
                objKeyDefineKey2.Key = Keys.End;
                lstDefineKey.Add(objKeyDefineKey2);
            }

            if (AddEnter)
            {
                DefineKey objKeyDefineKey4 = new DefineKey();
                objKeyDefineKey4.Ctrl = false;
                objKeyDefineKey4.Alt = false;
                objKeyDefineKey4.Key = Keys.Enter;
                lstDefineKey.Add(objKeyDefineKey4);
            }

            if (AddF8)
            {
                DefineKey objKeyDefineKey = new DefineKey();
                objKeyDefineKey.Ctrl = false;
                objKeyDefineKey.Alt = false;
                objKeyDefineKey.Key = Keys.F8;
                lstDefineKey.Add(objKeyDefineKey);
            }

            if (AddTab)
            {
                DefineKey objKeyDefineKey5 = new DefineKey();
                objKeyDefineKey5.Ctrl = false;
                objKeyDefineKey5.Alt = false;
                objKeyDefineKey5.Key = Keys.Tab;
                lstDefineKey.Add(objKeyDefineKey5);
            }

            if (AddCtrlSpace)
            {
                DefineKey objKeyDefineKey32 = new DefineKey();
                objKeyDefineKey32.Ctrl = true;
                objKeyDefineKey32.Alt = false;
                objKeyDefineKey32.Key = Keys.Space;
                lstDefineKey.Add(objKeyDefineKey32);
            }

            if (AddCtrlA)
            {
                DefineKey objKeyDefineKey33 = new DefineKey();
                objKeyDefineKey33.Ctrl = true;
                objKeyDefineKey33.Alt = false;
                objKeyDefineKey33.Key = Keys.A;
                lstDefineKey.Add(objKeyDefineKey33);
            }

            if (AddAltA)
            {
                DefineKey objKeyDefineKey71 = new DefineKey();
                objKeyDefineKey71.Ctrl = false;
                objKeyDefineKey71.Alt = true;
                objKeyDefineKey71.Key = Keys.A;
                lstDefineKey.Add(objKeyDefineKey71);
            }

            if (AddCtrlW)
            {
                DefineKey objKeyDefineKey7 = new DefineKey();
                objKeyDefineKey7.Ctrl = true;
                objKeyDefineKey7.Alt = false;
                objKeyDefineKey7.Key = Keys.W;
                lstDefineKey.Add(objKeyDefineKey7);
            }

            if (AddCtrlE)
            {
                DefineKey objKeyDefineKey8 = new DefineKey();
                objKeyDefineKey8.Ctrl = true;
                objKeyDefineKey8.Alt = false;
                objKeyDefineKey8.Key = Keys.E;
                lstDefineKey.Add(objKeyDefineKey8);
            }

            if (AddAltS)
            {
                DefineKey objKeyDefineKey91 = new DefineKey();
                objKeyDefineKey91.Ctrl = false;
                objKeyDefineKey91.Alt = true;
                objKeyDefineKey91.Key = Keys.S;
                lstDefineKey.Add(objKeyDefineKey91);
            }
        }

        /// <summary>
        /// The grid reuses its editing control between edits, so each handler is removed before
        /// being added again. This leaves exactly one subscription of each on a text box, however
        /// many edits open it.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);

            if (e.Control is TextBox)
            {
                e.Control.Enter -= new EventHandler(Control_Enter);
                e.Control.Enter += new EventHandler(Control_Enter);

                e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);

                e.Control.KeyDown -= new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
                e.Control.KeyDown += new System.Windows.Forms.KeyEventHandler(Control_KeyDown);

                e.Control.TextChanged -= new EventHandler(Control_TextChanged);
                e.Control.TextChanged += new EventHandler(Control_TextChanged);
            }
        }

        void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {

                // Walks up from the text box until it reaches a control whose parent is a
                // DataGridView, then detaches this handler from that grid's KeyDown.
                Control oe = ((TextBox)sender);

                while (oe.Parent as DataGridView == null)
                {
                    oe = oe.Parent;
                }

                if (oe.Parent is DataGridView)
                {
                    ((DataGridView)oe.Parent).KeyDown -= new System.Windows.Forms.KeyEventHandler(Control_KeyDown);
                }
                ((TextBox)sender).TextAlign = HorizontalAlignment.Left;

                // PointEntered is set before the text is reformatted, so OnKeyPress treats the
                // entry as already having its decimal part.
                this.PointEntered = true;

                switch (Convert.ToString(((TextBox)sender).Tag))
                {
                    // Pads to 15 characters, right-aligned, with the caret at 13. For example,
                    // "25" becomes 13 spaces plus "25"; the cell keeps the amount entered, "25".
                    case "2":
                        {
                            ((TextBox)sender).Text = string.Format("{0,15}", ((TextBox)sender).Text);

                            ((TextBox)sender).SelectionStart = 13;

                            ((TextBox)sender).SelectionLength = 0;

                            if (e.KeyValue != (uint)00)
                                this.CurrentRow.Cells[this.CurrentCell.ColumnIndex].Value = ((TextBox)sender).Text.Trim();

                            break;
                        }
                    // Pads the text to nine characters, right-aligned, after five leading spaces,
                    // with the caret at 9. For example, "25" becomes twelve spaces and "25", 14
                    // characters in all.
                    case "X":
                        {
                            int kj99 = ((TextBox)sender).Text.Length;
                            ((TextBox)sender).Text = string.Format("     {0,9}", ((TextBox)sender).Text);

                            ((TextBox)sender).SelectionStart = 9;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    // Pads the text to nine characters after ten leading spaces, with the caret at
                    // 11. For example, "25" becomes seventeen spaces and "25", 19 characters in
                    // all.
                    case "p":
                        {
                            ((TextBox)sender).Text = string.Format("          {0,9}", ((TextBox)sender).Text);

                            ((TextBox)sender).SelectionStart = 11;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    // For n, only the selection length is cleared, and the caret stays where it
                    // was.
                    case "n":
                        {
                            int dkdj88 = ((TextBox)sender).SelectionStart;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    case "n0":
                        {
                            string oo88 = ((TextBox)sender).Text.Replace(",", "");

                            ((TextBox)sender).Text = string.Format("{0:n0}", Convert.ToDouble(oo88));

                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Places the caret when the editing box gets focus: at the start for "2", at 9 for X, at
        /// 11 for p, and before the last character for n. For n0 the text is regrouped as in
        /// Control_KeyDown.
        /// </summary>
        void Control_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).TextAlign = HorizontalAlignment.Left;

                switch (Convert.ToString(((TextBox)sender).Tag))
                {
                    case "2":
                        {
                            ((TextBox)sender).SelectionStart = 0;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    case "X":
                        {
                            ((TextBox)sender).SelectionStart = 9;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    case "p":
                        {
                            ((TextBox)sender).SelectionStart = 11;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    case "n":
                        {
                            int ddd = ((TextBox)sender).Text.Length - 1;

                            ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length - 1;

                            ((TextBox)sender).SelectionLength = 0;

                            break;
                        }
                    case "n0":
                        {
                            string oo = ((TextBox)sender).Text.Replace(",", "");

                            ((TextBox)sender).Text = string.Format("{0:n0}", Convert.ToDouble(oo));

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// A cell counts as an amount cell only when it has its own style and its Tag text is 2, X,
        /// p, n or n0. These are the same values Control_Enter and Control_KeyDown switch on for
        /// the editing text box's Tag.
        /// </summary>
        private bool InPriceEdit()
        {
            if (this.CurrentCell == null) return false;

            if (this.CurrentCell.HasStyle == false) return false;

            if (this.CurrentCell.Tag == null)
            {
                return false;
            }

            if (this.CurrentCell.Tag.ToString() == "2" || this.CurrentCell.Tag.ToString() == "X" ||
                this.CurrentCell.Tag.ToString() == "p" || this.CurrentCell.Tag.ToString() == "n" ||
                this.CurrentCell.Tag.ToString() == "n0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queues three '0' keystrokes through SendKeys to the focused control; Send does not wait
        /// for them to be handled. It then turns Del and Back off, so the delete and backspace
        /// branches of OnKeyPress stay inactive until a flag reset.
        /// </summary>
        private void Do3Zero()
        {
            for (int i = 0; i < 3; i++)
            {
                SendKeys.Send("0");
            }

            this.DelEntered = false;

            this.BackEntered = false;
            
        }

        void Control_TextChanged(object sender, EventArgs e)
        {
        }

        #region Menu for Execl and word

        private void setMenuVisible()
        {
        }
        #endregion

        #endregion
    }
}
