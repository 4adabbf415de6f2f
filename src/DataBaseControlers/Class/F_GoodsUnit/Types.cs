/*
 * Plain property holders for goods units and unit relations, a message-and-error pair, and a task
 * enum; no member here holds logic.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_GoodsUnit
{
    public partial class clsDBGoodsUnitRelation
    {
        public string DBMessages { get; set; }
        public bool Error { get; set; }
    }

    public enum clsEnumTask
    {
        /// <summary>
        /// The values are numbered 0 to 3 in this order, so enDel is 1 and enDelete is 2;
        /// reordering them changes what a cast to int gives.
        /// </summary>
        enAdd, enDel, enDelete, enEdit
    }

    public partial class clsSL
    {
    }

    public partial class clsViewGoodsUnit
    {
        public long CodeGoodsUnit { get; set; }
        public long CodeGoodsUnitMain { get; set; }
        public string EnNameGoodsUnit { get; set; }
        public string GoodsUnitName { get; set; }
        public int ID { get; set; }
        public string NameGoodsUnit { get; set; }
    }

    public partial class clsViewGoodsUnitRelation
    {
        public int ID { get; set; }
        public int RelationID { get; set; }
        public int UnitMainID { get; set; }
        /// <summary>
        /// The only nullable field of the relation, so it alone can hold no value.
        /// </summary>
        public double? UnitRelation { get; set; }
        public int UnitSecondaryID { get; set; }
    }
}
