/*
 * Extends the WinForms DataGridView with row navigation, column widths given as percentages, and
 * export to Excel and Word. The navigation methods work out a target row and pass it to
 * SetCurentCell together with the current cell's column name. SetCurentCell checks that the row is
 * in range and falls back to the first visible column before moving the current cell. Export
 * starts in the menu item handlers and goes through DoExportToExcel or DoExportToWord. Those build
 * a file name with the matching extension and pass the grid to the GridExport helper, and the
 * boolean result only reports whether that helper returned a non-null value.
 */
#region using directives

using Elsanex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
#endregion
namespace Elsanex
{
    public partial class Fennotro8DataGridView : DataGridView
    {
        #region Properties



        #endregion
        #region searching
        
        #endregion
        #region Sorting






        #endregion
        #region SelectRange

        #endregion

        #region Excel
        #endregion









        public DataGridViewCell SetNextCell(bool AutoSelect = false)
        {
            return null;
        }
        public ArrayList GetKeyRowSelected()
        {
            return null;
        }
        public ArrayList GetKeyRowUnSelected()
        {
            return null;
        }
        public ArrayList GetRowsSelected()
        {
            return null;
        }
        public List<int> GetListRowsSelected()
        {
            return null;
        }
        public List<Int64> GetListInt64RowsSelected()
        {
            return null;
        }
        public List<int> GetListRowsUnSelected()
        {
            return null;
        }
        public List<Int64> GetListInt64RowsUnSelected()
        {
            return null;
        }
        
        public DataTable GetDtRowSelected()
        {
            return null;
        }
        public void SelectAll()
        {
        }
        public bool reverseRowSelected()
        {
            return true;
        }
        public void ClearColoredRows()
        {
        }
        public bool IsSelectedRow(Int32 RowIndex)
        {
            return true;
        }

        internal void SetCurentCell(int rowNumber, string columnName = "")
        {
            // A row outside 0..Rows.Count-1 returns with no change, so callers can step past
            // either end (row -1 above the top, or Rows.Count below the bottom) without checking
            // first.
            if (rowNumber < 0 || rowNumber >= Rows.Count) return;
            // An empty name, or a name the grid doesn't contain, picks the first visible column.
            // If no column is visible the lookup gives null and the next line leaves the current
            // cell as it is.
            DataGridViewColumn column = columnName != "" && Columns.Contains(columnName) ? Columns[columnName] : Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null) CurrentCell = Rows[rowNumber].Cells[column.Index];
        }

        #region GPS
        internal void GoPrevious()
        {
            // Passing the current column's name keeps the cursor in the same column while the row
            // changes. With no current cell, the empty name makes SetCurentCell use the first
            // visible column.
            SetCurentCell(CurrentRowIndex - 1, CurrentCell == null ? "" : CurrentCell.OwningColumn.Name);
        }
        internal void GoNext()
        {
            // Keeps the column the same way GoPrevious does, one row further on. A target past the
            // last row is dropped by SetCurentCell's range check.
            SetCurentCell(CurrentRowIndex + 1, CurrentCell == null ? "" : CurrentCell.OwningColumn.Name);
        }
        #endregion

        public void GoFirst()
        {
            // Jumps to row 0 in the current column. On a grid with no rows, row 0 fails the range
            // check and nothing moves.
            SetCurentCell(0, CurrentCell == null ? "" : CurrentCell.OwningColumn.Name);
        }
        public void GoEnd()
        {
            // The last row is RowsCount() - 1. With a count of 0 this is -1, which SetCurentCell
            // ignores.
            SetCurentCell(RowsCount() - 1, CurrentCell == null ? "" : CurrentCell.OwningColumn.Name);
        }

        private void SetProp()
        {
        }
        private void SetDefaultStyles()
        {
        }

        #region Style
        public void GridSetStyles(Utilities.EnSetrr? pESetrr, DataBaseControlers.user pCurrentUser, bool SetDefault = true)
        {
        }

        #endregion

        #region Excel & Word
        #region Word

        public bool ExportToWord(bool OpenWord, String FullFileName)
        {
            // The grid itself is handed to GridExport.ToWord, and success means only that the
            // returned value isn't null.
            return UserControls.GridExport.ToWord(this, FullFileName) != null;
        }
        #endregion

