using DataBaseControlers;

namespace Elsanex
{
    /// <summary>What the program's screens share: its database and the font of its screens.</summary>
    public class GlobalInfo
    {
        private static readonly GlobalInfo instance = new GlobalInfo();

        public static GlobalInfo GetInstance()
        {
            return instance;
        }

        public LinqDataBaseDataContext Database
        {
            get { return new LinqDataBaseDataContext(); }
        }

        public string FontName
        {
            get { return Shared.DEFAULT_FONT.Name; }
        }

        public float FontSize
        {
            get { return Shared.DEFAULT_FONT.Size; }
        }
    }
}
