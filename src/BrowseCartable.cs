using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    /// <summary>
    /// Browse form for workflow cartable tasks. Filters from the filter panel go to
    /// WorkFlowRule.F_GetCartableList, and the rows are shown through bndCartable.
    /// </summary>
    public partial class BrowseCartable : Amin8Form
    {
        #region Controls




        #endregion Controls

        #region Variables



        #endregion Variables

        #region Constructor
        #endregion Constructor
        #region Method&Event

        #region AllButton
        #endregion AllButton

        #region MainMethod
        #endregion MainMethod

        #region utility
        /// <summary>
        /// Resets the filters. The selected user goes back to the current user, the status and
        /// priority lists are refilled, and Enter is bound to the Show button.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            user = CurrentUser;
            vt = new ViewCRMCartable()
            {
                FromDate = txtFromDate.MiladiDate,
                FromTime = txtFromDate.Time,
                ToDate = txtToDate.MiladiDate,
                ToTime = txtToTime.Time
            };
            
            GrdRowInfo = new GridViewRowInfo(grdCartable);
            // GetChecked sends these IDs, not list positions, to F_GetCartableList. Order here
            // only sets the display order, so ID 6 listed last and the negative IDs -1 and -2 are
            // fine. Keep the IDs stable when changing labels.
            lst = new List<ListCombo>(new ListCombo[]
            {
                new ListCombo(){ID = 1 , Name="ارجاع"},
                new ListCombo(){ID = 2 , Name="پیگیری"},
                new ListCombo(){ID = 3 , Name="پیگیری بعدی"},
                new ListCombo(){ID = 4 , Name="چاره اندیشی انجام نشده"},
                new ListCombo(){ID = 5 , Name="چاره اندیشی تکمیل شده"},
                new ListCombo(){ID = 7 , Name="فعال"},
                
                new ListCombo(){ID = -1 , Name="غیر فعال"},
                new ListCombo(){ID = -2 , Name="خاتمه"},
                new ListCombo(){ID = 6 , Name="خطا"}

            });
            // Cleared first so that repeated resets do not duplicate the status items.
            chlStatus.Items.Clear();
            foreach (var item in lst)
            {
                chlStatus.Items.Add(item);


            }
            chlStatus.DisplayMember = "Name";
            chlStatus.ValueMember = "ID";
            // The combo's SelectedIndex, not an enum value, is what Fetch later passes as the
            // priority.
            chbOlaviat.FillWithEnumDescription(typeof(E_FlowPriorityLevel));



     
            this.AcceptButton = btnShow;
        }

        /// <summary>
        /// Rebuilds every column from scratch. btnShow_Click calls it before Fetch so that the
        /// ColPro__ indexes match the current layout.
        /// </summary>
        void SetGrid()
        {
            grdCartable.Columns.Clear();
            GrdCommonFunctions = new CommonFunctions(grdCartable);
            GrdCommonFunctions.AddDataGridViewButtonColumn(ColPro__Btn = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_details")), DataGridViewColumnSort.NotSortable);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TicketTaskDescription = new ClsColumnProperties("شماره رد و بدل") { BoundColumn = "TicketTaskDescription", SortMember = "TicketTaskDescription" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Flow_ID = new ClsColumnProperties("شماره فلو") { BoundColumn = "Flow_ID", SortMember = "Flow_ID" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToDoTitle = new ClsColumnProperties("عنوان") { BoundColumn = "ToDoTitle", SortMember = "ToDoTitle" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 40);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__FromUser_ID = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_FromUserID")) { BoundColumn = "FromUser_ID", SortMember = "FromUser_ID", Visible = false }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__FromUser_Name = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_FromUserNameRow")) { BoundColumn = "FromUser_Name", SortMember = "FromUser_Name" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToUser_ID = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_ToUserID")) { BoundColumn = "ToUser_ID", SortMember = "ToUser_ID", Visible = false }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 50);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__ToUser_Name = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_ToUserNameRow")) { BoundColumn = "ToUser_Name", SortMember = "ToUser_Name" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Date = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowDateMiladi")) { BoundColumn = "Date", SortMember = "Date" }, DataGridViewColumnSort.Mechanic, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Time = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowTime")) { BoundColumn = "Time", SortMember = "Time" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DoDate = new ClsColumnProperties("تاریخ انجام") { BoundColumn = "DoDate", SortMember = "DoDate" }, DataGridViewColumnSort.Mechanic, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DoTime = new ClsColumnProperties(ClsMain.GetResourceStr("زمان انجام")) { BoundColumn = "DoTime", SortMember = "DoTime" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__CommentOldTask = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowComment")) { BoundColumn = "CommentOldTask", SortMember = "CommentOldTask" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Comment = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_RowDescription")) { BoundColumn = "Comment", SortMember = "Comment" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TodoStatusName = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_Status")) { BoundColumn = "TodoStatusName", SortMember = "TodoStatusName" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 100);
         

            // Operation, Factor and Delay get no SortMember, unlike the columns around them.
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Operation = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_Operation")) { BoundColumn = "Operation" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Factor = new ClsColumnProperties( "ضریب" ) { BoundColumn = "Factor" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__Delay = new ClsColumnProperties(ClsMain.GetResourceStr("Elsanex_DelayTimespan")) { BoundColumn = "Delay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayDay = new ClsColumnProperties("تاخیر روز") { BoundColumn = "DelayDay", SortMember = "DelayDay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayHour = new ClsColumnProperties("تاخیر ساعت") { BoundColumn = "DelayHour", SortMember = "DelayHour" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__DelayMinute = new ClsColumnProperties("تاخیر دقیقه") { BoundColumn = "DelayMinute", SortMember = "DelayMinute" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayDay = new ClsColumnProperties("تاخیر کل روز") { BoundColumn = "TotalDelayDay", SortMember = "TotalDelayDay" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayHour = new ClsColumnProperties("تاخیر کل ساعت") { BoundColumn = "TotalDelayHour", SortMember = "TotalDelayHour" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            GrdCommonFunctions.AddDataGridViewColumn(ColPro__TotalDelayMinute = new ClsColumnProperties("تاخیر کل دقیقه") { BoundColumn = "TotalDelayMinute", SortMember = "TotalDelayMinute" }, DataGridViewColumnSort.NotSortable, DataGridViewContentAlignment.MiddleCenter, 80);
            
            // The grid is bound only after all columns exist. Fetch then swaps only the binding
            // source's DataSource.
            grdCartable.DataSource = bndCartable;
        }


        #endregion utility



        /// <summary>
        /// First load on display. It runs without SetGrid, so the designer columns stay until Show
        /// is clicked.
        /// </summary>
        private void BrowseCartable_Shown(object sender, EventArgs e)
        {
            Fetch();
        }

        /// <summary>
        /// Handling DataError with Cancel set stops the grid from showing its default error dialog
        /// for cell values it cannot format or parse.
        /// </summary>
        private void grdCartable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

   
        /// <summary>
        /// Maps bubble bar buttons by position 0 to 10. Reordering the bar's buttons changes which
        /// action runs, and any other index does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0:
                    {
                        DoSearch();
                    }
                    break;
                case 1:
                    {
                        DoSort();
                    }
                    break;
                case 2:
                    {
                        DoAdd();
                    }
                    break;
                case 3:
                    {
                        DoEdit();
                    }
                    break;
                case 4:
                    {
                        DoDelete();
                    }
                    break;
                case 5:
                    {
                        DoEnter();
                    }
                    break;
                case 6:
                    {
                        DoHome();
                    }
                    break;
                case 7:
                    {
                        DoEnd();
                    }
                    break;
                case 8:
                    {
                        DoCtrlDown();
                    }
                    break;
                case 9:
                    {
                        DoCtrlUp();
                    }
                    break;
                case 10:
                    {
                        DoExit();
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns a user into its ID string, the form the user picker receives.
        /// </summary>
        private static Func<user, string> UserIdSelector = new Func<user, string>(p => p.ID.ToString());
        #endregion Method&Event






    }
}
