using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>Which rows a list shows.</summary>
    public enum enShowRecords { All, Active, Deleted }

    /// <summary>The sent e-mails a user browses: those of the chosen users and dates, read once, then shown for the
    /// chosen user (UserID, 0 for all) and status (StatusID, 0 for all).</summary>
    public partial class ViewCRMEmail
    {
        /// <summary>The statuses of an e-mail.</summary>
        public enum EnStatus { Sent = 1, Failed = 2, Waiting = 3 }

        /// <summary>A status as the status list offers it.</summary>
        public class Status : ListCombo
        {
            public Status(EnStatus status, string name) : base(name, (int)status) { }

            public int StatusID { get { return (int)ID; } }
        }

        private List<clsViewCRMEmail> rows = new List<clsViewCRMEmail>();
        private Amin8BindingList<clsViewCRMEmail> shown;

        /// <summary>The ID of the e-mail last chosen in the list; -1 when none was.</summary>
        public static long DummyID { get; set; } = -1;

        public int StatusID { get; set; }

        public int UserID { get; set; }

        /// <summary>The rows read, of the chosen user and status, numbered from 1.</summary>
        public Amin8BindingList<clsViewCRMEmail> EntityList
        {
            get
            {
                var list = rows.Where(r => (UserID == 0 || r.UserID == UserID) && (StatusID == 0 || r.StatusID == StatusID)).ToList();
                for (int i = 0; i < list.Count; i++)
                    list[i].radif = i + 1;
                return shown = new Amin8BindingList<clsViewCRMEmail>(list);
            }
        }

        public void BuildEmptyEntityBindingList()
        {
            rows = new List<clsViewCRMEmail>();
        }

        public List<Status> BuildCmbStatus()
        {
            return new List<Status>
            {
                new Status(EnStatus.Sent, "ارسال شده"),
                new Status(EnStatus.Failed, "ناموفق"),
                new Status(EnStatus.Waiting, "در لیست انتظار"),
            };
        }

        /// <summary>Reads the e-mails written by the users given (their IDs) from one Persian date to another.</summary>
        public void BuildGridAndList(enShowRecords show, List<string> userIDs, string fromDate, string toDate)
        {
            var statuses = BuildCmbStatus().ToDictionary(s => s.StatusID, s => s.Name);
            var ids = userIDs.Select(int.Parse).ToList();
            using (var db = new LinqDataBaseDataContext())
            {
                var users = db.user.Where(u => ids.Contains(u.ID)).ToDictionary(u => u.ID, u => u.Name + " " + u.Family);
                rows = db.CRM_Emails.Where(e => ids.Contains(e.UserID) && e.Date.CompareTo(fromDate) >= 0 && e.Date.CompareTo(toDate) <= 0)
                    .OrderBy(e => e.Date).ThenBy(e => e.Time).ToList()
                    .Select(e => new clsViewCRMEmail
                    {
                        ID = e.ID, Name = e.Name, Mail = e.Mail, ToEMail = e.ToEMail, Subject = e.Subject, Message = e.Message,
                        Date = e.Date, Time = e.Time, StatusID = e.StatusID, UserID = e.UserID,
                        StatusName = statuses.ContainsKey(e.StatusID) ? statuses[e.StatusID] : "",
                        UserName = users.ContainsKey(e.UserID) ? users[e.UserID].Trim() : "",
                    }).ToList();
            }
        }

        /// <summary>Has the list last shown tell its grid again to draw its rows (with their status colours).</summary>
        public void CallBackColor()
        {
            if (shown != null)
                shown.ResetBindings();
        }
    }

    /// <summary>A row of the sent e-mails' list.</summary>
    public partial class clsViewCRMEmail
    {
        public const string ColPro_ID = "ID";

        public int radif { get; set; }
        public long ID { get; set; }
        public string Name { get; set; }
        public string Mail { get; set; }
        public string ToEMail { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        [System.ComponentModel.Browsable(false)] public int StatusID { get; set; }
        public string StatusName { get; set; }
        [System.ComponentModel.Browsable(false)] public int UserID { get; set; }
        public string UserName { get; set; }
    }
}
