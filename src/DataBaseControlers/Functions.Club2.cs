using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers
{
    // club2: the club members as the members picker reads them (table-valued function TFClienteleClubCustomer).
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The club members (phone book entries in a club group) with their mobile numbers; ClientId is the
        /// entry's number.</summary>
        public List<TFClienteleClubCustomerResult> TFClienteleClubCustomer()
        {
            var members = new clsDBTel(null).getPhoneBookforCustomer();
            members.ForEach(m => m.ClientId = m.TelID);
            return members;
        }
    }

    public partial class TFClienteleClubCustomerResult
    {
        public long ClientId { get; set; }
        public string lastName { get; set; }
    }
}
