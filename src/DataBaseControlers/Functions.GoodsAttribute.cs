using System.Linq;

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The stored procedure sp_GetMaxIDAttributDetail: the code a new goods attribute value takes, one past
        /// the highest (1 when there is none).</summary>
        public int sp_GetMaxIDAttributDetail()
        {
            var table = GetTable<goodsattributedetail>();
            return table.Any() ? table.Max(d => d.ID) + 1 : 1;
        }
    }
}
