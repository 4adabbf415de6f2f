using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    // The barcode import from Excel (frmImportBarcode): its grids' look and its window of messages' steps.

    /// <summary>The look the import screens give their grids (the number names the grid; all look alike).</summary>
    public class DGVStyle
    {
        public void LoadStyle(DataGridView grid, int style)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToAddRows = false;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }
    }

    /// <summary>
    /// A small window of the steps of an import's messages: previous, next, leave, and show the messages; the caller
    /// hides the buttons it doesn't offer.
    /// </summary>
    public class ShowMessage
    {
        private readonly IWin32Window owner;

        public ShowMessage(IWin32Window owner, DataBaseControlers.user currentUser)
        {
            this.owner = owner;
        }

        public bool PreVisible { get; set; } = true;
        public bool NextVisible { get; set; } = true;
        public bool ExitVisible { get; set; } = true;

        public void ShowMessageKey(string title, Action pre, Action next, Action exit, Action show, Action<ShowMessage> configure)
        {
            configure?.Invoke(this);
            using (var window = new Form { Text = title, RightToLeft = RightToLeft.Yes, RightToLeftLayout = true, StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 44) })
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
                Action chosen = null;
                void Add(string text, bool visible, Action action)
                {
                    if (!visible)
                        return;
                    var button = new Button { Text = text, AutoSize = true };
                    button.Click += (s, e) => { chosen = action; window.Close(); };
                    buttons.Controls.Add(button);
                }
                Add("قبلی", PreVisible, pre);
                Add("بعدی", NextVisible, next);
                Add("خروج", ExitVisible, exit);
                Add("پیام ها", true, show);
                window.Controls.Add(buttons);
                window.ShowDialog(owner);
                chosen?.Invoke();
            }
        }
    }
}
