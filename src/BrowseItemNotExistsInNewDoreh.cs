/*
 * Shows a caller-supplied list of records in a read-only grid and lets the user accept or cancel.
 * The constructor stores the list, builds the seven grid columns with SetGrid and calls DefineKey.
 * The Load event then runs fetch, which fills one row per record in the same column order and
 * shows the row count. filterMethod builds a LINQ expression that matches a record by the text of
 * one field, keyed by the same names given to the grid columns. The accept button closes the form
 * through DoNext, and the cancel button closes it through DoExit with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using System.Linq;
using System.Linq.Expressions;
using DataBaseControlers;

namespace Elsanex
{
    public partial class BrowseItemNotExistsInNewDoreh : Elsanex.Amin8Form
    {
        private clsViewItemNotExistsInNewDoreh ViewItem;
        /// <summary>
        /// Holds the caller's list by reference rather than a copy. fetch reads it only when the
        /// form loads, so items the caller adds to it before Load are still shown.
        /// </summary>
        private List<clsViewItemNotExistsInNewDoreh> dtViewItem;
        private string NameSal;
        private string NameNewSal;

        public BrowseItemNotExistsInNewDoreh(EnSetrr ESetrr, user CurrentUsers
            , List<clsViewItemNotExistsInNewDoreh> ListViewItem, string NameSal, string NameNewSal)
        {
            InitializeComponent();

            this.NameNewSal = NameNewSal;
            this.NameSal = NameSal;
            // Built from the settings and user passed to the constructor; the rest of this class
            // does not read it.
            ViewItem = new clsViewItemNotExistsInNewDoreh(ESetrr, CurrentUsers);
            dtViewItem = ListViewItem;
            // SetGrid must run before fetch, because fetch adds rows by position and needs all
            // seven columns to exist already.
            SetGrid();
            DefineKey();
        }

        private void BrowseItemNotExistsInNewDoreh_Load(object sender, EventArgs e)
        {
            // Rows are filled on Load rather than in the constructor, after InitializeComponent
            // and SetGrid have finished.
            fetch();
        }

        private void DoExit()
        {
            // Sets Abort before closing, unlike the overload below, which takes the result from
            // its caller.
            DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void DoNext()
        {
            // Does not set DialogResult itself, so the form keeps whatever result was already
            // assigned.
            this.Close();
        }
        
        private void fetch()
        {
            // Clearing first means a repeated call rebuilds the grid instead of appending
            // duplicate rows.
            dataGridView1.Rows.Clear();
            foreach (clsViewItemNotExistsInNewDoreh Rec in dtViewItem)
            {
                // Values are passed in the column order set by SetGrid. The two dates are stored
                // as integers and are turned into display text with DateIntToStr.
                dataGridView1.Rows.Add(Rec.RadifParvande, 
                    Rec.Radif, Rec.RadifKala, Rec.ItemName, 
                    Rec.FactorCode, Rec.FactorDate.DateIntToStr(), Rec.SabtDate.DateIntToStr());
            }
            
            // AllowUserToAddRows is false, so there is no blank new-row line and RowCount equals
            // the record count; three records give the text message + ": 3".
            lblSearch.Text = DataBaseControlers.Messages.FMessageInfo[FMessageInformations.RecordCount] + ": " + dataGridView1.RowCount.ToString();

            // With an empty list the label shows 0 and nothing is selected, which avoids indexing
            // a row that does not exist.
            if (dataGridView1.RowCount > 0)
            {
                dataGridView1.Rows[0].Selected = true;
                // Column 1 is used because column 0 (RadifParvande) is hidden, and WinForms throws
                // InvalidOperationException when CurrentCell is set to a cell in an invisible
                // column.
                dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// Returns an expression for one field, so a caller can combine or compile it to filter the
        /// list. For a null or empty filter, an unknown property name, or any operand other than
        /// Equal, it returns the expression from PredicateExtensions.Begin.
        /// </summary>
        public Expression<Func<clsViewItemNotExistsInNewDoreh, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (string.IsNullOrEmpty(filterString)) return PredicateExtensions.Begin<clsViewItemNotExistsInNewDoreh>();
            // The filter is lowercased once here. Only the text fields (item name and dates) are
            // lowercased on the record side; numbers have no case.
            filterString = filterString.ToLower();

            switch (propertyName)
            {
                case "RadifParvande":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        // Equal is implemented as a substring match on the number's text. For
                        // example, filter "12" matches RadifParvande 12, 312 and 1205.
                        return ((clsViewItemNotExistsInNewDoreh m) => m.RadifParvande.ToString().Contains(filterString));
                    }
                    break;

                case "Radif":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        return ((clsViewItemNotExistsInNewDoreh m) => m.Radif.ToString().Contains(filterString));
                    }
                    break;

                case "RadifKala":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        return ((clsViewItemNotExistsInNewDoreh m) => m.RadifKala.ToString().Contains(filterString));
                    }
                    break;
                
                case "ItemName":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        // ItemName is lowercased before Contains, so the match ignores letter
                        // case. For example, "ab" matches "ABC" and "xaBy".
                        return((clsViewItemNotExistsInNewDoreh m) => m.ItemName.ToLower().Contains(filterString));
                    }
                    break;

                case "FactorCode":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        return ((clsViewItemNotExistsInNewDoreh m) => m.FactorCode.ToString().Contains(filterString));
                    }
                    break;

                case "FactorDate":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        // Matches against the same formatted date text that fetch shows in the
                        // grid, so the user can type any part of the displayed date.
                        return ((clsViewItemNotExistsInNewDoreh m) => m.FactorDate.DateIntToStr().ToLower().Contains(filterString));
                    }
                    break;

                case "SabtDate":
                    if (filterOperand == FilterOperand.Equal)
                    {
                        return ((clsViewItemNotExistsInNewDoreh m) => m.SabtDate.DateIntToStr().ToLower().Contains(filterString));
                    }
                    break;
                
                default:
                    return PredicateExtensions.Begin<clsViewItemNotExistsInNewDoreh>();
            }

            return PredicateExtensions.Begin<clsViewItemNotExistsInNewDoreh>();
        }

        /// <summary>
        /// The seven column names are the same strings that filterMethod switches on. Every column
        /// is read-only text; they differ only in width, visibility and alignment.
        /// </summary>
        private void SetGrid()
        {
            DataGridViewColumn dgvColumn;
            DataGridViewCellStyle dgvCellStyle = new DataGridViewCellStyle();

            // Removes any existing columns so the layout is built from scratch and the positional
            // row values in fetch line up.
            dataGridView1.Columns.Clear();

            //--------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            // Each column gets its own new style object, so changing one column's style does not
            // affect the others. The style created at the declaration above is replaced here
            // before it is used.
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            // Kept as a hidden column so each grid row still carries this value in position 0.
            // fetch relies on this when it picks column 1 for the current cell.
            dgvColumn.Visible = false;
            dgvColumn.Width = 120;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "RadifParvande";
            dgvColumn.HeaderText = "ردیف پرونده";
            dataGridView1.Columns.Add(dgvColumn);
            //--------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 100;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "Radif";
            dgvColumn.HeaderText = "ردیف فاکتور";
            dataGridView1.Columns.Add(dgvColumn);
            // --------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 100;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "RadifKala";
            dgvColumn.HeaderText = "ردیف کالا";
            dataGridView1.Columns.Add(dgvColumn);
            // --------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            // Item names are right-aligned, unlike the centered numeric and date columns.
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 230;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "ItemName";
            dgvColumn.HeaderText = "نام کالا";
            dataGridView1.Columns.Add(dgvColumn);
            // --------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 130;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "FactorCode";
            dgvColumn.HeaderText = "کد فاکتور";
            dataGridView1.Columns.Add(dgvColumn);
            // --------------------------------------------------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 120;
            dgvColumn.HeaderText = "تاریخ فاکتور";
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "FactorDate";
            dataGridView1.Columns.Add(dgvColumn);
            //--------------------
            dgvColumn = new DataGridViewColumn();
            dgvCellStyle = new DataGridViewCellStyle();

            dgvColumn.CellTemplate = new DataGridViewTextBoxCell();
            dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvCellStyle.Font = new Font("B Titr", 9, FontStyle.Bold);
            dgvCellStyle.ForeColor = Color.FromArgb(0, 0, 0);
            dgvColumn.Width = 120;
            dgvColumn.DefaultCellStyle = dgvCellStyle;
            dgvColumn.ReadOnly = true;
            dgvColumn.Name = "SabtDate";
            dgvColumn.HeaderText = "تاریخ ثبت";
            dataGridView1.Columns.Add(dgvColumn);
        }
        
        /// <summary>
        /// Sets the given result and then closes the form; the cancel handler passes Cancel.
        /// </summary>
        private void DoExit(DialogResult DResult)
        {
            DialogResult = DResult;
            this.Close();
        }

        private void btnGhabol_Click(object sender, EventArgs e)
        {
            DoNext();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit(DialogResult.Cancel);
        }

        private void DefineKey()
        {
            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;
            btnGhabol.Click += new EventHandler(btnGhabol_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }
    }
}
