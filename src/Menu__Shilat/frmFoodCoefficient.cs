/*
 * Validates and saves food-coefficient entries that tie a fish code, a food code and a second
 * goods code to a food size, a water temperature and a feeding count. The Save and Edit buttons
 * run the same chain of checks before calling SaveData: permissions first, then the grid state,
 * then each input box, then two duplicate lookups. On a successful save they lock the inputs.
 * Selecting a grid row copies the bound record into the form's fields and calls fetch, so the form
 * state follows the grid. SizeFood is shared by the validation and the duplicate lookups, so it
 * has to be parsed before the lookups run.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Elsanex.Menu__Warehouse;
using Elsanex.Report;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataBaseControlers;
using DataBaseControlers.Class.F_Shilat;
using Utilities;
using System.Linq.Expressions;
using DataBaseControlers.Class;
namespace Elsanex.Menu__Shilat
{
    public partial class frmFoodCoefficient : Amin8Form
    {


        int ScrollValue;
        int ScrollValue_Col;
        private int _ScrollValue_Col;

        #region Propertyes



















        #endregion

        #region Constructor


        #endregion

        #region Events

        #region txt CodeKala

        #endregion

        #region txt CodeKala2

        #endregion

        #region txt Food

        #endregion

        #region btn Save
        /// <summary>
        /// Saves the entry as a new record. Each failed check shows a message, focuses the box at
        /// fault where there is one, and returns without saving. Only the first problem found is
        /// reported.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Status is set before any check, so it stays New even when a later check returns
            // early, and SaveData runs with this status in place.
            this.Status = FormStatus.New;

            // A new entry needs both this flag and BanSemnetarScales, and missing either one gives
            // the same message.
            if (User.Permissoin.PersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }
            #region Check for Problem

            if (User.Permissoin.BanSemnetarScales == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }

            // Saving is refused while the grid has no current cell, or while its current cell is
            // still in edit or holds an error.
            if (dataGridView1.View.CurrentCell == null || dataGridView1.View.CurrentCell.IsInEdit || dataGridView1.View.CurrentCell.HasErrors)
            {
                msg.Error(rm.GetString("Msg_InvalidDetailing", ci));
                return;
            }

            #region "Check AlistViewFoodCoefficient"
            // Only an empty box or the exact text "0" counts as missing. The text is compared as
            // it stands, without trimming.
            if (this.txtCodeFish.Text == "" || this.txtCodeFish.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.txtCodeFish.Focus();
                return;
            }

            if (this.TxtCodeFood.Text == "" || this.TxtCodeFood.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.TxtCodeFood.Focus();
                return;
            }

            if (this.txtCodeKala2.Text == "" || this.txtCodeKala2.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeKala2IsReq_S", ci));
                this.txtCodeKala2.Focus();
                return;
            }

            // The three numeric boxes follow one pattern: text that is not a valid Single, or a
            // value of zero or less, gives the same message. So 0, -3 and letters are all
            // rejected.
            if (Amin8FumctionUsingData.IsValidValue(this.txtSizeFood.Text, typeof(System.Single)))
            {
                if (this.txtSizeFood.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                    this.txtSizeFood.Focus();
                    return;
                }

                // Only the food size is kept in a field here; water temperature and feeding count
                // stay in their boxes. The text is trimmed before float.Parse, so for example
                // "2.5" becomes 2.5f.
                SizeFood = float.Parse(this.txtSizeFood.Text.Trim());
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                this.txtSizeFood.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtWaterHeat.Text, typeof(System.Single)))
            {
                if (this.txtWaterHeat.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                    this.txtWaterHeat.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                this.txtWaterHeat.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtFeedingCount.Text, typeof(System.Single)))
            {
                if (this.txtFeedingCount.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                    this.txtFeedingCount.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                this.txtFeedingCount.Focus();
                return;
            }


            #region Search CodeFish
            // Must come after SizeFood is parsed, because both duplicate checks use it. True means
            // a duplicate exists. Both checks take the fish, food and raw-material codes from
            // their boxes.
            if (this.CheckCodeFish(this.txtCodeFish.IntV.Value, this.TxtCodeFood.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood_S", ci));
                this.txtCodeFish.Select();
                return;
            }

            if (this.CheckCodeKala2(this.txtCodeFish.IntV.Value, this.txtCodeKala2.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood2_S", ci));
                this.txtCodeKala2.Select();
                return;
            }

            #endregion Search CodeFish
            #endregion

            // On success the six input boxes and the Edit button are disabled, which stops the
            // saved values from being changed through them. On failure nothing is locked and the
            // method returns.
            if (this.SaveData())
            {
                TxtCodeFood.Enabled = false;
                txtCodeFish.Enabled = false;
                txtCodeKala2.Enabled = false;
                txtSizeFood.Enabled = false;
                txtFeedingCount.Enabled = false;
                txtWaterHeat.Enabled = false;
                BtnEdit.Enabled = false;
            }
            else
            {
                return;
            }
            #endregion
        }

        #endregion

        #region btn Delete
        #endregion

        #region btn Edit
        /// <summary>
        /// Runs the same checks as Save, but under Edit status and with only the
        /// PersonalFishingPrices permission required, not BanSemnetarScales.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            this.Status = FormStatus.Edit;

            if (User.Permissoin.PersonalFishingPrices == false)
            {
                msg.Information(rm.GetString("Msg_NotPemission", ci));
                return;
            }

            #region Check for Problem
            if (dataGridView1.View.CurrentCell == null || dataGridView1.View.CurrentCell.IsInEdit || dataGridView1.View.CurrentCell.HasErrors)
            {
                msg.Error(rm.GetString("Msg_InvalidDetailing", ci));
                return;
            }
            #region "Check AlistViewFoodCoefficient"
            if (this.txtCodeFish.Text == "" || this.txtCodeFish.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.txtCodeFish.Focus();
                return;
            }

            if (this.TxtCodeFood.Text == "" || this.TxtCodeFood.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeFoodIsReq_S", ci));
                this.TxtCodeFood.Focus();
                return;
            }

            if (this.txtCodeKala2.Text == "" || this.txtCodeKala2.Text == "0")
            {
                this.msg.Information(rm.GetString("Msg_CodeKala2IsReq_S", ci));
                this.txtCodeKala2.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtSizeFood.Text, typeof(System.Single)))
            {
                if (this.txtSizeFood.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                    this.txtSizeFood.Focus();
                    return;
                }

                SizeFood = float.Parse(this.txtSizeFood.Text.Trim());
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_AmountFoodIsReq_S", ci));
                this.txtSizeFood.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtWaterHeat.Text, typeof(System.Single)))
            {
                if (this.txtWaterHeat.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                    this.txtWaterHeat.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_WaterTempIsReq_S", ci));
                this.txtWaterHeat.Focus();
                return;
            }

            if (Amin8FumctionUsingData.IsValidValue(this.txtFeedingCount.Text, typeof(System.Single)))
            {
                if (this.txtFeedingCount.FltV <= 0)
                {
                    this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                    this.txtFeedingCount.Focus();
                    return;
                }
            }
            else
            {
                this.msg.Information(rm.GetString("Msg_FeedCountIsReq_S", ci));
                this.txtFeedingCount.Focus();
                return;
            }

            #region Search CodeFish
            // These are the same duplicate lookups as in Save, using the values now in the boxes
            // and the SizeFood just parsed.
            if (this.CheckCodeFish(this.txtCodeFish.IntV.Value, this.TxtCodeFood.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood_S", ci));
                this.txtCodeFish.Select();
                return;
            }

            if (this.CheckCodeKala2(this.txtCodeFish.IntV.Value, this.txtCodeKala2.IntV.Value, this.SizeFood))
            {
                msg.Information(rm.GetString("Msg_DupCodeFood2_S", ci));
                this.txtCodeKala2.Select();
                return;
            }

            #endregion Search CodeFish

            #endregion

            // Unlike Save, a failed save does not return early here: the method goes on to clear
            // VisibleSexSideFeeding either way.
            if (this.SaveData())
            {
                TxtCodeFood.Enabled = false;
                txtCodeFish.Enabled = false;
                txtCodeKala2.Enabled = false;
                txtSizeFood.Enabled = false;
                txtFeedingCount.Enabled = false;
                txtWaterHeat.Enabled = false;
                BtnEdit.Enabled = false;
            }

            // Reached after every save attempt that passed the checks, whether it succeeded or
            // not.
            this.VisibleSexSideFeeding = false;
            #endregion
        }

        #endregion

        #endregion

        #region Methods

        #region fetch



        #endregion

        #region filterMethod
        #endregion
        #region Grid

        /// <summary>
        /// Copies the current record of the binding source bS into the form's fields whenever a
        /// cell value changes, then calls fetch. Nothing is copied when no row is selected, or
        /// while the current cell is in edit or has errors.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (dataGridView1.SelectedItems.Count == 0)
            {
                return;
            }

            if (!dataGridView1.View.CurrentCell.IsInEdit && !dataGridView1.View.CurrentCell.HasErrors)
            {
                // The as-cast gives null when bS has no current item or the item is of another
                // type. The handler then returns and leaves the fields untouched.
                DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient viewFoodCoefficient = bS.Current as DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient;

                if (viewFoodCoefficient == null)
                    return;

                // The fish and food codes are written twice, to IDFish/IDFood and to
                // codeFish/codeFood, so both pairs hold the selected row's values.
                ID = viewFoodCoefficient.ID;
                IDFish = viewFoodCoefficient.codeFish;
                IDFood = viewFoodCoefficient.codeFood;
                CodeKala2 = viewFoodCoefficient.CodeKala2;

                NameKala2 = viewFoodCoefficient.NameKala2;
                codeFish = viewFoodCoefficient.codeFish;
                NameFish = viewFoodCoefficient.NameFish;
                codeFood = viewFoodCoefficient.codeFood;
                NameFood = viewFoodCoefficient.NameFood;
                SizeFood = viewFoodCoefficient.SizeFood;
                WaterHeat = viewFoodCoefficient.WaterHeat;
                FeedingCount = viewFoodCoefficient.FeedingCount;
                FCR1 = viewFoodCoefficient.FCR1;

                // fetch runs last, after every field has been filled from the row.
                fetch();
            }
        }

        #endregion


        /// <summary>
        /// Puts the initial focus on the food code box.
        /// </summary>
        private void DefineKey()
        {

            this.ActiveControl = TxtCodeFood;
        }



        #endregion
    }
}
