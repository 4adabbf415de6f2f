/*
 * Property-only halves of partial classes of the balance module; nothing here computes or
 * validates. balancefactor holds one factor's client address, codes, totals and flags, with date
 * and time kept as strings. clsDBBalanceKala and clsDBBalanceSetting describe a query: a view id,
 * an Orders array for sorting and a list of LogicalParameters for conditions. clsDBBalanceSetting
 * also carries the user the query runs for.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Balance
{
    public partial class balancefactor
    {
        public string bfbarcode { get; set; }
        public string bfClientip { get; set; }
        public string bfClientname { get; set; }
        public string bfclientport { get; set; }
        public string bfcodefactor { get; set; }
        /// <summary>
        /// bfDate and bftime below are plain strings; this class checks no format on them.
        /// </summary>
        public string bfDate { get; set; }
        public bool bfDoDelete { get; set; }
        public bool bffactorrefuse { get; set; }
        public bool bfisclosefactorbalance { get; set; }
        public int bfNumberfactor { get; set; }
        public int bfnumbermemory { get; set; }
        public long bfsumfactor { get; set; }
        public long bfsumuntax { get; set; }
        public string bftime { get; set; }
        public long UserProfileId { get; set; }
    }

    public partial class clsBalanceKala
    {
        public int Chitem { get; set; }
        public int CodeKala { get; set; }
        public int id { get; set; }
        public string NameBalance { get; set; }
        public int OldID { get; set; }
        public int TypeKala { get; set; }
    }

    public partial class clsBalanceTypePrice
    {
    }

    public partial class clsDBBalanceKala
    {
        public int Chitem { get; set; }
        public string conditionalWhere { get; set; }
        public int distance { get; set; }
        public int id { get; set; }
        public string NameBalance { get; set; }
        public int OldID { get; set; }
        public global::Elsanex.Menu__Modiriyati.Balance.Orders[] orderBy { get; set; }
        public int TypeKala { get; set; }
        public int TypeProduct { get; set; }
        public long ViewID { get; set; }
        /// <summary>
        /// Get-only and created with the object, so it is never null; callers add conditions to it
        /// rather than assign a new list.
        /// </summary>
        public List<global::Utilities.LogicalParameters> whereList { get; } = new List<global::Utilities.LogicalParameters>();
    }

    public partial class clsDBBalanceSetting
    {
        public string conditionalWhere { get; set; }
        public string NameBalance { get; set; }
        public int OldID { get; set; }
        public global::Elsanex.Menu__Modiriyati.Balance.Orders[] orderBy { get; set; }
        public long ViewID { get; set; }
        public List<global::Utilities.LogicalParameters> whereList { get; } = new List<global::Utilities.LogicalParameters>();
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBBalanceSetting() { }
        /// <summary>
        /// The parameterless constructor leaves CurrentUser null; this one stores the given user.
        /// </summary>
        public clsDBBalanceSetting(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsTypeKala
    {
    }

    public partial class clsViewBalanceFactor
    {
        public string FBalance_IP { get; set; }
        public clsViewBalanceFactor() { }
    }
}
