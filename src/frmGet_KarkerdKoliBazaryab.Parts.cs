using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    public partial class frmGet_KarkerdKoliBazaryab
    {
        /// <summary>Enter moves on (or to the register button), Escape leaves the dialog.</summary>
        private void AFet_VisKarkerd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DoEnter();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
                DoExit();
        }

        /// <summary>The account of the code, with its name (title).</summary>
        private DataTable HesabRows(string code)
        {
            decimal value;
            var table = new DataTable();
            table.Columns.Add(ne.CodeHesab.GetNameField, typeof(string));
            if (decimal.TryParse(code, out value))
                foreach (var hesab in LinqDataBaseDataContext.CurrentContext.GetTable<hesab>().Where(h => h.code == value).ToList())
                    table.Rows.Add(hesab.title);
            return table;
        }

        /// <summary>The goods group of the code, with its name and the number of its goods (Cnt).</summary>
        private DataTable GorouhKalaRows(string code)
        {
            int value;
            var table = new DataTable();
            table.Columns.Add("گروه كالا", typeof(string));
            table.Columns.Add("Cnt", typeof(int));
            var db = LinqDataBaseDataContext.CurrentContext;
            if (int.TryParse(code, out value))
                foreach (var group in db.GetTable<GorouheKala>().Where(g => g.idGorouheKala == value).ToList())
                    table.Rows.Add(group.NameGorouheKala, db.GetTable<Kala>().Count(k => k.CodeGorouh == value));
            return table;
        }
    }
}
