/*
 * Shows the price-list records in a grid where rows can be ticked, searched, sorted, printed,
 * exported and bulk-deleted. On Shown, fetch reads the records whose select flag is false into a
 * new Amin8BindingList, binds it through the BindingSource, and the grid is then sorted by
 * IDPriceList descending. That list, AListPriceList, is the shared state: search filters it, sort
 * reorders it, print reads it and Evaluate removes entries from it. F7 and F5 are registered
 * through DefineKey at load. The other shortcuts are decoded in the KeyDown and KeyUp handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using DataBaseControlers;
using UserControls;
using Elsanex;
using Utilities;
using clsDataBase;
using System.Drawing.Printing;

namespace Elsanex
{
    public partial class Browse_PriceList : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private NewUCGroupPanel amin8GroupPanel1;

        pricelist etg;

        public pricelist PriceList
        {
            get { return etg; }
            set { etg = value; }
        }

      /// <summary>
      /// Stores the connection settings and user on the base form. fetch and SetGrid pass ESetrr to
      /// each new pricelist query, and the Excel export takes CurrentUser.LastName.
      /// </summary>
      public Browse_PriceList(EnSetrr pESetrr, user pCurrentUser)
        {

            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
        }

        /// <summary>
        /// Registers the F7 search and F5 sort keys. Load runs before Shown, so both keys are in
        /// place before fetch fills the list.
        /// </summary>
        private void Browse_PriceList_Load(object sender, EventArgs e)
        {
            DefineKey();
        }

        private void Browse_PriceList_Shown(object sender, EventArgs e)
        {

            // Places the search label near the bottom-right corner, estimating its width at 10
            // pixels per title character plus 32. For a 3-character title it starts 62 pixels left
            // of the right edge, and its bottom sits 75 pixels above the client area's bottom.
            lab_Search.Location = new Point(this.ClientRectangle.Location.X + this.ClientRectangle.Width - (lab_Search.TitleText.Length * 10 + 32), this.ClientRectangle.Location.Y + this.ClientRectangle.Height - lab_Search.Height - 75);
            // fetch must run before the sort below, since the IDPriceList column can only sort
            // rows that binding has already produced.
            fetch();

            // Orders the bound rows by IDPriceList from highest to lowest as the initial view.
            dataGridView1.Sort(dataGridView1.Columns["IDPriceList"], ListSortDirection.Descending);
        }


        private void Browse_PriceList_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Ctrl+Shift exactly, so Ctrl+W alone or Ctrl+Shift+Alt+W does
            // nothing here. The print opens with a preview.
            if (e.Modifiers == (Keys.Shift | Keys.Control) && e.KeyCode == Keys.W)//print 
            {
                e.Handled = true;
                DoPrint(true);
                return;

            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.E)//export 
            {
                e.Handled = true;
                // Writes the grid to Excel, passing the form caption and the current user's last
                // name. Handled was set just before so the key counts as consumed.
                Amin8DataGridView.ExportGrid(dataGridView1, FileFormat.Excel, false, true, Text, CurrentUser.LastName);
                return;
            }
        }

        private void Browse_PriceList_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape first commits any pending cell edit so the typed value reaches the bound
            // item, then closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                dataGridView1.EndEdit();
                DoExit();
                return;
            }
            if (e.KeyCode == Keys.Home)
            {

                // The sender is cast to the grid type, so this handler expects to be attached to a
                // NewAmin8DataGridView. With no rows there is nothing to move to.
                if (((NewAmin8DataGridView)sender).RowCount == 0)
                    return;

                // While a cell is being edited, Home is left to the editor so it moves the caret
                // inside the text instead of jumping rows.
                if (!((NewAmin8DataGridView)sender).IsCurrentCellInEditMode)
                {
                    e.Handled = true;
                    DoHome();
                    return;
                }
            }
            if (e.KeyCode == Keys.End)
            {
                if ((((NewAmin8DataGridView)sender).RowCount == 0))
                    return;


                if (!((NewAmin8DataGridView)sender).IsCurrentCellInEditMode)
                {
                    e.Handled = true;
                    DoEnd();

                    return;
                }
            }
            // Numeric-keypad minus toggles the tick on the current row, plus ticks every row and
            // multiply inverts every tick.
            if (e.KeyCode == Keys.Subtract)
            {
                e.Handled = true;
                DoSelectRow();

                return;
            }
            if (e.KeyCode == Keys.Add)
            {
                e.Handled = true;
                DoSelectAll();

                return;
            }
            if (e.KeyCode == Keys.Multiply)
            {
                e.Handled = true;
                DoReverseSelect();

                return;
            }

        }

        private void Browse_PriceList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When a cell is still in edit mode, closing commits the edit (the main window keeps
            // the open screens, so there is no form id to release).
            if (dataGridView1.IsCurrentCellInEditMode == true)
                dataGridView1.EndEdit();

        }


        /// <summary>
        /// Only the delete-all button is handled. A Yes answer to the warning prompt runs Evaluate;
        /// any other answer leaves the list as it is.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button == mbtnDeleteAll)
            {
                if (UCMessageBox.Show("ردیف های انتخاب شده حذف شوند؟", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    this.Evaluate();
            }
        }

        /// <summary>
        /// The list bound to the grid. fetch replaces it with a new instance each time, and the
        /// grid follows the new one only because ds.DataSource is set again.
        /// </summary>
        Amin8BindingList<pricelist> AListPriceList;

        /// <summary>
        /// Removes from AListPriceList every item whose select flag is true and reports how many
        /// went. An empty grid stops with a message before the wait cursor is shown.
        /// </summary>
        private void Evaluate()
        {
            if (dataGridView1.RowCount == 0)
            {
                UCMessageBox.Show("لیست خالی است", "آدرس");
                return;
            }

            Cursor = Cursors.WaitCursor;

            // The query is deferred, so it reads the select flags only when ToList runs below.
            var items = from v in AListPriceList
                        where v.@select == true
                        select v;
  
            // With nothing flagged, the cursor is restored before the message so the wait cursor
            // does not stay on screen.
            if(items.ToList().Count == 0)
            {
                Cursor = Cursors.Default;
                UCMessageBox.Show("سطری برای حذف انتخاب نشده است", Application.ProductName);
                return;
            }

                int c = 0;
                // Iterating a ToList copy lets Remove change AListPriceList freely. Looping over
                // the lazy query itself would change the collection it is enumerating.
                foreach (var v in items.ToList())
                {
                    AListPriceList.Remove(v);
                    c++;
                }

            
            Cursor = Cursors.Default;
            // The count is formatted with "{0:n0}", which adds group separators and no decimals,
            // so 1234 removals show as 1,234 in an English culture.
            UCMessageBox.Show("تعداد ( " + string.Format("{0:n0}", c) + " ) سطر از لیست خط سیر حذف گردید",
               Application.ProductName);
        }

        /// <summary>
        /// Builds a fresh AListPriceList from the database. It keeps only records whose select flag
        /// is false and sets that flag to false on each item before adding it.
        /// </summary>
        private void fetch()
        {
            Expression<Func<pricelist, bool>> allRecord = v => v.select == false;

            Cursor = Cursors.WaitCursor;
            AListPriceList = new Amin8BindingList<pricelist>();

            foreach (pricelist tg in new pricelist(this.ESetrr).Fetch(allRecord))
            {
                DataBaseControlers.pricelist a = tg;
                a.select = false;
                AListPriceList.Add(a);
            }

            // Rebinding the BindingSource is what moves the grid onto the new list. Filters and
            // ticks held by the old list do not carry over.
            ds.DataSource = AListPriceList;
            SetGrid();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a one-letter column key and an operand into a predicate over pricelist. "I" tests
        /// code as a 32-bit integer, "T" tests title as a string, and "P" tests price as a 64-bit
        /// integer. Any other key, or an operand not listed, falls through to the final return
        /// null. DoSearch uses only Contains.
        /// </summary>
        public Expression<Func<pricelist, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<pricelist, bool>> predicate;

            switch (propertyName)
            {
                case "I":
                    switch (filterOperand)
                    {
                        case FilterOperand.Contains:
                            // Contains and DoesNotContain compare text, so searching "12" on code
                            // matches 12, 120 and 312.
                            predicate = v => v.code.ToString().Contains(filterString);

                            return predicate;
                        case FilterOperand.DoesNotContain:
                            predicate = v => !v.code.ToString().Contains(filterString);

                            return predicate;
                        case FilterOperand.EqualTo:
                            // Convert.ToInt32 sits inside the expression, so it runs for each item
                            // when the predicate is evaluated, not here. A non-numeric filter such
                            // as "ab" throws FormatException at that point.
                            predicate = v => v.code == Convert.ToInt32(filterString);

                            return predicate;
                        case FilterOperand.GreaterOrEqualTo:
                            predicate = v => v.code >= Convert.ToInt32(filterString);

                            return predicate;
                        case FilterOperand.GreaterThan:
                            predicate = v => v.code > Convert.ToInt32(filterString);

                            return predicate;
                        case FilterOperand.IsEmpty:
                            predicate = v => v.code == null;

                            return predicate;
                        case FilterOperand.IsNotEmpty:
                            predicate = v => v.code != null;

                            return predicate;
                        case FilterOperand.LessOrEqualTo:
                            predicate = v => v.code <= Convert.ToInt32(filterString);

                            return predicate;
                        case FilterOperand.LessThan:
                            predicate = v => v.code < Convert.ToInt32(filterString);

                            return predicate;
                        case FilterOperand.NotEqualTo:
                            predicate = v => v.code != Convert.ToInt32(filterString);

                            return predicate;
                        default:
                            break;
                    }
                    break;
                case "T":
                    switch (filterOperand)
                    {
                        case FilterOperand.Contains:
                            // String.Contains is case-sensitive and ordinal, so "Abc" does not
                            // match a title "abc".
                            predicate = v => v.title.Contains(filterString);

                            return predicate;
                        case FilterOperand.DoesNotContain:
                            predicate = v => !v.title.Contains(filterString);

                            return predicate;
                        case FilterOperand.EqualTo:
                            predicate = v => v.title == filterString;

                            return predicate;
                        case FilterOperand.GreaterOrEqualTo:
                            // String.CompareTo uses the current culture's ordering, so these range
                            // tests follow culture sort rules rather than character codes.
                            predicate = v => v.title.CompareTo(filterString) >= 0;

                            return predicate;
                        case FilterOperand.GreaterThan:
                            predicate = v => v.title.CompareTo(filterString) > 0;

                            return predicate;
                        case FilterOperand.IsEmpty:
                            predicate = v => v.title == null;

                            return predicate;
                        case FilterOperand.IsNotEmpty:
                            predicate = v => v.title != null;

                            return predicate;
                        case FilterOperand.LessOrEqualTo:
                            predicate = v => v.title.CompareTo(filterString) <= 0;

                            return predicate;
                        case FilterOperand.LessThan:
                            predicate = v => v.title.CompareTo(filterString) < 0;

                            return predicate;
                        case FilterOperand.NotEqualTo:
                            predicate = v => v.title != filterString;

                            return predicate;
                        default:
                            break;
                    }
                    break;
                case "P":
                    switch (filterOperand)
                    {
                        case FilterOperand.Contains:
                            predicate = v => v.price.ToString().Contains(filterString);

                            return predicate;
                        case FilterOperand.DoesNotContain:
                            predicate = v => !v.price.ToString().Contains(filterString);

                            return predicate;
                        case FilterOperand.EqualTo:
                            // Same tests as for code but parsed with Convert.ToInt64, so
                            // "5000000000" parses here while it would overflow Int32.
                            predicate = v => v.price == Convert.ToInt64(filterString);

                            return predicate;
                        case FilterOperand.GreaterOrEqualTo:
                            predicate = v => v.price >= Convert.ToInt64(filterString);

                            return predicate;
                        case FilterOperand.GreaterThan:
                            predicate = v => v.price > Convert.ToInt64(filterString);

                            return predicate;
                        case FilterOperand.IsEmpty:
                            predicate = v => v.price == null;

                            return predicate;
                        case FilterOperand.IsNotEmpty:
                            predicate = v => v.price != null;

                            return predicate;
                        case FilterOperand.LessOrEqualTo:
                            predicate = v => v.price <= Convert.ToInt64(filterString);

                            return predicate;
                        case FilterOperand.LessThan:
                            predicate = v => v.price < Convert.ToInt64(filterString);

                            return predicate;
                        case FilterOperand.NotEqualTo:
                            predicate = v => v.price != Convert.ToInt64(filterString);

                            return predicate;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // Reached for an unknown key or operand. DoSearch passes this null to Filter just as
            // it does for empty search text.
            return null;
        }

        /// <summary>
        /// Lower-cases the search text and runs a second query for records with select false whose
        /// code followed by title contains it, setting select to false on each result. The grid is
        /// then repainted.
        /// </summary>
        private void SetGrid()
        {
            string filterString = lab_Search.TitleText.ToLower();

            foreach (pricelist tg in new pricelist(ESetrr).Fetch(v => v.select == false && (v.code.ToString() + v.title).Contains(filterString)))
            {
                DataBaseControlers.pricelist a = tg;
                a.select = false;
                
            }

            dataGridView1.Refresh();

        }

        private void DoSort()
        {
            // by the current column (code, title or price); sorted again, the other way
            var current = dataGridView1.CurrentRow == null ? null : (pricelist)dataGridView1.CurrentRow.DataBoundItem;
            // A missing current cell, and any column name other than title and price (IDPriceList
            // or btn, for instance), sort by code.
            switch (dataGridView1.CurrentCell == null ? "" : dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name)
            {
                case "title": AListPriceList.Sort(v => v.title, current); break;
                case "price": AListPriceList.Sort(v => v.price, current); break;
                default: AListPriceList.Sort(v => v.code, current); break;
            }
        }


        private void DoSearch()
        {
            // the text asked is looked for in the current column: filterMethod's key is the first letter of its name
            // (IDPriceList, title, price); no text shows every row again
            lab_Search.TitleText = Interaction.InputBox("جستجو", Text, lab_Search.TitleText);
            // With no current cell the search runs on title.
            string column = dataGridView1.CurrentCell == null ? "title" : dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name;
            // A current cell in the price column gives key "P". A cell in the btn column gives
            // "B", which filterMethod maps to null.
            AListPriceList.Filter(lab_Search.TitleText == "" ? null : filterMethod(column.Substring(0, 1).ToUpper(), lab_Search.TitleText, FilterOperand.Contains));
        }

        private void DoPrint(bool Preview)
        {
            // the rows shown, through the report stand-in
            PrintGeneralForForms(null, Text, "", "", AListPriceList, Preview);
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {


        }

        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Focus comes first so the grid owns the keyboard when its current cell moves. GetLastRow
        /// with DataGridViewElementStates.None picks the last row whatever its state, and the
        /// cursor lands on its btn cell.
        /// </summary>
        private void DoEnd()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count != 0)
            {

                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.GetLastRow(DataGridViewElementStates.None)].Cells["btn"];
            }
        }

        /// <summary>
        /// Same as DoEnd but for the first row.
        /// </summary>
        private void DoHome()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count != 0)
            {

                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.GetFirstRow(DataGridViewElementStates.None)].Cells["btn"];
            }
        }

        /// <summary>
        /// Moves to the btn cell of the current row, starts editing it and flips its tick. The btn
        /// column must hold checkbox cells, or the casts throw InvalidCastException.
        /// </summary>
        private void DoSelectRow()
        {
            dataGridView1.Focus();
            if (dataGridView1.Rows.Count != 0)
            {

                if (dataGridView1.CurrentRow != null)
                    dataGridView1.CurrentCell = dataGridView1.CurrentRow.Cells["btn"];

                dataGridView1.BeginEdit(true);

                ((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).TrueValue = true;
                ((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).FalseValue = false;

            }
            else
                return;

            // An unset value counts as unticked, so the first press turns it on.
            if (((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Value == null)
                ((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Value = false;

            ((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Selected = true;
            ((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Value = !(bool)((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Value;

            // The new value is copied into the status field of the item whose list position equals
            // the grid row index.
            AListPriceList[dataGridView1.CurrentRow.Index].status = (bool)((DataGridViewCheckBoxCell)dataGridView1.CurrentCell).Value;

        }


        /// <summary>
        /// Ticks the first cell of each row, which must be a checkbox cell, and sets status to true
        /// on the list item at the row's index.
        /// </summary>
        private void DoSelectAll()
        {
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dr.Cells[0];
                cell.Value = true;


                AListPriceList[dr.Index].status = true;
            }

        }

        /// <summary>
        /// Inverts the first cell of each row and copies the result into that item's status.
        /// </summary>
        private void DoReverseSelect()
        {
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dr.Cells[0];
                cell.Value = !(bool)cell.Value;

                AListPriceList[dr.Index].status = (bool)cell.Value;
            }

        }

        private void DefineKey()
        {
            DefineKey(Keys.F7, DoSearch);
            DefineKey(Keys.F5, DoSort);
        }

        /// <summary>
        /// Returns true for records whose select flag is false, the same test fetch uses.
        /// </summary>
        bool eth(pricelist z)
        {
            return z.select == false;
        }
    }
}
