using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The invoice screen: it opens the invoices of one kind (FactorKind, an EN_Factor name) and one
    /// transaction title (TitleCode, the N_P of its rows), or the one invoice FactorNumber names, and
    /// shows their rows as the database holds them.
    /// </summary>
    public class frmFactor : Amin8Form
    {
        /// <summary>The invoice screens' default keys, used where the settings name no shortcut.</summary>
        public enum EnContralKeys
        {
            Exit = Keys.Escape,
            Up = Keys.Up,
            Down = Keys.Down,
        }

        public string FactorKind { get; private set; }
        public int TitleCode { get; private set; }
        public int FactorNumber { get; private set; }
        public int CodeHesab { get; private set; }
        public EnCallFactor CallFactor { get; private set; }
        public EnTypeThisFactor? TypeThisFactor { get; private set; }

        readonly DataGridView grdFactor = new DataGridView
        {
            Name = "grdFactor",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        public frmFactor(string pFactorKind, string pTitle, user pCurrentUser, FormState pFormState, int pTitleCode)
            : this(pFactorKind, pTitle, pCurrentUser, pFormState, pTitleCode, 0, 0, EnCallFactor.Default, null, null, -1, null)
        {
        }

        public frmFactor(string pFactorKind, string pTitle, user pCurrentUser, FormState pFormState, int pTitleCode,
            int pFactorNumber, int pCodeHesab, EnCallFactor pCallFactor, object pCaller, object pCallerRows, int pRowIndex,
            EnTypeThisFactor? pTypeThisFactor)
            : base(pTitle, pFormState, pCurrentUser, EnSetrr.Show)
        {
            FactorKind = pFactorKind;
            TitleCode = pTitleCode;
            FactorNumber = pFactorNumber;
            CodeHesab = pCodeHesab;
            CallFactor = pCallFactor;
            TypeThisFactor = pTypeThisFactor;
            Name = "frmFactor";
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(grdFactor);
            Load += (s, e) => FillData();
        }

        /// <summary>Reads the invoice rows of this title (and number, account, where given) into the grid.</summary>
        public void FillData()
        {
            var rows = db.ViewFactorAmaliats.Where(f => f.N_P == TitleCode);
            if (FactorNumber != 0)
                rows = rows.Where(f => f.R_F == FactorNumber);
            if (CodeHesab != 0)
                rows = rows.Where(f => f.Hs_C == CodeHesab);
            grdFactor.DataSource = rows.OrderBy(f => f.Date_Factor).ThenBy(f => f.R_F)
                .Select(f => new { f.R_F, f.sh_F, f.Date_Factor, f.Name_P_N, f.Hs_C, f.NameHesab, f.Price_Factor, f.C_Total_B })
                .ToList();
        }
    }
}
