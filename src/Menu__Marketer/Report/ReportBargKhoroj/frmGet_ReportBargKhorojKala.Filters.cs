/*
 * Sets up a report filter form. On load it applies default settings for each listed control type,
 * sets one label's font, fills the from and to date boxes from the server date, lays out the
 * controls and maximizes the window. Leaving the account code box looks the code up and shows the
 * account name, with zero meaning no account filter. A key handler maps Enter to Tab, Escape to a
 * confirmed close, and Insert and Delete to DoPre and DoNext. Enter in the report ID box calls
 * GetReportID.
 */
#region ...
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Utilities;
using System.Linq;
using clsDataBase;
using DevComponents.DotNetBar;
using System.Data;
using DataBaseControlers;
using DataBaseControlers.Class.F_ReportBargKhorojKala.View;
using UserControls;
#endregion

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    public partial class frmGet_ReportBargKhorojKala
    {
        #region variable

        #endregion

        #region property





        #endregion
        #region Constractors

        #endregion

        #region events
        private void frmGet_ReportBargKhorojKala_Load(object sender, EventArgs e)
        {
            // Each generic call names one control type, so defaults are applied type by type
            // across the form.
            SetProperty.SetDefaultObject<UCGroupPanel>(this);
            SetProperty.SetDefaultObject<UCLabel>(this);
            SetProperty.SetDefaultObject<NumTextBox>(this);
            SetProperty.SetDefaultObject<UCButton>(this);
            SetProperty.SetDefaultObject<UCComboBox>(this);
            SetProperty.SetDefaultObject<UCRadioButton>(this);
            SetProperty.SetDefaultObject<MyRadioButton>(this);
            SetProperty.SetDefaultObject(this);

            LabFactor.FontName = global::Elsanex.ESetrr.Font.Farsi;

            // Both dates come from the server rather than the local clock. The from date is
            // derived from the server date and the to date is the server date itself.
            string strMonthAgoShamsi = Class_BasicOperation.GetDateMonthAgoShamsi(Class_BasicOperation.ServerDate());
            string strCurrentDateShamsi = Class_BasicOperation.ServerDate();

            txtAzTarikh.Text = strMonthAgoShamsi;
            txtTaTarikh.Text = strCurrentDateShamsi;

            SetLocSize();
            WindowState = FormWindowState.Maximized;
        }
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // A code of 0 means no account filter, so the label shows the all-accounts text and no
            // lookup runs.
            if (txtCodeHesab.Text.ToDecimal() == 0)
            {
                laNameHesab.Text = "تمام حساب ها";
                return;
            }
            // The current user ID is passed with the code, so whether a match is found can depend
            // on the logged-in user.
            View_Hesab vhesab = DataBaseControlers.Class.Hesab.objInstance.FindHesabByCode(txtCodeHesab.Text.ToDecimal(), DataBaseControlers.user.CurrentUserID);
            if (vhesab == null)
            {
                // Clearing the label on a failed lookup keeps a name from an earlier code from
                // staying on screen.
                laNameHesab.Text = "";
                return;
            }
            laNameHesab.Text = vhesab.NameHesab;

        }



        #endregion

        #region Methods
        private void DefineKey()
        {
            // An anonymous delegate is added on every call, so calling DefineKey twice would
            // handle each key press twice.
            KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        // Sending Tab makes Enter move focus to the next control in tab order.
                        SendKeys.SendWait("{TAB}");
                        break;
                    case Keys.Escape:
                        {
                            // The form closes only on a Yes answer, and any other answer leaves it
                            // open.
                            if (clsFunction.MessageBoxForExit() == System.Windows.Forms.DialogResult.Yes)
                                this.Close();
                            break;
                        }
                    case Keys.Insert:
                        {
                            DoPre();
                            break;
                        }
                    case Keys.Delete:
                        {
                            DoNext();
                            break;
                        }
                    default:
                        break;
                }

            });
        }

        private void SetDefault()
        {
            ucLevel.SetFocus();
        }


        private void TxtReportID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only Enter triggers the report ID lookup, and other keys get their normal
                // handling.
                GetReportID(ChekMode.FiledMode, true);
            }
        }


        
        #endregion
    }
}
