using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    public partial class NoticeBoard
    {
        /// <summary>The notice's key, under the name the screens use.</summary>
        public int ID { get { return NoticeBoard_ID; } }
    }

    /// <summary>A notice of the notice board as its list shows it (DL: the notice itself); SelectShowManage
    /// reads the list.</summary>
    public partial class ViewCRMNoticeBoard
    {
        /// <summary>The statuses a notice is listed by, in the order of the status list: active, deactivated.</summary>
        public static readonly string[] StatusNames = { "فعال", "غیرفعال" };

        public NoticeBoard DL { get; set; }
        public int ColRadif { get; set; }
        public int ColID { get { return DL.NoticeBoard_ID; } }
        public string Subject { get { return DL.Subject; } }
        public string Message { get { return DL.Message; } }
        public string Date { get { return DL.Date; } }
        public string Time { get { return DL.Time; } }
        public bool HaveAttach { get { return DL.File_ID_Attach.HasValue; } }
        public string DeactiveName { get { return StatusNames[DL.Deactive ? 1 : 0]; } }
        public string UserName_Sabt { get; set; }
        /// <summary>How many of the users the notice was shown to have seen it.</summary>
        public int CountUserSee { get; set; }

        /// <summary>The rows read, and whether reading them failed (Messages says why).</summary>
        public List<ViewCRMNoticeBoard> L { get; set; } = new List<ViewCRMNoticeBoard>();
        public bool Error { get; set; }
        public string Messages { get; set; }

        /// <summary>The notices the users made from one Persian date to another (a from date that is no date: from
        /// the start), of the statuses whose flag in the list is 1 (one flag per StatusNames entry).</summary>
        public ViewCRMNoticeBoard SelectShowManage(List<int> userIds, List<int> statusFlags, string fromDate, string toDate)
        {
            try
            {
                bool active = statusFlags.Count > 0 && statusFlags[0] == 1, deactive = statusFlags.Count > 1 && statusFlags[1] == 1;
                string from = global::Utilities.PersianDate.IsValid(fromDate) ? global::Utilities.PersianDate.Parse(fromDate).ToString() : "";
                string to = global::Utilities.PersianDate.Parse(toDate).ToString();
                using (var db = new LinqDataBaseDataContext())
                {
                    var users = db.user.ToList().ToDictionary(u => u.ID, u => (u.Name + " " + u.Family).Trim());
                    var notices = db.NoticeBoards.Where(n => userIds.Contains(n.User_ID_Sabt) && (n.Deactive ? deactive : active)
                            && n.Date.CompareTo(from) >= 0 && n.Date.CompareTo(to) <= 0)
                        .OrderBy(n => n.Date).ThenBy(n => n.Time).ToList();
                    var ids = notices.Select(n => n.NoticeBoard_ID).ToList();
                    var seen = db.NoticeBoardUsers.Where(u => ids.Contains(u.NoticeBoard_ID) && u.Status != 0).ToList();
                    L = notices.Select((n, i) => new ViewCRMNoticeBoard
                    {
                        DL = n,
                        ColRadif = i + 1,
                        UserName_Sabt = users.ContainsKey(n.User_ID_Sabt) ? users[n.User_ID_Sabt] : "",
                        CountUserSee = seen.Count(u => u.NoticeBoard_ID == n.NoticeBoard_ID),
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                Error = true;
                Messages = ex.Message;
            }
            return this;
        }
    }
}
