/*
 * Browse grid over the data returned by RelationMaliatHoghoughRiz.GetTable(), showing a code
 * column and a name column. A bubble bar drives it with insert, edit, search, delete, first-row,
 * last-row and exit actions. Load builds the columns, binds the data, registers keyboard shortcuts
 * and makes the grid read-only outside Browse and Edit modes. Shown then hands the recently added
 * code to the grid and fetches. After the delete dialog closes, the grid is rebound to a fresh
 * GetTable() result and fetched again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex
{
    public partial class BrowseRelationMaliatHoghoughRiz : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Amin8DataGridView dgv;
        private UserControls.UCLabel labMonth;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;

        public BrowseRelationMaliatHoghoughRiz(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            this.ApplyLanguage();
        }

        private void BrowseRelationMaliatHoghoughRiz_Load(object sender, EventArgs e)
        {
            // Buttons[0] is also the Enter target in DefineKey, and the key handler checks
            // Enabled, so without Professional privilege both the button and the Enter key are
            // inactive.
            amin8BubbleBar1.Buttons[0].Enabled = circumstancePreviledgeEditor(Previledgetype.Professional);

            // The code column is left-aligned, 50 wide and limited to 3 characters; the name
            // column is right-aligned, 495 wide and allows up to 250 characters. Both names are
            // the table name plus a suffix, and DoEdit and DoDelete look up the code cell by that
            // same name.
            DataGridTextColumn pColEmpCode = new DataGridTextColumn() { Name = Databasetable.RelationMaliatHoghoughRiz + dt01.Code, DataField = Databasetable.RelationMaliatHoghoughRiz + dt01.Code, Width = 50, HasBorder = true, IsLock = true, HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter, TextboxTextAlignment = HorizontalAlignment.Left, sortorder = 0, MaxInputChar = 3 },
                pColMaliatHoghoughRiz = new DataGridTextColumn() { Name = Databasetable.RelationMaliatHoghoughRiz + "Name", DataField = Databasetable.RelationMaliatHoghoughRiz + "Name", Width = 495, HasBorder = true, IsLock = true, HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleRight, TextboxTextAlignment = HorizontalAlignment.Right, sortorder = 1, MaxInputChar = 250, ReadOnly = false };
            dgv.Columns.Add(pColEmpCode);
            dgv.Columns.Add(pColMaliatHoghoughRiz);
            dgv.DataSource = new BindingSource { DataSource = RelationMaliatHoghoughRiz.GetTable() };

            dgv.DisplayColumnNamesInHeader = true;
            DefineKey();

            // Any other mode, such as Insert or Delete, leaves the grid read-only.
            if (_ESetrr != EnSetrr.Browse && _ESetrr != EnSetrr.Edit)
                dgv.ReadOnly = true;
        }

        private void BrowseRelationMaliatHoghoughRiz_Shown(object sender, EventArgs e)
        {
            // The code is given to the grid before Fetch is called.
            dgv.RecentlyAddCode = this._RecentlyAddedCode;
            dgv.Fetch();
        }

        /// <summary>Adds a relation (F2 edits the current one, F3 searches the rows).</summary>
        private void DoEnter()
        {
            // Insert mode receives an empty code string.
            ShowRelation(EnSetrr.Insert, "");
        }

        private void DoEdit()
        {
            // Nothing happens when there is no current row.
            if (dgv.CurrentDataRow != null)
                ShowRelation(EnSetrr.Edit, dgv.CurrentDataRow.Cells[Databasetable.RelationMaliatHoghoughRiz + dt01.Code].Value.ToString());
        }

        private void DoDelete()
        {
            if (dgv.CurrentDataRow == null)
                return;

            ___EditRelationMaliatHoghoghRiz outitem;
            outitem = ___EditRelationMaliatHoghoghRiz.GetEditRelationMaliatHoghoghRiz(_LCurrentUser, EnSetrr.Delete, dgv.CurrentDataRow.Cells[Databasetable.RelationMaliatHoghoughRiz + dt01.Code].Value.ToString());
            // ShowDialog is modal, so the rebinding below runs only after the dialog closes.
            outitem.ShowDialog();
            dgv.DataSource = new BindingSource { DataSource = RelationMaliatHoghoughRiz.GetTable() };
            // The dialog's RecentlyAddCode is stored on both the form and the grid before Fetch,
            // and it is read before the dialog is disposed.
            dgv.RecentlyAddCode = _RecentlyAddedCode = outitem == null ? _RecentlyAddedCode : outitem.RecentlyAddCode;
            dgv.Fetch();
            outitem.Dispose();

        }

        private void DoHome()
        {
            dgv.TableToFirst();
        }

        private void DoEnd()
        {
            dgv.TableToLast();
        }

        private void DoExit()
        {
            Close();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.ButtonName)
            {
                case BubbleButton.BtnEnter: DoEnter(); break;
                case BubbleButton.BtnEdit: DoEdit(); break;
                case BubbleButton.BtnSearch: dgv.SearchForm(); break;
                case BubbleButton.BtnDelete: DoDelete(); break;
                case BubbleButton.BtnHome: DoHome(); break;
                case BubbleButton.BtnEnd: DoEnd(); break;
                case BubbleButton.BtnExit: DoExit(); break;
            }
        }

        private void DefineKey()
        {
            // Keys map to button indexes (Enter 0, F3 1, F2 2, F5 3, Home 4, End 5, Escape 6), so
            // the order of amin8BubbleBar1's buttons decides which action each key triggers.
            Dictionary<Keys, BaseItem> pkey = new Dictionary<Keys, BaseItem>();
            pkey.Add(Keys.Enter, amin8BubbleBar1.Buttons[0]);
            pkey.Add(Keys.F2, amin8BubbleBar1.Buttons[2]);
            pkey.Add(Keys.F3, amin8BubbleBar1.Buttons[1]);
            pkey.Add(Keys.F5, amin8BubbleBar1.Buttons[3]);

            pkey.Add(Keys.Home, amin8BubbleBar1.Buttons[4]);
            pkey.Add(Keys.End, amin8BubbleBar1.Buttons[5]);
            pkey.Add(Keys.Escape, amin8BubbleBar1.Buttons[6]);

            // KeyPreview lets the form see keys even while the grid has focus. Each call adds
            // another KeyUp handler, so this runs once, from Load.
            this.KeyPreview = true;
            this.KeyUp += delegate (object _sndr, KeyEventArgs _e)
            {
                // Unmapped keys and keys whose button is disabled are ignored.
                if (pkey.ContainsKey(_e.KeyCode) && pkey[_e.KeyCode].Enabled)
                    pkey[_e.KeyCode].PerformClick();
            };
        }

        private void fetch()
        {

            // Text that does not parse as a long leaves the selection unchanged.
            if (long.TryParse(this._RecentlyAddedCode, out long result))
            {
                // Counts the leading rows whose code is below the recent code, which assumes rows
                // are sorted ascending and Cells[0] holds a boxed long. Example: with codes 1, 3,
                // 7 and recent code 5, i is 2 and row 7 is selected. With recent code 9, i is 3,
                // equal to the row count, so nothing is selected.
                int i = dgv.Rows.OfType<DataGridRow>().TakeWhile(p => !((long)(p.Cells[0].Value) >= result)).Count();
                if (i < dgv.Rows.Count)
                    dgv.CurrentCell = dgv.Rows[i].Cells[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
