using System;
using DevComponents.Editors.DateTimeAdv;

namespace DataBaseControlers
{
    // tax invoice sending (moadian): the invoice's key, whether it is shown, and the ID of the packet it was sent in
    public partial class ViewFactorAmaliat
    {
        public int ID { get { return R_F; } }
        public bool Post { get; set; } = global::Utilities.ClsConstant.Visibility;
        public string TaxBillParentID { get; set; }
    }
}

namespace DataBaseControlers.Class
{
    /// <summary>A date picked in a date box, told as the tax office reads dates (milliseconds since 1970, UTC).</summary>
    public class Date
    {
        private readonly DateTime value;

        public Date(DateTimeInput input)
        {
            value = input == null ? DateTime.Today : input.Value.Date;
        }

        public long GetMiladi()
        {
            return (long)(DateTime.SpecifyKind(value, DateTimeKind.Utc) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    }
}
