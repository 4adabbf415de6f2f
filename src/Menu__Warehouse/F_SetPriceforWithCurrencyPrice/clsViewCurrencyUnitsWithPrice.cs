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




    }
}
