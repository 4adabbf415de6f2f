using System;
using DataBaseControlers.Class.F_GoodsUnit;

namespace Elsanex.Menu__Warehouse.F_GoodsUnit
{
    /// <summary>A database the goods unit screens read their settings from: its root holds the main goods unit.</summary>
    public class DataBase : IDisposable
    {
        public DataBase(string dataBase)
        {
            Root = new DataBaseRoot(dataBase);
        }

        public DataBaseRoot Root { get; private set; }

        public void Dispose()
        {
        }

        public class DataBaseRoot
        {
            public DataBaseRoot(string dataBase)
            {
                MainGoodsUnit = new MainGoodsUnitSetting(dataBase);
            }

            public MainGoodsUnitSetting MainGoodsUnit { get; private set; }
        }

        /// <summary>The main goods unit of the database (Company: its unit).</summary>
        public class MainGoodsUnitSetting
        {
            private readonly string dataBase;

            public MainGoodsUnitSetting(string dataBase)
            {
                this.dataBase = dataBase;
            }

            public clsViewGoodsUnit Company
            {
                get
                {
                    using (var sl = new clsSL())
                        return sl.GetMainGoodsUnit(dataBase);
                }
            }
        }
    }
}
