using System;
using System.Collections.Generic;
using System.Data;
using Utilities;

namespace DataBaseControlers.Class.F_Anbar.View
{
    public partial class ClsViewSetSendGroupKalaInWeb
    {
        public ClsViewSetSendGroupKalaInWeb() { }
    }

    /// <summary>
    /// A goods item (CodeType 1) or goods group (CodeType 2) sent to the web shop: its code and name, the record it
    /// became there (RecordID), when it was sent, how the shop shows it (view dbo.ViewSetSendKalaInWeb).
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ViewSetSendKalaInWeb")]
    public partial class ClsViewSetSendKalaInWeb
    {
        public ClsViewSetSendKalaInWeb() { }

        /// <summary>A record the user sends now.</summary>
        public ClsViewSetSendKalaInWeb(user currentUser, DataSet data, LinqDataBaseDataContext db)
        {
            DateSend = DateTime.Now.ToPersianShortDate();
            TimeSend = DateTime.Now.ToString("HH:mm");
        }

        [System.Data.Linq.Mapping.Column] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public int CodeType { get; set; }
        [System.Data.Linq.Mapping.Column] public string nameType { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal code { get; set; }
        [System.Data.Linq.Mapping.Column] public string RecordID { get; set; }
        [System.Data.Linq.Mapping.Column] public string TimeSend { get; set; }
        [System.Data.Linq.Mapping.Column] public string DateSend { get; set; }
        [System.Data.Linq.Mapping.Column] public string name { get; set; }
        [System.Data.Linq.Mapping.Column] public byte TypeShow { get; set; }
        [System.Data.Linq.Mapping.Column] public long RowVersion { get; set; }
        [System.Data.Linq.Mapping.Column] public bool IsDeleted { get; set; }
        [System.Data.Linq.Mapping.Column] public string Expr1 { get; set; }
    }
}
