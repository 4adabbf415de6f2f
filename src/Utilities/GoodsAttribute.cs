namespace Utilities
{
    /// <summary>The kinds of value a goods attribute holds, with their Persian titles.</summary>
    public static class FUT_GoodsAttribute
    {
        public enum EnGoodsAttribType { Text, Number, List, Interval, Date }

        public static string ToTitle(this EnGoodsAttribType type)
        {
            switch (type)
            {
                case EnGoodsAttribType.Number: return "عدد";
                case EnGoodsAttribType.List: return "لیست";
                case EnGoodsAttribType.Interval: return "بازه";
                case EnGoodsAttribType.Date: return "تاریخ";
                default: return "متن";
            }
        }
    }
}
