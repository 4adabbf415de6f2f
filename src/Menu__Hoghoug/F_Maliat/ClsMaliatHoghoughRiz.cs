/*
 * Filters the views returned by ViewParameterMaliatHoghough.GetListByCodeCarStat down to those
 * whose EDskmType equals the argument, and returns them as a new list.
 */
using Utilities;
using System.Collections.Generic;
using System.Linq;

namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    public class ClsMaliatHoghoughRiz
    {
        public List<ClsViewParameterMaliatHoghough> GetListViewParameterMaliatHoghough(EnDskmType EDskmType)
        {
            return DataBaseControlers.Class.Hoghough.ViewParameterMaliatHoghough.GetListByCodeCarStat().Where(o => o.EDskmType == EDskmType).ToList();
        }

    }
}
