/*
 * Wraps clsDBGoodsUnit and clsDBGoodsUnitRelation for goods units and the relations between them.
 * Each Select method queries by key, returns null when no row comes back and otherwise converts
 * the first row with the matching IDR converter. Each AddEditDelete method maps the menu mode
 * through Task and, for Add, Edit or Delete, calls DataBaseSetrr with a freshly created view
 * object. It shows the database messages when Error is set.
 */
using System;
using System.Data;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsUnit;
using Utilities;

namespace Elsanex
{
    public class clsGoodsUnit
    {
        #region واحد
        public void AddEditDeleteGoodsUnit(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBGoodsUnit objDBGoodsUnit = new clsDBGoodsUnit();

            clsViewGoodsUnit viewGoodsUnit = new clsViewGoodsUnit();

            // A null from Task matches no case, so DataBaseSetrr is not called and Error is read
            // from the fresh object. Each case passes the original pESetrr, not the mapped task.
            switch (Task(pESetrr))
            {
                case clsEnumTask.enAdd:
                    {
                        objDBGoodsUnit.DataBaseSetrr(pESetrr, viewGoodsUnit, pCurrentUsers);

                        break;
                    }
                case clsEnumTask.enEdit:
                    {
                        objDBGoodsUnit.DataBaseSetrr(pESetrr, viewGoodsUnit, pCurrentUsers);

                        break;
                    }
                case clsEnumTask.enDelete:
                    {
                        objDBGoodsUnit.DataBaseSetrr(pESetrr, viewGoodsUnit, pCurrentUsers);

                        break;
                    }
            }

            if (objDBGoodsUnit.Error)
            {
                MessageShow.ShowMessage(objDBGoodsUnit.DBMessages);
            }
        }

        /// <summary>
        /// Count enumerates the rows once to test for none. When two rows match, the first is
        /// converted and returned.
        /// </summary>
        public clsViewGoodsUnit SelectGoodsUnit(int ID, user pCurrentUsers)
        {
            clsDBGoodsUnit objClsDBGoodsUnit = new clsDBGoodsUnit();

            objClsDBGoodsUnit.SelectByID(ID);

            var dt = objClsDBGoodsUnit.L.AsEnumerable();

            if (dt.Count() == 0)
            {
                return null;
            }

            return dt.Select(new ConvertListGoodsUnit().IDR).First();
        }
        #endregion
        #region ارتباط
        public void AddEditDeleteGoodsUnitRelation(EnSetrr pESetrr, user pCurrentUsers)
        {
            clsDBGoodsUnitRelation objDBGoodsUnitRelation = new clsDBGoodsUnitRelation();

            clsViewGoodsUnitRelation viewGoodsUnitRelation = new clsViewGoodsUnitRelation();

            // Same mapping as AddEditDeleteGoodsUnit: a mode outside Add, Edit and Delete makes no
            // DataBaseSetrr call.
            switch (Task(pESetrr))
            {
                case clsEnumTask.enAdd:
                    {
                        objDBGoodsUnitRelation.DataBaseSetrr(pESetrr, viewGoodsUnitRelation, pCurrentUsers);

                        break;
                    }
                case clsEnumTask.enEdit:
                    {
                        objDBGoodsUnitRelation.DataBaseSetrr(pESetrr, viewGoodsUnitRelation, pCurrentUsers);

                        break;
                    }
                case clsEnumTask.enDelete:
                    {
                        objDBGoodsUnitRelation.DataBaseSetrr(pESetrr, viewGoodsUnitRelation, pCurrentUsers);

                        break;
                    }
            }

            if (objDBGoodsUnitRelation.Error)
            {
                MessageShow.ShowMessage(objDBGoodsUnitRelation.DBMessages);
            }
        }

        /// <summary>
        /// Looks up by relation ID and main unit code together; no rows gives null, otherwise the
        /// first row is converted.
        /// </summary>
        public clsViewGoodsUnitRelation SelectGoodsUnitRelation(int ID, int UnitMainID, user pCurrentUsers)
        {
            clsDBGoodsUnitRelation objClsDBGoodsUnitRelation = new clsDBGoodsUnitRelation();

            objClsDBGoodsUnitRelation.SelectByID(ID, UnitMainID);

            var dt = objClsDBGoodsUnitRelation.L.AsEnumerable();

            if (dt.Count() == 0)
            {
                return null;
            }

            return dt.Select(new ConvertListGoodsUnitRelation().IDR).First();
        }
        #endregion

        /// <summary>The task of a menu's mode: Add, Edit or Delete (other modes: none of them).</summary>
        private static clsEnumTask? Task(EnSetrr mode)
        {
            // Example: EnSetrr.Edit gives enEdit, and any mode other than Add, Edit or Delete
            // gives null.
            return mode == EnSetrr.Add ? clsEnumTask.enAdd : mode == EnSetrr.Edit ? clsEnumTask.enEdit : mode == EnSetrr.Delete ? clsEnumTask.enDelete : null;
        }
    }
}
