using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;

namespace DataBaseControlers.Class.F_Anbar.View
{
    /// <summary>A goods group sent to the web shop (a row of view dbo.ViewSetSendKalaInWeb with CodeType 2), its code as text.</summary>
    public partial class ClsViewSetSendGroupKalaInWeb
    {
        private readonly EnSetrr setrr;

        public ClsViewSetSendGroupKalaInWeb() { }

        public ClsViewSetSendGroupKalaInWeb(EnSetrr pESetrr) { setrr = pESetrr; }

        public string code { get; set; }
        public string name { get; set; }
        public string DateSend { get; set; }
        public string TimeSend { get; set; }
        public byte TypeShow { get; set; }
        public long RowVersion { get; set; }
        public string RecordID { get; set; }
        /// <summary>The search patterns of code and name (%text%).</summary>
        public string code_Like { get; set; }
        public string name_Like { get; set; }

        /// <summary>The goods groups sent to the web shop, not deleted, whose code or name passes its filter.</summary>
        public Amin8BindingList<ClsViewSetSendGroupKalaInWeb> selectAllViewSetSendGroupKalaInWeb(int userId,
            System.Linq.Expressions.Expression<Func<ClsViewSetSendGroupKalaInWeb, bool>> codeFilter,
            System.Linq.Expressions.Expression<Func<ClsViewSetSendGroupKalaInWeb, bool>> nameFilter)
        {
            var codeMatches = codeFilter.Compile();
            var nameMatches = nameFilter.Compile();
            var rows = LinqDataBaseDataContext.CurrentContext.ViewSetSendKalaInWebs.Where(v => v.CodeType == 2 && !v.IsDeleted)
                .OrderBy(v => v.code).ToList()
                .Select(v => new ClsViewSetSendGroupKalaInWeb(setrr)
                {
                    code = v.code.ToString(System.Globalization.CultureInfo.InvariantCulture), name = v.name ?? "",
                    DateSend = v.DateSend, TimeSend = v.TimeSend, TypeShow = v.TypeShow, RowVersion = v.RowVersion, RecordID = v.RecordID
                })
                .Where(r => codeMatches(r) || nameMatches(r));
            return new Amin8BindingList<ClsViewSetSendGroupKalaInWeb>(rows.ToList());
        }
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
