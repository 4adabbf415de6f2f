using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Factor.View
{
    /// <summary>
    /// A sale line of a goods item with its customer's city and phones (dbo.ViewReportForoshWithCity): the date,
    /// goods item and store, the customer and city, the quantity and amount, the customer's phones, mobiles and memo,
    /// and the floating levels of the line.
    /// </summary>
    [Table(Name = "dbo.ViewReportForoshWithCity")]
    public partial class clsViewReportForoshWithCity
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int code_cala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public int Code_Anbar { get; set; }
        [Column] public string NameAnbar { get; set; }
        [Column] public string NameHesab { get; set; }
        [Column] public string City { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Mablagh { get; set; }
        [Column] public string mem { get; set; }
        [Column] public long IDLevel1 { get; set; }
        [Column] public long IDLevel2 { get; set; }
        [Column] public long IDLevel3 { get; set; }

        public clsViewReportForoshWithCity()
        {
        }

        /// <summary>A reader of the lines; forEdit: whether the lists it gives take edits.</summary>
        public clsViewReportForoshWithCity(bool forEdit)
        {
            this.forEdit = forEdit;
        }

        private readonly bool forEdit;

        /// <summary>
        /// The sale lines between the dates (both included; an empty date does not narrow) of the goods item (with a
        /// second code, the goods from the first to the second; 0: every goods item) in the store (0: every store) whose
        /// floating levels are among those chosen (none chosen: every level), by date and goods code.
        /// </summary>
        public Fennotro8BindingList<clsViewReportForoshWithCity> GetViewForoshCala(global::Utilities.EnSetrr setrr, string userName, string azTarikh, string taTarikh,
            int codeCala, string nameKala, int codeAnbar, string nameAnbar, int codeCala2, string nameKala2,
            List<long> idLevel1, List<long> idLevel2, List<long> idLevel3)
        {
            using (var db = new LinqDataBaseDataContext { ObjectTrackingEnabled = false })
            {
                var rows = db.GetTable<clsViewReportForoshWithCity>().Where(r => codeAnbar == 0 || r.Code_Anbar == codeAnbar).ToList()
                    .Where(r => codeCala2 != 0 ? r.code_cala >= codeCala && r.code_cala <= codeCala2 : codeCala == 0 || r.code_cala == codeCala)
                    .Where(r => (string.IsNullOrEmpty(azTarikh) || string.CompareOrdinal(r.Tarikh, azTarikh) >= 0)
                        && (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(r.Tarikh, taTarikh) <= 0))
                    .Where(r => (idLevel1 == null || idLevel1.Count == 0 || idLevel1.Contains(r.IDLevel1))
                        && (idLevel2 == null || idLevel2.Count == 0 || idLevel2.Contains(r.IDLevel2))
                        && (idLevel3 == null || idLevel3.Count == 0 || idLevel3.Contains(r.IDLevel3)))
                    .OrderBy(r => r.Tarikh).ThenBy(r => r.code_cala).ToList();
                return new Fennotro8BindingList<clsViewReportForoshWithCity>(rows) { AllowNew = forEdit, AllowEdit = forEdit, AllowRemove = forEdit };
            }
        }
    }
}
