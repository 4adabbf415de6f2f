/*
 * Two dialogs used by an account's entry screens. SelectAllLevel loads the entries of floating
 * levels 0 to 2 for the current user and shows each level as a column of check boxes. Its
 * properties read the ticks afresh on every call, so they report whatever state the boxes were
 * left in. frmAddHesabBankAccount binds the bank-account list it is given, or a new empty one, to
 * an editable grid. The same list object is what it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The detail dialogs of an account's entry screens.</summary>
    public static class frmDetailbase
    {
        /// <summary>
        /// Chooses the entries of the three floating levels for an account: the ticked entries of each level;
        /// a level with none ticked is not chosen (None), else chosen by its entries (SelByLevel).
        /// </summary>
        public class SelectAllLevel : Amin8Form
        {
            /// <summary>
            /// One box per floating level; index i is the level passed to clsLevelAfloat(i).
            /// </summary>
            readonly CheckedListBox[] lists = new CheckedListBox[3];
            readonly List<ViewLevelAfloatHesabTitle>[] entries = new List<ViewLevelAfloatHesabTitle>[3];

            /// <summary>
            /// The constructor is private, so this factory is the only way to create the dialog.
            /// </summary>
            public static SelectAllLevel GetfrmDetailbaseSelectAllLevel(EnSetrr pESetrr, EventTypes eventType)
            {
                return new SelectAllLevel(pESetrr);
            }

            SelectAllLevel(EnSetrr pESetrr)
                : base(pESetrr, Program.User)
            {
                Text = "سطوح شناور حساب";
                RightToLeft = RightToLeft.Yes;
                ClientSize = new Size(560, 300);
                StartPosition = FormStartPosition.CenterParent;
                var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
                for (int i = 0; i < 3; i++)
                {
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
                    // The entries are loaded for the current user's Id, or for 0 when no user is
                    // logged in.
                    entries[i] = new clsLevelAfloat(i).LoadData(Program.User == null ? 0 : Program.User.Id);
                    // CheckOnClick ticks an entry with a single click, and DisplayMember shows
                    // each entry's Value property.
                    lists[i] = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Value" };
                    lists[i].Items.AddRange(entries[i].Cast<object>().ToArray());
                    // Each level takes column i: its caption, for example "سطح 2" for i = 1, in
                    // row 0 and its list in row 1.
                    table.Controls.Add(new Label { Text = "سطح " + (i + 1), AutoSize = true }, i, 0);
                    table.Controls.Add(lists[i], i, 1);
                }
                var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
                // Each button's DialogResult closes the dialog with that result when clicked.
                var ok = new Button { Text = "تایید", Location = new Point(460, 6), DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "انصراف", Location = new Point(370, 6), DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                Controls.Add(table);
                Controls.Add(buttons);
                AcceptButton = ok;
                CancelButton = cancel;
            }

            /// <summary>
            /// Builds a new list from the boxes' CheckedItems on every call, so each caller gets
            /// its own copy in tick order.
            /// </summary>
            List<ViewLevelAfloatHesabTitle> Ticked(int level)
            {
                return lists[level].CheckedItems.Cast<ViewLevelAfloatHesabTitle>().ToList();
            }

            /// <summary>
            /// For example, with two entries ticked in level 2 and none in level 1, SelectedLevel2
            /// is SelByLevel and ListViewLevelAfloatHesabTitleL2 holds those two, while
            /// SelectedLevel1 is None and its list is empty.
            /// </summary>
            public EnSelModeLevel SelectedLevel1 { get { return Ticked(0).Count > 0 ? EnSelModeLevel.SelByLevel : EnSelModeLevel.None; } }
            public EnSelModeLevel SelectedLevel2 { get { return Ticked(1).Count > 0 ? EnSelModeLevel.SelByLevel : EnSelModeLevel.None; } }
            public EnSelModeLevel SelectedLevel3 { get { return Ticked(2).Count > 0 ? EnSelModeLevel.SelByLevel : EnSelModeLevel.None; } }
            public List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL1 { get { return Ticked(0); } }
            public List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL2 { get { return Ticked(1); } }
            public List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitleL3 { get { return Ticked(2); } }
        }
    }

    /// <summary>The bank accounts of an account: the list given, returned with OK as the account's bank accounts.</summary>
    public class frmAddHesabBankAccount : Amin8Form
    {
        public static frmAddHesabBankAccount GetfrmAddHesabBankAccount(EnSetrr pESetrr, List<hesabbankaccount> list)
        {
            return new frmAddHesabBankAccount(pESetrr, list);
        }

        frmAddHesabBankAccount(EnSetrr pESetrr, List<hesabbankaccount> list)
            : base(pESetrr, Program.User)
        {
            // A null list is replaced by an empty one, so the property is never null and the grid
            // always has a source.
            ListAddHesabBankAccount = list ?? new List<hesabbankaccount>();
            Text = "حساب های بانکی";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            // The grid edits the caller's list through a BindingSource, so changes land in the
            // same object that ListAddHesabBankAccount returns.
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = new BindingSource { DataSource = ListAddHesabBankAccount }, AllowUserToAddRows = true };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            var ok = new Button { Text = "تایید", Location = new Point(320, 6), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "انصراف", Location = new Point(230, 6), DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        public List<hesabbankaccount> ListAddHesabBankAccount { get; private set; }
    }
}
