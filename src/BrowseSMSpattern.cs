/*
 * Lists SMS patterns in a read-only grid and routes bubble-bar buttons to add, edit, delete,
 * report, search and exit actions. The constructor stores the user, the mode and an optional
 * pattern type. Load builds the grid columns and disables editing, and Shown runs the first fetch.
 * fetch queries tbSMSPatterns into anonymous rows, keeps only the stored pattern type unless it is
 * non, and hands the query to the inherited grid fill. Searching, deleting and refreshing all
 * rerun fetch, and DoExit copies the current row into ListViewSMSPatternSelected when the form is
 * used for picking rather than browsing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Utilities;
using System.Data.Linq;
using FastMember;
using System.Linq.Expressions;


namespace Elsanex
{
    public partial class BrowseSMSpattern : Amin8Form
    {
        /// <summary>
        /// DoExit fills this in non-browse modes, so a caller can read the picked pattern once the
        /// dialog closes. Items are only appended here, never cleared.
        /// </summary>
        public List<clsViewSMSPattern> ListViewSMSPatternSelected = new List<clsViewSMSPattern>();
        Amin8BindingList<clsViewSMSPattern> AListViewSMSPattern;

        ClsColumnProperties ColPro__name;
        ClsColumnProperties ColPro__code;
        ClsColumnProperties ColPro__PatternTypeName;

        /// <summary>
        /// non means no type filter. fetch checks this value on every run.
        /// </summary>
        EnSMSPatternType SMSPatternType = EnSMSPatternType.non;

        public BrowseSMSpattern(EnSetrr pESetrr, user pCurrentUsers, EnSMSPatternType pSMSPatternType = EnSMSPatternType.non)
        {

            this.CurrentUsers = pCurrentUsers;
            this.ESetrr = pESetrr;
           
            InitializeComponent();

            // Passing non, the default, leaves the field as non, so every pattern type is listed.
            if (pSMSPatternType != EnSMSPatternType.non)
                SMSPatternType = pSMSPatternType;
        }

        private void BrowseGroup_Load(object sender, EventArgs e)
        {
            DefineToolTip();

            SetGrid();

            DoChangeEnableObjects(false);

            // Centres the hidden search label over the grid. With the designer sizes (grid 791 by
            // 274 at Y 35, label width 115), X is 791 - (395 + 57) = 339 and Y is 35 + 137 = 172.
            // Integer division drops the halves.
            lblSearch.Location = new Point(
                dataGridView1.Width - ((dataGridView1.Width / 2) + (lblSearch.Width / 2)),
                    dataGridView1.Location.Y + (dataGridView1.Height / 2));
        }

        private void BrowseGroup_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the first query runs with the form
            // already visible.
            fetch(true);
        }       

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatch is by the clicked button's Name. Any name without a case does nothing.
            switch (e.Button.Name)
            {
                case "cmdAdd":
                    DoAdd(); break;
                case "cmdEdit":
                    DoEdit(); break;
                case "cmdDelete":
                    DoDelete(); break;
                case "cmdExit":
                    DoExit(); break;
                case "amin8BubbleButton1":
                    // WayViewReport has to be set before DoViewReport. Both report buttons make
                    // the same call and differ only in this value.
                    WayViewReport = enWayViewReport.OpenFile;
                    DoViewReport(true); break;
                case "amin8BubbleButton2":
                    WayViewReport = enWayViewReport.Openwebsite;
                    DoViewReport(true); break;
                case "cmdPrint":
                    DoOpenReportTools(); break;
                case "cmdShowInfo":
                    DoViewFrmInfo(); break;
                case "cmdsendMessage":
                    DoOpenSendMessage(); break;
                case "cmdsendMessageList":
                    DoOpenSendMessageList(); break;
                case "cmdReportList":
                    DoOpenReportBuilder(); break;
                case "cmdReload":
                    this.Text = "RangeLevel";
                    break;
                case "cmdCancelEdit":
                    DoChangeEnableObjects(false); break;
                case "cmdSave":
                    DoSave(); break;
                case "ColunmControler":
                    dataGridView1.ShowMyColumnChooser(); break;
                case "cmdSearch":
                    DoSearch(); break;
                case "cmdRunOneColumnSearch":
                    fetch(false); break;
            }
        }

        /// <summary>
        /// isLoade is passed straight to fillGridViewDataTableSp. Shown and DoSort pass true, while
        /// searches and a successful delete pass false.
        /// </summary>
        void fetch(bool isLoade)
        {
            // Inside the designer, DesignMode is true and the method returns before it touches
            // DBContext.
            if (DesignMode) return;

            // SetGrid's columns show the rows' ID, Name and SMSPatternTypeCaption (the kind's caption,
            // read from vSMSPattern).
            var dataStore = DBContext.tbSMSPatterns
                .Select(Cn => new
                {
                    ID = Cn.ID,                                      
                    vSMSPattern = Cn,
                    _code = Cn.Code,
                    _name = Cn.Name,
                    _PatternTypeName = clsEnumUti.ToEnum(Cn.SMSPatternType, typeof(EnSMSPatternType)),
                    _Description = Cn.Description,
                    _IsActive = Cn.IsActive,
                    _UserYadAvari = Cn.UserYadAvari,
                    
                    IsActiveNVarChar = (Cn.IsActive ? "Ok" : "X")
                });


            if (SMSPatternType != EnSMSPatternType.non)
            {
                // Where is chained onto the same query, so only rows whose converted type equals
                // the stored type reach the grid.
                dataStore = dataStore.Where(p => p._PatternTypeName == SMSPatternType);
            }
            
            fillGridViewDataTableSp(dataGridView1, null, null, dataStore, typeof(clsViewSMSPattern), isLoade, false);

            fillDataSource(false);

            // This is the same call that cmdCancelEdit makes, so each refresh also ends any edit
            // in progress.
            DoChangeEnableObjects(false);

        }

        public Expression<Func<clsViewSMSPattern, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {


            return null;
        }


        private void SetGrid()
        {

            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToDeleteRows = false;

            // The first argument matches a member name of the anonymous rows built in fetch. All
            // three columns are 120 wide and right-aligned.
            ColPro__name = new ClsColumnProperties("_name", "Name",
                120, true, DataGridViewContentAlignment.MiddleRight,
                this.Controls, title: "FaName");

            ColPro__code = new ClsColumnProperties("_code", "ID",
                120, true, DataGridViewContentAlignment.MiddleRight,
                this.Controls, title: "code");

            ColPro__PatternTypeName = new ClsColumnProperties("_PatternTypeName", "SMSPatternTypeCaption",
                120, true, DataGridViewContentAlignment.MiddleRight,
                this.Controls, title: "SMSPattetnType");
        }

        void DoHome()
        {
            if (isLoadeComplet == false || _state == EnumState.Input)
                return;

            this.Text = "FrmBrowseGroup-1";
        }

        void DoEnd()
        {
            if (isLoadeComplet == false || _state == EnumState.Input)
                return;
        }

        private void DoExit()
        {
            DoExit(DialogResult.Cancel);
        }

        private void DoSort()
        {
            fetch(true);
        }

        private void DoSearch()
        {
            fetch(false);
        }

        private void DoEdit()
        {

            // Reuses the form's current state and passes true. DoAdd instead passes Input and
            // false.
            loadForm(_state, true);

        }

        void DoExit(DialogResult DResult)
        {
            try
            {
                // When picking, the current row is recorded and DialogResult is set, which closes
                // a modal form. Browse mode always closes with OK, whatever DResult was passed.
                if (ESetrr != EnSetrr.browse)
                {
                    // If there is no current row, the exception is caught below. Nothing is added
                    // and DialogResult stays unchanged.
                    ListViewSMSPatternSelected.Add(((clsViewSMSPattern)dataGridView1.Rows[dataGridView1.CurrentRow.Index].DataBoundItem));
                    this.DialogResult = DResult;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch { }
        }

        void DoDelete()
        {
            // A null value means no row is selected, so the method does nothing.
            BaseClsObject Res = dataGridView1.SelectedValue;

            if (Res == null)
                return;


            DialogResult lDialogResult = MessageBox.Show(
                "\n" + " " + MessageSession.SureToDeleteRecord, "", MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Question);
            if (lDialogResult != DialogResult.OK)
                return;

            // The boolean outcome becomes 1 or -1, the form doShowMessageSucceed receives. It is
            // called with the user's code.
            int result = Res.DeleteRecord(CurrentUsers.CodeUser) ? 1 : -1;

            MessageMenager.doShowMessageSucceed(result);

            if (result > 0)
            {
                // After a successful delete the grid is queried again, so the removed row
                // disappears.
                fetch(false);
            }
            else
            {
                // On failure the grid is left as it was and only the cursor is restored.
                this.Cursor = Cursors.Default;
                return;
            }
        }

        void DoAdd()
        {
            loadForm(EnumState.Input, false);
        }

        void DoEnter()
        {
            int intRowNum = dataGridView1.CurrentRow.Index;
        }

        void DefineKey()
        {

        }

        bool lyi(clsViewSMSPattern p)
        {
            return true;
        }
    }
}
