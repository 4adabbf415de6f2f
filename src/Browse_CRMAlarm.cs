/*
 * Shows a list of CRM reminders handed in by the caller and, on a timer, raises the ones whose
 * start moment has passed. The constructor copies the passed reminders into lstbndCRMAlarm, and
 * filterMethod builds per-column predicates for filtering them. The deactivate button and the
 * select action update a reminder's status through clsCRMAlarm.updateStatus and drop it from the
 * list. Each timer tick picks the due rows, appends any new reminders that VCRMAlarm reports, and
 * then, for each due row, composes a message, blanks its start so it is not picked again, saves
 * the result and opens an alertAlarm window. VCRMAlarm.propCRMAlarm is shared scratch state that
 * all of these steps overwrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Linq;
using System.Windows.Forms;
using Utilities;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using DataBaseControlers;
using System.Linq.Expressions;
using System.Linq;
using DataBaseControlers.ViewModels;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;

namespace Elsanex
{
    public partial class Browse_CRMAlarm : Fennotro8Form
    {
        /// <summary>
        /// The single list that the grid, the filter, the two removal paths and the timer all work
        /// on; setting it to null on exit makes the bubble bar handler and setGrid stop early.
        /// </summary>
        Fennotro8BindingList<clsViewCRMAlarm> lstbndCRMAlarm = new Fennotro8BindingList<clsViewCRMAlarm>();

        /// <summary>
        /// ID and Title are the only two descriptors built with a fourth argument of true; Title is
        /// placed last, as column 12.
        /// </summary>
        ClsColumnProperties ColTitle = new ClsColumnProperties("Title", "عنوان", 200, true);
        ClsColumnProperties ColName = new ClsColumnProperties("Name", "نام", 90);
        ClsColumnProperties ColStartDate = new ClsColumnProperties("StartDate", "تاریخ شروع", 90);
        ClsColumnProperties ColStartTime = new ClsColumnProperties("StartTime", "زمان شروع", 90);
        ClsColumnProperties ColEndDate = new ClsColumnProperties("EndDate", "تاریخ پایان", 90);
        ClsColumnProperties ColEndTime = new ClsColumnProperties("EndTime", "زمان پایان", 90);
        ClsColumnProperties ColReminderDate = new ClsColumnProperties("ReminderDate", "تاریخ یادآوری", 90);
        ClsColumnProperties ColReminderTime = new ClsColumnProperties("ReminderTime", "زمان یادآوری", 90);
        ClsColumnProperties ColUserName = new ClsColumnProperties("UserName", "ایجاد کننده", 90);
        ClsColumnProperties ColPriority = new ClsColumnProperties("Priority", "اولویت", 90);


        ClsColumnProperties ColID = new ClsColumnProperties("ID", "کد", 30, true);
        /// <summary>
        /// The active/deactive column cannot be toggled from the column chooser.
        /// </summary>
        ClsColumnProperties ColActiveDeactive = new ClsColumnProperties("ActiveDeactive", "فعال/غیرفعال", 30, false);
        /// <summary>
        /// Shared state used across this form: propCRMAlarm receives the timestamp and message
        /// before each updateStatus or saveAlarmResult call, and its ID is the row that setGrid
        /// tries to select.
        /// </summary>
        clsViewCRMAlarm VCRMAlarm = clsViewCRMAlarm.FromNow();
        string title = "";

        /// <summary>
        /// The call order is: setGrid runs on the still-empty list, and the passed reminders are
        /// copied in only afterwards by fetch.
        /// </summary>
        public Browse_CRMAlarm(EnSetrr pESetrr, user pCurrentUsers, List<clsViewCRMAlarm> lstCRMAlarm)
        {
            InitializeComponent();
            EvenProperty();
            setGrid();
            fennotro8BubbleBar1.subButtonBuilder(BubbleBarButton.BubbleSubButton.DoExit);
            this.Set_ESetrr(pESetrr);
            fetch(lstCRMAlarm);
        }

        private void Browse_CRMAlarm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The form's size and position are applied only once it is shown, after SetDefaultValue.
        /// </summary>
        private void Browse_CRMAlarm_Shown(object sender, EventArgs e)
        {
            SetDefaultValue();
            TSUtilities.SetFormSizeAndLoc(this, pESetrr);
        }

        /// <summary>
        /// Acts only while the button still shows its deactivate caption, a row is selected and the
        /// confirmation returns OK. The current time is written into propCRMAlarm before
        /// updateStatus receives the row's ID, TypeID and AccountNumber. The row is then removed by
        /// ID, and Single throws unless exactly one list row has that ID.
        /// </summary>
        private void btnDeactive_Click(object sender, EventArgs e)
        {
            if (btnDeactive.Text == "غیرفعال")
            {
                if (dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>() != null)
                {
                    if (Lib.MessageBox_QuestionYesNo(@"آیا مایل به غیرفعال کردن یادآوری انتخاب شده می باشید؟") == DialogResult.OK)
                    {
                        int pID = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().ID;
                        int ptypeID = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().TypeID;
                        int acc_number = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().AccountNumber;
                        string errMessage;
                        VCRMAlarm.propCRMAlarm.dateTime = DateTime.Now;
                        bool flage = clsCRMAlarm.updateStatus(pID, ptypeID, acc_number, VCRMAlarm.propCRMAlarm, out errMessage);
                        lstbndCRMAlarm.Remove(lstbndCRMAlarm.Single(b => b.ID == pID ));
                    }
                }
            }
        }

        /// <summary>
        /// The grid is hidden while it is rebuilt and shown again only when there are rows. With an
        /// empty list it stays hidden and only the column chooser is hidden, so no columns are
        /// added. Columns are placed by position, from ID at 1 to Title at 12, and after MoveToEnd
        /// the row whose ID equals propCRMAlarm.ID is selected if present.
        /// </summary>
        public void setGrid()
        {
            dgvCRMAlarm.Visible = false;
            dgvCRMAlarm.DataSource = null;
            if (lstbndCRMAlarm == null)
                return;
            if (lstbndCRMAlarm.Count != 0)
            {
                dgvCRMAlarm.DataSource = lstbndCRMAlarm;
                dgvCRMAlarm.Col_Add(1, ColID);
                dgvCRMAlarm.Col_Add(2, ColName);
                dgvCRMAlarm.Col_Add(3, ColStartDate);
                dgvCRMAlarm.Col_Add(4, ColStartTime);
                dgvCRMAlarm.Col_Add(5, ColEndDate);
                dgvCRMAlarm.Col_Add(6, ColEndTime);
                dgvCRMAlarm.Col_Add(7, ColReminderDate);
                dgvCRMAlarm.Col_Add(8, ColReminderTime);
                dgvCRMAlarm.Col_Add(9, ColUserName);
                dgvCRMAlarm.Col_Add(10, ColPriority);
                dgvCRMAlarm.Col_Add(11, ColActiveDeactive).EnabledInChooser = false;
                dgvCRMAlarm.Col_Add(12, ColTitle);
                // the columns added show, not one for each field of the reminders
                foreach (DataGridViewColumn column in dgvCRMAlarm.Columns)
                    column.Visible = column.Visible && dgvCRMAlarm.ColumnProperties.Any(p => p.Column == column);
                dgvCRMAlarm.StyleColorBackComment = System.Drawing.Color.White;
                dgvCRMAlarm.StyleChanged();
                dgvCRMAlarm.MoveToEnd();
                dgvCRMAlarm.Visible = true;
                
                // propCRMAlarm.ID is not set anywhere in this form, so which row gets selected
                // depends on the state VCRMAlarm starts with.
                dgvCRMAlarm.SelectOneRowByPropertyValue<clsViewCRMAlarm>(clsViewCRMAlarm.ColPro_ID, VCRMAlarm.propCRMAlarm.ID);
            }else dgvCRMAlarm.ChooserState = Janus.Windows.GridEX.ChooserState.Hidden;
        }

        /// <summary>
        /// The chooser is made visible before the list contents are replaced. ReplaceAll swaps in
        /// the caller's reminders, so duplicate IDs in the input would later make the Single
        /// lookups throw.
        /// </summary>
        private void fetch(List<clsViewCRMAlarm> lstCRMAlarm)
        {
            dgvCRMAlarm.ChooserState = Janus.Windows.GridEX.ChooserState.Visible;
            lstbndCRMAlarm.ReplaceAll(lstCRMAlarm);
        }

        /// <summary>
        /// Runs on every change to the bound list, including removals and the rows the timer
        /// appends, so the summary formulas always reflect the current rows.
        /// </summary>
        private void dgvCRMAlarm_OnListChanged(EnGridSummaryCall CallAs)
        {
            SetSummaryFormulas();
        }

        /// <summary>
        /// Returns a predicate for one column and one operand. Each property is turned into a
        /// string and compared with filterString by StartsWith, Contains, EndsWith or Equals; each
        /// Not operand is the exact complement through == false. An unknown column, or an operand
        /// outside these eight, falls through to the starting predicate, which keeps every row. The
        /// comparisons are case-sensitive.
        /// </summary>
        public Expression<Func<clsViewCRMAlarm, bool>> filterMethod(string propertyName,
            string filterString, FilterOperand filterOperand)
        {
            Expression<Func<clsViewCRMAlarm, bool>> iFilter = a => true;

            switch (propertyName)
            {
                // IDs are matched as decimal text, so with ID 125, BeginWith "12", Contains "2"
                // and EndsWith "25" all match, while Equal "12" does not.
                case clsViewCRMAlarm.ColPro_ID:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.ID.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.ID.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.ID.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.ID.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.ID.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.ID.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.ID.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.ID.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // Title is compared as stored, spaces included. A null Title would throw when the
                // predicate runs.
                case clsViewCRMAlarm.ColPro_Title:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.Title.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.Title.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.Title.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.Title.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.Title.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.Title.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.Title.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.Title.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // All whitespace is stripped from Name before the comparison, but filterString is
                // left as typed. A name "a b" becomes "ab", so Equal "ab" matches and Equal "a b"
                // does not. Regex.Replace throws on a null Name.
                case clsViewCRMAlarm.ColPro_Name:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => Regex.Replace(a.Name, "\\s+", "").ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // StartDate is a number, compared through its decimal text. A row already fired by
                // timer1_Tick has StartDate 0, so its text is "0" and Equal "0" finds it.
                case clsViewCRMAlarm.ColPro_StartDate:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.StartDate.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.StartDate.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.StartDate.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.StartDate.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.StartDate.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.StartDate.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.StartDate.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.StartDate.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // Spaces are stripped from the time text, so the empty mask "  :  " becomes ":"
                // and Contains ":" matches it. A fired row has StartTime set to "", which only the
                // Not operands, or Equal with an empty filter, will match.
                case clsViewCRMAlarm.ColPro_StartTime:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => Regex.Replace(a.StartTime.ToString(), "\\s+", "").Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // EndDate is compared the same way as StartDate, through its decimal text with no
                // whitespace removal.
                case clsViewCRMAlarm.ColPro_EndDate:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.EndDate.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.EndDate.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.EndDate.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.EndDate.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.EndDate.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.EndDate.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.EndDate.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.EndDate.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // EndTime is treated like StartTime: whitespace is stripped from the stored value
                // only, before the comparison.
                case clsViewCRMAlarm.ColPro_EndTime:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => Regex.Replace(a.EndTime.ToString(), "\\s+", "").Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // ReminderDate follows the StartDate rule and is never changed by the timer, so
                // fired rows keep their reminder date.
                case clsViewCRMAlarm.ColPro_ReminderDate:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.ReminderDate.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.ReminderDate.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.ReminderDate.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.ReminderDate.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.ReminderDate.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.ReminderDate.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.ReminderDate.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.ReminderDate.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // ReminderTime has its spaces stripped as for the other time columns; a value of "
                // 9:05" is compared as "9:05".
                case clsViewCRMAlarm.ColPro_ReminderTime:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => Regex.Replace(a.ReminderTime.ToString(), "\\s+", "").Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // UserName is compared unchanged, with the same null rule as Title.
                case clsViewCRMAlarm.ColPro_UserName:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => a.UserName.ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => a.UserName.ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => a.UserName.ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => a.UserName.ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => a.UserName.ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => a.UserName.ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => a.UserName.ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => a.UserName.ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
                // Priority is whitespace-stripped like Name, so a null Priority throws inside
                // Regex.Replace when the filter is applied.
                case clsViewCRMAlarm.ColPro_Priority:

                    if (filterOperand.Value == (int)Operand.BeginWith)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().StartsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotBeginWith)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().StartsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Contains)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().Contains(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotContains)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().Contains(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.EndsWith)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().EndsWith(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEndsWith)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().EndsWith(filterString) == false;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.Equal)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().Equals(filterString) == true;
                        return iFilter;
                    }
                    if (filterOperand.Value == (int)Operand.NotEqual)
                    {
                        iFilter = a => Regex.Replace(a.Priority, "\\s+", "").ToString().Equals(filterString) == false;
                        return iFilter;
                    }
                    break;
            }
            // Reached only when no case above returned, and then the predicate is a => true.
            return iFilter;
        }

        public void DoPrint(bool Preview)
        {
            
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        /// <summary>
        /// Stops Lib's string converter before disposing the form. Dispose releases components, and
        /// timer1 belongs to that container, so its ticks end with the form.
        /// </summary>
        private void DoExit()
        {
            Lib.StringConvertorStop();
            this.Dispose();
        }

        private void DoHome()
        {
            dgvCRMAlarm.MoveToBegin();
        }

        private void DoEnd()
        {
            dgvCRMAlarm.MoveToEnd();
        }

        private void DoSort()
        {
            dgvCRMAlarm.SetSort();
        }

        private void DoSearch()
        {
            dgvCRMAlarm.SetFilter();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }

        /// <summary>
        /// Ctrl with P, D, B or A each has separate press and release actions. Enter acts on press
        /// and Escape exits on release, following the same pattern as the email browser.
        /// </summary>
        private void DefineKey()
        {
            this.KeyDown += (s, e) =>
            {
                if (e.Control == true && e.KeyCode == Keys.P)
                    DoCtrlP();
                if (e.Control == true && e.KeyCode == Keys.D)
                    DoCtrlD();
                if (e.Control == true && e.KeyCode == Keys.B)
                    DoCtrlB();
                if (e.Control == true && e.KeyCode == Keys.A)
                    DoCtrlA();
                if (e.Control == false && e.KeyCode == Keys.Enter)
                    DoEnter();
            };
            this.KeyUp += (s, e) =>
            {
                if (e.Control == true && e.KeyCode == Keys.P)
                    DoCtrlUpP();
                if (e.Control == true && e.KeyCode == Keys.D)
                    DoCtrlUpD();
                if (e.Control == true && e.KeyCode == Keys.B)
                    DoCtrlUpB();
                if (e.Control == false && e.KeyCode == Keys.Escape)
                    DoExit();
                if (e.Control == true && e.KeyCode == Keys.A)
                    DoCtrlUpA();
            };
        }

        /// <summary>
        /// Once DoExit has nulled the list, this handler ignores every later click. Select performs
        /// the same status update as the deactivate button but asks for no confirmation, and it
        /// removes the selected record object itself rather than looking it up by ID.
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            if (lstbndCRMAlarm == null)
                return;

            switch (e.ClickedControlName)
            {
                case BubbleBarButton.BubbleMainButton.DoExit:
                    // The list is cleared before DoExit, so this handler and setGrid both return
                    // early for the rest of the form's life.
                    lstbndCRMAlarm = null;
                    DoExit();
                    break;
                case BubbleBarButton.BubbleMainButton.DoPrint:
                    // The print menu opens at the printing button's own location.
                    fennotro8MenuPrintingButton1.PrintMenuVisible(this, fennotro8MenuPrintingButton1.Location);
                    break;
                case BubbleBarButton.BubbleMainButton.DoSort:
                    DoSort();
                    break;
                case BubbleBarButton.BubbleMainButton.DoSearch:
                    DoSearch();
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveFirst:
                    DoHome();
                    break;
                case BubbleBarButton.BubbleMainButton.DoMovePrevious:
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveNext:
                    break;
                case BubbleBarButton.BubbleMainButton.DoMoveLast:
                    DoEnd();
                    break;
                case BubbleBarButton.BubbleMainButton.DoSelect:
                    if (dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>() != null)
                    {
                        int id = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().ID;
                        int ptypeID = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().TypeID;
                        int acc_number = dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>().AccountNumber;
                        VCRMAlarm.propCRMAlarm.dateTime = DateTime.Now;
                        string errMessage;
                        bool flage = clsCRMAlarm.updateStatus(id, ptypeID, acc_number, VCRMAlarm.propCRMAlarm, out errMessage);
                        lstbndCRMAlarm.Remove(dgvCRMAlarm.GetFirstSelectedRecord<clsViewCRMAlarm>());
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it can change the bound list directly. It returns at once
        /// while the list is empty; otherwise the message text is reset before the rows are
        /// scanned.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (lstbndCRMAlarm.Count <= 0) return;
            string message = "";
            string CallerID = "";
            string Phone = "";

            VCRMAlarm.propCRMAlarm.StateReq = "";

            // A row is due when it has a start date, a start time that is not the empty mask "  :
            // ", a positive account number, and a start moment that is not after now. The start
            // date is the Persian date as a number (14050210).
            List<clsViewCRMAlarm> lstTemp = (from c in lstbndCRMAlarm
                                             where c.StartDate > 0
                                             && c.StartTime != "  :  "
                                             && DateTime.Now >= Utilities.PersianDate.Parse(c.StartDate.ToString()).ToDateTime() + TimeSpan.Parse(c.StartTime)
                                             && c.AccountNumber > 0
                                             select c).ToList();

            // New reminders are appended after the due rows have already been picked, so a new
            // reminder is first checked on the next tick. Errors while appending are shown and the
            // tick goes on. An appended ID that is already in the list would make the Single
            // lookups below throw.
            if (VCRMAlarm.GetCountCRMAlarm() == true)
            {
                try
                {
                    lstbndCRMAlarm.AddRange(VCRMAlarm.lstCRMAlarm); 
                }                       
                catch (Exception ex)
                {
                    Lib.ShowException(ex);
                }
            }

            // No due rows means there is nothing to announce; the append above has already taken
            // place.
            if (lstTemp.Count == 0) return;

            // For each due row, propCRMAlarm.StateReq is rebuilt from scratch, so the saved
            // message belongs to that row only.
            foreach(var item in lstTemp)
            {
               // item.ID is passed in two positions to both builders. Their message output is
               // overwritten by each later call, and Phone goes on to saveAlarmResult and the
               // alert window.
               CallerID = VCRMAlarm.createCallerID(item.ID, item.TypeID, item.AccountNumber, item.AccountID, item.ID, out message);
               Phone = VCRMAlarm.createPhone(item.ID, item.TypeID, item.AccountNumber, item.AccountID, item.ID, out message);

               // The hour comes from the first two characters of StartTime, so "14:05" gives 14,
               // which takes the middle branch. Every branch opens StateReq with the row's name, a
               // salutation word and a carriage return. StartTime must begin with two digits, or
               // int.Parse throws.
               if (int.Parse(item.StartTime.ToString().Substring(0, 2)) < 12)
                   VCRMAlarm.propCRMAlarm.StateReq = item.Name + " عزیز" + "\r";
               else if (int.Parse(item.StartTime.ToString().Substring(0, 2)) >= 12 && int.Parse(item.StartTime.ToString().Substring(0, 2)) <= 16)
                    VCRMAlarm.propCRMAlarm.StateReq = item.Name + " عزیز" + "\r";
               else if (int.Parse(item.StartTime.ToString().Substring(0, 2)) > 16)
                    VCRMAlarm.propCRMAlarm.StateReq = item.Name + " عزیز" + "\r";
               // The message continues with the row's start date and time as text, then a line
               // naming the task with its Title.
               VCRMAlarm.propCRMAlarm.StateReq += " شما در تاریخ" + " " + item.StartDate + " " + "و در زمان " + item.StartTime + " " + "نسبت به ایجاد یک کار اقدام نموده بودید ";
               VCRMAlarm.propCRMAlarm.StateReq += "که به دلایل فنی در زمان مذکور موفق به ارسال این پیام ن شده ایم!!!" + "موضوع کار:" + "\r" + item.Title;
               // StartDate is set to 0 and StartTime to "", so the StartDate > 0 test drops the
               // row on later ticks and it fires only once. Single requires the ID to be unique in
               // the list.
               lstbndCRMAlarm.Single(b => b.ID == item.ID).StartDate = 0;
               lstbndCRMAlarm.Single(b => b.ID == item.ID).StartTime = "";
               // Both the reminder's own user_id and the logged-in user's ID from ViewAminsetting
               // are saved along with the composed message.
               VCRMAlarm.saveAlarmResult(VCRMAlarm.propCRMAlarm, item.TypeID, item.AccountNumber, item.Name, item.AccountID, item.ID, Phone, item.user_id, ViewAminsetting.UserLoginId, out message);

                // One alert window is opened for each due row, so several rows that fall due in
                // the same tick each get their own window.
                alertAlarm frm = new alertAlarm(item.Name, item.Title, Phone, 10000, pESetrr);
                frm.showAlarm();
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private NewFennotro8DataGridView dgvCRMAlarm;
        private UserControls.UCLabel lab_search;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private System.Windows.Forms.BindingSource bndCRMAlarm;
        private UserControls.UCButton btnDeactive;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// The components container also owns timer1 and the binding source, so disposing it here
        /// stops further ticks.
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
        /// timer1 is enabled here with no Interval set, so it ticks at the WinForms default of 100
        /// ms from the moment the form is built, even before it is shown. The grid's OnListChanged
        /// event is wired to the summary handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgvCRMAlarm = new NewFennotro8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.btnDeactive = new UserControls.UCButton();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndCRMAlarm = new System.Windows.Forms.BindingSource(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newFennotro8GroupPanel1
            // 
            this.newFennotro8GroupPanel1.Controls.Add(this.dgvCRMAlarm);
            this.newFennotro8GroupPanel1.Controls.Add(this.lab_search);
            this.newFennotro8GroupPanel1.Controls.Add(this.btnDeactive);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8BubbleBar1);
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            // 
            // dgvCRMAlarm
            // 
            this.dgvCRMAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCRMAlarm.Name = "dgvCRMAlarm";
            this.dgvCRMAlarm.OnListChanged += this.dgvCRMAlarm_OnListChanged;
            // 
            // lab_search
            // 
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_search.Name = "lab_search";
            // 
            // btnDeactive
            // 
            this.btnDeactive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDeactive.Name = "btnDeactive";
            this.btnDeactive.Text = "غیرفعال";
            this.btnDeactive.Click += new System.EventHandler(this.btnDeactive_Click);
            // 
            // fennotro8BubbleBar1
            // 
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Browse_CRMAlarm
            // 
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Name = "Browse_CRMAlarm";
            this.Load += new System.EventHandler(this.Browse_CRMAlarm_Load);
            this.Shown += new System.EventHandler(this.Browse_CRMAlarm_Shown);
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
