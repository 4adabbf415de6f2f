/*
 * Opens report screens inside the main form: each public method takes the settings object and the
 * current user and hands them to a Browse_ screen constructor. The openers compute a default
 * period from the current Shamsi date, running from the first day of its year to today. The
 * remaining filters get zeros, blank or fixed text, and level lists. kholaseForoushBazaryabBtafkik
 * is the only method that queries the database first, to gather the level IDs it passes on. The
 * class has no fields, so its methods can be called in any order and share nothing between calls.
 */
using DataBaseControlers;
using DataBaseControlers.Group;
using DataBaseControlers.Moshtari;
using DataBaseControlers.Setting;
using DataBaseControlers.Visitor;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Stateless launcher: every method works only from its arguments, Global.gMainForm and the
    /// clock, and returns nothing.
    /// </summary>
    class clsVisitor
    {
        #region Report

        #region Bazaryab

        #region MoshtareyanBazaryab
        /// <summary>
        /// The start date is the first four characters of today's Shamsi string followed by
        /// "/01/01", so a value shaped yyyy/mm/dd becomes yyyy/01/01. This relies on
        /// PersianDate.ToShamsi putting a four-digit year first.
        /// </summary>
        public void MoshtareyanBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every warehouse, account and level.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            // The zeros and empty strings fill the remaining filter slots positionally, and the
            // three level lists are new and empty on each call. Reordering arguments here must
            // follow the Browse_MoshtareyanBazaryab constructor exactly.
            Global.gMainForm.OpenScreen(new Browse_MoshtareyanBazaryab(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "", 0, "", "", "",
                new List<long>(), new List<long>(), new List<long>()));
        }
        #endregion

        #region kholaseForoushBazaryab
        /// <summary>
        /// Same default period as MoshtareyanBazaryab, but this screen takes one more numeric and
        /// text pair.
        /// </summary>
        public void kholaseForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every warehouse, account and level.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            // Several text slots carry the literal "كل" where the sibling openers pass empty
            // strings, so these values are not interchangeable with "".
            Global.gMainForm.OpenScreen(new Browse_kholaseForoushBazaryab(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "كل", 0, "كل", 0, "كل", "كل", "",
                new List<long>(), new List<long>(), new List<long>()));
        }
        #endregion

        #region kholaseForoushBazaryabBtafkik
        /// <summary>
        /// Unlike the other openers, the first level list is filled from the database rather than
        /// left empty.
        /// </summary>
        public void kholaseForoushBazaryabBtafkik(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every warehouse and account, and every
            // floating level at the first level (the screen reads its rows only for the levels named).
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            List<long> levels;
            using (var db = new LinqDataBaseDataContext())
                levels = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(db.ViewLevelAfloats, v => v.IDLevelAfloat)));
            // The gathered IDs go in the first list slot; the second and third stay empty.
            Global.gMainForm.OpenScreen(new Browse_kholaseForoushBazaryabBtafkik(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "", 0, "", 0, "", "", "",
                levels, new List<long>(), new List<long>()));
        }
        #endregion

        #region MojAnbarBazaryab
        public void MojAnbarBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region GardeshKalaBazaryab
        public void GardeshKalaBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region ForoushBazaryab
        /// <summary>
        /// Argument shape matches kholaseForoushBazaryabBtafkik, but all three level lists are
        /// empty here and no database read happens.
        /// </summary>
        public void ForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every goods group, warehouse, account and level.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            Global.gMainForm.OpenScreen(new Browse_ForoushBazaryab(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "", 0, "", 0, "", "", "",
                new List<long>(), new List<long>(), new List<long>()));
        }
        #endregion

        #region MandehMoshtariBazaryab
        public void MandehMoshtariBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
          
        }
        #endregion

        #region PorsantForoushBazaryab
        public void PorsantForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region ForoushKolBazaryab
        public void ForoushKolBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region ForoushMahBazaryab
        public void ForoushMahBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region ForoushRoozBazaryab
        public void ForoushRoozBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {

           
        }
        #endregion

        #region KalaForoushBazaryab
        public void KalaForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region KalaPathForoushBazaryab
        public void KalaPathForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region KalaPathHesabForoushBazaryab
        public void KalaPathHesabForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region MaxKalaBazaryab
        public void MaxKalaBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region MaxBazaryab
        public void MaxBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region MaxPathBazaryab
        public void MaxPathBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every warehouse.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            // This constructor takes only the period, one numeric filter of 0 and the text "كل",
            // with no level lists.
            Global.gMainForm.OpenScreen(new Browse_MaxPathBazaryab(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "كل"));
        }
        #endregion

        #region MaxKharidBazaryab
        public void MaxKharidBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            
        }
        #endregion

        #region ListKalaNotBazaryab
        public void ListKalaNotBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            
        }
        #endregion

        #region CompereDaryaftBazaryab

        public void CompereDaryaftBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
         
        }

        #endregion

        #region DaryaftMahBazaryab
        public void DaryaftMahBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region DaryaftRoozBazaryab
        public void DaryaftRoozBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region ForoushGroupBazaryab
        public void ForoushGroupBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
          
        }
        #endregion

        #region KholaseVazeyatMoshtareyan
        public void KholaseVazeyatMoshtareyan(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region KholaseVazeyatPathVisitor
        public void KholaseVazeyatPathVisitor(EnSetrr ESetrr, user CurrentUsers)
        {
        }
        #endregion

        #region ListFactorSelect
        public void ListFactorSelect(EnSetrr ESetrr, user user)
        {
         
        }
        #endregion

        #region ListMoshtareyanBazaryab
        /// <summary>
        /// No period is computed here, because this screen takes no date range.
        /// </summary>
        public void ListMoshtareyanBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: every floating level (none chosen).
            Global.gMainForm.OpenScreen(new Browse_ListMoshtareyanBazaryab(ESetrr, CurrentUsers, "", "", null, null, null));
        }
        #endregion

        #region TakhfifatPath
        public void TakhfifatPath(EnSetrr ESetrr, user CurrentUsers)
        {
           
        }
        #endregion

        #region kholaseBazaryab
        /// <summary>
        /// Same argument shape as MoshtareyanBazaryab: the default period, two numeric and text
        /// pairs, two text slots and three empty level lists.
        /// </summary>
        public void kholaseBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
            // No parameter dialog stands in the program: this year to today, every account, cash account and level.
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            Global.gMainForm.OpenScreen(new Browse_kholaseBazaryab(ESetrr, CurrentUsers, today.Substring(0, 4) + "/01/01", today, 0, "", 0, "", "", "",
                new List<long>(), new List<long>(), new List<long>()));
        }
        #endregion

        #region ReportVisitVisitor
        public void ReportVisitVisitor(EnSetrr ESetrr, user CurrentUsers)
        {
            // This screen is built from the settings and the user alone, so no default period or
            // filters are applied at this point.
            Global.gMainForm.OpenScreen(new Browse_ReportVisitVisitor(ESetrr, CurrentUsers));
        }
        #endregion

        #endregion

        #region Forosh

        #region ForoushBForoushBazaryab
        public void ForoushBForoushBazaryab(EnSetrr ESetrr, user CurrentUsers)
        {
  
        }
        #endregion

        #region PorsantForoushParcel

        public void PorsantForoushParcel(EnSetrr ESetrr, user CurrentUsers)
        {
        
        }

        #endregion

        #region PorsantForoushParcelBriz

        public void PorsantForoushParcelBriz(EnSetrr ESetrr, user CurrentUsers, bool ShowGet = true, string azTarikh = "", string taTarikh = "", string titleExpLevelAfloat = "", List<long> ListIDLevel1 = null, List<long> ListIDLevel2 = null, List<long> ListIDLevel3 = null)
        {
          
        }

        #endregion

        #endregion

        #endregion
    }
}
