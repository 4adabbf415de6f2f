using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A kind of invoice (FI its number), with its code, its name and the account its vouchers post to.</summary>
    [Table(Name = "dbo.FactorType")]
    public partial class factortype
    {
        [Column(IsPrimaryKey = true, DbType = "Decimal(18,0) NOT NULL")] public decimal FI { get; set; }
        [Column] public string FT_Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string AccountingCode { get; set; }
    }

    // Invoice types: what their list (Browse_FactorType) calls on the context.
    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<factortype> factortypes { get { return GetTable<factortype>(); } }

        /// <summary>The invoice type that SetFactorType chose (its FI as Code); null when none was found.</summary>
        public zalmerex_financialYearEntity newFactorType { get; private set; }

        /// <summary>Chooses the invoice type whose FI is the entity's Code; newFactorType gives it (null when there is none).</summary>
        public void SetFactorType(zalmerex_financialYearEntity entity)
        {
            newFactorType = GetTable<factortype>().Any(t => t.FI == entity.Code) ? entity : null;
        }

        /// <summary>
        /// Takes the account off the invoice types whose FI the first keyCount key values give (the types themselves
        /// stay); false when none of them is there. kind is the kind of voucher the caller names (1: invoice types).
        /// </summary>
        public bool Delete_AccAccSanad(object[] keys, int keyCount, int kind)
        {
            var numbers = keys.Take(keyCount).Select(k => System.Convert.ToDecimal(k)).ToList();
            var types = GetTable<factortype>().Where(t => numbers.Contains(t.FI)).ToList();
            foreach (var type in types)
                type.AccountingCode = null;
            SubmitChanges();
            return types.Count > 0;
        }
    }
}
