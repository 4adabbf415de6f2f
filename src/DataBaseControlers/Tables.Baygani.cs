using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // archive (baygani): the values of the archive templates' field types (trees of parameters)
    public partial class LinqDataBaseDataContext
    {
        public Table<tbltxtboxtypevalue> tbltxtboxtypevalues { get { return GetTable<tbltxtboxtypevalue>(); } }
        public Table<hidentemplate> hidentemplates { get { return GetTable<hidentemplate>(); } }
        public Table<smsservice> smsservices { get { return GetTable<smsservice>(); } }
        public Table<baygani> bayganis { get { return GetTable<baygani>(); } }
    }

    /// <summary>An archive record (dbo.baygani): its template, number, date and title; its values are in bayganivalue.</summary>
    [Table(Name = "dbo.baygani")]
    public partial class baygani
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Baygani_ID { get; set; }
        [Column] public int Template_ID { get; set; }
        [Column] public int Baygani_Number { get; set; }
        [Column] public string Baygani_Date { get; set; }
        [Column] public string Baygani_Title { get; set; }
    }

    /// <summary>A value of a field type of the archive templates: its parameter (value1), title (value2) and the
    /// parameter of its parent in the tree (parent_code, 0 at the root).</summary>
    [Table(Name = "dbo.tbltxtboxtypevalue")]
    public partial class tbltxtboxtypevalue
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int recIndex { get; set; }
        [Column] public int TxtBoxTypeID { get; set; }
        [Column] public string TypeName { get; set; }
        [Column] public long value1 { get; set; }
        [Column] public string value2 { get; set; }
        [Column] public int valuetype { get; set; }
        [Column] public long parent_code { get; set; }
        [Column] public int pic_index { get; set; }
        [Column] public bool IsFreeUserQuery { get; set; }
        [Column] public string PathIfIsFreeUserQuery { get; set; }
        [Column] public string ColumnAutoCodeIfIsFreeUserQuery { get; set; }
    }

    /// <summary>The lists the archive's screens fill their trees and grids from.</summary>
    public static class CommonFillRelated
    {
        /// <summary>The values of the field type (all values when none is given), in their order.</summary>
        public static List<clsViewtbltxtboxtypevalue> GertTblTxtBoxTypeValue(int? txtBoxTypeID)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.tbltxtboxtypevalues.Where(v => txtBoxTypeID == null || v.TxtBoxTypeID == txtBoxTypeID).OrderBy(v => v.recIndex).ToList()
                    .Select(v => new clsViewtbltxtboxtypevalue
                    {
                        recIndex = v.recIndex, TypeName = v.TypeName, value1 = v.value1, value2 = v.value2,
                        valuetype = v.valuetype, ParentCode = v.parent_code, pic_index = v.pic_index
                    }).ToList();
        }
    }

    /// <summary>The archive's form templates (dbo.tblchktemplate) as the template lists show them.</summary>
    public static class user_BayganiTemplate
    {
        /// <summary>The archive's templates: their ID, code and title, by ID.</summary>
        public static System.Data.DataTable getBayganiTemplate()
        {
            var table = getSanaTemplate();
            using (var db = new LinqDataBaseDataContext())
                foreach (tblchktemplate template in db.tblchktemplates.OrderBy(t => t.TblChkTemplateId))
                    table.Rows.Add(template.TblChkTemplateId, template.Code, template.Title);
            return table;
        }

        /// <summary>The templates of the Sana industry forms (this database keeps none: no rows).</summary>
        public static System.Data.DataTable getSanaTemplate()
        {
            var table = new System.Data.DataTable("template");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Code", typeof(int));
            table.Columns.Add("Title", typeof(string));
            return table;
        }
    }

    /// <summary>An SMS service (table dbo.SmsService): an automatic sending of a template, its kind of sending and of
    /// archive; a deleted service stays, inactive and invalid.</summary>
    [Table(Name = "dbo.SmsService")]
    public partial class smsservice
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Id { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int Template_ID { get; set; }
        [Column] public int SendType { get; set; }
        [Column] public int BayganiType { get; set; }
        [Column] public bool Active { get; set; }
        [Column] public bool Valid { get; set; }
    }
}
