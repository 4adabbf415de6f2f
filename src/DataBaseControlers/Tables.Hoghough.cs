using System.Linq;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace DataBaseControlers.Class.F_Factor.View
{
    /// <summary>A sales price type with the account its amounts post to and that account's three codes (view dbo.ViewRelationPersonalHesab).</summary>
    [Table(Name = "dbo.ViewRelationPersonalHesab")]
    public partial class clsViewRelationPersonalHesab
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column, System.ComponentModel.DisplayName("نام نوع قیمت")] public string Name_Gheymat { get; set; }
        [Column, System.ComponentModel.DisplayName("نام حساب")] public string NameFa { get; set; }
        [Column, System.ComponentModel.DisplayName("کدحساب1")] public decimal Code_Hesab1 { get; set; }
        [Column, System.ComponentModel.DisplayName("کدحساب2")] public decimal Code_Hesab2 { get; set; }
        [Column, System.ComponentModel.DisplayName("کدحساب3")] public decimal Code_Hesab3 { get; set; }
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

namespace DataBaseControlers
{
    /// <summary>
    /// A line of the payroll-tax file (table dbo.MaliatHoghoughRiz): of one kind of the file (personnel, salaries in
    /// rials, in currency, in both: its DskmType), of a date, with the eleven fields the tax office's file holds.
    /// </summary>
    [Table(Name = "dbo.MaliatHoghoughRiz")]
    public partial class MaliatHoghoughRiz
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int DskmType { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public string Column1 { get; set; }
        [Column] public double Column2 { get; set; }
        [Column] public string Column3 { get; set; }
        [Column] public double Column4 { get; set; }
        [Column] public string Column5 { get; set; }
        [Column] public string Column6 { get; set; }
        [Column] public string Column7 { get; set; }
        [Column] public string Column8 { get; set; }
        [Column] public double Column9 { get; set; }
        [Column] public double Column10 { get; set; }
        [Column] public double Column11 { get; set; }
    }

    /// <summary>The payroll-tax file: its lines of a kind and period, and the text file made of them.</summary>
    public partial class TFileMaliatHoghoughRiz
    {
        /// <summary>
        /// The lines of the kind dated in the period (no date: any), in the order they were entered, as a table whose
        /// columns are the ID, the first field, the date and the ten other fields.
        /// </summary>
        public static System.Data.DataTable CreateFileMaliatHoghoug(string connectionString, global::Utilities.EnDskmType dskmType, string startDate, string endDate)
        {
            var table = new System.Data.DataTable("MaliatHoghoughRiz");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Column1", typeof(string));
            table.Columns.Add("Tarikh", typeof(string));
            table.Columns.Add("Column2", typeof(double));
            table.Columns.Add("Column3", typeof(string));
            table.Columns.Add("Column4", typeof(double));
            table.Columns.Add("Column5", typeof(string));
            table.Columns.Add("Column6", typeof(string));
            table.Columns.Add("Column7", typeof(string));
            table.Columns.Add("Column8", typeof(string));
            table.Columns.Add("Column9", typeof(double));
            table.Columns.Add("Column10", typeof(double));
            table.Columns.Add("Column11", typeof(double));
            using (var db = new LinqDataBaseDataContext(connectionString))
            {
                var lines = db.GetTable<MaliatHoghoughRiz>().Where(m => m.DskmType == (int)dskmType).OrderBy(m => m.ID).ToList()
                    .Where(m => (string.IsNullOrEmpty(startDate) || string.CompareOrdinal(m.Tarikh, startDate) >= 0)
                             && (string.IsNullOrEmpty(endDate) || string.CompareOrdinal(m.Tarikh, endDate) <= 0));
                foreach (var m in lines)
                    table.Rows.Add(m.ID, m.Column1, m.Tarikh, m.Column2, m.Column3, m.Column4, m.Column5, m.Column6, m.Column7, m.Column8, m.Column9, m.Column10, m.Column11);
            }
            return table;
        }