        #region Excel
        public bool ExportToExcel(bool OpenExcel, String FullFileName)
        {
            // As with Word, the result is true exactly when GridExport.ToExcel returns a non-null
            // value.
            return UserControls.GridExport.ToExcel(this, FullFileName) != null;
        }
        #endregion

        private bool ColumnTypeIsGuid(string columnName)
        {
            // Contains is checked first, so an unknown name returns false instead of indexing a
            // column that isn't there.
            return Columns.Contains(columnName) && Columns[columnName].ValueType == typeof(Guid);
        }
        #endregion


        #region Sorting
        #endregion
        #region Colors


        #endregion



        internal void setKeyRowSelected(ArrayList value, bool ClearSelected = true)
        {
        }





        #region
        #endregion

        private void SetGridSize()
        {
        }


        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
        }





        #region خارج کردن اعمال فیلتر و جستجو در حالت ادیت
        #endregion 



        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }








        #region Text Search
        #region Lable Controls





        #endregion
        #endregion


        #region ToolStrip
        private void MenuItemExcel_Click(object sender, EventArgs e)
        {
            // Hands off to DoExportToExcel, the same path used by direct callers.
            DoExportToExcel();
        }
        private void MenuItemWord_Click(object sender, EventArgs e)
        {
            DoExportToWord();
        }
        #endregion

        #region mysep
        private void Fennotro8DataGridView_Scroll(object sender, ScrollEventArgs e)
        {
        }
        #endregion

        internal void AddDefaultKey(List<Utilities.DefineKey> lstDefineKey, bool AddHome = true, bool AddEnd = true, bool AddEnter = true, bool AddF8 = true, bool AddTab = true, bool AddCtrlSpace = true, bool AddCtrlA = true, bool AddAltA = true, bool AddCtrlW = true, bool AddCtrlE = true, bool AddAltS = true)
        {
        }

        #region استفاده عمومی
        #endregion

        internal void DoExportToExcel()
        {
            // The file name comes from GridExport.FileName with an empty second argument and the
            // .xlsx extension. The boolean result of the export is discarded here.
            ExportToExcel(true, UserControls.GridExport.FileName(this, "", ".xlsx"));
        }
        internal void DoExportToWord()
        {
            // Follows the Excel path but uses the .docx extension and ExportToWord.
            ExportToWord(true, UserControls.GridExport.FileName(this, "", ".docx"));
        }

        #region Create Table

        private DataTable GatDataTableFromRows()
        {
            return null;
        }
        #endregion
        #region DISPOSABLE Implementation



        #region Component Designer generated code


        #endregion 
        #endregion 

        /// <summary>The columns' widths, by index, in percent of the grid's width.</summary>
        public float[] ColumnWidth
        {
            set
            {
                // Widths are shares of the client width minus the row header column when it is
                // visible. For example, a client width of 820 with a 20-pixel header leaves 800.
                int width = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0);
                // Percentages beyond the column count are ignored, and columns with no percentage
                // keep their width. A null array throws on value.Length. Continuing the example,
                // 25 gives 200 pixels, while 0.1 gives 0.8, which is truncated to 0 and raised to
                // the 2-pixel floor.
                for (int i = 0; i < value.Length && i < Columns.Count; i++)
                    Columns[i].Width = Math.Max(2, (int)(width * value[i] / 100));
            }
        }

        /// <summary>Makes the cell of that row and column current (the row selected when asked) and shows it.</summary>
        public void FocusCountinus(bool selectRow, int rowIndex, int columnIndex)
        {
            // An index out of range on either axis makes the call do nothing instead of throwing.
            if (rowIndex < 0 || rowIndex >= Rows.Count || columnIndex < 0 || columnIndex >= Columns.Count)
                return;
            CurrentCell = Rows[rowIndex].Cells[columnIndex];
            if (selectRow)
                Rows[rowIndex].Selected = true;
        }

        /// <summary>The grid's title and the line under it, as its print shows them.</summary>
        public string Title { get; set; }
        public string FooterText { get; set; }
    }
}
