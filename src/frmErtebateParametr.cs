/*
 * Lets the user pick a Kargah parameter and a Peyman parameter and saves the choice. On load the
 * combos are filled from AdminTools.GetParameterRelation, each only when the matching link flag in
 * ESetrr is set. A default item and enabled state are then chosen from the relationship type
 * AdminTools reports. Accept passes the two selected values to
 * CommonFunctions.CheckErtebateParametersValue and, when it agrees, updates the reference setting
 * and returns OK. F8 and F4 do the same as the two buttons.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Elsanex;
using Utilities;
#endregion

namespace Elsanex
{
    public class frmErtebateParametr : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel myPanel1;
        private System.Windows.Forms.ComboBox cbParameterPeyman;
        private System.Windows.Forms.Label lblCbParameterPeyman;
        private System.Windows.Forms.ComboBox cbParameterKargah;
        private System.Windows.Forms.Label lblCbParameterKargah;
        private System.Windows.Forms.GroupBox groupBox2;
        private UserControls.UCButton btn_Rad;
        private UserControls.UCButton btn_Ghabol;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myPanel1 = new UserControls.NewUCGroupPanel();
            this.cbParameterPeyman = new System.Windows.Forms.ComboBox();
            this.lblCbParameterPeyman = new System.Windows.Forms.Label();
            this.cbParameterKargah = new System.Windows.Forms.ComboBox();
            this.lblCbParameterKargah = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Rad = new UserControls.UCButton();
            this.btn_Ghabol = new UserControls.UCButton();
            this.SuspendLayout();

            this.myPanel1.Controls.Add(this.lblCbParameterKargah);
            this.myPanel1.Controls.Add(this.cbParameterKargah);
            this.myPanel1.Controls.Add(this.lblCbParameterPeyman);
            this.myPanel1.Controls.Add(this.cbParameterPeyman);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCbParameterKargah.Text = "پارامتر کارگاه";
            this.lblCbParameterKargah.SetBounds(270, 20, 110, 21);
            this.cbParameterKargah.SetBounds(20, 20, 240, 21);
            this.lblCbParameterPeyman.Text = "پارامتر پیمان";
            this.lblCbParameterPeyman.SetBounds(270, 55, 110, 21);
            this.cbParameterPeyman.SetBounds(20, 55, 240, 21);

            this.btn_Ghabol.Click += new System.EventHandler(this.btn_Ghabol_Click);
            this.btn_Rad.Click += new System.EventHandler(this.btn_Rad_Click);
            this.groupBox2.Controls.Add(this.btn_Ghabol);
            this.groupBox2.Controls.Add(this.btn_Rad);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Height = 50;
            this.btn_Ghabol.Text = "قبول (F8)";
            this.btn_Ghabol.SetBounds(290, 15, 90, 28);
            this.btn_Rad.Text = "انصراف (F4)";
            this.btn_Rad.SetBounds(190, 15, 90, 28);

            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.groupBox2);
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.frmErtebateParametr_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmErtebateParametr_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// ESetrr is assigned here because the base constructor used takes only the user.
        /// </summary>
        public frmErtebateParametr(user pCurrentUser, EnSetrr pESetrr)
            : base(pCurrentUser)
        {
            this.ESetrr = pESetrr;
            InitializeComponent();
        }
        #endregion

        #region Events

        private void frmErtebateParametr_Load(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Show();
            // The previously selected Kargah and Peyman values are read from the clsMemoryConfig
            // singleton.
            FillParametersComboBox(KARGAH_SERVER.MySinaClasses.clsMemoryConfig.Instance.SelectedParameterKargah, KARGAH_SERVER.MySinaClasses.clsMemoryConfig.Instance.SelectedParameterPeyman);
        }

        private void frmErtebateParametr_KeyDown(object sender, KeyEventArgs e)
        {
            // These shortcuts reach the form even when a child control has focus, because
            // KeyPreview is set in InitializeComponent.
            switch (e.KeyCode)
            {
                case Keys.F8:
                    btn_Ghabol_Click(btn_Ghabol,EventArgs.Empty);
                    break;
                case Keys.F4:
                    btn_Rad_Click(btn_Rad,EventArgs.Empty);
                    break;
            }
        }

        private void btn_Ghabol_Click(object sender, EventArgs e)
        {
            // Created empty on each click and handed to the check.
            List<string> CheckApplySetting = new List<string>();
            // The workshop combo is empty where there is no workshop part; its value is then "". Only
            // when the check accepts the two values is the setting updated and OK returned.
            if (CommonFunctions.CheckErtebateParametersValue
                (
                (cbParameterKargah.SelectedItem as Utilities.ClsComboItem)?.Value + "",
                (cbParameterPeyman.SelectedItem as Utilities.ClsComboItem)?.Value + "",
                CheckApplySetting))
            {
                // The list written comes from the Peyman combo's Tag, cast to List<string>; a
                // failing check leaves the dialog open with nothing saved.
                AdminTools.UpdateReferanceParameterSetting((System.Collections.Generic.List<string>)cbParameterPeyman.Tag);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btn_Rad_Click(object sender, EventArgs e)
        {
            // Closing a form shown with ShowDialog gives it a Cancel result.
            this.Close();
        }

        #endregion

        #region Support functions

        private void FillParametersComboBox(string selectedKargah, string selectedPeyman)
        {
            //برای پر کردن کمبوهای کارگاه و پیمان
            //بدست آوردن لیست پارامتر های ارتباط پیمان با حقوقی

            //در نظر داشته باشید در اولویت داشتن پیمان ارتباطی با حقوقی نداشت 
            // از کارگاه پارامتر بدست آید

            ClsComboItem[] ComboItemsP = null;

            // The Peyman combo is filled only when the Peyman link flag is on; otherwise
            // ComboItemsP stays null, which the switch below tests.
            if (base.ESetrr.LinkPeymanHesabdari)
            {
                ComboItemsP = DataBaseControlers.AdminTools.GetParameterRelation(CurrentUser, ESetrr, ModuleName.Peyman, EnParamter.Hesabdari, true, true);
                DataBaseControlers.ItemInfo.FillCombobox(cbParameterPeyman, ComboItemsP);
            }

            ClsComboItem[] ComboItemsK = null;

            // The Kargah combo needs both the module and its link flag.
            if (ItemInfo.IsKargahModuleExists(ESetrr))
            {
                if (base.ESetrr.LinkKargahHesabdari)
                {
                    ComboItemsK = DataBaseControlers.AdminTools.GetParameterRelation(CurrentUser, ESetrr, ModuleName.Kargah, EnParamter.Hesabdari, true, true);
                    DataBaseControlers.ItemInfo.FillCombobox(cbParameterKargah, ComboItemsK);
                }
            }

            ErtebateParametr ertebateParametr_Kargah = AdminTools.GetErtebateParamter
                (CurrentUser, ESetrr);

            // KargahHesabdari selects the first Kargah item when there is one, and enables the
            // Peyman combo only if that combo was filled. PeymanHesabdari selects the first Peyman
            // item when that combo was filled and disables the Kargah combo. Any other type leaves
            // the combos as filled.
            switch (ertebateParametr_Kargah.EnErtebateParamterType)
            {
                case EnErtebateParamterType.KargahHesabdari:
                    if (cbParameterKargah.Items.Count > 0)
                        this.cbParameterKargah.Text = cbParameterKargah.Items[0].ToString();
                    if (ComboItemsP != null)
                        this.EnableDisableComboBox(this.cbParameterPeyman, true);
                    break;
                case EnErtebateParamterType.PeymanHesabdari:
                    if (ComboItemsP != null)
                        this.cbParameterPeyman.Text = cbParameterPeyman.Items[0].ToString();
                    this.EnableDisableComboBox(this.cbParameterKargah, false);
                    break;
            }
        }

        #endregion
    }
}
