using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.ViewModels
{
    /// <summary>The pop-up of a reminder that comes due: whom it is for, its subject and the phone to call, shown
    /// for the given time (ms) at the foot of the screen.</summary>
    public partial class alertAlarm
    {
        readonly string name, title, phone;
        readonly int milliseconds;

        public alertAlarm(string pName, string pTitle, string pPhone, int pMilliseconds, global::Utilities.EnSetrr pESetrr)
        {
            name = pName;
            title = pTitle;
            phone = pPhone;
            milliseconds = pMilliseconds;
        }

        public void showAlarm()
        {
            global::ClassLibrary1.DesktopAlert.DesktopAlertx2.Show(System.Drawing.Color.SteelBlue, milliseconds, name + "\r\n" + title + "\r\n" + phone);
        }
    }

    /// <summary>A reminder's record as the reminders screen handles it: its ID, when its state changed and the text
    /// of its result; updateStatus takes it off the user's reminders.</summary>
    public partial class clsCRMAlarm
    {
        public int ID { get; set; }
        public DateTime dateTime { get; set; }
        public string StateReq { get; set; }

        /// <summary>Deactivates the reminder (table CRMAlarm), stamped with the record's time; false, with the reason,
        /// when there is no such reminder.</summary>
        public static bool updateStatus(int pID, int pTypeID, int pAccountNumber, clsCRMAlarm pCRMAlarm, out string errMessage)
        {
            errMessage = "";
            using (var db = new LinqDataBaseDataContext())
            {
                var alarm = db.CRMAlarms.SingleOrDefault(a => a.ID == pID);
                if (alarm == null)
                {
                    errMessage = "یادآوری یافت نشد";
                    return false;
                }
                alarm.Active = false;
                alarm.StatusDate = pCRMAlarm.dateTime;
                db.SubmitChanges();
                return true;
            }
        }
    }

    /// <summary>A reminder of the logged-in user, as the reminders screen lists it (table CRMAlarm with its creator's
    /// name); GetCountCRMAlarm finds the reminders added since the last were listed.</summary>
    public partial class clsViewCRMAlarm
    {
        public const string ColPro_ID = "ID", ColPro_Title = "Title", ColPro_Name = "Name", ColPro_StartDate = "StartDate",
            ColPro_StartTime = "StartTime", ColPro_EndDate = "EndDate", ColPro_EndTime = "EndTime", ColPro_ReminderDate = "ReminderDate",
            ColPro_ReminderTime = "ReminderTime", ColPro_UserName = "UserName", ColPro_Priority = "Priority";

        public int ID { get; set; }
        public int TypeID { get; set; }
        public int AccountNumber { get; set; }
        public long AccountID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public int StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string ReminderDate { get; set; }
        public string ReminderTime { get; set; }
        public string Priority { get; set; }
        public int user_id { get; set; }
        public string UserName { get; set; }
        public bool ActiveDeactive { get; set; }

        /// <summary>The record the screen stamps and fills before it deactivates a reminder or saves a result.</summary>
        public clsCRMAlarm propCRMAlarm { get; set; } = new clsCRMAlarm();

        /// <summary>The reminders GetCountCRMAlarm found.</summary>
        public IEnumerable<clsViewCRMAlarm> lstCRMAlarm { get; set; } = new List<clsViewCRMAlarm>();

        /// <summary>The highest reminder ID listed so far: those there were when this list was made.</summary>
        int lastListedID;

        public clsViewCRMAlarm()
        {
        }

        /// <summary>A list of the reminders that come after those there are now.</summary>
        public static clsViewCRMAlarm FromNow()
        {
            using (var db = new LinqDataBaseDataContext())
                return new clsViewCRMAlarm { lastListedID = db.CRMAlarms.Select(a => (int?)a.ID).Max() ?? 0 };
        }

        /// <summary>The active reminders of the logged-in user that were not listed yet, in lstCRMAlarm; whether there are any.</summary>
        public bool GetCountCRMAlarm()
        {
            var found = ActiveAlarms(lastListedID);
            lstCRMAlarm = found;
            if (found.Count > 0)
                lastListedID = found[found.Count - 1].ID;
            return found.Count > 0;
        }

        /// <summary>The active reminders of the logged-in user after the ID, in order, with their creator's name.</summary>
        public static List<clsViewCRMAlarm> ActiveAlarms(int afterID)
        {
            int userID = Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID;
            using (var db = new LinqDataBaseDataContext())
            {
                var found = (from a in db.CRMAlarms
                             where a.Active && a.user_id == userID && a.ID > afterID
                             orderby a.ID
                             select a).ToList();
                var names = db.user.ToDictionary(u => u.ID, u => (u.Name + " " + u.Family).Trim());
                return found.Select(a => new clsViewCRMAlarm
                {
                    ID = a.ID, TypeID = a.TypeID, AccountNumber = a.AccountNumber, AccountID = a.AccountID, Name = a.Name, Title = a.Title,
                    StartDate = a.StartDate, StartTime = a.StartTime, EndDate = a.EndDate, EndTime = a.EndTime, ReminderDate = a.ReminderDate,
                    ReminderTime = a.ReminderTime, Priority = a.Priority, user_id = a.user_id, ActiveDeactive = a.Active,
                    UserName = names.ContainsKey(a.user_id) ? names[a.user_id] : ""
                }).ToList();
            }
        }

        /// <summary>The mobile number of the phone book entry the reminder is for (AccountID); empty when it has none.</summary>
        public string createPhone(int pID, int pTypeID, int pAccountNumber, long pAccountID, int pAlarmID, out string message)
        {
            message = "";
            using (var db = new LinqDataBaseDataContext())
            {
                var mobile = db.telmobiles.Where(m => m.TelID == pAccountID).Select(m => m.Mobile).FirstOrDefault();
                if (mobile == null)
                    message = "شماره ای برای این شخص ثبت نشده است";
                return mobile ?? "";
            }
        }

        /// <summary>The entry's number as a phone line shows the caller: its digits only.</summary>
        public string createCallerID(int pID, int pTypeID, int pAccountNumber, long pAccountID, int pAlarmID, out string message)
        {
            return new string(createPhone(pID, pTypeID, pAccountNumber, pAccountID, pAlarmID, out message).Where(char.IsDigit).ToArray());
        }

        /// <summary>Saves on the reminder the text of its result, the phone it was for and the user who was shown it.</summary>
        public bool saveAlarmResult(clsCRMAlarm pCRMAlarm, int pTypeID, int pAccountNumber, string pName, long pAccountID, int pAlarmID,
            string pPhone, int pUserID, long pLoginUserID, out string message)
        {
            message = "";
            using (var db = new LinqDataBaseDataContext())
            {
                var alarm = db.CRMAlarms.SingleOrDefault(a => a.ID == pAlarmID);
                if (alarm == null)
                {
                    message = "یادآوری یافت نشد";
                    return false;
                }
                alarm.Result = pCRMAlarm.StateReq;
                alarm.Phone = pPhone;
                alarm.ResultUserID = (int)pLoginUserID;
                db.SubmitChanges();
                return true;
            }
        }
    }
}
