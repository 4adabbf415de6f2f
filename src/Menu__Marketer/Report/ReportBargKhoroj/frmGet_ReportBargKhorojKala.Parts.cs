using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    // The members of the goods exit slip dialog that its own files use and don't declare.
    public partial class frmGet_ReportBargKhorojKala
    {
        /// <summary>The display switches the user turned on (read when the dialog opens).</summary>
        private List<string> Switches;

        /// <summary>Enter or Down moves from the box to the next one, Up back to the previous one.</summary>
        private void K_Down(KeyEventArgs e, Control box, Control next)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
                SelectNextControl(box, true, true, true, true);
            else if (e.KeyCode == Keys.Up)
                SelectNextControl(box, false, true, true, true);
        }

        /// <summary>The text padded on the left with the character up to the length.</summary>
        private static string AddToLenByChar(string text, int length, char pad)
        {
            return (text ?? "").Trim().PadLeft(length, pad);
        }

        /// <summary>Fills the columns the dialog added to the report's rows: the account's name, the invoice's total and the
        /// table the rows came in.</summary>
        private void parsDataTableToListString(DataTable table)
        {
            var totals = CoreSystem.objFennotro2DB.ViewFactorAmaliat.GroupBy(f => f.Code ?? "").ToDictionary(g => g.Key, g => g.Sum(f => f.Finalf));
            foreach (DataRow row in table.Rows)
            {
                string code = System.Convert.ToString(row["FactorCode"]);
                row["PersonalName"] = NameHesab;
                row["Jam"] = totals.ContainsKey(code) ? totals[code] : 0m;
                row["dtpSelected"] = table;
            }
        }
    }
}
