/*
 * Lists the archive records of one template and lets the user add, edit, delete, sort, search and
 * pick them. The constructor only stores the filter (template, date range, number range, an
 * optional field and value) and any IDs to preselect. Load adds the keys and calls Fetch, which
 * fills DTBaygani and binds a read-only DataView over it to the grid. Shown then sets the captions
 * and widths and reselects rows. Add, edit and delete each end with Fetch followed by SetGrid.
 * Picking fills Baygani_ID and DtSelected and closes with OK for the caller to read.
 */
namespace Elsanex
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using Microsoft.VisualBasic;
    using UserControls;
    using Utilities;
    using Elsanex;

    public partial class BrowseBaygani : Amin8Form
    {
public BrowseBaygani(
	user pCurrentUser, 
	EnSetrr pESetrr, 
	int PTemplate_ID, 
	string PAzDate, 
	string PTaDate, 
	int PAzNumber, 
	int PTaNumber, 
	string PTtype, 
	string PValue, 
	List<int> pselectedRow = null)
            {
                // The controls must exist before any handler runs, so this comes first.
                InitializeComponent();
                CurrentUser = pCurrentUser;
                ESetrr = pESetrr;
                Template_ID = PTemplate_ID;
                AzDate = PAzDate;
                TaDate = PTaDate;
                AzNumber = PAzNumber;
                TaNumber = PTaNumber;
                Ttype = PTtype;
                Value = PValue;
                selectedRow = pselectedRow;
			}
            private void DefineKey ()
            {
                this.MyButton.Add(R.N("FT"), "FindErja", R.S("FT"), Keys.F3);
                this.MyButton.Add(R.N("Sort"), "Sort", R.S("Sort"), Keys.F6);
                this.MyButton.Add(R.N("Cancel"), "Cancel", R.S("Cancel"), Keys.Escape);
                this.MyButton.Add(R.N("Send"), "Transfer", R.S("Send"), Keys.F10);
                this.MyButton.Add(R.N("Add"), "Add", R.S("Add"), Keys.Insert);
                this.MyButton.Add(R.N("Edit"), "Edit", R.S("Edit"), Keys.F2);
                this.MyButton.Add(R.N("Delete"), "Delete", R.S("Delete"), Keys.Delete);
			}
            private void DoPrintPreviesF2 ()
            {
			}
            private void DoPrintF2 ()
            {
			}
            private void Fetch ()
            {
                // The records of the template within the dates and numbers; with a field named (Ttype), only those whose
                // value of that field holds Value.
                DTBaygani = GeneralFun.TableFill("SELECT b.[Baygani_ID], b.[Baygani_Number], b.[Baygani_Date], b.[Baygani_Title], b.[Template_Name] FROM [dbo].[ViewBaygani] b"
                    + " WHERE b.[Template_ID] = @p0 AND b.[Baygani_Date] BETWEEN @p1 AND @p2 AND b.[Baygani_Number] BETWEEN @p3 AND @p4"
                    + " AND (@p5 = '' OR EXISTS (SELECT 1 FROM [dbo].[bayganivalue] v WHERE v.[bayganiid] = b.[Baygani_ID] AND v.[fk_TxtBoxTypeValue] = @p5 AND v.[tblval] LIKE @p6))"
                    + " ORDER BY b.[Baygani_Date], b.[Baygani_Number]", Template_ID, AzDate, TaDate, AzNumber, TaNumber, Ttype ?? "", "%" + Value + "%");
                // The grid is bound to this view, not to the table, so a filter set on dv hides
                // rows without removing them from DTBaygani.
                dv = new DataView(DTBaygani);
                dv.AllowNew = false;
                dv.AllowDelete = false;
                dv.AllowEdit = false;
                grdBayGani.DataSource = dv;
                // With at least one record the form counts as Found; an empty result leaves it in
                // Created.
                if (DTBaygani.Rows.Count > 0)
                {
                    this.DoTag(this, "CurCode", "long*long*Id");
                    this.RecordStatus = enuRecord.Found;
                }
                else
                {
                    this.RecordStatus = enuRecord.Created;
                    DoTag(this, "CurCode", "off");
                }
			}
            private void Print (bool Preview)
            {
			}
            private void CloseForm ()
            {
                Close();
			}
            private void SetGridSize ()
            {
                // The title column takes the width the other columns leave, as the form grows or shrinks.
                if (grdBayGani.Columns.Contains("Baygani_Title"))
                    grdBayGani.Columns["Baygani_Title"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
            private void SetGrid ()
            {
                // Rows can't be edited, added or removed in the grid itself; changes go through
                // the dialogs.
                grdBayGani.ReadOnly = true;
                grdBayGani.AllowUserToAddRows = false;
                grdBayGani.AllowUserToDeleteRows = false;
                grdBayGani.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Several rows can be chosen, which DoSetValue gathers into DtSelected.
                grdBayGani.MultiSelect = true;
                // Each row pairs a column name with its header text; columns that don't exist are
                // skipped.
                string[,] captions = { { "Baygani_Number", "شماره" }, { "Baygani_Date", "تاریخ" }, { "Baygani_Title", "عنوان" }, { "Template_Name", "فرم بایگانی" } };
                for (int i = 0; i < captions.GetLength(0); i++)
                    if (grdBayGani.Columns.Contains(captions[i, 0]))
                        grdBayGani.Columns[captions[i, 0]].HeaderText = captions[i, 1];
                // The ID stays in the data for DoEdit, DoDelete and DoSetValue but is hidden from
                // the user.
                if (grdBayGani.Columns.Contains("Baygani_ID"))
                    grdBayGani.Columns["Baygani_ID"].Visible = false;
			}
            private void DoHome ()
            {
			}
            private void DoEnd ()
            {
			}
            private void DoExit ()
            {
                CloseForm();
			}
            private void DoAdd ()
            {
                // A new record of the template in the values dialog (entry mode); the list is read again after it.
                using (var frm = new frmAddEditBayganiValue(CurrentUser, "مقادیر بایگانی", frmAddEditBayganiValue.Archive(Template_ID), Template_ID, 0, false))
                    frm.ShowDialog();
                // Fetch rebinds the grid, so SetGrid must run again to restore the captions and
                // the hidden ID column.
                Fetch();
                SetGrid();
			}
            private void DoEdit ()
            {
                // The current record's fields and values in the values dialog; the list is read again after it.
                if (this.grdBayGani.CurrentRow == null)
                    return;
                DstAmin archive = frmAddEditBayganiValue.Archive(Template_ID);
                // Unlike DoAdd, the stored values are loaded into the data set first, so the
                // dialog has the record's existing values.
                archive.bayganivalueTableAdapter.Fill(archive.bayganivalue);
                // The current row's Baygani_ID tells the dialog which record to open.
                using (var frm = new frmAddEditBayganiValue(CurrentUser, "مقادیر بایگانی", archive, Template_ID, Convert.ToInt32((this.grdBayGani.CurrentRow.DataBoundItem as DataRowView)["Baygani_ID"])))
                    frm.ShowDialog();
                Fetch();
                SetGrid();
			}
            private void DoDelete ()
            {
                // The current record and its values, once the user agrees; the list is read again.
                if (this.grdBayGani.CurrentRow == null)
                    return;
                // The row is read before the prompt so its title can be shown in the question.
                DataRow dr = (this.grdBayGani.CurrentRow.DataBoundItem as DataRowView).Row;
                if (!R.MesgDelete(Convert.ToString(dr["Baygani_Title"])))
                    return;
                // The record's values are removed first, then the record itself. The two
                // statements run as separate queries.
                DBRoozHeader.Query("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] = @p0", dr["Baygani_ID"]);
                DBRoozHeader.Query("DELETE FROM [dbo].[baygani] WHERE [Baygani_ID] = @p0", dr["Baygani_ID"]);
                Fetch();
                SetGrid();
			}
            private void DoSort ()
            {
                using (var gcSort = new GridColumnSort(grdBayGani.Columns))
                    gcSort.ShowDialog();
			}
            private void DoSearch ()
            {
                // The dialog gets the grid's own DataView, so a filter it sets there applies to
                // this grid.
                using (User_BookMark Newfrm = new User_BookMark(this, Orders.FTDown, ESetrr, this.CurrentUser, "DataView", "Search"))
                {
                    Newfrm.grdView.DataSource = this.grdBayGani.DataSource;
                    Newfrm.ShowDialog();
                    // dv.Count is the number of rows that pass the filter and Rows.Count is the
                    // full total, e.g. "5 / 20" when 5 of 20 records remain visible.
                    lblSearch.Text = (dv.Count + " / " + DTBaygani.Rows.Count + " ----- Filter : " + Newfrm.Filter);
                }
			}
            private void DoDesign ()
            {
			}
            private void DoSetValue ()
            {
                // The record of the current line, and the records of the lines chosen, which the caller reads after
                // the screen closes.
                if (this.grdBayGani.CurrentRow == null)
                    return;
                DataRow dr = (this.grdBayGani.CurrentRow.DataBoundItem as DataRowView).Row;
                Baygani_ID = Convert.ToInt32(dr["Baygani_ID"]);
                // Clone copies only the columns, so DtSelected starts empty with the same schema.
                DtSelected = DTBaygani.Clone();
                foreach (DataGridViewRow row in grdBayGani.SelectedRows)
                    DtSelected.ImportRow((row.DataBoundItem as DataRowView).Row);
                // When no row is marked, the current row alone is returned, so DtSelected always
                // has at least one row.
                if (DtSelected.Rows.Count == 0)
                    DtSelected.ImportRow(dr);
                // Setting OK before closing is what tells the caller to read Baygani_ID and
                // DtSelected.
                DialogResult = DialogResult.OK;
                CloseForm();
			}
            private void DoPrint ()
            {
			}
            private void BrowseBaygani_Load (object sender, EventArgs e)
            {
                DefineKey();
                // Keys come before the data; SetGrid waits for Shown, when the columns exist.
                Fetch();
			}
            private void BrowseBaygani_Shown (object sender, EventArgs e)
            {
                SetGrid();
                SetGridSize();
                // The records the caller chose before are chosen again.
                if (selectedRow != null)
                    foreach (DataGridViewRow row in grdBayGani.Rows)
                        row.Selected = selectedRow.Contains(Convert.ToInt32((row.DataBoundItem as DataRowView)["Baygani_ID"]));
                // Focus goes to the grid so the keys act on it at once.
                grdBayGani.Select();
			}
            private void grdBayGani_DataSourceChanged (object sender, EventArgs e)
            {
                // Restores the widths saved for this title and user.
                GeneralFun.SetGridSize(grdBayGani, Title, CurrentUser.ID);
			}
            private void BrowseBaygani_SizeChanged (object sender, EventArgs e)
            {
                SetGridSize();
			}
            private void amin8BubbleBar1_ButtonClick (object sender, ClickEventArgs e)
            {
                // A disabled button does nothing even when the click event reaches here.
                if (e.Button == null || !e.Button.Enabled)
                    return;
                // Any name not listed here is ignored.
                switch (e.Button.Name)
                {
                    case "mbtnSearch":
                        DoSearch();
                        break;
                    case "mbtnSort":
                        DoSort();
                        break;
                    case "mbtnExit":
                        DoExit();
                        break;
                    case "mbtnSetValue":
                        DoSetValue();
                        break;
                    case "mbtnAdd":
                        DoAdd();
                        break;
                    case "mbtnEdit":
                        DoEdit();
                        break;
                    case "mbtnDelete":
                        DoDelete();
                        break;
                }
			}
            private void BrowseBaygani_FormClosing (object sender, FormClosingEventArgs e)
            {
			}
            private void amin8GroupPanel1_SplitterMoved (object sender, SplitterEventArgs e)
            {
			}
    }
}
