using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // The cheque print templates (Schema.sql, block "-- treasury: cheque print templates").

    /// <summary>A cheque print template: the bank's name, whether it prints several cheques, the cheque's size, how
    /// many days it stays off, and the cheque's picture.</summary>
    [Table(Name = "dbo.TblTemplate")]
    public partial class TblTemplate
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int Template_ID { get; set; }
        [Column] public string BankName { get; set; }
        [Column] public bool Multi { get; set; }
        [Column] public int Width { get; set; }
        [Column] public int Height { get; set; }
        [Column] public int Count { get; set; }
        [Column] public Binary ImageFile { get; set; }
    }

    /// <summary>Writes the rows of the data set's template table (DstFennotro.TblTemplate) to the database: a new
    /// row is inserted and takes its key, a row of a kept key replaces it.</summary>
    public partial class taTblTemplate : IDisposable
    {
        private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();

        public int Update(DataRow row)
        {
            int id = row.IsNull("Template_ID") ? 0 : Convert.ToInt32(row["Template_ID"]);
            var table = db.GetTable<TblTemplate>();
            var template = id > 0 ? table.FirstOrDefault(t => t.Template_ID == id) : null;
            if (template == null)
                table.InsertOnSubmit(template = new TblTemplate());
            template.BankName = Convert.ToString(row["BankName"]);
            template.Multi = !row.IsNull("Multi") && Convert.ToBoolean(row["Multi"]);
            template.Width = row.IsNull("Width") ? 0 : Convert.ToInt32(row["Width"]);
            template.Height = row.IsNull("Height") ? 0 : Convert.ToInt32(row["Height"]);
            template.Count = row.IsNull("Count") ? 0 : Convert.ToInt32(row["Count"]);
            template.ImageFile = row.IsNull("ImageFile") ? null : new Binary((byte[])row["ImageFile"]);
            db.SubmitChanges();
            row["Template_ID"] = template.Template_ID;
            row.AcceptChanges();
            return 1;
        }

        public void Dispose()
        {
            db.Dispose();
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>A cheque book's account number, serial and first and last cheque numbers.</summary>
    public partial class dastechek
    {
        [Column] public string ShomareHesab { get; set; }
        [Column] public string serial { get; set; }
        [Column] public long ShomareAval { get; set; }
        [Column] public long ShomareAkhar { get; set; }
    }

    /// <summary>A field that a cheque prints (its date, amount, amount in words, payee, what it is for).</summary>
    [Table(Name = "dbo.tbltxtBoxType")]
    public partial class txtBoxType
    {
        [Column(IsPrimaryKey = true)] public int txtBoxType_ID { get; set; }
        [Column] public string txtBoxType_Name { get; set; }
    }

    /// <summary>A field placed on a cheque template: its place and size on the template's surface (pixels at 96 per
    /// inch) and the text it prints. A field of an archive template is kept under TemplateID and TxtBoxTypeID (the
    /// cheque's columns 0), with its name in the values dialog, whether it must be filled, and its caption as text.</summary>
    [Table(Name = "dbo.tblChkTxtBox")]
    public partial class ChkTxtBox
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ChktxtBox_ID { get; set; }
        [Column] public int Template_ID { get; set; }
        [Column] public int txtBoxType_ID { get; set; }
        [Column] public int X { get; set; }
        [Column] public int Y { get; set; }
        [Column] public int Width { get; set; }
        [Column] public int Height { get; set; }
        [Column] public string Text { get; set; }
        [Column] public int TemplateID { get; set; }
        [Column] public int TxtBoxTypeID { get; set; }
        [Column] public string IDTextBox { get; set; }
        [Column] public bool isMustForSave { get; set; }
    }
}
