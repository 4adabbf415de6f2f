using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's table layout. SetColumnsTableLayout sets its columns' widths in percent.
    /// </summary>
    public class UCTableLayoutPanel : TableLayoutPanel
    {
        public UCTableLayoutPanel()
        {
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>Gives the table one column for each width, as a percent of its width.</summary>
        public void SetColumnsTableLayout(List<int> percents)
        {
            ColumnStyles.Clear();
            ColumnCount = percents.Count;
            foreach (int percent in percents)
                ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
        }

        /// <summary>Lets the control span every column of its row, or only its own.</summary>
        public void SetMergeColumn(Control control, bool merge)
        {
            SetColumn(control, 0);
            SetColumnSpan(control, merge ? Math.Max(1, ColumnCount) : 1);
        }

        public TabGradientStyle GradientStyle { get; set; }

        public Color BackColor2 { get; set; }
        public Color BorderColor1 { get; set; }
        public Color BorderColor2 { get; set; }
        public float BorderHeight1 { get; set; }
        public float BorderHeight2 { get; set; }
        public float BorderWidth1 { get; set; }
        public float BorderWidth2 { get; set; }
        public int BottomLeft { get; set; }
        public float ColumnWitdh { get; set; }
        public float ColumnWitdh2 { get; set; }
        public float ColumnWitdh3 { get; set; }
        public float ColumnWitdh4 { get; set; }
        public int CornerRadius { get; set; }
        public int CurrentQuidity { get; set; }
        public int GradientWidth { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public Color ImageTransparentColor { get; set; }
        public string KeyThis { get; set; }
        public float RowHigh { get; set; }
        public bool RtlTable { get; set; }
        public bool ShowBorder { get; set; }
    
        public int CurrentRow { get; set; }

        /// <summary>What the panel's inputs are for: adding a record or editing one.</summary>
        public Utilities.TableMode Tableenum { get; set; }

        /// <summary>The input that has the focus; setting it gives that input the focus.</summary>
        public Control ActiveControl
        {
            get { return activeControl; }
            set { activeControl = value; value?.Focus(); }
        }
        private Control activeControl;

        /// <summary>Raised when one of the panel's inputs gets the focus; container is that input.</summary>
        public event LocalGotFocusEventHandler GetFocus;

        /// <summary>Raised when the focus leaves the panel.</summary>
        public event LocalLooseFocusEventHandler LooseFocus;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Enter += (sender, args) => GetFocus?.Invoke(this, new GetFocusEventArgs((Control)sender));
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            LooseFocus?.Invoke(this, new LooseFocusEventArgs());
        }

        /// <summary>The panel's control at that place.</summary>
        public Control this[int index]
        {
            get { return Controls[index]; }
        }

        /// <summary>The control whose colours the panel takes.</summary>
        public Control ControlForColor { get; set; }

        // sales2: purchase/sale report dialog: the panel's place in the screen's tab order, the column its controls start to span from, the decimals its numbers show
        public int TabNumber { get; set; }
        public int StartColSpan { get; set; }
        public int CountDecimal { get; set; }

        // g2: the summary of quantities per goods: each label of the panel whose Tag names a column of the grid shows
        // the sum of that column over the grid's visible rows
        public void FindSumFromGridUran(DataGridView grid)
        {
            foreach (Control label in Controls)
            {
                string name = label.Tag as string;
                if (string.IsNullOrEmpty(name) || !grid.Columns.Contains(name))
                    continue;
                decimal sum = 0;
                foreach (DataGridViewRow row in grid.Rows)
                    if (row.Visible && !row.IsNewRow && row.Cells[name].Value != null && row.Cells[name].Value != DBNull.Value)
                        sum += Convert.ToDecimal(row.Cells[name].Value);
                label.Text = Utilities.GlobalSubs.Comma(sum.ToString());
            }
        }
    }

    public delegate void LocalGotFocusEventHandler(object sender, GetFocusEventArgs e);
    public delegate void LocalLooseFocusEventHandler(object sender, LooseFocusEventArgs e);

    /// <summary>The input of a panel that got the focus.</summary>
    public class GetFocusEventArgs : EventArgs
    {
        public GetFocusEventArgs(Control container) { this.container = container; }
        public readonly Control container;
    }

    /// <summary>The focus has left a panel.</summary>
    public class LooseFocusEventArgs : EventArgs
    {
    }
}

namespace Utilities
{
    /// <summary>What a panel's inputs are for: adding a record or editing one.</summary>
    public enum TableMode { Add, Edit }
}
