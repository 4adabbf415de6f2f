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
        /// <summary>
        /// CheckData returns true when it finds a problem, so only a false result goes on to save.
        /// New, Edit and Eslah all reach SaveData directly. Delete first refuses ID -1 and then
        /// asks for confirmation.
        /// </summary>
        private bool DoSave()
        {
            if (CheckData() == false)
            {
                switch (this.Status)
                {
                    case Utilities.FormStatus.New:
                        return SaveData();

                    case Utilities.FormStatus.Edit:
                        return SaveData();

                    case Utilities.FormStatus.Eslah:
                        return SaveData();

                    case Utilities.FormStatus.Delete:
                        // ID here is the value set by setMaxID or Fetch. SetOldID does not change
                        // it.
                        if (this.ID == -1)
                        {
                            msg.Information(rm.GetString("Msg_CanNotRemoveBaseID_S", ci));
                            return false;
                        }
                        msg.Question(rm.GetString("Msg_ConfirmDeleteData_YN", ci));
                        if (msg.Result == System.Windows.Forms.DialogResult.No)
                        {
                            return false;
                        }
                        return SaveData();

                    default:
                        return false;
                }
            }
            else
            {
                return false;
            }
        }


        #region "setGrid"

        /// <summary>
        /// Copies the selected row back into the value boxes, so Edit detail starts from the
        /// current values.
        /// </summary>
        private void grdDetail_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (grdDetail.SelectedItems.Count == 0)
            {
                return;
            }
            goodsattributedetail clsView = (goodsattributedetail)grdDetail.SelectedItems[0].GetRow().DataRow;

            txtValue1.Text = clsView.Value1;
            txtValue2.Text = clsView.Value2;
        }
        #endregion

        #region "setMaxID"
        #endregion


        #region "SetEmpty"
        /// <summary>
        /// Drops the old detail list and makes a new grouping Guid. Details added after this carry
        /// that Guid in GoodsAttribIDInstance.
        /// </summary>
        private void SetEmpty()
        {
            this.TxtOldID.Clear();
            this.txtName.Clear();
            this.txtValue1.Clear();
            this.txtValue2.Clear();

            #region Details Grid
            AListGoodsAttributeDetail = new Amin8BindingList<goodsattributedetail>();
            grdDetail.DataSource = null;
            ViewGoodsAttribute = new clsViewGoodsAttribute();
            ViewGoodsAttribute.IDInstance = Guid.NewGuid();
            DetailsRecordID = ViewGoodsAttribute.IDInstance;
            grdDetail.DataSource = AListGoodsAttributeDetail;
            #endregion

            this.txtName.Focus();
            this.btnSave.Enabled = true;
        }
        #endregion

        #region "SaveData"

        #endregion

        #region "CheckData"
        #endregion

        #region "DefineKey"
        private void DefineKey()
        {
            this.ActiveControl = txtName;
            this.ucTableLayoutPanel1.Focus();
        }
        #endregion

        #region "EvaluateForm"
        /// <summary>
        /// The general GoodsAttribute permission is needed first. After that, Edit and Eslah need
        /// EditGoodsAttribute and Delete needs DeleteGoodsAttribute. Any refusal closes the form.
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
