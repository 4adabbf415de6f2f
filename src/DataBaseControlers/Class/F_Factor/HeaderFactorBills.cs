using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Factor.View;

namespace DataBaseControlers.Class.F_Factor
{
    /// <summary>
    /// The tax bills of invoice headers: a header's bill is the header whose ID its TaxBillParentID holds. A new bill
    /// for a header that heads its own lets the others go from it; a header in another's bill is given a bill of its
    /// own. The changes are written through the context given and shown on the list's row.
    /// </summary>
    public static class HeaderFactor_DocDetailBridge
    {
        /// <summary>The invoice header of that ID.</summary>
        public static headerfactor GetHeaderFactor(this int id, LinqDataBaseDataContext db)
        {
            return db.headerfactor.Single(h => h.ID == id);
        }

        public static void DoNewDeleteFactorBillOnView(Form owner, Amin8BindingList<clsViewFactorHeaderGovTaxe> list, LinqDataBaseDataContext db)
        {
            int id = list.Current.ID;
            foreach (var other in db.headerfactor.Where(h => h.TaxBillParentID == id && h.ID != id).ToList())
                other.TaxBillParentID = other.ID;
            db.SubmitChanges();
            foreach (var row in list.Where(r => r.BillingID == id && r.ID != id).ToList())
                row.BillingID = row.ID;
            list.ResetBindings();
        }

        public static void DoNewCopyFactorBillOnView(Form owner, Amin8BindingList<clsViewFactorHeaderGovTaxe> list, LinqDataBaseDataContext db)
        {
            var current = list.Current;
            current.ID.GetHeaderFactor(db).TaxBillParentID = current.ID;
            db.SubmitChanges();
            current.BillingID = current.ID;
            list.ResetBindings();
        }
    }
}
