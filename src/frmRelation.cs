/*
 * Defines a form derived from Amin8Form with month, day and day-type combo boxes, a grid of six
 * text columns, and save and delete buttons arranged in grouped table layouts. It keeps two
 * DataTables and a dictionary from Int32 keys to names as form state. Dispose releases the
 * designer container when disposing is true and always passes the call on to the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;



namespace Elsanex
{
    public class frmRelation : Amin8Form
    {
        DataTable dt_B;
        DataTable dt_C;
        /// <summary>
        /// Maps Int32 keys to display names.
        /// </summary>
        Dictionary<Int32, string> relationDetailValueName;
        #region Fields
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel laA_Anbar;
        private UserControls.MyComboBox cbParaMonth;
        private UserControls.UCLabel label1;
        private UserControls.MyComboBox cbParaDay;
        private Amin8DataGridView dgv;
        private UserControls.UCButton btnSabt;
        private UserControls.UCButton btnHazf;
        private UserControls.UCLabel labMonth;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private UserControls.MyComboBox cbParaDayType;
        private DataGridViewTextBoxColumn rCode1;
        private DataGridViewTextBoxColumn rParaMonth;
        private DataGridViewTextBoxColumn rBase;
        private DataGridViewTextBoxColumn rCode2;
        private DataGridViewTextBoxColumn rParaDay;
        private DataGridViewTextBoxColumn Column1;
        #endregion
        #region Constructor
        public frmRelation(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion

        #region loadData
        void loadData()
        {            
        }
        #endregion

        #region Events
        private void frmRelation_Load(object sender, EventArgs e)
        {
        }

        private void frmRelation_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btnSabt_Click(object sender, EventArgs e)
        {
        }

        private void btnHazf_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Releases components only on an explicit dispose (disposing true) and only when the
        /// container exists, then always lets Amin8Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Methods
        private void InitializeComponent()
        {
        }
        #endregion

    }
}
