using System;
using System.Collections.Generic;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The list of the general accounts of the screen: filled as it opens; the chosen account is shown in the fields.</summary>
    public partial class frmEditRemoveHesabKol
    {
        /// <summary>The general account the list chose: the one a remove removes.</summary>
        private clsKol edtRemoveKol;

        /// <summary>The code of the account chosen as the screen opens; 0 for the first.</summary>
        public int CodeKol { get; set; }

        /// <summary>Lists the general accounts, and gives each floating-level box its caption row (Id -1).</summary>
        private void FetchHesabKol(object sender, EventArgs e)
        {
            foreach (var box in new[] { CmBoxLevel1, CmBoxLevel2, CmBoxLevel3 })
            {
                box.DisplayMember = "Value";
                box.ValueMember = "Id";
                box.DataSource = new List<ViewLevelAfloatHesabTitle> { new ViewLevelAfloatHesabTitle { Id = -1, Value = "" } };
            }
            lblHesabKol.Items.Clear();
            int chosen = 0;
            foreach (clsKol kol in clsDBHesab.objManager.get_list())
            {
                if (kol.Id == CodeKol)
                    chosen = lblHesabKol.Items.Count;
                lblHesabKol.Add(kol.Code, kol.Onvan, kol);
            }
            if (lblHesabKol.Items.Count > 0)
                lblHesabKol.SelectedIndex = chosen;
        }

        private void lblHesabKol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lblHesabKol.SelectedItem == null)
                return;
            edtRemoveKol = (clsKol)lblHesabKol.SelectedItem.Tag;
            mtxtCodeKol.TextOut = edtRemoveKol.Code;
            atxtNameKol.TextOut = edtRemoveKol.Onvan;
            mtxtSaghfEtbar.Text = (ETypeEtbar == Utilities.EnEtebarType.Mojoodi ? edtRemoveKol.Saghf_EtbarMojoodi : edtRemoveKol.Saghf_Etbar).ToString();
        }
    }
}
