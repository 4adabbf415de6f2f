/*
 * A dialog that loads, edits and saves the description text of one account, identified by its
 * code, through the current user's SelectCodingSharh data set.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using clsDataBase;
using Utilities;

namespace Elsanex
{
    public partial class frmSharhHesab : Amin8Form
    {
        private long CodeHesab;
        private string nameHesab;
        public frmSharhHesab(user pCurrentUsers,long CodeHesab, string nameHesab)
        {
            InitializeComponent();
            this.CurrentUsers = pCurrentUsers;
            this.CodeHesab = CodeHesab;
            this.nameHesab = nameHesab;
        }

        /// <summary>
        /// Creation step, loading of the text and key setup run in this order each time the form
        /// loads.
        /// </summary>
        private void frmSharhHesab_Load(object sender, EventArgs e)
        {
            
            this.CurrentWindowscreate();
            UpdateSharhHesab();
            DefineKey();
        }

        private void UpdateSharhHesab()
        {
            // Binds the text box to the table's first-row column name, then EvaluateSharhHesab
            // fills it for CodeHesab. The title becomes the existing title plus " /" and the
            // account name.
            txtSharh.DataBindingsNTLSH(new Binding("Text", CurrentUsers.DataSets.SelectCodingSharh, 
                CurrentUsers.DataSets.SelectCodingSharh.GetNameTable() + "." + CurrentUsers.DataSets.SelectCodingSharh[0].ColName(),
                true));
            this.CurrentUsers.DataSets.SelectCodingSharh.EvaluateSharhHesab(CodeHesab, txtSharh);
            this.Text = (this.Text + " /"+nameHesab);
        }

        private void btnSabt_Click(object sender, EventArgs e)
        {
            // EndCurrentEdit pushes the pending edit into the data set before UpdateSharhHesab
            // saves it; the form then reports a non-error message and closes with OK.
            this.BindingContext[this.CurrentUsers.DataSets.SelectCodingSharh].EndCurrentEdit();
            this.CurrentUsers.DataSets.SelectCodingSharh.UpdateSharhHesab(CodeHesab, txtSharh);
            MessageHandler.RaiseMessage(new MessageEventArgs(new EnExceptions(EnMessageError.ExceptionsNonError)));
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnRad_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
 
        private void DefineKey()
        {
            // Earlier keys are cleared before DoExit is registered for key 2.
            Amin8KeyHandler.ClearKeys();

            Amin8KeyHandler.AddKey(2, null,  DoExit, false);


        }
        private void DoExit()
        {
            this.Close();
        }
    }
}
