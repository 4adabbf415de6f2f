using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utilities;
using Task = Elsanex.Amin8Form.clsEnumTask;

namespace DataBaseControlers.Class.F_GoodsUnit
{
    /// <summary>Reads and writes the goods units (table dbo.GoodsUnit) for the goods unit screens.</summary>
    public class clsDBGoodsUnit
    {
        public string DBMessages { get; set; }
        public bool Error { get; set; }

        /// <summary>The rows last selected.</summary>
        public DataTable L { get; private set; } = new DataTable();

        public void SelectByID(int ID)
        {
            using (var db = new LinqDataBaseDataContext())
                L = Rows.Of(db.GoodsUnits.Where(u => u.ID == ID).ToList());
        }

        /// <summary>Adds, edits or deletes the unit, as the mode says; a failure sets Error and DBMessages.</summary>
        public void DataBaseSetrr(EnSetrr mode, clsViewGoodsUnit view, DataBaseControlers.user currentUser)
        {
            Error = false;
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    GoodsUnit unit = mode == EnSetrr.Add ? new GoodsUnit() : db.GoodsUnits.Single(u => u.ID == view.ID);
                    if (mode == EnSetrr.Delete)
                        db.GoodsUnits.DeleteOnSubmit(unit);
                    else
                    {
                        unit.CodeGoodsUnit = view.CodeGoodsUnit;
                        unit.CodeGoodsUnitMain = view.CodeGoodsUnitMain;
                        unit.NameGoodsUnit = view.NameGoodsUnit;
                        unit.EnNameGoodsUnit = view.EnNameGoodsUnit;
                        if (mode == EnSetrr.Add)
                            db.GoodsUnits.InsertOnSubmit(unit);
                    }
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                Error = true;
                DBMessages = ex.Message;
            }
        }
    }

    /// <summary>Reads and writes the relations between goods units (table dbo.GoodsUnitRelation).</summary>
    public partial class clsDBGoodsUnitRelation
    {
        /// <summary>The rows last selected.</summary>
        public DataTable L { get; private set; } = new DataTable();

        /// <summary>The relation of that record key under that main unit.</summary>
        public void SelectByID(int ID, int UnitMainID)
        {
            using (var db = new LinqDataBaseDataContext())
                L = Rows.Of(db.GoodsUnitRelations.Where(r => r.ID == ID && r.UnitMainID == UnitMainID).ToList());
        }

        /// <summary>The next free relation code: one more than the highest.</summary>
        public int SelectMax()
        {
            using (var db = new LinqDataBaseDataContext())
                return (db.GoodsUnitRelations.Max(r => (int?)r.RelationID) ?? 0) + 1;
        }

        /// <summary>Adds the relation, edits or deletes the one of its record key; a failure sets Error and DBMessages.</summary>
        public void DataBaseSetrr(Task task, clsViewGoodsUnitRelation view, DataBaseControlers.user currentUser)
        {
            Error = false;
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    GoodsUnitRelation relation = task == Task.enAdd ? new GoodsUnitRelation() : db.GoodsUnitRelations.Single(r => r.ID == view.ID);
                    if (task == Task.enDel || task == Task.enDelete)
                        db.GoodsUnitRelations.DeleteOnSubmit(relation);
                    else
                    {
                        relation.RelationID = view.RelationID;
                        relation.UnitMainID = view.UnitMainID;
                        relation.UnitSecondaryID = view.UnitSecondaryID;
                        relation.UnitRelation = view.UnitRelation;
                        if (task == Task.enAdd)
                            db.GoodsUnitRelations.InsertOnSubmit(relation);
                    }
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                Error = true;
                DBMessages = ex.Message;
            }
        }

        /// <summary>The same, with the mode a menu passes (Add, Edit, Delete).</summary>
        public void DataBaseSetrr(EnSetrr mode, clsViewGoodsUnitRelation view, DataBaseControlers.user currentUser)
        {
            DataBaseSetrr(mode == EnSetrr.Add ? Task.enAdd : mode == EnSetrr.Delete ? Task.enDelete : Task.enEdit, view, currentUser);
        }
    }

    /// <summary>A goods unit from a row of clsDBGoodsUnit.L; its name is also the name shown for it.</summary>
    public class ConvertListGoodsUnit
    {
        public Func<DataRow, clsViewGoodsUnit> IDR
        {
            get
            {
                return r => new clsViewGoodsUnit
                {
                    ID = (int)r["ID"],
                    CodeGoodsUnit = (long)r["CodeGoodsUnit"],
                    CodeGoodsUnitMain = (long)r["CodeGoodsUnitMain"],
                    NameGoodsUnit = r["NameGoodsUnit"] as string,
                    EnNameGoodsUnit = r["EnNameGoodsUnit"] as string,
                    GoodsUnitName = r["NameGoodsUnit"] as string
                };
            }
        }
    }

    /// <summary>A relation between goods units from a row of clsDBGoodsUnitRelation.L.</summary>
    public class ConvertListGoodsUnitRelation
    {
        public Func<DataRow, clsViewGoodsUnitRelation> IDR
        {
            get
            {
                return r => new clsViewGoodsUnitRelation
                {
                    ID = (int)r["ID"],
                    RelationID = (int)r["RelationID"],
                    UnitMainID = (int)r["UnitMainID"],
                    UnitSecondaryID = (int)r["UnitSecondaryID"],
                    UnitRelation = r["UnitRelation"] as double?
                };
            }
        }
    }

    /// <summary>Entities as the rows of a table, one column for each property.</summary>
    static class Rows
    {
        public static DataTable Of<T>(List<T> items)
        {
            var table = new DataTable();
            var properties = typeof(T).GetProperties();
            foreach (var p in properties)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (var item in items)
                table.Rows.Add(properties.Select(p => p.GetValue(item, null) ?? DBNull.Value).ToArray());
            return table;
        }
    }
}
