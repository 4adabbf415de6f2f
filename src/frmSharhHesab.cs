/*
 * Collects free text for the account whose code and name the constructor receives, using a
 * multiline box and two buttons inside a group panel. One button runs UpdateSharhHesab and then
 * closes the form; the other only closes it. The constructor also turns on form-level key
 * handling.
 */
namespace Elsanex
{
    using clsDataBase;
    using DataBaseControlers;
    using System;
    using System.Windows.Forms;
    using UserControls;

    public partial class frmSharhHesab : Amin8Form
    {
        private long CodeHesab;
        private string nameHesab;

        public frmSharhHesab(user pCurrentUsers, long CodeHesab, string nameHesab)
        {
            this.InitializeComponent();
            this.CodeHesab = CodeHesab;
            this.nameHesab = nameHesab;
            this.DefineKey();
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            this.DoExit();
        }

        private void btnSabt_Click(object sender, EventArgs e)
        {
            this.UpdateSharhHesab();
            this.DoExit();
        }

        private void DefineKey()
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused text box or
            // button handles them.
            base.KeyPreview = true;
            base.KeyDown += new KeyEventHandler(this.FormAddPanjshakproseh_KeyDown);
        }

        private void DoExit()
        {
            base.Close();
        }

        private void frmSharhHesab_Load(object sender, EventArgs e)
        {
        }

        private void UpdateSharhHesab()
        {
        }
    }
}
