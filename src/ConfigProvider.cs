using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The settings a payment screen reads: its database, the shortcuts the site set for its keys (by the screen's
    /// name and the key's, e.g. "frmSaveOrderHesabFactor_Exit"), the amounts' number format, and whether a card
    /// terminal is set up (a row of the terminals' settings, dbo.possetting).
    /// </summary>
    public class ConfigProvider
    {
        /// <summary>The payment screens' keys, each with its default key.</summary>
        public enum EnContralKeys
        {
            Nagd = Keys.F2,
            POS = Keys.F3,
            BedBes = Keys.F4,
            DisCount = Keys.F6,
            Cheque = Keys.F7,
            Accept = Keys.F10,
        }

        /// <summary>The database the screens' data classes reach: the program's connection string.</summary>
        public string GetDataBase
        {
            get { return LinqDataBaseDataContext.ConnectionString; }
        }

        /// <summary>The shortcuts the site set; a key not set here keeps its default.</summary>
        public Dictionary<string, Keys> DicShortCut { get; } = new Dictionary<string, Keys>();

        /// <summary>The number format of the amounts the screens show.</summary>
        public string DgvFormatCurrency
        {
            get { return Utility.DgvFormatCurrency; }
        }

        /// <summary>0 while the invoice's discounts are worked out on the screen (the site keeps no coded discounts).</summary>
        public int Coded { get; set; }

        /// <summary>Whether a card terminal is set up for the site.</summary>
        public bool UsePOS
        {
            get
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<possetting>().Any();
            }
        }

        /// <summary>The first terminal set up (its system's address and terminal code); null when there is none.</summary>
        public possetting POSSetting
        {
            get
            {
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<possetting>().OrderBy(p => p.ID).FirstOrDefault();
            }
        }
    }

    /// <summary>Which of the payment screens' keys a key pressed is.</summary>
    public static class KeyLib
    {
        /// <summary>Whether the key pressed is the key of that name (its default key).</summary>
        public static bool IsGetAsKey(Keys keyData, ConfigProvider.EnContralKeys key)
        {
            return keyData == (Keys)key;
        }
    }
}
