using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using PhoneCallsManagement;



namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    /// <summary>
    /// Assigns SMS templates to a customer-club group chosen by its code in txtGroupID.
    /// </summary>
    public partial class frmAddEditSMSPatternToClubGroup
    {




        private void txtGroupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // With loadeData true, fetch only rereads the templates and calls refreshItem. It
                // does not rebuild the list for this group.
                clienteleclubgroup vClientelclubgroup = ProgramData.access.FillGroupIDForForm(GroupID);
                LabGroupName.Text = vClientelclubgroup.GroupName;
                fetch(false, true);
            }
            else if (e.KeyData == (Keys.Control | Keys.Enter))
            {
                // This branch needs exactly Ctrl+Enter, since KeyData includes the modifiers. The
                // code is an int parsed from the text, so the query holds only a number, and
                // unparsable text queries code 0.
                int code;
                int.TryParse(txtGroupID.Text, out code);
                clienteleclubgroup O = ProgramData.access.GetSingleClienteleClubGroup("Select top 1 * From ClienteleClubGroup where Code = " + code);
                if (O == null)
                {
                    new frmMessege(MessageIcon.Warning, "شماره کد گروه قبلا ذخیره نشده است", "شماره : " + txtGroupID.Text + " در بانک اطلاعات ذخیره نشده است. با شماره دیگری امتحان کنید", true, ProgramData.UIArmedBandit).ShowDialog();
                    txtGroupID.SelectAll();
                }
                else
                {
                    GroupID = O.Code;
                    LabGroupName.Text = O.GroupName;
                    fetch(true, true);
                    btnEdit.Enabled = false;
                    BtnSave.Enabled = true;
                }
            }
        }








        private void DefineKey()
        {
            this.KeyPreview = true;
        }





    }
}
