// Copies of BrowseCartable members that BrowseCartable.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class BrowseCartable
    {
        /// <summary>
        /// Both dates default to today. The search user defaults to the logged-in user, so a search
        /// without picking anyone returns that user's own items.
        /// </summary>
        private void SetDefaultValueAndEvaluate()
        {
            txtFromDate.Text = LocalMachine.GetDate();
            txtToDate.Text = LocalMachine.GetDate();
            txtToTime.Text = LocalMachine.GetTime();

            _ListUser = new List<user>();
            _ListUser.Add(FCurrentUser);
            btnSelectUser.LKey = FCurrentUser.User_ID;
            labNameUser.Text = FCurrentUser.User_Name;

            amin8BubbleBar1.EvaluatePermission(ETSetrr);
        }
        /// <summary>
        /// Column order is a contract. CellClick relies on index 0 = button, 4/5 = FromUser ID/name
        /// and 6/7 = ToUser ID/name. Inserting or moving a column before index 8 breaks
        /// reassignment.
        /// </summary>
        private void SetGrid()
        {
            grdCartable.AllowUserToAddRows = false;
            // Removes the designer's ColBtn, so ColPro__Btn becomes column 0.
            grdCartable.Columns.Clear();
            grdCartable.AddColumn(ColPro__Btn).MinimumWidth = 30;
            grdCartable.AddColumn(ColPro__TicketTaskDescription);
            grdCartable.AddColumn(ColPro__Flow_ID);
            grdCartable.AddColumn(ColPro__ToDoTitle);
            grdCartable.AddColumn(ColPro__FromUser_ID);
            grdCartable.AddColumn(ColPro__FromUser_Name).MinimumWidth = 120;
            grdCartable.AddColumn(ColPro__ToUser_ID);
            grdCartable.AddColumn(ColPro__ToUser_Name);
            grdCartable.AddColumn(ColPro__Date);
            grdCartable.AddColumn(ColPro__Time);
            grdCartable.AddColumn(ColPro__DoDate);
            grdCartable.AddColumn(ColPro__DoTime);
            grdCartable.AddColumn(ColPro__CommentOldTask);
            grdCartable.AddColumn(ColPro__Comment);
            grdCartable.AddColumn(ColPro__Priority);
            grdCartable.AddColumn(ColPro__UserName);
            grdCartable.AddColumn(ColPro__RefText);
            grdCartable.AddColumn(ColPro__telTitle);
            grdCartable.AddColumn(ColPro__TodoStatusName);
            grdCartable.AddColumn(ColPro__WorkflowTask_ID);
            grdCartable.AddColumn(ColPro__TelID);
            grdCartable.AddColumn(ColPro__ChkTemplate_ID);
            grdCartable.AddColumn(ColPro__Operation);
            grdCartable.AddColumn(ColPro__Factor);
            grdCartable.AddColumn(ColPro__Delay);
            grdCartable.AddColumn(ColPro__DelayDay);
            grdCartable.AddColumn(ColPro__DelayHour);
            grdCartable.AddColumn(ColPro__DelayMinute);
            grdCartable.AddColumn(ColPro__TotalDelay);
            grdCartable.AddColumn(ColPro__TotalDelayDay);
            grdCartable.AddColumn(ColPro__TotalDelayHour);
            grdCartable.AddColumn(ColPro__TotalDelayMinute);
            grdCartable.DataSource = bndCartable;
        }
        private void BrowseCartable_Shown(object sender, EventArgs e)
        {

        }
        private void grdCartable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (amin8BubbleBar1.ContainsButton(e.Button, "btnCancel"))
            {
                btnCancel_Click(sender, e);
            }


            if (amin8BubbleBar1.ContainsButton(e.Button, "btnSearch"))
            {
                DoSearch();
            }
        }
    }
}
