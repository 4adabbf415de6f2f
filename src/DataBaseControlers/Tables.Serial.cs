using System.Data.Linq.Mapping;

namespace DataBaseControlers
{
    /// <summary>A goods item's serial (dbo.tozih), as the serial import writes it from a sheet.</summary>
    public partial class tozih
    {
        [Column] public int code_kala { get; set; }
        [Column] public string seri { get; set; }
    }

    /// <summary>A goods movement's stone serial: the serial, its tracking code and the stone's length, thickness and width.</summary>
    public partial class Mojoudi
    {
        [Column] public string Serial { get; set; }
        [Column] public string Rahgiri { get; set; }
        [Column] public decimal Tul { get; set; }
        [Column] public decimal Gotr { get; set; }
        [Column] public decimal Arzz { get; set; }
    }

    /// <summary>A stone serial in stock, as the serial stock list shows it.</summary>
    public partial class clsViewMojoudiSeriallSang
    {
        public int Radif { get; set; }
        public int code_cala { get; set; }
        public int GroupID { get; set; }
        public string NameAnbar { get; set; }
        public string Seri { get; set; }
        public string Rahgiri { get; set; }
        public decimal Tul { get; set; }
        public decimal Gotr { get; set; }
        public decimal Arzz { get; set; }
        public decimal Masahat { get; set; }

        /// <summary>The rows whose property of that name matches the text by the operand.</summary>
        public System.Linq.Expressions.Expression<System.Func<clsViewMojoudiSeriallSang, bool>> filterMethod(string propertyName, string filterString,
            global::Utilities.FilterOperand filterOperand)
        {
            return global::ServiceControlers.FilterDynamically.filterMethod<clsViewMojoudiSeriallSang>(propertyName, filterString, filterOperand);
        }
    }
}

namespace DataBaseControlers
{
    public partial class user
    {
        /// <summary>The database the user works in: the screens' shared context.</summary>
        public LinqDataBaseDataContext currentdb
        {
            get { return LinqDataBaseDataContext.CurrentContext; }
        }
    }
}
