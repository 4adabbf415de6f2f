using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Sales and purchase: the tables its screens read.
    public partial class LinqDataBaseDataContext
    {
        public Table<barbari> barbaris { get { return GetTable<barbari>(); } }
    }

    /// <summary>A carrier (barbari) that takes the goods of an invoice: its name, phones, manager and place of work.</summary>
    [Table(Name = "dbo.barbari")]
    public partial class barbari
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int BarbariRadif { get; set; }
        [Column] public string BarbariName { get; set; }
        [Column] public string Tel { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string MasoleBarbari { get; set; }
        [Column] public string City { get; set; }
    }

    public partial class ViewBarbari
    {
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string MasoleBarbari { get; set; }
        public string City { get; set; }
    }

    /// <summary>
    /// The rows of a carriers' list. N_factor is the prefix of the list's columns (Barbari: BarbariRadif,
    /// BarbariName), which the picker also sorts on.
    /// </summary>
    public class Controller_T_Barbari<T> where T : ViewBarbari, new()
    {
        public IEnumerable<T> GetAllItemByN_Factor(string N_factor)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                return db.barbaris.OrderBy(b => b.BarbariRadif).ToList().Select(b => new T
                {
                    BarbariRadif = b.BarbariRadif,
                    BarbariName = b.BarbariName,
                    Tel = b.Tel,
                    Mobile = b.Mobile,
                    MasoleBarbari = b.MasoleBarbari,
                    City = b.City,
                }).ToList();
            }
        }
    }
}
