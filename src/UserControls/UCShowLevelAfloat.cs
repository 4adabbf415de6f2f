/*
 * Shows a list of items as a grid of equal-sized buttons in a floating panel and reports the
 * chosen button by its position. Setting DataSource, directly or through DataBinder, rebuilds
 * every button and resizes the control from the item count, the button size and the column count.
 * ShowFloat then places the panel on a host control. A click sets SelectedIndex, which raises
 * SelectedIndexChanged, and hides the panel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// A panel of buttons, one for each item of its DataSource (shown by the item's text), laid out in
    /// ColumnCountLevelPanel columns. ShowFloat shows it over a screen; choosing a button sets
    /// SelectedIndex and hides the panel.
    /// </summary>
    public class UCShowLevelAfloat : UserControl
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();
        private object dataSource;
        /// <summary>
        /// This stays at -1 until a button is chosen.
        /// </summary>
        private int selectedIndex = -1;

        public UCShowLevelAfloat()
        {
            RightToLeft = RightToLeft.Yes;
            BorderStyle = BorderStyle.FixedSingle;
            buttons.Dock = DockStyle.Fill;
            buttons.AutoScroll = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Controls.Add(buttons);
        }

        public event EventHandler SelectedIndexChanged;

        public Size ButtonsSize { get; set; } = new Size(40, 40);

        public int ColumnCountLevelPanel { get; set; } = 10;

        public int RowCountLevelPanel { get; set; } = 1;

        /// <summary>
        /// MaxHeightForm and MaxWidthForm cap the control's size; zero or less means no cap.
        /// </summary>
        public int MaxHeightForm { get; set; }

        public int MaxWidthForm { get; set; }

        public Image ImageLevelPanel
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Every assignment rebuilds the buttons, so ButtonsSize, ColumnCountLevelPanel,
                // RowCountLevelPanel and the caps must be set before the source for them to take
                // effect.
                Fill();
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // The event fires only on a change, so clicking the button already chosen hides
                // the panel without raising it.
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the panel over the control at the location, in front of its other controls.</summary>
        public void ShowFloat(Control owner, Point location)
        {
            // Controls.Add moves the panel from any previous parent to owner.
            if (Parent != owner)
                owner.Controls.Add(this);
            Location = location;
            Visible = true;
            BringToFront();
        }

        /// <summary>Shows the items of the source, and shows them again whenever the source changes.</summary>
        public void DataBinder(BindingSource source)
        {
            if (source == null)
                return;
            // Each refresh copies the source's current items into a new List and assigns it, which
            // rebuilds all the buttons.
            EventHandler show = (s, e) => DataSource = source.List.Cast<object>().ToList();
            source.DataSourceChanged += show;
            source.ListChanged += (s, e) => show(s, e);
            show(source, EventArgs.Empty);
        }

        private void Fill()
        {
            buttons.SuspendLayout();
            buttons.Controls.Clear();
            IEnumerable items = dataSource as IEnumerable;
            int count = 0;
            // A string is skipped even though it is enumerable, so it never becomes one button per
            // character.
            if (items != null && !(dataSource is string))
            {
                foreach (object item in items)
                {
                    // The index is copied into a local for each item so that each click handler
                    // keeps its own position.
                    int index = count++;
                    var button = new Button { Text = Convert.ToString(item), Size = ButtonsSize, Tag = item };
                    button.Click += (s, e) =>
                    {
                        SelectedIndex = index;
                        Visible = false;
                    };
                    buttons.Controls.Add(button);
                }
            }
            // Worked size: 25 items with 10 columns and 40×40 buttons give 10 columns, 3 rows
            // ((25+9)/10), a width of 10×46+8=468 and a height of 3×46+8=146. An empty source
            // still gives one column and at least RowCountLevelPanel rows.
            int columns = Math.Max(1, Math.Min(ColumnCountLevelPanel, Math.Max(1, count)));
            int rows = Math.Max(RowCountLevelPanel, (count + columns - 1) / columns);
            int width = columns * (ButtonsSize.Width + 6) + 8;
            int height = rows * (ButtonsSize.Height + 6) + 8;
            // Beyond a cap the control is cut to it, and the inner panel's AutoScroll reaches the
            // hidden buttons.
            Size = new Size(MaxWidthForm > 0 ? Math.Min(width, MaxWidthForm) : width, MaxHeightForm > 0 ? Math.Min(height, MaxHeightForm) : height);
            buttons.ResumeLayout();
        }
    }
}
