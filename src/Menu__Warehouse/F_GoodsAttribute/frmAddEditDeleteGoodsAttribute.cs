/*
 * Lets a user add, edit or delete a goods attribute that has detail rows. EvaluateForm checks
 * permissions against the form's Status, shows only the button for that mode, and closes the form
 * when a permission is missing. The detail grid fills the two value boxes from its selected row,
 * and DefineKey sets the initial focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using System.Linq.Expressions;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsAttribute;
using DataBaseControlers.Class.F_Sale;
using DataBaseControlers.Class;
using Janus.Windows.GridEX;
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public partial class frmAddEditDeleteGoodsAttribute : Amin8Form
    {
        private DataBaseControlers.Class.F_GoodsAttribute.clsViewGoodsAttribute objViewGoodsAttribute;
        private System.Guid RecordIDInstance;

        #region Properties
        #endregion







        #region  btn Details


        #endregion

        #region  btn common 






        #region "DoSave"


        #region "setGrid"

        /// <summary>
        /// When a grid cell changes, the first selected row's bound goodsattributedetail is read,
        /// and its two values are written into txtValue1 and txtValue2 as text. With no selection
        /// nothing changes. The direct cast throws if the bound item is of another type.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (grdDetail.SelectedItems.Count == 0)
            {
                return;
            }
            goodsattributedetail clsView = (goodsattributedetail)grdDetail.SelectedItems[0].DataBoundItem;

            txtValue1.Text = clsView.Value1.ToString();
            txtValue2.Text = clsView.Value2.ToString();
        }
        #endregion

        #region "setMaxID"
        #endregion


        #region "SetEmpty"
        #endregion

        #region "SaveData"

        #endregion

        #region "CheckData"
        #endregion

        #region "DefineKey"
        /// <summary>
        /// txtName is made the active control first, and only then is the table layout panel given
        /// focus.
        /// </summary>
        private void DefineKey()
        {
            this.ActiveControl = txtName;
            this.ucTableLayoutPanel1.Focus();
        }
        #endregion

        #region "EvaluateForm"
        /// <summary>
        /// Closes the form and returns before the switch when the user lacks the GoodsAttribute
        /// flag, so every mode needs it. Edit, Eslah and Delete each need one more flag on top.
        /// </summary>
        private void EvaluateForm()
        {
            if (User.Permissoin.GoodsAttribute == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                this.Close();
                return;
            }

            switch (this.Status)
            {
                // New shows only btnSave.
                case Utilities.FormStatus.New:
                    if (User.Permissoin.GoodsAttribute == false)
                    {
                        msg.Information(rm.GetString("Msg_NotPemission", ci));
                        this.Close();
                        return;
                    }
                    this.btnSave.Visible = true;
                    this.btnEslah.Visible = false;
                    this.BtnDelete.Visible = false;
                    break;
                // Edit and Eslah are handled the same way: both need EditGoodsAttribute, and both
                // show only btnEslah.
                case Utilities.FormStatus.Edit:
                    if (User.Permissoin.EditGoodsAttribute == false)
                    {
                        msg.Information(rm.GetString("Msg_NotPemission", ci));
                        this.Close();
                        return;
                    }

                    this.btnSave.Visible = false;
                    this.btnEslah.Visible = true;
                    this.BtnDelete.Visible = false;
                    break;
                case Utilities.FormStatus.Eslah:
                    if (User.Permissoin.EditGoodsAttribute == false)
                    {
                        msg.Information(rm.GetString("Msg_NotPemission", ci));
                        this.Close();
                        return;
                    }

                    this.btnSave.Visible = false;
                    this.btnEslah.Visible = true;
                    this.BtnDelete.Visible = false;
                    break;
                // Delete shows only BtnDelete and disables txtName, so the name cannot be changed
                // in delete mode.
                case Utilities.FormStatus.Delete:
                    if (User.Permissoin.DeleteGoodsAttribute == false)
                    {
                        msg.Information(rm.GetString("Msg_NotPemission", ci));
                        this.Close();
                        return;
                    }

                    this.btnSave.Visible = false;
                    this.btnEslah.Visible = false;
                    this.BtnDelete.Visible = true;
                    txtName.Enabled = false;
                    break;
                // Any other status leaves the buttons' visibility as it was.
                default:
                    break;
            }
        }
        #endregion

        #region "SelectNextControl"
        #endregion

        #region "SelectPreviousControl"
        #endregion

        #region "SetOldID"
        #endregion

        #region filterMethod
        #endregion

        #endregion
        #endregion

    }
}
