/*
 * Three-button form on which Home and End move focus among btn1 to btn3 with wraparound, and which
 * refuses closes started by the user. Shown puts focus on btn1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class frmMoratab : FoxPro
    {
        public int Result;
        public int key_no;
        private System.ComponentModel.IContainer components;
        private UserControls.UCButton btn1;
        private UserControls.UCButton btn2;
        private UserControls.UCButton btn3;

        public frmMoratab()
        {
            InitializeComponent();
        }

        private void frmMoratab_Shown(object sender, EventArgs e)
        {
            btn1.Select();
            btn1.Focus();
        }

        /// <summary>
        /// Home on btn1 jumps to btn3. Otherwise Shift+Tab is sent until focus reaches a UCButton
        /// or btn1. End mirrors this, sending Tab toward btn3 and wrapping from btn3 to btn1. Each
        /// loop sends at least one key and depends on the tab order reaching a button.
        /// </summary>
        private void frmMoratab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Home)
            {
                if (ActiveControl.Name == "btn1")
                {
                    btn3.Select();
                    btn3.Focus();
                }
                else do
                    {
                        SendKeys.SendWait("+{tab}");
                    } while (!(ActiveControl is UserControls.UCButton || ActiveControl.Name == "btn1"));
            }
            else if (e.KeyCode == Keys.End)
            {
                if (ActiveControl.Name == "btn3")
                {
                    btn1.Select();
                    btn1.Focus();
                }
                else
                    do
                    {
                        SendKeys.SendWait("{tab}");
                    } while (!(ActiveControl is UserControls.UCButton ||  ActiveControl.Name == "btn3"));
            }
        }

        private void frmMoratab_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btn1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Cancels every close whose reason is UserClosing, which includes the title-bar close
        /// button and Alt+F4.
        /// </summary>
        private void frmMoratab_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
