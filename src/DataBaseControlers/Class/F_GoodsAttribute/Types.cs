using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_GoodsAttribute
{
    public partial class clsDBGoodsAttribute
    {
        public clsDBGoodsAttribute() { }

        /// <summary>The goods attributes in code order.</summary>
        public List<goodsattribute> GetGoodsAttributes()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GoodsAttributes.OrderBy(a => a.ID).ToList();
        }
    }

    public partial class clsDBGoodsAttributeDetails
    {
        public clsDBGoodsAttributeDetails() { }
    }

    /// <summary>The attribute values of a goods item: those read last are of the item that GetGoodsAttributeValue named.</summary>
    public partial class clsDBGoodsAttributeValue
    {
        private decimal codeKala;

        /// <summary>The values the goods item is tagged with, in attribute order.</summary>
        public List<goodsattributevalue> GetGoodsAttributeValue(decimal pCodeKala)
        {
            codeKala = pCodeKala;
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<goodsattributevalue>().Where(v => v.CodeKala == pCodeKala).OrderBy(v => v.CodeAtr).ThenBy(v => v.ID).ToList();
        }

        /// <summary>Takes the value off the goods item last read.</summary>
        public void DeleteRecord(string codeValue)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<goodsattributevalue>();
                table.DeleteAllOnSubmit(table.Where(v => v.CodeKala == codeKala && v.CodeValue == codeValue).ToList());
                db.SubmitChanges();
            }
        }

        /// <summary>Tags the goods item with the value; the value gets its new ID.</summary>
        public void AddRecord(ref goodsattributevalue value)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var row = new goodsattributevalue { CodeKala = value.CodeKala, CodeAtr = value.CodeAtr, CodeValue = value.CodeValue };
                db.GetTable<goodsattributevalue>().InsertOnSubmit(row);
                db.SubmitChanges();
                value = row;
            }
        }
    }

    public partial class clsGoodsAttribute
    {
        /// <summary>The attribute as a row of the attribute list: its code and name are the list's field code and field.</summary>
        public static clsViewGoodsAttribute View(goodsattribute attribute, int userCode)
        {
            return new clsViewGoodsAttribute
            {
                ID = attribute.ID,
                RecordID = attribute.RecordID,
                NameGoodsAttrib = attribute.NameGoodsAttrib,
                Title = attribute.Title,
                Type = attribute.Type,
                Code_ana = attribute.ID.ToString(),
                NameAna = attribute.NameGoodsAttrib,
                Code_cala = "",
                AttrFieldName = attribute.Title,
                Value = ""
            };
        }
    }

    /// <summary>An attribute as the screens show it: the attribute's own fields (ID, RecordID, names, Type) with its kind's
    /// title, the last of its values (DetailRecordID) and the row it stands in of the attribute list.</summary>
    public partial class clsViewGoodsAttribute : goodsattribute
    {
        public string AttrFieldName { get; set; }
        public string Code_ana { get; set; }
        public string Code_cala { get; set; }
        public Guid DetailRecordID { get; set; }
        public string NameAna { get; set; }
        public string TypeSTR { get; set; }
        public string Value { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
    }

    public partial class clsViewGoodsAttributeType
    {
        public int Cod { get; set; }
        public decimal PriceArea { get; set; }
        public decimal PriceShowPlace { get; set; }
        public decimal PriceColor { get; set; }
        public decimal PricePackingRatio { get; set; }
        public decimal PriceCustomerCash { get; set; }
        public decimal WholesalePriceCustomerCash { get; set; }
        public decimal WholesalePriceSizeShow { get; set; }

        public static class PropertyNames
        {
            public const string PriceArea = "PriceArea";
            public const string PriceShowPlace = "PriceShowPlace";
            public const string PriceColor = "PriceColor";
            public const string PricePackingRatio = "PricePackingRatio";
            public const string PriceCustomerCash = "PriceCustomerCash";
            public const string WholesalePriceCustomerCash = "WholesalePriceCustomerCash";
            public const string WholesalePriceSizeShow = "WholesalePriceSizeShow";
            public const string Cod = "Cod";
        }
    }

    public partial class datadictionary
    {
        public string CodeKey { get; set; }
    }

    /// <summary>A value of an attribute that a goods item is tagged with (table dbo.goodsattributevalue): CodeValue is
    /// the attribute value's code (goodsattribdetail.ID).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.goodsattributevalue")]
    public partial class goodsattributevalue
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal CodeKala { get; set; }
        [System.Data.Linq.Mapping.Column] public int CodeAtr { get; set; }
        [System.Data.Linq.Mapping.Column] public string CodeValue { get; set; }
    }

    /// <summary>Reads the goods attribute types (table GoodsAttributeType) through the context it is given.</summary>
    public class clsDalGoodsAttributeType
    {
        private readonly LinqDataBaseDataContext db;

        public clsDalGoodsAttributeType(LinqDataBaseDataContext db)
        {
            this.db = db;
        }

        /// <summary>The attribute types in code order, those of that code only when one is given.</summary>
        public List<clsViewGoodsAttributeType> GetGoodsAttributeTypeView(int? cod)
        {
            return db.GoodsAttributeTypes.Where(g => cod == null || g.Cod == cod).OrderBy(g => g.Cod).ToList()
                .Select(g => new clsViewGoodsAttributeType
                {
                    Cod = g.Cod, PriceArea = g.PriceArea, PriceShowPlace = g.PriceShowPlace, PriceColor = g.PriceColor,
                    PricePackingRatio = g.PricePackingRatio, PriceCustomerCash = g.PriceCustomerCash,
                    WholesalePriceCustomerCash = g.WholesalePriceCustomerCash, WholesalePriceSizeShow = g.WholesalePriceSizeShow
                }).ToList();
        }
    }
}
