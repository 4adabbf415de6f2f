using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>
    /// A coupon consumption line of a workstation in a cost domain (dbo.Cost_CostWorkStationMasrafKup): the customer,
    /// invoice, date and goods item with its diameter, the output (Tull), value, pieces, tons, consumption (Masahat)
    /// and price; the total price is the consumption times the price.
    /// </summary>
    [Table(Name = "dbo.Cost_CostWorkStationMasrafKup")]
    public partial class clsViewCostWorkStationMasrafKup
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int RadifCostWorkStationMasrafKup_ID { get; set; }
        [Column] public int CostDomainID { get; set; }
        [Column] public long WorkStationID { get; set; }
        [Column] public int khForosh { get; set; }
        [Column] public string NameKhForosh { get; set; }
        [Column] public int FactorCode { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int CodeKala { get; set; }
        [Column] public string FullKala { get; set; }
        [Column] public string GotrKala { get; set; }
        [Column] public decimal Tull { get; set; }
        [Column] public string Arzz { get; set; }
        [Column] public decimal Gatee { get; set; }
        [Column] public decimal Ton { get; set; }
        [Column] public decimal Masahat { get; set; }
        [Column] public decimal Price { get; set; }
        public decimal PriceKol { get { return Masahat * Price; } }
    }
}

namespace DataBaseControlers
{
    using Class.F_Cost;

    public partial class LinqDataBaseDataContext
    {
        /// <summary>
        /// Procedure spr_Cost_CostWorkStationMasrafKup_Select: the coupon consumption lines of the goods item at the
        /// workstation in the cost domain between the two dates (both included), by date and invoice.
        /// </summary>
        public List<clsViewCostWorkStationMasrafKup> spr_Cost_CostWorkStationMasrafKup_Select(int CodeK, int CostDomainID, long WorkStationID, string DateAz, string DateTa)
        {
            // read apart from this context: the screen edits the lines and saves them itself
            using (var db = new LinqDataBaseDataContext { ObjectTrackingEnabled = false })
                return db.GetTable<clsViewCostWorkStationMasrafKup>().Where(r => r.CodeKala == CodeK && r.CostDomainID == CostDomainID && r.WorkStationID == WorkStationID).ToList()
                    .Where(r => string.CompareOrdinal(r.Tarikh, DateAz) >= 0 && string.CompareOrdinal(r.Tarikh, DateTa) <= 0)
                    .OrderBy(r => r.Tarikh).ThenBy(r => r.FactorCode).ToList();
        }

        /// <summary>Procedure spr_Cost_CostWorkStationMasrafKup_Save: writes the lines' figures as edited (a new line is added).</summary>
        public void spr_Cost_CostWorkStationMasrafKup_Save(List<clsViewCostWorkStationMasrafKup> rows)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<clsViewCostWorkStationMasrafKup>();
                foreach (var row in rows)
                {
                    var saved = row.RadifCostWorkStationMasrafKup_ID == 0 ? null : table.SingleOrDefault(r => r.RadifCostWorkStationMasrafKup_ID == row.RadifCostWorkStationMasrafKup_ID);
                    if (saved == null)
                    {
                        saved = new clsViewCostWorkStationMasrafKup();
                        table.InsertOnSubmit(saved);
                    }
                    saved.CostDomainID = row.CostDomainID; saved.WorkStationID = row.WorkStationID; saved.khForosh = row.khForosh;
                    saved.NameKhForosh = row.NameKhForosh; saved.FactorCode = row.FactorCode; saved.Tarikh = row.Tarikh; saved.CodeKala = row.CodeKala;
                    saved.FullKala = row.FullKala; saved.GotrKala = row.GotrKala; saved.Tull = row.Tull; saved.Arzz = row.Arzz; saved.Gatee = row.Gatee;
                    saved.Ton = row.Ton; saved.Masahat = row.Masahat; saved.Price = row.Price;
                }
                db.SubmitChanges();
            }
        }
    }
}
