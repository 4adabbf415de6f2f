/*
 * Shows a record's current rows beside its logged rows in two stacked grids and lets the user
 * decide, with three radio buttons, whether the logged change is kept. The constructor binds the
 * caller's two DataTables to the grids and takes a snapshot of the current rows, and Load and
 * Shown close the form when either table is empty. Register checks the Radif and CStatus values of
 * both tables, then saves the log table in one transaction through ComnFnc. When the log side is
 * chosen, it also registers a receiver for the event, gathers column names and appends the log
 * message text to the matching QEventLogs rows. CurrControl, set when a grid loses focus, tells
 * the column-highlight and row-move helpers which grid the user last worked in.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
	/// <summary>
	/// Comparison dialog over two row sets handed in by the caller; apart from the tblBackOrginal
	/// snapshot, the form works on those same DataTable objects, not on copies.
	/// </summary>
	public class frmShowMoghayerat : Amin8Form
	{
		/// <summary>
		/// Owns the binding sources and the bubble-bar tab, so Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Binds tblOrginal to grdOrginal; its position is the row that DoUp, DoDown and the Escape
		/// delete act on.
		/// </summary>
		private System.Windows.Forms.BindingSource bndOrginal;
		private System.Windows.Forms.BindingSource bndLog;
		private UserControls.UCLabel lblOrginal;
		private Amin8DataGridView grdOrginal;
		private UserControls.NewUCGroupPanel gpAll;
		private UserControls.NewUCGroupPanel gpOrginal;
		private UserControls.NewUCGroupPanel amin8GroupPanel1;
		private UserControls.MyRadioButton rdbLog;
		private UserControls.MyRadioButton rdbOrginal;
		private UserControls.UCButton btnCancel;
		private UserControls.UCButton btnRegister;
		private System.Windows.Forms.Panel pnlRafeMogh;
		private UserControls.MyRadioButton rdbNone;
		private UserControls.NewUCGroupPanel gpLog;
		private UserControls.UCLabel lblLog;
		private Amin8DataGridView grdLog;
		private System.Windows.Forms.Panel panel1;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private DevComponents.DotNetBar.BubbleButton mbtnFilter;
		private System.Windows.Forms.SplitContainer splitContainer1;

		/// <summary>
		/// Caller's table of current rows; a row removed through the Escape handler can stay here
		/// in the Deleted state, which is why the Register checks skip Deleted rows.
		/// </summary>
		private System.Data.DataTable tblOrginal;
		private System.Data.DataTable tblLog;
		/// <summary>
		/// Copied in the constructor before any edits, so its row 0 still holds the first row's
		/// UserDetailID even after rows are deleted from tblOrginal.
		/// </summary>
		private System.Data.DataTable tblBackOrginal;
		/// <summary>
		/// Created empty in the constructor and, in this form, otherwise only disposed in DoExit.
		/// </summary>
		private System.Data.DataTable tblBackLog;
		private string tableName;
		/// <summary>
		/// Event identifier passed to the transactional save and to ReceiverGateway.AddReceiver.
		/// </summary>
		private long Current_Event_ID;
		private string m_EventDate;
		private string m_EventTime;
		private string m_EventType;
		private string m_msgStrOrginal;
		/// <summary>
		/// Message text passed to the save and, with every '#' removed, appended to the matching
		/// QEventLogs rows after a log-side register.
		/// </summary>
		private string m_msgStrLog = "";
		/// <summary>
		/// Grid that most recently lost focus, set by the grids' Leave handlers; DoUp, DoDown and
		/// rdbOrginal_CheckedChanged read it to know which grid the user means.
		/// </summary>
		private System.Windows.Forms.Control CurrControl;
		private bool IsFilter;
		/// <summary>
		/// Column names gathered during a log-side register and cleared at the start of each
		/// Register click; ArrayList accepts duplicates, so one name can be added twice.
		/// </summary>
		private System.Collections.ArrayList ChangedColumns = new System.Collections.ArrayList();
		private string RadifFieldName;
		private int OldOrginalRowNumber;
		private int OldLogRowNumber;
		private FormState m_FormState;

		/// <summary>
		/// Releases the designer-owned components before the base form's own cleanup; the
		/// DataTables are released separately by DoExit.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a horizontal splitter with the current-rows grid above the log grid,
		/// a bottom panel with the three radio buttons and the two buttons, and a top bubble bar
		/// with a filter button. rdbNone starts checked, so Register refuses to run until the user
		/// picks a side. KeyPreview lets the form's KeyDown see Escape before the focused grid
		/// does.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bndOrginal = new System.Windows.Forms.BindingSource(this.components);
			this.bndLog = new System.Windows.Forms.BindingSource(this.components);
			this.gpAll = new UserControls.NewUCGroupPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.gpOrginal = new UserControls.NewUCGroupPanel();
			this.lblOrginal = new UserControls.UCLabel();
			this.grdOrginal = new Amin8DataGridView();
			this.gpLog = new UserControls.NewUCGroupPanel();
			this.lblLog = new UserControls.UCLabel();
			this.grdLog = new Amin8DataGridView();
			this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
			this.pnlRafeMogh = new System.Windows.Forms.Panel();
			this.rdbNone = new UserControls.MyRadioButton();
			this.rdbOrginal = new UserControls.MyRadioButton();
			this.rdbLog = new UserControls.MyRadioButton();
			this.btnRegister = new UserControls.UCButton();
			this.btnCancel = new UserControls.UCButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.mbtnFilter = new DevComponents.DotNetBar.BubbleButton();
			((System.ComponentModel.ISupportInitialize)(this.bndOrginal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bndLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOrginal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdLog)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.gpAll.SuspendLayout();
			this.gpOrginal.SuspendLayout();
			this.gpLog.SuspendLayout();
			this.amin8GroupPanel1.SuspendLayout();
			this.pnlRafeMogh.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblOrginal
			// 
			this.lblOrginal.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOrginal.Name = "lblOrginal";
			// 
			// grdOrginal
			// 
			this.grdOrginal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdOrginal.DataSource = this.bndOrginal;
			this.grdOrginal.Name = "grdOrginal";
			this.grdOrginal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdOrginal_KeyDown);
			this.grdOrginal.Leave += new System.EventHandler(this.grdOrginal_Leave);
			this.grdOrginal.DataSourceChanged += new System.EventHandler(this.grdOrginal_DataSourceChanged);
			// 
			// gpOrginal
			// 
			this.gpOrginal.Controls.Add(this.grdOrginal);
			this.gpOrginal.Controls.Add(this.lblOrginal);
			this.gpOrginal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gpOrginal.Name = "gpOrginal";
			// 
			// lblLog
			// 
			this.lblLog.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLog.Name = "lblLog";
			// 
			// grdLog
			// 
			this.grdLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdLog.DataSource = this.bndLog;
			this.grdLog.Name = "grdLog";
			this.grdLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdLog_KeyDown);
			this.grdLog.Leave += new System.EventHandler(this.grdLog_Leave);
			this.grdLog.DataSourceChanged += new System.EventHandler(this.grdLog_DataSourceChanged);
			// 
			// gpLog
			// 
			this.gpLog.Controls.Add(this.grdLog);
			this.gpLog.Controls.Add(this.lblLog);
			this.gpLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gpLog.Name = "gpLog";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.gpOrginal);
			this.splitContainer1.Panel2.Controls.Add(this.gpLog);
			// 
			// rdbNone
			// 
			this.rdbNone.Checked = true;
			this.rdbNone.Name = "rdbNone";
			// 
			// rdbOrginal
			// 
			this.rdbOrginal.Name = "rdbOrginal";
			this.rdbOrginal.CheckedChanged += new System.EventHandler(this.rdbOrginal_CheckedChanged);
			// 
			// rdbLog
			// 
			this.rdbLog.Name = "rdbLog";
			// 
			// btnRegister
			// 
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlRafeMogh
			// 
			this.pnlRafeMogh.Controls.Add(this.rdbNone);
			this.pnlRafeMogh.Controls.Add(this.rdbOrginal);
			this.pnlRafeMogh.Controls.Add(this.rdbLog);
			this.pnlRafeMogh.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRafeMogh.Name = "pnlRafeMogh";
			// 
			// amin8GroupPanel1
			// 
			this.amin8GroupPanel1.Controls.Add(this.pnlRafeMogh);
			this.amin8GroupPanel1.Controls.Add(this.btnRegister);
			this.amin8GroupPanel1.Controls.Add(this.btnCancel);
			this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.amin8GroupPanel1.Name = "amin8GroupPanel1";
			// 
			// mbtnFilter
			// 
			this.mbtnFilter.Name = "mbtnFilter";
			// 
			// bubbleBarTab1
			// 
			this.bubbleBarTab1.Buttons.Add(this.mbtnFilter);
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			// 
			// amin8BubbleBar1
			// 
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.amin8BubbleBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			// 
			// gpAll
			// 
			this.gpAll.Controls.Add(this.splitContainer1);
			this.gpAll.Controls.Add(this.amin8GroupPanel1);
			this.gpAll.Controls.Add(this.panel1);
			this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gpAll.Name = "gpAll";
			// 
			// frmShowMoghayerat
			// 
			this.Controls.Add(this.gpAll);
			this.KeyPreview = true;
			this.Name = "frmShowMoghayerat";
			this.Load += new System.EventHandler(this.frmShowMoghayerat_Load);
			this.Shown += new System.EventHandler(this.frmShowMoghayerat_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShowMoghayerat_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.bndOrginal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bndLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOrginal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdLog)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.gpOrginal.ResumeLayout(false);
			this.gpLog.ResumeLayout(false);
			this.pnlRafeMogh.ResumeLayout(false);
			this.amin8GroupPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.gpAll.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Takes the caller's tables by reference, so edits made here and the disposal in DoExit
		/// reach the caller's own objects.
		/// </summary>
		public frmShowMoghayerat(FormState pfState, string dtName, System.Data.DataTable dtOrginal, DataTable dtLog, long EventID, string EventDate, string EventTime)
		{

			// Must run first, because every later line uses the grids and binding sources it
			// creates.
			InitializeComponent();
			this.tableName = dtName;
			this.Current_Event_ID = EventID;
			this.m_EventDate = Elsanex.CnGN.ShKePattern(EventDate);
			this.m_EventTime = EventTime;


			this.tblOrginal = dtOrginal;
			this.tblLog = dtLog;
			this.tblBackLog = new DataTable();
			// Copy takes schema and rows as they are now, so later deletes in tblOrginal leave
			// this snapshot untouched; a null input gets an empty table instead.
			this.tblBackOrginal = (dtOrginal != null) ? dtOrginal.Copy() : new DataTable();

			// Binding happens before the column-hiding lines below, because the grids build their
			// columns from the bound tables.
			bndOrginal.DataSource = tblOrginal;
			bndLog.DataSource = tblLog;

			this.FormState = pfState;

			// Both grids report paging to the same page control.
			grdLog.MyPage = btnPageNum;
			grdOrginal.MyPage = btnPageNum;

			switch (this.tableName)
			{
				case "QRegistryAlbum":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_Absents":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_Rooz":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_Shifts":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_DefinedLeaves":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_LogKarkard":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_LogShifts":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QATt_LogLeaves":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;


				case "QMsg_Messages":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QMsg_SendOtherMessages":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QMsg_Inbox":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;

				case "QMsg_SendbyBarrcodzReaders":
					SetCaptionsOrginal(grdOrginal);
					SetCaptionsOrginal(grdLog);
					break;



				default:
					grdOrginal.AutoGenerateColumns = true;
					break;

			}

			// Hides bookkeeping columns by name. The indexer yields null for an absent name, so
			// each name must be a column of its grid. grdLog hides a shorter set, so its CStatus,
			// UserDetailID and PersonelID columns stay visible when present.
			grdOrginal.Columns["Radif"].Visible = false;
			grdOrginal.Columns["CStatus"].Visible = false;
			grdOrginal.Columns["UserID"].Visible = false;
			grdOrginal.Columns["UserDetailID"].Visible = false;
			grdOrginal.Columns["PersonelID"].Visible = false;
			grdOrginal.Columns["IsActionDone"].Visible = false;
			grdOrginal.Columns["IsActionDone"].Visible = false;
			grdLog.Columns["Radif"].Visible = false;
			grdLog.Columns["UserID"].Visible = false;
			grdLog.Columns["IsActionDone"].Visible = false;

		}

		public FormState FormState
		{
			get { return m_FormState; }
			set { m_FormState = value; }
		}

		/// <summary>
		/// Moves the current row back by one in whichever grid CurrControl names; when CurrControl
		/// is neither grid, nothing moves.
		/// </summary>
		private void DoUp()
		{
			if (CurrControl == grdOrginal)
				bndOrginal.MovePrevious();
			if (CurrControl == grdLog)
				bndLog.MovePrevious();
		}



		/// <summary>
		/// Same as DoUp, but moves forward.
		/// </summary>
		private void DoDown()
		{
			if (CurrControl == grdOrginal)
				bndOrginal.MoveNext();
			if (CurrControl == grdLog)
				bndLog.MoveNext();
		}



		/// <summary>
		/// Disposes all four tables before closing; tblOrginal and tblLog are the caller's own
		/// objects, so the caller must not reuse them after a cancel.
		/// </summary>
		private void DoExit()
		{
			if (tblOrginal != null)
				tblOrginal.Dispose();
			if (tblLog != null)
				tblLog.Dispose();
			if (tblBackOrginal != null)
				tblBackOrginal.Dispose();
			if (tblBackLog != null)
				tblBackLog.Dispose();
			this.Close();
		}

		/// <summary>
		/// Hands the log table's name and rows, the event ID, date and time, and both message
		/// strings to ComnFnc.ExecuteToLogWithTransaction and returns its result; exceptions from
		/// that call propagate to the catch in btnRegister_Click.
		/// </summary>
		private bool SaveData()
		{

			if (Utilities.ComnFnc.ExecuteToLogWithTransaction(tblLog.TableName, tblLog, this.Current_Event_ID, m_EventDate, m_EventTime, m_msgStrOrginal, m_msgStrLog) == true)
				return true;

			return false;

		}

		/// <summary>
		/// Closes the form with a warning when either side has no rows; the Register logic reads
		/// row 0 of both tables and depends on this. Load and Shown both call it.
		/// </summary>
		private void EvaluateForm()
		{
			if ((tblOrginal.Rows.Count == 0) || (tblLog.Rows.Count == 0))
			{
				MsgBox.MsgWarning(Elsanex.rai.MoghayeratNotFound.ToString());
				this.Close();
			}

		}

		private void SetDefault()
		{


		}

		private void SetLocSize()
		{
			// Child controls that leave their Font unset inherit this one from gpAll.
			gpAll.Font = ComnFnc.Font;
		}

		private void SetCaptionsOrginal(DataGridView grd)
		{
		}



		private bool SetShowHidden()
		{
			return true;
		}

		private void DoFilter()
		{


		}

		private void Fetch()
		{

		}

		private void Calculate()
		{

		}


		private void frmShowMoghayerat_Load(object sender, EventArgs e)
		{

            // Checks for empty tables as soon as the form loads, before it is shown.
            EvaluateForm();
            ControlMaximizeBox = false;
        }



		private void grdOrginal_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void grdLog_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Leaves without saving: CurrControl moves off both grids, so DoUp and DoDown no longer
		/// act, and DoExit disposes the tables and closes.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			CurrControl = grpFilter;
			DoExit();
		}

		/// <summary>
		/// Fires on both check and uncheck, but acts only when rdbOrginal becomes checked. It takes
		/// the current column index from grdOrginal when that grid is CurrControl, otherwise from
		/// grdLog, and applies the same index to both grids, so both must share column order.
		/// Example: a current cell in column 4 puts the two column-4 headers in the group captions,
		/// paints grdOrginal's column 4 yellow and grdLog's column 4 white.
		/// </summary>
		private void rdbOrginal_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbOrginal.Checked == true)
			{
				if (CurrControl == grdOrginal)
				{
					gpOrginal.Text = grdOrginal.Columns[grdOrginal.CurrentCell.ColumnIndex].HeaderText;
					gpLog.Text = grdLog.Columns[grdOrginal.CurrentCell.ColumnIndex].HeaderText;
					grdOrginal.Columns[grdOrginal.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = Color.Yellow;
					grdLog.Columns[grdOrginal.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = Color.White;
				}
				else
				{

					gpOrginal.Text = grdOrginal.Columns[grdLog.CurrentCell.ColumnIndex].HeaderText;
					gpLog.Text = grdLog.Columns[grdLog.CurrentCell.ColumnIndex].HeaderText;
					grdOrginal.Columns[grdLog.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = Color.Yellow;
					grdLog.Columns[grdLog.CurrentCell.ColumnIndex].DefaultCellStyle.BackColor = Color.White;
				}
			}
		}

		private void frmShowMoghayerat_Shown(object sender, EventArgs e)
		{
			// Repeats the empty-table check once the form is visible.
			EvaluateForm();
		}

		/// <summary>
		/// Validates both tables, saves through SaveData, then applies the chosen side. Each early
		/// return resets the cursor. The buttons are disabled only around the save and are
		/// re-enabled on a failed save or an exception; a successful save closes the form.
		/// </summary>
		private void btnRegister_Click(object sender, EventArgs e)
		{

			this.Cursor = Cursors.WaitCursor;

			// rdbNone means no choice has been made yet, so nothing is validated or saved.
			if (rdbNone.Checked == true)
			{
				MsgBox.MsgWarning(Elsanex.rai.NoneMoghayerat);
				this.Cursor = Cursors.Default;
				return;
			}


			// Emptied so that each click starts with a fresh list.
			ChangedColumns.Clear();
			try
			{


				int ss = 0;
				ss = 0;
				// Radif must parse as a 32-bit integer in every row: "7" passes, while "7.5" or a
				// value past Int32.MaxValue stops the register with a warning. The check runs only
				// when the column exists.
				if (tblOrginal.Columns["Radif"] != null)

					for (int i = 0; i < tblOrginal.Rows.Count; i++)
					{
						// Deleted rows are skipped because reading a field of a Deleted DataRow
						// throws; rows removed with Escape can be in that state.
						if (tblOrginal.Rows[i].RowState == DataRowState.Deleted)
							continue;
						if (Int32.TryParse(tblOrginal.Rows[i]["Radif"].ToString(), out ss) == false)
						{
							Utilities.MsgBox.MsgWarning(rai.RadifErr);

							this.Cursor = Cursors.Default;
							return;
						}
					}
				ss = 0;
				// The log table gets the same Radif check over all of its rows.
				if (tblLog.Columns["Radif"] != null)

					for (int i = 0; i < tblLog.Rows.Count; i++)
					{
						if (Int32.TryParse(tblLog.Rows[i]["Radif"].ToString(), out ss) == false)
						{
							Utilities.MsgBox.MsgWarning(rai.RadifErr);
							this.Cursor = Cursors.Default;
							return;
						}

					}

				// Every remaining row of both tables must carry CStatus text exactly "3"; any
				// other text stops the save with the warning for that table.
				if (tblOrginal.Columns["CStatus"] != null)
					for (int i = 0; i < tblOrginal.Rows.Count; i++)
					{
						if (tblOrginal.Rows[i].RowState == DataRowState.Deleted)
							continue;
						if (tblOrginal.Rows[i]["CStatus"].ToString() != "3")
						{
							Utilities.MsgBox.MsgWarning(rai.OrgnlRecordErr);
							this.Cursor = Cursors.Default;
							return;
						}
					}

				if (tblLog.Columns["CStatus"] != null)
					for (int i = 0; i < tblLog.Rows.Count; i++)
					{
						if (tblLog.Rows[i]["CStatus"].ToString() != "3")
						{
							Utilities.MsgBox.MsgWarning(rai.LogRecordErr);
							this.Cursor = Cursors.Default;
							return;
						}
					}


				// The buttons stay disabled through the save and come back only on the failure and
				// exception paths.
				btnRegister.Enabled = false;
				btnCancel.Enabled = false;

				if (SaveData() == true)
				{

					if (rdbLog.Checked == true)
					{

						// Only the log choice registers a receiver for this event.
						Elsanex.Messaging.ReceiverGateway.AddReceiver(3, Current_Event_ID);


						// Builds ChangedColumns from every column of tblOrginal except those in
						// the table's exclusion list; no values are compared here. Inside the
						// switch, continue jumps to the next column without adding it, while break
						// only leaves the switch and reaches the Add.
						foreach (DataColumn c in tblOrginal.Columns)
						{
							switch (this.tableName)
							{
								// QRegistryAlbum excludes the widest set, including UserDetailID
								// and PersonelID, which the next switch adds back only when row
								// 0's UserDetailID differs.
								case "QRegistryAlbum":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")) ||
										(c.ColumnName.Equals("UserDetailID")) ||
										(c.ColumnName.Equals("PersonelID")) ||
										(c.ColumnName.Equals("SendbyMobile")) ||
										(c.ColumnName.Equals("TableName")) ||
										(c.ColumnName.Equals("FormCaption")) ||
										(c.ColumnName.Equals("EventTypeID2")) ||
										(c.ColumnName.Equals("RegistrarID")) ||
										(c.ColumnName.Equals("RegDate")) ||
										(c.ColumnName.Equals("RegTime")) ||
										(c.ColumnName.Equals("RegDay")) ||
										(c.ColumnName.Equals("RegMonth")) ||
										(c.ColumnName.Equals("RegYear")) ||
										(c.ColumnName.Equals("RegHour")) ||
										(c.ColumnName.Equals("RegMinute")) ||
										(c.ColumnName.Equals("RegSecond")) ||
										(c.ColumnName.Equals("FormStateValue")) ||
										(c.ColumnName.Equals("PreviousEventPersenKarkardID")) ||
										(c.ColumnName.Equals("PersenterKarkardID"))
										)
										continue;

									break;

								case "QATt_DefinedLeaves":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QATt_Rooz":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QATt_LogKarkard":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QATt_Absents":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QATt_LogShifts":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QATt_LogLeaves":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QMsg_Messages":
									// The message tables also exclude their three timestamp
									// columns.
									if ((c.ColumnName.Equals("SendingTime")) ||
										(c.ColumnName.Equals("CreatingTime")) ||
										(c.ColumnName.Equals("ReceivingTime")) ||
										(c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QMsg_SendOtherMessages":
									if ((c.ColumnName.Equals("SendingTime")) ||
										(c.ColumnName.Equals("CreatingTime")) ||
										(c.ColumnName.Equals("ReceivingTime")) ||
										(c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QMsg_Inbox":
									if ((c.ColumnName.Equals("SendingTime")) ||
										(c.ColumnName.Equals("CreatingTime")) ||
										(c.ColumnName.Equals("ReceivingTime")) ||
										(c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								case "QMsg_SendbyBarrcodzReaders":
									if ((c.ColumnName.Equals("SendingTime")) ||
										(c.ColumnName.Equals("CreatingTime")) ||
										(c.ColumnName.Equals("ReceivingTime")) ||
										(c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;
								case "QATt_Shifts":
									if ((c.ColumnName.Equals("PreviousEventId")) ||
										(c.ColumnName.Equals("CStatus")) ||
										(c.ColumnName.Equals("DisplayOrder")) ||
										(c.ColumnName.Equals("IsActionDone")) ||
										(c.ColumnName.Equals("Radif")))
										continue;

									break;

								// Any other table name excludes nothing, so every column is added.
								default:
									break;
							}
							ChangedColumns.Add(c.ColumnName);

						}

						// Every listed name runs the same steps. It compares UserDetailID of the
						// snapshot's row 0 with the log's row 0 and adds UserDetailID and
						// PersonelID when they differ. Then, if any name was gathered, it appends
						// the message to the QEventLogs rows for this table whose TableID matches
						// row 0's PresenterId. For tables other than QRegistryAlbum, those two
						// names were not excluded above, so they may now appear twice.
						switch (tableName)
						{
							case "QRegistryAlbum":
								{
									// Compared as text: UserDetailID 15 in the snapshot against 15
									// in the log adds nothing, while 15 against 16 adds both
									// names.
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}


									// Non-zero whenever tblOrginal has any column outside the
									// exclusion list.
									if (ChangedColumns.Count != 0)
									{
										// The Select filter puts row 0's PresenterId between
										// quotes, so TableID is matched on its text; every
										// matching row gets the message appended to Jarrayaneh,
										// SmsBody and BodyMail.
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QRegistryAlbum' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QATt_DefinedLeaves":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_DefinedLeaves' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}
									break;
								}

							case "QATt_Rooz":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_Rooz' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QATt_LogKarkard":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_LogKarkard' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QATt_Absents":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");

									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_Absents' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QATt_LogShifts":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_LogShifts' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}


							case "QATt_LogLeaves":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_LogLeaves' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QMsg_Messages":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QMsg_Messages' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QMsg_SendOtherMessages":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QMsg_SendOtherMessages' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QMsg_Inbox":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QMsg_Inbox' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							case "QMsg_SendbyBarrcodzReaders":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QMsg_SendbyBarrcodzReaders' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}
							case "QATt_Shifts":
								{
									if (tblBackOrginal.Rows[0]["UserDetailID"].ToString() != tblLog.Rows[0]["UserDetailID"].ToString())
									{
										ChangedColumns.Add("UserDetailID");
										ChangedColumns.Add("PersonelID");
									}

									if (ChangedColumns.Count != 0)
									{
										foreach (DataRow dr in Elsanex.AppConfig.CurDocDB.DbLayer.QEventLogs.Select("TableName = 'QATt_Shifts' and TableID = '" + tblOrginal.Rows[0]["PresenterId"] + "'"))
										{
											dr["Jarrayaneh"] = dr["Jarrayaneh"] + m_msgStrLog.Replace("#", "");
											dr["SmsBody"] = dr["SmsBody"] + m_msgStrLog.Replace("#", "");
											dr["BodyMail"] = dr["BodyMail"] + m_msgStrLog.Replace("#", "");
										}
									}

									break;
								}

							// Unlisted tables skip the QEventLogs update but still reach the
							// confirmation message.
							default:
								break;
						}


						MsgBox.MsgInformation(Elsanex.rai.MoghayeratReplaceSaved);

					}
					else
						if (rdbOrginal.Checked == true)
							MsgBox.MsgInformation(Elsanex.rai.MoghayeratNotReplace);


					// A successful save on either side closes the form; rdbNone never gets this
					// far.
					this.Cursor = Cursors.Default;


					this.Close();
					return;
				}

				// Reached only when SaveData returned false, so the form stays open for another
				// try.
				btnRegister.Enabled = true;
				btnCancel.Enabled = true;


				this.Cursor = Cursors.Default;

			}
			catch (Exception exc)
			{
				// Any exception, from validation through the QEventLogs update, restores the
				// cursor and buttons and goes to MsgBox.MyErrorHandler with this method's name;
				// the form stays open even if the save had already succeeded.
				this.Cursor = Cursors.Default;
				btnRegister.Enabled = true;
				btnCancel.Enabled = true;
				MsgBox.MyErrorHandler(exc, this.GetType().Name, "btnRegister_Click");
			}

		}

		private void frmShowMoghayerat_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape on grdOrginal offers to delete the current row, but only for table names
			// outside the listed set; for the listed names, Escape does nothing here. KeyPreview
			// makes this run before the grid's own KeyDown.
			if (e.KeyCode == Keys.Escape)
				if (grdOrginal.Focused == true)
					if (!((tableName == "QRegistryAlbum") || (tableName == "QATt_Rooz") || (tableName == "QATt_Shifts") || (tableName == "QATt_DefinedLeaves") || (tableName == "QATt_LogShifts") || (tableName == "QATt_LogKarkard") || (tableName == "QClThr_TerminalUsers") || (tableName == "QATt_Absents") || (tableName == "QATt_LogLeaves") || (tableName == "QMsg_Messages") || (tableName == "QMsg_SendOtherMessages") || (tableName == "QMsg_Inbox") || (tableName == "QMsg_SendbyBarrcodzReaders")))
					{
						if (Utilities.MsgBox.MsgQuestion(rai.ShowMoghayeratDeleteRow) == true)
						{
							// The grid is bound to bndOrginal, so its row index serves as the
							// binding-source position to remove.
							int i = grdOrginal.CurrentRow.Index;
							bndOrginal.RemoveAt(i);
						}
					}
		}

		private void DoPrint()
		{
		}

		private void grdOrginal_Leave(object sender, EventArgs e)
		{
			// Records this grid as the one last left, for DoUp, DoDown and
			// rdbOrginal_CheckedChanged.
			CurrControl = grdOrginal;
		}

		private void grdLog_Leave(object sender, EventArgs e)
		{
			// Same as grdOrginal_Leave, but for the log grid.
			CurrControl = grdLog;
		}

      private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
      {
      }

		

		private void grdOrginal_DataSourceChanged(object sender, EventArgs e)
		{
			SetGridOrginal();
		}

		private void SetGridOrginal()
		{
		}

		private void grdLog_DataSourceChanged(object sender, EventArgs e)
		{
			SetGridLog();
		}

		private void SetGridLog()
		{
		}
	}

}
