#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.ComponentModel;
using UserControls;
using Utilities;
#endregion

namespace Elsanex
{
    /// <summary>
    /// Dialog that stores a commented relation between the two phone records telIDA and telIDB.
    /// </summary>
    public partial class frmCRMRelation
    {
        #region Class Members
        #endregion

        #region Controls
        #endregion

        #region Constructor
        #endregion

        #region Methods
        #region Define key
        #endregion

        #region Do Enter
        /// <summary>
        /// هنگام ورود به فرم اجرا می شود
        /// </summary>
        private void DoEnter()
        {
            this.DefineKey();
            SetDefault();

            // At design time there is no data context, so data loads only at run time.
            if ((System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime))
            { }
            else
            {
                // Only modes that show an existing relation load it by OldID.
                if (FormState == Utilities.FormState.View || FormState == Utilities.FormState.Update || FormState == Utilities.FormState.MultiEdit)
                {
                    LoadData();
                }
            }

            // Register is enabled in the editing modes; View disables it and offers Edit and
            // Delete instead.
            if (FormState == Utilities.FormState.Update || FormState == Utilities.FormState.Append || FormState == Utilities.FormState.MultiEdit)
            {
                btnRegister.Text = "{Enter}ثبت";
                this.AcceptButton = btnRegister;
            }
            else
            {
                btnRegister.Enabled = false;
                btnDelete.Enabled = true;
                btnEdit.Enabled = true;
            }
            // Append and MultiEdit have no saved relation yet, so Delete and Edit are turned off.
            if (FormState == Utilities.FormState.Append || FormState == Utilities.FormState.MultiEdit)
            {
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
                grpAll.Enabled = true;
            }
            btnCancel.Focus();
        }
        #endregion

        #region Do Exit
        /// <summary>
        /// زمانی که فرم برای بار دوم یا بیشتر فراخوانی می شود
        /// اجرا خواهد شد
        /// </summary>
        private void DoExit()
        {
            if (!btnRegister.Focused)
                K.GetKey(Control.ModifierKeys | Keys.Enter);
            if (!btnRegister.Focused)
                K.GetKey(Keys.Enter);
            if (!btnDelete.Focused)
                K.GetKey(Control.ModifierKeys | Keys.D);
            if (!btnEdit.Focused)
                K.GetKey(Control.ModifierKeys | Keys.E);
            if (!btnCancel.Focused)
                K.GetKey(Keys.Escape);

        }
        #endregion

        #region Check Data
        #endregion

        #region Check Comment
        #endregion

        #region Save Data

        private bool SaveData()
        {
            // SubmitChanges runs inside the scope and Complete follows it, so a failed insert is
            // not committed.
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {

                    TelRelationship oTel = new TelRelationship();
                    oTel.Comment = txtComment.Text;
                    oTel.TelID1 = this.telIDA;
                    oTel.TelID2 = this.telIDB;
                    // Every relation saved here gets relation type id 1.
                    oTel.TelRelationTypeID = 1;
                    oTel.Creator = base.CurrentUser.User_id;
                    oTel.CreationDate = base.CurrentUser.Date;
                    db.TelRelationship.InsertOnSubmit(oTel);
                    db.SubmitChanges();

                    ts.Complete();

                }
                catch (Exception ex)
                {
                    ItemInfo.ErrorInsertMessage(ex);
                    return false;
                }
                finally
                {
                    ts.Dispose();
                }
            }
            return true;
        }
        #endregion

        #region Do Save
        #endregion

        #region Load Data
        #endregion

        #region Set Default
        #endregion

        #endregion

        #region Events

        private void frmCall_Load(object sender, EventArgs e)
        {
            DoEnter();
        }



        #endregion

        #region Designer

        #endregion
    }
}
