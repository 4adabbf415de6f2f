/*
 * Opens the goods-unit and unit-relation grid forms either as editors in the requested mode or,
 * display-only, as a lookup source whose days collection is searched by ID.
 */
using System.Linq;
using Utilities;
using DataBaseControlers;
using DataBaseControlers.Class;
using DataBaseControlers.Class.F_GoodsUnit;
namespace Elsanex
{
    public class clsGoodsUnit
    {
        /// <summary>
        /// Shows the unit grid as a non-MDI form in the given mode, titled with the resource text
        /// passed through MenuTextRemoveUnderLine.
        /// </summary>
        public void AddEditDeleteGoodsUnit(EnSetrr pESetrr, user pCurrentUsers)
        {
            F_GridClsGood pF_GridClsGood = new F_GridClsGood(pESetrr, pCurrentUsers);
            pF_GridClsGood.Text = ClsMain.MenuTextRemoveUnderLine( ClsMain.GetResourceStr("Elsanex_ObjectUnits"));
            ClsMain.sClientForm(pF_GridClsGood, eCtlFormState.NonMDI, true);
        }

        /// <summary>
        /// Never returns null: when no row of the display-only form's days collection has this ID,
        /// a new clsViewGoodsUnit carrying only that ID is returned.
        /// </summary>
        public clsViewGoodsUnit SelectGoodsUnit(int ID, user pCurrentUsers)
        {
            F_GridClsGood pF_GridClsGood = new F_GridClsGood(EnSetrr.DisplayOnly, pCurrentUsers);
            clsViewGoodsUnit item = (from q1 in pF_GridClsGood.days
                                     where (q1.ID == ID)
                                     select q1).FirstOrDefault();
            if (item == null)
            {
                item = new clsViewGoodsUnit { ID = ID };
            }

            return item;
        }
        public void AddEditDeleteGoodsUnitRelation(EnSetrr pESetrr, user pCurrentUsers)
        {
            F_GridClsGoodRelation pF_GridClsGood = new F_GridClsGoodRelation(pESetrr, pCurrentUsers);
            pF_GridClsGood.Text = ClsMain.MenuTextRemoveUnderLine( ClsMain.GetResourceStr("Elsanex_ObjectBaseUnits"));
            ClsMain.sClientForm(pF_GridClsGood, eCtlFormState.NonMDI, true);
        }
        /// <summary>
        /// Works like SelectGoodsUnit on the relation form; the placeholder for a missing ID also
        /// carries the given UnitMainID.
        /// </summary>
        public clsViewGoodsUnitRelation SelectGoodsUnitRelation(int ID, int UnitMainID, user pCurrentUsers)
        {
            F_GridClsGoodRelation pF_GridClsGood = new F_GridClsGoodRelation(EnSetrr.DisplayOnly, pCurrentUsers);
            clsViewGoodsUnitRelation item = (from q1 in pF_GridClsGood.days
                                     where (q1.ID == ID)
                                     select q1).FirstOrDefault();
            if (item == null)
            {
                item = new clsViewGoodsUnitRelation { ID = ID, UnitMainID = UnitMainID };
            }

            return item;
        }
    }
}
