// Browse_createNewSanadTasviyeh at the end of this file stands in for the settlement voucher screen, which the
// first commit lacks (only the member the marking screen calls). Named in README.
using System.Collections.Generic;
using System.Linq;

namespace Elsanex
{
    /// <summary>The commission of the settled invoices: a rate a floating level, for the marketer (visitor) and for the package (baste).</summary>
    public partial class Browse_AlameTasviyehFactor
    {
        /// <summary>The marketer's commission rate of each floating level, by the level's ID.</summary>
        public Dictionary<long, decimal> VizitorRates { get; } = new Dictionary<long, decimal>();

        /// <summary>The package commission rate of each floating level, by the level's ID.</summary>
        public Dictionary<long, decimal> BasteRates { get; } = new Dictionary<long, decimal>();

        /// <summary>Lays the list, the two grids and the totals and buttons under each other, in a window of a list's size.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            ClientSize = new System.Drawing.Size(900, 620);
            Text = "علامت تسویه فاکتورها";
            btnShow.Text = "تایید";
            btnCancel.Text = "انصراف";
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel2.ColumnCount = 8;
            tableLayoutPanel2.AutoSize = true;
            base.OnLoad(e);
            gb1.Height = gp2.Height = (tableLayoutPanel1.Height - tableLayoutPanel2.Height - lblSearch.Height) / 2 - 12;
        }

        /// <summary>The deepest of the levels that is set (not 0), from the first to the sixth; 0 when none is.</summary>
        private static long GetLowestLevelId(long l1, long l2, long l3, long l4, long l5, long l6)
        {
            return new[] { l1, l2, l3, l4, l5, l6 }.LastOrDefault(l => l != 0);
        }

        /// <summary>The rate of the deepest of the levels that has one; 0 when none has.</summary>
        private static decimal Rate(Dictionary<long, decimal> rates, params long[] levels)
        {
            return levels.Reverse().Where(rates.ContainsKey).Select(l => rates[l]).FirstOrDefault();
        }

        private decimal GetVizitorBasteValue(long l1, long l2, long l3, long l4, long l5, long l6)
        {
            return Rate(VizitorRates, l1, l2, l3, l4, l5, l6);
        }

        private decimal GetBasteBasteValue(long l1, long l2, long l3, long l4, long l5, long l6)
        {
            return Rate(BasteRates, l1, l2, l3, l4, l5, l6);
        }
    }

    /// <summary>An invoice row with the six floating levels it is booked under, its goods and amounts.</summary>
    public class ListFactorLevelAFloat
    {
        public long LevelFirstId { get; set; }
        public long LevelSecondId { get; set; }
        public long LevelThirdId { get; set; }
        public long LevelFourthId { get; set; }
        public long LevelFifthId { get; set; }
        public long LevelSixthId { get; set; }
        public double Barkode { get; set; }
        public string Serial { get; set; }
        public long EventId { get; set; }
        public long FactorRowNumber { get; set; }
        public long CodeKala { get; set; }
        public string Level3CodeExp { get; set; }
        public int visId { get; set; }
        public int basteId { get; set; }
        public decimal Bestankar { get; set; }
        public decimal Bedehkar { get; set; }

        /// <summary>The row's amount on the side the cost is named by: "Bedehkar" the debit, else the credit.</summary>
        public decimal GetMablagh(string nameOfCost)
        {
            return nameOfCost == "Bedehkar" ? Bedehkar : Bestankar;
        }

        /// <summary>
        /// The deepest level set (not 0) that identifies the row; with withKeys, the goods code, barcode or serial that
        /// the flags name stand in before the levels.
        /// </summary>
        public long GetLowestLevelId(bool withKeys, bool bestankar, bool bedehkar, bool codeKala, bool barcode, bool serial)
        {
            if (withKeys && codeKala && CodeKala != 0) return CodeKala;
            if (withKeys && barcode && Barkode != 0) return (long)Barkode;
            if (withKeys && serial && long.TryParse(Serial, out var s) && s != 0) return s;
            return new[] { LevelFirstId, LevelSecondId, LevelThirdId, LevelFourthId, LevelFifthId, LevelSixthId }.LastOrDefault(l => l != 0);
        }
    }

    /// <summary>
    /// The settlement voucher screen that opens the settlement marking of invoices; it is not in this program, only the
    /// member the marking screen calls when it closes (README).
    /// </summary>
    public class Browse_createNewSanadTasviyeh : Amin8Form
    {
        /// <summary>Reads the voucher's rows again.</summary>
        public void updateData(bool newSanad)
        {
        }
    }
}
