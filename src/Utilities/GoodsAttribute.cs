namespace Utilities
{
    /// <summary>The kinds of value a goods attribute holds, with their Persian titles.</summary>
    public static class FUT_GoodsAttribute
    {
        public enum EnGoodsAttribType { Text, Number, List, Interval, Date, Int, Double, CheckBox, ListCombo, Value }

        public static string ToTitle(this EnGoodsAttribType type)
        {
            switch (type)
            {
                case EnGoodsAttribType.Number: return "عدد";
                case EnGoodsAttribType.List: return "لیست";
                case EnGoodsAttribType.Interval: return "بازه";
                case EnGoodsAttribType.Date: return "تاریخ";
                case EnGoodsAttribType.Int: return "عدد صحیح";
                case EnGoodsAttribType.Double: return "عدد اعشاری";
                case EnGoodsAttribType.CheckBox: return "روشن / خاموش";
                case EnGoodsAttribType.ListCombo: return "لیست انتخابی";
                case EnGoodsAttribType.Value: return "مقدار";
                default: return "متن";
            }
        }

        /// <summary>The kind as an item of the kinds' list: its number is the item's ID, its title (with the sample values
        /// where they are given and added) is what the list shows (ValueType), and value is the item's Value.</summary>
        public static ListCombo GetCurrencyTypeList(EnGoodsAttribType type, int value = 0, string values = null, bool addValue = true)
        {
            string title = type.ToTitle();
            return new ListCombo(title, (int)type, value)
            {
                ValueType = addValue && !string.IsNullOrEmpty(values) ? title + " (" + values + ")" : title
            };
        }
    }

    public partial class ListCombo
    {
        /// <summary>The kind of value the item stands for, as a list of kinds shows it.</summary>
        public string ValueType { get; set; }
    }
}
