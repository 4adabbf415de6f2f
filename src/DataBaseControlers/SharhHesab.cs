using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers
{
    /// <summary>The description note of an account (table dbo.CodingSharh), one row an account code.</summary>
    [Table(Name = "dbo.CodingSharh")]
    public partial class CodingSharh
    {
        [Column(IsPrimaryKey = true)] public decimal CodeHesab { get; set; }
        [Column] public string Sharh { get; set; }
    }

    /// <summary>The data sets a user's screens bind their boxes to.</summary>
    public class UserDataSets
    {
        public CodingSharhDataSet SelectCodingSharh { get; } = new CodingSharhDataSet();
    }

    /// <summary>The note of one account, as one row of table CodingSharh that a text box is bound to.</summary>
    public class CodingSharhDataSet : DataSet
    {
        public CodingSharhDataSet()
        {
            var table = Tables.Add("CodingSharh");
            table.Columns.Add("Sharh", typeof(string));
        }

        public string GetNameTable()
        {
            return Tables[0].TableName;
        }

        /// <summary>A column of the note's table.</summary>
        public DataColumn this[int index]
        {
            get { return Tables[0].Columns[index]; }
        }

        /// <summary>Loads the account's note (empty when it has none) into the row the box shows.</summary>
        public void EvaluateSharhHesab(long codeHesab, TextBox box)
        {
            string note;
            using (var db = new LinqDataBaseDataContext())
                note = db.GetTable<CodingSharh>().Where(s => s.CodeHesab == codeHesab).Select(s => s.Sharh).FirstOrDefault();
            Tables[0].Rows.Clear();
            Tables[0].Rows.Add(note ?? "");
            Tables[0].AcceptChanges();
            foreach (Binding binding in box.DataBindings)
                binding.ReadValue();
        }

        /// <summary>Saves the note of the row the box shows as the account's note.</summary>
        public void UpdateSharhHesab(long codeHesab, TextBox box)
        {
            foreach (Binding binding in box.DataBindings)
                binding.WriteValue();
            string note = Tables[0].Rows.Count > 0 ? System.Convert.ToString(Tables[0].Rows[0][0]) : box.Text;
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<CodingSharh>().FirstOrDefault(s => s.CodeHesab == codeHesab);
                if (row == null)
                    db.GetTable<CodingSharh>().InsertOnSubmit(row = new CodingSharh { CodeHesab = codeHesab });
                row.Sharh = note;
                db.SubmitChanges();
            }
            Tables[0].AcceptChanges();
        }
    }

    public static class DataColumnNames
    {
        public static string ColName(this DataColumn column)
        {
            return column.ColumnName;
        }
    }

    public partial class user
    {
        private UserDataSets dataSets;

        /// <summary>The data sets of this user's screens.</summary>
        public UserDataSets DataSets
        {
            get { return dataSets ?? (dataSets = new UserDataSets()); }
        }
    }
}
