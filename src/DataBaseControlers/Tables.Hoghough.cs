using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Factor.View
{
    /// <summary>A sales price type with the account its amounts post to and that account's three codes (view dbo.ViewRelationPersonalHesab).</summary>
    [Table(Name = "dbo.ViewRelationPersonalHesab")]
    public partial class clsViewRelationPersonalHesab
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string Name_Gheymat { get; set; }
        [Column] public string NameFa { get; set; }
        [Column] public decimal Code_Hesab1 { get; set; }
        [Column] public decimal Code_Hesab2 { get; set; }
        [Column] public decimal Code_Hesab3 { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>Whether a user may delete, create, edit or view one column of a screen (table dbo.PermissionsColumn).</summary>
    [Table(Name = "dbo.PermissionsColumn")]
    public partial class PermissionsColumn
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int UserID { get; set; }
        [Column] public string FormName { get; set; }
        [Column] public string ColumnName { get; set; }
        [Column] public string Permission { get; set; }
        [Column] public bool Value { get; set; }
    }
}

namespace DataBaseControlers.Class.F_TaxStuff
{
    /// <summary>A goods or service code of the tax office, with its VAT rate (table dbo.TaxStuff).</summary>
    [Table(Name = "dbo.TaxStuff")]
    public partial class TaxStuff
    {
        [Column(IsPrimaryKey = true)] public decimal ID { get; set; }
        [Column] public string DescriptionOfID { get; set; }
        [Column] public string Date { get; set; }
        [Column] public string Type { get; set; }
        [Column] public decimal Vat { get; set; }
    }
}

namespace DataBaseControlers
{
    /// <summary>
    /// A payroll parameter (table dbo.parameter): a holiday, shift, mission, ... of one kind (ParameterCode), for a
    /// year and month where it is bound to one. Parameters stand in a tree: a parameter's children are the items
    /// under it (ParentID).
    /// </summary>
    [Table(Name = "dbo.parameter")]
    public partial class _parameter
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "BigInt NOT NULL IDENTITY")] public long ID { get; set; }
        [Column] public long? ParentID { get; set; }
        [Column] public int ParameterCode { get; set; }
        [Column] public string ParameterType { get; set; }
        [Column] public string ParameterName { get; set; }
        [Column] public string Year { get; set; }
        [Column] public string Month { get; set; }
        [Column] public bool ParameterSelect { get; set; }

        /// <summary>The parameter this one stands under, as clsDB_parameter.getParameterProperties reads it.</summary>
        public _parameter Parent { get; set; }

        /// <summary>The parameters under this one; clsDB_parameter.saveChanges writes the list back.</summary>
        public List<_parameter> Childs { get; set; } = new List<_parameter>();
    }
}

namespace DataBaseControlers
{
    /// <summary>
    /// The settings of the tax-payer system (moadian) the invoices are sent to (table dbo.crm_PvSet): its address,
    /// the client ID and private key, the last serial sent, whether descriptions (ChargeType1) and discount rows
    /// are sent.
    /// </summary>
    [Table(Name = "dbo.crm_PvSet")]
    public partial class crm_PvSet
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string BaseUrl { get; set; }
        [Column] public string ClientID { get; set; }
        [Column] public string Privatekey { get; set; }
        [Column] public int? TaxeSerial { get; set; }
        [Column] public int ChargeType1 { get; set; }
        [Column] public int EDoNotSendRowsInGovTax { get; set; }
        [Column] public System.Data.Linq.Binary row_version { get; set; }
    }
}
