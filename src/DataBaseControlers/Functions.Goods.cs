using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // The lists of the goods screens that their queries read.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The prices a goods list may show, by their codes: purchase, sale, consumer's, marketer's, the
        /// purchase price of the standard list, and none.</summary>
        private static readonly string[] TypePriceNames = { "قیمت خرید", "قیمت فروش", "قیمت مصرف کننده", "قیمت بازاریاب", "قیمت خرید استاندارد", "بدون قیمت" };

        /// <summary>Every price a goods list may show.</summary>
        public IEnumerable<ListCombo> QreTypePrice3(user currentUser)
        {
            return QreTypePrice(currentUser, Enumerable.Range(0, TypePriceNames.Length).ToArray());
        }

        /// <summary>The prices of those codes.</summary>
        public IEnumerable<ListCombo> QreTypePrice(user currentUser, int[] codes)
        {
            return codes.Where(c => c >= 0 && c < TypePriceNames.Length).Select(c => new ListCombo(TypePriceNames[c], c) { Code = c.ToString() }).ToList();
        }
    }
}
