using System.Data;

namespace DataBaseControlers
{
    /// <summary>A product's stock, sale price and cost price in a cost domain, as the procedure Cost_uspIncreaseCostDomainSelect returns it.</summary>
    public partial class clsviewCostMahsolatInCostDomain
    {
        public decimal Mojodi { get; set; }
        public decimal MinMojodi { get; set; }
        public decimal GheymatForosh { get; set; }
        public decimal GheymatTamamShodeTolid { get; set; }
        public decimal DiffGheymatForosh { get; set; }
        public decimal DarsadDiffGheymatForosh { get; set; }
        public string CosstDomainName { get; set; }

        /// <summary>A row of the procedure's result as a view object: each property from the column of its name, where there is one.</summary>
        public clsviewCostMahsolatInCostDomain fromDataRow(DataRow row)
        {
            var view = new clsviewCostMahsolatInCostDomain();
            foreach (var property in typeof(clsviewCostMahsolatInCostDomain).GetProperties())
            {
                if (!row.Table.Columns.Contains(property.Name) || row[property.Name] == System.DBNull.Value)
                    continue;
                object value = row[property.Name];
                property.SetValue(view, property.PropertyType == typeof(string) ? value.ToString() : System.Convert.ChangeType(value, property.PropertyType));
            }
            return view;
        }
    }
}