        /// <summary>
        /// Writes the file: a line per row, its eleven fields (not the ID nor the date) separated by commas, numbers
        /// without decimals; false when there is no row to write.
        /// </summary>
        public static bool CreateFiles(string fileName, System.Data.DataTable lines, user currentUser)
        {
            if (lines == null || lines.Rows.Count == 0)
                return false;
            var text = new System.Text.StringBuilder();
            foreach (System.Data.DataRow row in lines.Rows)
            {
                var fields = new List<string>();
                for (int i = 0; i < lines.Columns.Count; i++)
                {
                    string name = lines.Columns[i].ColumnName;
                    if (name == "ID" || name == "Tarikh")
                        continue;
                    fields.Add(row[i] is double d ? d.ToString("0", System.Globalization.CultureInfo.InvariantCulture) : System.Convert.ToString(row[i]));
                }
                text.AppendLine(string.Join(",", fields));
            }
            System.IO.File.WriteAllText(fileName, text.ToString(), new System.Text.UTF8Encoding(false));
            return true;
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A salary-tax parameter (table dbo.ParameterMaliatHoghough): its title, data type and description, per payroll type (IDType).</summary>
    [Table(Name = "dbo.ParameterMaliatHoghough")]
    public partial class ParameterMaliatHoghough
    {
        [Column(IsPrimaryKey = true)] public byte ID { get; set; }
        [Column] public byte IDType { get; set; }
        [Column] public string OnvanParameter { get; set; }
        [Column] public string DataType { get; set; }
        [Column] public string Description { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<Personel> Personels { get { return GetTable<Personel>(); } }
    }

    /// <summary>An employee (table dbo.Personel): the code, name and family name.</summary>
    [Table(Name = "dbo.Personel")]
    public partial class Personel
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string CodeKar { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string Family { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class clsDB_Relation_Hoghough_Riz
    {
        /// <summary>
        /// A relation of an employee's insurance and payroll items (table dbo.Relation_Hoghough_Riz): the employee (code,
        /// name, family, number, national id), the kind of relation, the insured person, the accounts of the class, the
        /// payroll source, the tax kind and the service province and organisation.
        /// </summary>
        [Table(Name = "dbo.Relation_Hoghough_Riz")]
        public partial class Relation_Hoghough_Riz_PropertiesSet
        {
            [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID_RELATION_BIMEH_HOGHOUGH_RIZ { get; set; }
            [Column] public string CODE_KARD { get; set; }
            [Column] public string NAME_KARD { get; set; }
            [Column, System.ComponentModel.DisplayName("نام خانوادگی")] public string NAME_KHANEVADEGI_KARD { get; set; }
            [Column] public string NUMBER_KARD { get; set; }
            [Column] public string PID_KARD { get; set; }
            [Column] public int CODE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ { get; set; }
            [Column, System.ComponentModel.DisplayName("نوع ارتباط")] public string TITLE_NOE_RABETEH_BIMEH_HOGHOUGH_RIZ { get; set; }
            [Column] public string NAME_SHAKHSE_BIMEH_HOGHOUGH_RIZ { get; set; }
            [Column] public string COD_DONISH_BIMEH_HOGHOUGH_RIZ { get; set; }
            [Column] public string CODE_SHOMARE_HESABE_TABAGHEH { get; set; }
            [Column] public string CODE_KOL_TABAGHEH { get; set; }
            [Column] public int CODE_MANBAE_HOGHOUGH { get; set; }
            [Column] public int CODE_NAVE_MALIAT { get; set; }
            [Column] public int NOE_OSTAN_KHEDMAT { get; set; }
            [Column] public string NUMERIC_CODE_SAZMAN { get; set; }
            [Column] public string TITLE_ESTAN_MARKAZ { get; set; }
        }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<MarkazRoozHoghough> MarkazRoozHoghoughs { get { return GetTable<MarkazRoozHoghough>(); } }
    }

    /// <summary>The payroll days of a person in a cost centre (table dbo.MarkazRoozHoghough).</summary>
    [Table(Name = "dbo.MarkazRoozHoghough")]
    public partial class MarkazRoozHoghough
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string CODE_PRSL { get; set; }
        [Column] public string NAME_PRSL { get; set; }
        [Column] public string CODE_MARKAZ { get; set; }
        [Column] public string NAME_MARKAZ { get; set; }
        [Column] public int ROOZ { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        public System.Data.Linq.Table<_personalmonth> personalmonths { get { return GetTable<_personalmonth>(); } }
    }

    /// <summary>Whether an entry is to be saved as edited, added or deleted, or stays.</summary>
    public enum enDBStatus { none, add, edit, delete }

    /// <summary>
    /// An entry of an employee (table dbo.personalmonth): of a kind of parameter (Code 6 to 10, the parameter chosen) for
    /// a year and month, or (Code 0, year 0) a daily-function limit whose slot is its month (1 to 4 minimums, 11 to 14 maximums).
    /// </summary>
    [Table(Name = "dbo.personalmonth")]
    public partial class _personalmonth
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int PersonalId { get; set; }
        [Column] public int Year { get; set; }
        [Column] public int Month { get; set; }
        [Column] public int Code { get; set; }
        [Column] public long ParameterId { get; set; }
        [Column] public decimal PersonalAmount1 { get; set; }
        [Column] public decimal PersonalAmount2 { get; set; }
        [Column] public decimal PersonalAmount3 { get; set; }
        [Column] public decimal PersonalAmount4 { get; set; }
        [Column] public decimal PersonalAmount7 { get; set; }
        [Column] public decimal PersonalAmount8 { get; set; }
        [Column] public decimal PersonalAmount9 { get; set; }
        [Column] public decimal PersonalAmount10 { get; set; }

        /// <summary>What is to be done with the entry when it is saved.</summary>
        public DBStatus _DBStatus { get; } = new DBStatus();

        public class DBStatus
        {
            public enDBStatus dbs { get; set; }
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A user report: its number and name (table dbo.tblReportTitle).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.tblReportTitle")]
    public partial class tblReportTitle
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int NumReport { get; set; }
        [System.Data.Linq.Mapping.Column] public string NameReport { get; set; }
    }

    /// <summary>The first value a select gives; null when it gives no row.</summary>
    public static class FieldValue
    {
        public static object GetFieldValue(string sql)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.Connection.State != System.Data.ConnectionState.Open)
                    db.Connection.Open();
                using (var command = db.Connection.CreateCommand())
                {
                    command.CommandText = sql;
                    var value = command.ExecuteScalar();
                    return value == System.DBNull.Value ? null : value;
                }
            }
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A relation of the salary-tax parameters with payroll (table dbo.RelationMaliatHoghoughRiz): its code and name.</summary>
    [Table(Name = "dbo.RelationMaliatHoghoughRiz")]
    public partial class RelationMaliatHoghoughRiz
    {
        [Column(IsPrimaryKey = true)] public long Code { get; set; }
        [Column] public string Name { get; set; }

        /// <summary>The relations by code, in columns named as the list's columns (the table's name before each field).</summary>
        public static System.Data.DataTable GetTable()
        {
            var table = new System.Data.DataTable(Databasetable.RelationMaliatHoghoughRiz);
            table.Columns.Add(Databasetable.RelationMaliatHoghoughRiz + dt01.Code, typeof(long));
            table.Columns.Add(Databasetable.RelationMaliatHoghoughRiz + "Name", typeof(string));
            using (var db = new LinqDataBaseDataContext())
                foreach (var r in db.GetTable<RelationMaliatHoghoughRiz>().OrderBy(r => r.Code).ToList())
                    table.Rows.Add(r.Code, r.Name);
            return table;
        }
    }
}
