using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Utilities;

namespace Elsanex
{
    /// <summary>The settings of the goods stock list: the prices it may show ("TypePrice": 0 or 1 all of them, else
    /// purchase, sale and none) and the operations it may list (none set: only the screen's own operation).</summary>
    public static class cla
    {
        public static string _TypePrice { get { return ConfigurationManager.AppSettings["TypePrice"] ?? "0"; } }
        public static object _Operation { get; set; }
    }

    /// <summary>The names of the operations a goods stock list is made for, by their codes.</summary>
    public static class ResourceHelper
    {
        private static readonly Dictionary<EnOperation, string> Names = new Dictionary<EnOperation, string>
        {
            { EnOperation.mojodiganbar, "موجودی انبار" }, { EnOperation.Browse, "مشاهده" }, { EnOperation.Edit, "اصلاح" }
        };

        public static string SetOperationInCalaMogh(EnOperation operation)
        {
            return Names[operation];
        }

        /// <summary>Every operation, its code the operation's number.</summary>
        public static List<ListCombo> GetSetOperationInCalaMogh
        {
            get { return Names.Select(n => new ListCombo(n.Value, (int)n.Key) { Code = ((int)n.Key).ToString() }).ToList(); }
        }

        public static List<ListCombo> SetOperationInCalaMogh2
        {
            get { return GetSetOperationInCalaMogh; }
        }
    }
}
