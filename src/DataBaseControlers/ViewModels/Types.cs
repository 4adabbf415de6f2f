using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.ViewModels
{
    public partial class alertAlarm
    {
    }

    public partial class clsCRMAlarm
    {
    }

    public partial class clsViewCRMAlarm
    {
        public long AccountID { get; set; }
        public int AccountNumber { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public long ID { get; set; }
        public System.Collections.Generic.IEnumerable<DataBaseControlers.ViewModels.clsViewCRMAlarm> lstCRMAlarm { get; set; }
        public string Name { get; set; }
        public string Priority { get; set; }
        public string propCRMAlarm { get; set; }
        public string ReminderDate { get; set; }
        public string ReminderTime { get; set; }
        public int StartDate { get; set; }
        public string StartTime { get; set; }
        public static string ColPro_EndDate { get; set; }
        public static string ColPro_EndTime { get; set; }
        public static string ColPro_ID { get; set; }
        public static string ColPro_Name { get; set; }
        public static string ColPro_Priority { get; set; }
        public static string ColPro_ReminderDate { get; set; }
        public static string ColPro_ReminderTime { get; set; }
        public static string ColPro_StartDate { get; set; }
        public static string ColPro_StartTime { get; set; }
        public static string ColPro_Title { get; set; }
        public static string ColPro_UserName { get; set; }
        public string Title { get; set; }
        public long TypeID { get; set; }
        public long user_id { get; set; }
        public string UserName { get; set; }
    }
}
