using System;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
   public class clsViewCurrencyUnitsWithPrice
    {
       /// <summary>
       /// Nullable, so a row can exist without an ID.
       /// </summary>
       public Nullable<int> ID { get; set; }
        public String ENTITY { get; set; }
        public decimal Currency { get; set; }
        /// <summary>
        /// Not nullable; stays zero unless assigned.
        /// </summary>
        public decimal Currency_Prev { get; set; }

        // the unit's share of a price: its code and name, the percentage and the amount it takes of the price, and the formula it follows
        public int CodeUnit { get; set; }
        public string NameUnit { get; set; }
        public double Percent { get; set; }
        public double Value { get; set; }
        public double PriceValue { get; set; }
        public string Formul { get; set; }




    }
}
