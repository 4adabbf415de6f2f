using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    public partial class Personel
    {
        /// <summary>Null counts as enabled.</summary>
        [Column] public bool? IsEnable { get; set; }
        /// <summary>Null counts as not locked.</summary>
        [Column] public bool? IsLock { get; set; }
    }

    /// <summary>
    /// A payroll-to-accounting voucher setting (table dbo.settingsanadhoghough): the payroll code, the account its
    /// amount posts to, debit or credit, the three float levels and the line's comment.
    /// </summary>
    [Table(Name = "dbo.settingsanadhoghough")]
    public partial class settingsanadhoghough
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string CodeHoghogh { get; set; }
        [Column] public string CodeHesabdari { get; set; }
        [Column] public bool Bedehkar { get; set; }
        [Column] public long IDLevelAfloat1 { get; set; }
        [Column] public long IDLevelAfloat2 { get; set; }
        [Column] public long IDLevelAfloat3 { get; set; }
        [Column] public string Comment { get; set; }
    }

    public partial class clsDB_settingsanadhoghough
    {
        public partial class SettingsanadhoghoughPropertiesList
        {
            public List<settingsanadhoghough> lst_Settingsanadhoghough { get; set; } = new List<settingsanadhoghough>();
        }

        /// <summary>The saved settings, in the order they were entered.</summary>
        public SettingsanadhoghoughPropertiesList getSettings()
        {
            using (var db = new LinqDataBaseDataContext())
                return new SettingsanadhoghoughPropertiesList { lst_Settingsanadhoghough = db.GetTable<settingsanadhoghough>().OrderBy(s => s.ID).ToList() };
        }
    }
}
