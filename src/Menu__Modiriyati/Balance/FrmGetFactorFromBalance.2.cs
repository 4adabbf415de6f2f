using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using DataBaseControlers;
using DataBaseControlers.Class.F_Balance;
using Utilities;
using UserControls;


namespace Elsanex.Menu__Modiriyati.Balance
{
    /// <summary>
    ///فرم خواندن فاکتور 
    /// </summary>
    public partial class FrmGetFactorFromBalance : Amin8Form
    {
        #region Fields

        #endregion

        #region Constructors

        #endregion

        #region Properties



        #endregion

        #region Methods

        #region Sub



        #endregion

        #region Events


        /// <summary>
        ///     کلیک روی دکمه ویرایش
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            switch (FormMode)
            {
                case Utilities.FormMode.Saved:
                    ESetrr = EnSetrr.Edit;
                    break;
            }
        }


        #endregion

        #region Method





        /// <summary>
        ///     تنظیم تصویر گره ترازو
        /// </summary>
        private void SetNodesImageKey(string scaleIp)
        {
           

            // Only top-level nodes are searched. A node matches when its Name equals the given
            // string exactly.
            List<TreeNode> folders = this.TViewBalance.Nodes.Cast<TreeNode>().ToList<TreeNode>();

            foreach (TreeNode folder in folders)
            {
                if(folder.Name.ToString()==scaleIp)
                {
                    // Index 1 of imageList1 is applied to a matching node. Nodes that never match
                    // keep their current image.
                    folder.ImageIndex = 1;
                    folder.SelectedImageIndex = 1;
                }
            }
            this.TViewBalance.Refresh();
        }

   



        #endregion

        private void FetchTViewBalance()
        {
            balancesetting balancesetting;
            balancesetting = db.balancesettings.Where(d => d.isActive == true).FirstOrDefault();
            if (balancesetting != null)
            {
                objDBBalanceSetting = new DataBaseControlers.Class.F_Balance.clsDBBalanceSetting();
                objDBBalanceSetting.LoadData(TViewBalance);
            }
            else
            {
                objDBBalanceSetting = new DataBaseControlers.Class.F_Balance.clsDBBalanceSetting();
                objDBBalanceSetting.LoadData(TViewBalance);
            }
        }

        private void SetBindingList()
        {
            if (ABindingList != null)
                foreach (var item in ABindingList)
                {
                    VBalance = new clsViewBalanceFactor(item.lblFactorNumber, item.Balance_ID, item.txtLastScalingIP, item.lblScalingDateTime,item.guid, item.CarCode, item.Prodaction_ID, item.CustomerCode, item.SaleKind_ID);
                    ListViewBalanceFactor.Add(VBalance);

                    ABindingList = new Amin8BindingList<clsViewBalanceFactor>(ListViewBalanceFactor);
                    newAmin8DataGridView1.DataSource = ABindingList;
            }
        }


        private void DefineKey()
        {
            // Called once from Load. A second call would subscribe again and run each click
            // handler twice.
            BtnGetFactore.Click += new System.EventHandler(this.BtnGetFactore_Click);
            BtnDelList.Click += new System.EventHandler(this.BtnDelList_Click);
        }
        #endregion
        #region [کلیک دکمه دریافت فاکتور از ترازو]
        #endregion
        #region [کلیک دکمه حذف همه فاکتورها]
        /// <summary>
        /// رویداد کلیک روی دکمه حذف همه فاکتورها
        /// </summary>
        /// <param name="sender">منبع تولیدکننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void BtnDelList_Click(object sender, EventArgs e)
        {
            CurrUser = StaticForms.frmLogin.GiveMeAUser(UserValidity.Validate, StaticVariables.clsSettings.UserName, StaticVariables.clsSettings.Password);
            if (CurrUser != null)
            {
                switch (ESetrr)
                {
                    case EnSetrr.Record:
                    case EnSetrr.Edit:
                        TreeNode CurrentTreeNode = (TreeNode)TViewBalance.SelectedNode;
                        if (CurrentTreeNode != null)
                        {
                            int ID = Convert.ToInt32(CurrentTreeNode.Name);

                            objDBBalanceSetting = new clsDBBalanceSetting();
                            ListViewBalanceSetting = new List<clsViewBalanceSetting>();
                            ListViewBalanceSetting = objDBBalanceSetting.GetBalanceIPFromBalanceSettingByID(ID);

                            var item = ListViewBalanceSetting.FirstOrDefault();

                            if (item != null && !String.IsNullOrEmpty(item.ScaleTCPAddress))
                            {
                                string ScalePort = Convert.ToString(item.PortNumber.Value);
                                string ScaleIP = Convert.ToString(item.ScaleTCPAddress);

                                karin = new KarinWirelessAPI.Karin();
                                #region Get Factor
                                karin.OnGetFactorFromScale += new KarinWirelessAPI.Karin.GetFactorFromScaleDelegate(this.Karin_OnGetFactorFromScale);

                                #endregion

                                karin.StartApplication(ScaleIP, Convert.ToInt32(ScalePort));
                            }
                            else
                                MessageBox.Show(this, "نام دستگاه ترازو و یا آدرس IP و یا شماره پورت ترازو مشخص نیست .", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;
                }
            }

        }
        #endregion
        #region [آزاد کردن منابع]
        #endregion



    }
}
