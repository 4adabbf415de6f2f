namespace Utilities
{
    /// <summary>The program's configured titles: ___OnvanKala2 is what the goods' second attribute (table rang) is called in captions.</summary>
    public static class clsCnf
    {
        public static string ___OnvanKala2 = "رنگ";
    }
}
