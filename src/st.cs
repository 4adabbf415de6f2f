/*
 * A plain mutable record of public fields with no behaviour of its own; code that uses it sets and
 * reads each field directly, and any field left unset keeps its type's default of null, zero or
 * false.
 */
namespace Elsanex
{
    public class st
    {
        public string name;
        public double tedad;
        public string vahed;
        public int Decimal;
        public int type_code;
        public int code_cala;
        public string BusyUser;
        public int point;
        public long price_for;
        public long price_for2;
        public long price_for3;
        public long price_for4;
        public long consumerPrice;
        public long consumerPrice2;
        public long consumerPrice3;
        public long price_kh;
        public int TypeShow;
        public double darsadMali;
        public double darsadAva;
        public double tedadBasteh;
        public double weight;
        public int ModatTasvieh;
        public long codeHesab1;
        public long codeHesab2;
        public long CodeTamin;
        public long CodeHazenehKerayeh;
        public string nameHesab1;
        public string nameHesab2;
        public string nameTamin;
        public string nameHazenehKerayeh;
        public string shomareFani1;
        public string shomareFani2;
        public string shomareFani3;
        public string shomareFani4;
        public string shomareFani5;
        public int type;
        public int darag;
        public int gotr;
        public int tull;
        public int arzz;
        public double chegali;
        public bool khadamati;
        public double porsant;
        public int porsantType;
        public int PricePattern;
        public byte typecalc;
        public string Description;
        public byte mojoudiType;
        /// <summary>
        /// This holds a reference to a table, so a field-by-field copy of an st shares the same
        /// rows rather than duplicating them.
        /// </summary>
        public System.Data.DataTable dtBarcode;
        public string address;
        /// <summary>
        /// This is the only nullable value field, so null here can be told apart from an ID of
        /// zero; the explicit null matches the default.
        /// </summary>
        public int? goodsUnit_ID = null;
        public int Guarantee;
        public decimal SangFromKup1;
        public decimal SangFromKup2;
        public decimal SangFromKup3;
        public decimal EstimateTolidWithKala;
        public bool SangKhdmMohit;
    }
}
