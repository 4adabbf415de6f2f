using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The dialog's actions: the account it lists, its dates, and the choice between subsidiary and detail accounts.</summary>
    public partial class frmListBedBes
    {
        /// <summary>Starts the period at the first day of the user's fiscal year and ends it at its last.</summary>
        private void GiveCreditToTaTarikh()
        {
            TxtDateModate.Text = clsConvertor.ChangeMiladiToShamsi(clsControler.MyFunctions.GetAzTarikh(CurrentUsers));
            txtTaTarikh.Text = clsConvertor.ChangeMiladiToShamsi(clsControler.MyFunctions.GetTaTarikh(CurrentUsers));
        }

        /// <summary>Shows the name of the account whose code is written; none for an unknown code.</summary>
        private void DoLeaveCodeHesab()
        {
            decimal code = txtCodeHesab.GetLong;
            using (var db = new LinqDataBaseDataContext())
                labNameHesab.Text = db.GetTable<viewhesab>().Where(h => h.code == code).Select(h => h.onvan).FirstOrDefault() ?? "";
        }

        /// <summary>Subsidiary accounts and detail accounts are listed one kind at a time.</summary>
        private void DoCheckChangeMoein()
        {
            if (chBoxMoein.Checked)
                chBoxTafzel.Checked = false;
        }

        private void DoCheckChangeTafzel()
        {
            if (chBoxTafzel.Checked)
                chBoxMoein.Checked = false;
        }

        /// <summary>Takes the values when the account exists; else says so and goes back to its code.</summary>
        private void DoBtnSabt()
        {
            DoLeaveCodeHesab();
            if (labNameHesab.Text.Length == 0)
            {
                Utilities.GlobalSubs.ShowMessage("کد حساب وارد شده وجود ندارد");
                txtCodeHesab.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Marks the control that has the focus.</summary>
        private void DoHighLightItem()
        {
            if (ActiveControl is TextBox)
                ActiveControl.BackColor = Color.LightYellow;
        }

        private void DoUnHighlightItem()
        {
            if (ActiveControl is TextBox)
                ActiveControl.BackColor = SystemColors.Window;
        }
    }
}
