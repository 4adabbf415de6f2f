using System.ComponentModel;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Binds a screen's account box to the accounts it may take, with the floating-level picker beside it.</summary>
    public class TBindToBarCodeControl : Component
    {
        public TBindToBarCodeControl() { }

        public TBindToBarCodeControl(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The screen's floating-level picker.</summary>
        public Amin8LevelAfloat LevelAfloat { get; set; }

        /// <summary>The accounts (dbo.hesab) by code, in a viewhesab whose tblhesab holds them; only the final
        /// (lowest-level) accounts when onlyLastLevel is set.</summary>
        public viewhesab FetchByPey(bool onlyLastLevel)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var accounts = db.GetTable<viewhesab>().ToList();
                var parents = accounts.Where(h => h.Code_Hesab_kol != null).Select(h => h.Code_Hesab_kol.Value).ToList();
                var result = new viewhesab();
                result.tblhesab.AddRange(accounts.Where(h => !onlyLastLevel || !parents.Contains(h.code)).OrderBy(h => h.code)
                    .Select(h => new viewhesab.tblhesabRow { CodeHesab = (long)h.code, Value = h.onvan }));
                return result;
            }
        }
    }
}
