using System.Data.Linq;
using DataBaseControlers.Class.F_Anbar.View;

namespace DataBaseControlers
{
    // The web shop's tables and views (Schema.sql, block "-- eshop").

    public partial class LinqDataBaseDataContext
    {
        public Table<ClsViewSetSendKalaInWeb> ViewSetSendKalaInWebs { get { return GetTable<ClsViewSetSendKalaInWeb>(); } }
    }
}
