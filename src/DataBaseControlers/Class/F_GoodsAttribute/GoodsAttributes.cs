using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using Utilities;

namespace DataBaseControlers.Class.F_GoodsAttribute
{
    // The goods attributes with their values (tables GoodsAttribute and goodsattribdetail), as the attribute's
    // add/edit screen reads and writes them.
    public partial class clsDBGoodsAttribute
    {
        /// <summary>The attribute of that code; null when there is none.</summary>
        public goodsattribute GetByID(int id)
        {
            using (var db = new LinqDataBaseDataContext())
                return View(db, db.GoodsAttributes.FirstOrDefault(a => a.ID == id));
        }

        /// <summary>The attribute of that RecordID, or the one that holds the value of that RecordID; null when there is none.</summary>
        public clsViewGoodsAttribute GetByRecordID(Guid recordID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var attribute = db.GoodsAttributes.FirstOrDefault(a => a.RecordID == recordID);
                if (attribute == null)
                {
                    var detail = db.GetTable<goodsattributedetail>().FirstOrDefault(d => d.RecordID == recordID);
                    if (detail != null)
                        attribute = db.GoodsAttributes.FirstOrDefault(a => a.ID == detail.ID_AttributGood);
                }
                return View(db, attribute);
            }
        }

        /// <summary>The first attribute (of the lowest code); null when there is none.</summary>
        public clsViewGoodsAttribute GetTopAS_Bc_BankAccount()
        {
            using (var db = new LinqDataBaseDataContext())
                return View(db, db.GoodsAttributes.OrderBy(a => a.ID).FirstOrDefault());
        }

        /// <summary>Adds the attribute with its values, each value under the next free code; false when the attribute's
        /// code is taken or the database refuses the rows.</summary>
        public bool Insert(goodsattribute attribute, List<goodsattributedetail> details)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.GoodsAttributes.Any(a => a.ID == attribute.ID))
                    return false;
                db.GoodsAttributes.InsertOnSubmit(Copy(attribute));
                AddDetails(db, attribute.ID, details);
                return Submit(db);
            }
        }

        /// <summary>Writes the attribute of that RecordID anew (its code may change) with these values in place of
        /// those it had; false when there is no such attribute, its new code is another's, or the database refuses the rows.</summary>
        public bool Update(goodsattribute attribute, List<goodsattributedetail> details)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var stored = db.GoodsAttributes.FirstOrDefault(a => a.RecordID == attribute.RecordID);
                if (stored == null || (stored.ID != attribute.ID && db.GoodsAttributes.Any(a => a.ID == attribute.ID)))
                    return false;
                db.Connection.Open();
                using (var transaction = db.Connection.BeginTransaction())
                {
                    db.Transaction = transaction;
                    var table = db.GetTable<goodsattributedetail>();
                    table.DeleteAllOnSubmit(table.Where(d => d.ID_AttributGood == stored.ID).ToList());
                    db.GoodsAttributes.DeleteOnSubmit(stored);
                    if (!Submit(db))
                        return false;
                    db.GoodsAttributes.InsertOnSubmit(Copy(attribute));
                    AddDetails(db, attribute.ID, details);
                    if (!Submit(db))
                        return false;
                    transaction.Commit();
                    return true;
                }
            }
        }

        private static goodsattribute Copy(goodsattribute attribute)
        {
            return new goodsattribute
            {
                ID = attribute.ID, RecordID = attribute.RecordID, NameGoodsAttrib = attribute.NameGoodsAttrib,
                Title = attribute.Title, Type = attribute.Type
            };
        }

        /// <summary>The values as rows of the attribute; a value whose code is taken (by a saved value or one before it
        /// in the list) gets the next free code.</summary>
        private static void AddDetails(LinqDataBaseDataContext db, int attributeID, IEnumerable<goodsattributedetail> details)
        {
            var taken = new HashSet<int>(db.GetTable<goodsattributedetail>().Select(d => d.ID));
            int next = taken.Count == 0 ? 1 : taken.Max() + 1;
            foreach (var detail in details ?? Enumerable.Empty<goodsattributedetail>())
            {
                int id = detail.ID;
                if (id <= 0 || taken.Contains(id))
                    id = next;
                taken.Add(id);
                next = Math.Max(next, id + 1);
                db.GetTable<goodsattributedetail>().InsertOnSubmit(new goodsattributedetail
                {
                    ID = id, ID_AttributGood = attributeID, RecordID = detail.RecordID, Title = detail.Title,
                    Value1 = detail.Value1, Value2 = detail.Value2, DescriptionAttribut = detail.DescriptionAttribut
                });
            }
        }

        private static bool Submit(LinqDataBaseDataContext db)
        {
            try
            {
                db.SubmitChanges();
                return true;
            }
            catch (DbException)
            {
                return false;
            }
            catch (DuplicateKeyException)
            {
                return false;
            }
        }

        /// <summary>The attribute as the screen shows it: its kind's title, and the last of its values.</summary>
        private static clsViewGoodsAttribute View(LinqDataBaseDataContext db, goodsattribute attribute)
        {
            if (attribute == null)
                return null;
            var last = db.GetTable<goodsattributedetail>().Where(d => d.ID_AttributGood == attribute.ID).OrderByDescending(d => d.ID).FirstOrDefault();
            return new clsViewGoodsAttribute
            {
                ID = attribute.ID, RecordID = attribute.RecordID, NameGoodsAttrib = attribute.NameGoodsAttrib, Title = attribute.Title,
                Type = attribute.Type, TypeSTR = ((FUT_GoodsAttribute.EnGoodsAttribType)attribute.Type).ToTitle(),
                DetailRecordID = last == null ? attribute.RecordID : last.RecordID,
                Code_ana = attribute.ID.ToString(), NameAna = attribute.NameGoodsAttrib, Code_cala = "", AttrFieldName = attribute.Title, Value = ""
            };
        }
    }

    public partial class clsDBGoodsAttributeDetails
    {
        /// <summary>The value of the attribute that bears that title; an empty value (code 0) when it has none.</summary>
        public goodsattributedetail GetByListCombo(string title, int attributeID)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<goodsattributedetail>().FirstOrDefault(d => d.ID_AttributGood == attributeID && d.Title == title) ?? new goodsattributedetail();
        }
    }
}
