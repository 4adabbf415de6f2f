/*
 * Reads factors from networked weighing scales and lists the stored ones in a grid. On load the
 * tree of scale settings is filled, and Fetch then builds one grid row for each stored factor
 * under each tree node. With a node selected, the get-factor button looks up that node's scale
 * address and port, creates a Karin connection and subscribes Karin_OnGetFactorFromScale. Each
 * factor the scale then reports is saved to the database, exported through BalanceFactorToExel,
 * and the grid is rebuilt. The connection held in karin is disposed when the form closes.
 */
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
    public class FrmGetFactorFromBalance : Amin8Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCButton btnCancel;
        private UserControls.NewUCGroupPanel grpAll;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private NewAmin8DataGridView newAmin8DataGridView1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTreeView TViewBalance;
        private System.Windows.Forms.ImageList imageList1;
        private UserControls.UCButton BtnGetFactore;
        private UserControls.UCButton BtnDelList;
        /// <summary>
        /// Data-access helpers are replaced with fresh instances inside Fetch, SaveBalanceFactor
        /// and the button handler, so no state is carried between calls through these fields.
        /// </summary>
        DataBaseControlers.Class.F_Balance.clsDBBalanceKala objDBBalanceKala;
        DataBaseControlers.Class.F_Balance.clsDBBalanceSetting objDBBalanceSetting;
        clsViewBalanceFactor VBalance;
        /// <summary>
        /// Rows shown in the grid. Fetch rebuilds this list from scratch on every call, so a
        /// refresh after a save shows the full stored set rather than appending to it.
        /// </summary>
        List<clsViewBalanceFactor> ListViewBalanceFactor;
        Amin8BindingList<DataBaseControlers.clsViewBalanceFactor> ABindingList;
        List<clsViewBalanceSetting> ListViewBalanceSetting;
        /// <summary>
        /// Created only when the get-factor button finds a usable address, so it stays null until
        /// then and karinDispose checks for that.
        /// </summary>
        private KarinWirelessAPI.Karin karin;
        #endregion

        #region Constructors

        /// <summary>
        ///     سازنده کلاس
        /// </summary>
        /// <param name="pESetrr"></param>
        public FrmGetFactorFromBalance(EnSetrr pESetrr, user pCurrentUsers)
            : base()
        {
            InitializeComponent();

            // This user is replaced in BtnGetFactore_Click by a fresh login lookup, and
            // SaveBalanceFactor adds the new settings and items to its collections.
            CurrUser = pCurrentUsers;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each of these three properties returns image index 0 whatever the node state.
        /// </summary>
        public int RootImage
        {
            get { return 0; }
        }

        public int playImage
        {
            get { return 0; }
        }

        public int stopImage
        {
            get { return 0; }
        }

        #endregion

        #region Methods

        #region Sub

        /// <summary>
        ///     بارگیری فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmGetFactorFromBalance_Load(object sender, EventArgs e)
        {
            // Fetch walks the tree nodes, so it runs after FetchTViewBalance has added them, and
            // after SetBindingList, which would add the rows Fetch binds to the list a second time.
            DefineKey();
            FetchTViewBalance();
            SetDefault();
            SetSize();
            SetBindingList();
            Fetch();
            SetGrid();
        }

        /// <summary>
        ///     ورود به حالت ویرایش
        /// </summary>
        private void DoEnter()
        {
            // BtnGetFactore_Click acts only in Record or Edit mode, so this is what allows reading
            // from a scale.
            ESetrr = Utilities.EnSetrr.Edit;
        }

        private void DoExit()
        {
            this.Close();
        }
        #endregion

        #region Events

        /// <summary>
        ///     بسته شدن فرم
        /// </summary>
        /// <param name="sender">منبع تولید کننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void FrmGetFactorFromBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            karinDispose();
        }


        /// <summary>
        ///     کلیک روی دکمه انصراف
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Record, Edit and Watch all close the form, which raises FormClosing and so disposes
            // the scale connection. Any other mode leaves the form open.
            switch (ESetrr)
            {
                case EnSetrr.Record:
                case EnSetrr.Edit:
                    this.Close();
                    break;
                case EnSetrr.Watch:
                    this.Close();
                    break;
            }
        }

        #endregion

        #region Method

        private void Karin_OnGetFactorFromScale(string scaleName, string scaleIp, KarinWirelessAPI.FactorModel factor)
        {
            // BeginInvoke queues the work on the thread that owns the form's handle, so the save,
            // the export and the grid rebuild run there and the caller returns without waiting for
            // them.
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                BalanceFactorToExel DataBaseExportFactore;
                DataBaseExportFactore = new BalanceFactorToExel();
                // The factor is stored before it is exported and before Fetch reloads the grid, so
                // the refreshed grid can include it.
                SaveBalanceFactor(factor);
                DataBaseExportFactore.ToExel(factor);
                Fetch();
            }));
        }

        private void SaveBalanceFactor(KarinWirelessAPI.FactorModel factor)
        {
            
            Guid guid = new Guid();
            objDBBalanceSetting = new DataBaseControlers.Class.F_Balance.clsDBBalanceSetting();
            objDBBalanceKala = new DataBaseControlers.Class.F_Balance.clsDBBalanceKala(CurrUser);
            DataBaseControlers.Class.F_Balance.cls_BalanceFactor objclsBalanceFactor;
            objDBBalanceSetting = new clsDBBalanceSetting();
            objclsBalanceFactor = new DataBaseControlers.Class.F_Balance.cls_BalanceFactor();
            DataBaseControlers.Class.F_Balance.cls_BalanceFactorItem objclsBalanceFactorItem =
                            new DataBaseControlers.Class.F_Balance.cls_BalanceFactorItem();

            int Balance_ID;

            guid = Guid.NewGuid();
            // weighmentListForFactor must hold at least one entry, because element 0 is read here.
            // Its time, together with the scale name and IP, identifies an existing setting. A
            // result of 0 means no match was found.
            Balance_ID = objDBBalanceSetting.GetBalance_IDByWeightTimeAndIP( factor.weighmentListForFactor[0].dateTime, factor.scaleName, factor.scaleIp);
            // Only an unmatched factor is written. If a setting already exists for this time, name
            // and IP, nothing is saved.
            if (Balance_ID == 0)
            {
                balancesetting objBalancesetting = new balancesetting();
                objBalancesetting.ScaleName =  factor.scaleName;
                objBalancesetting.ScaleTCPAddress = factor.scaleIp;
                // scalePort is converted to an int, so a non-numeric port throws before anything
                // is added.
                objBalancesetting.PortNumber = Convert.ToInt32(factor.scalePort);
                objBalancesetting.ProductionCode = 1;
                objBalancesetting.isActive = true;
                objBalancesetting.GUID = guid.ToString();
                objBalancesetting.WeightTime = factor.weighmentListForFactor[0].dateTime;
                CurrUser.balancesettings.Add(objBalancesetting);
                // The setting is submitted on its own before any items are added.
                db.SubmitChanges();

                // One item is written and submitted for each weighment, carrying its type, time
                // and weight.
                foreach (var in1 in factor.weighmentListForFactor)
                {
                    balancefactoritem objBalanceFactorItem = new balancefactoritem();
                    if (Balance_ID == 0)
                    {
                        objclsBalanceFactorItem.GUIDBalanceFactor = objclsBalanceFactor.GetGUIDByFactorTimeAndType(in1.dateTime);
                        objBalanceFactorItem.BalanceFactor_ID = objclsBalanceFactor.GetBalanceID();
                        objBalanceFactorItem.WeightingType_ID = Convert.ToInt32(in1.weighmentType);
                        objBalanceFactorItem.WeightTime = in1.dateTime;
                        objBalanceFactorItem.Weight = in1.weight;
                        // The item GUID is parsed from a string returned by the lookup, so
                        // anything that is not a GUID string throws FormatException.
                        objBalanceFactorItem.GUID = Guid.Parse(objclsBalanceFactorItem.GetGUIDByFactorTimeAndType(in1.dateTime));
                        CurrUser.balancefactoritems.Add(objBalanceFactorItem);
                        db.SubmitChanges();
                    }

                }
            }

        }




   
        private void SetSize()
        {
            
        }

        /// <summary>
        ///     تنظیم مقدار پایه
        /// </summary>
        private void SetDefault()
        {
        }

        /// <summary>
        /// Returns true for any address; no connection is attempted.
        /// </summary>
        private bool IsConnected(string Balance_IP)  
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Returns null for any property, filter string and operand.
        /// </summary>
        public Expression<Func<clsViewBalanceFactor, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        private void Fetch()
        {
            try            
            {
               
                objDBBalanceSetting = new clsDBBalanceSetting( );
                VBalance = new clsViewBalanceFactor();
                ListViewBalanceFactor = new List<clsViewBalanceFactor>();

                // Every top-level node's Name must parse as an int, the setting ID. A non-numeric
                // name throws, and the catch below reports it.
                foreach (TreeNode node in TViewBalance.Nodes)
                {

                    TreeNode CurrentTreeNode = node;
                    int ID = Convert.ToInt32(CurrentTreeNode.Name);

                    var ListGetBalanceFactorFromBalanceFactorByIDSetting = objDBBalanceSetting.GetBalanceFactorFromBalanceFactorByIDSetting(ID);
                    if (ListGetBalanceFactorFromBalanceFactorByIDSetting.Any())
                        foreach (var item in ListGetBalanceFactorFromBalanceFactorByIDSetting)
                        {
                            // Each stored factor becomes one view row, taking the product name
                            // from tbleProdaction and the customer code as text.
                            VBalance = new clsViewBalanceFactor(item.FactorNumber, item.Balance_ID, item.Factor_IP, item.DateTime, item.GUID, item.Plak, item.tbleProdaction.Name, item.CustomerCode.ToString(), item.SaleKind_ID);

                            ListViewBalanceFactor.Add(VBalance);

                            // The grid is rebound after each added row, so once the loops finish
                            // it shows every row gathered. If no node yields a factor, the data
                            // source is left as it was.
                            ABindingList = new Amin8BindingList<DataBaseControlers.clsViewBalanceFactor>(ListViewBalanceFactor);
                            newAmin8DataGridView1.DataSource = ABindingList;
                        }
                    // Called for every node, whether or not it had factors.
                    SetNodesImageKey(Convert.ToString(ID));
                }

            }
            catch (Exception ex)
            {
                // Any failure while loading stops the loop and shows the message, so nodes after
                // the failing one are not listed.
                MessageBoxShow.ExceptionShow(this, WindowsState.Create, ex.Message);
            }
        }


        private void SetGrid()
        {
                AddColumnsInfo();
        }

        #endregion
        #region [کلیک دکمه دریافت فاکتور از ترازو]
        /// <summary>
        /// رویداد کلیک روی دکمه دریافت فاکتور از ترازو
        /// </summary>
        /// <param name="sender">منبع تولیدکننده رویداد</param>
        /// <param name="e">پارامترهای رویداد</param>
        private void BtnGetFactore_Click(object sender, EventArgs e)
        {
            // The user is re-read with the stored credentials on each click. A null result,
            // meaning the check failed, makes the click do nothing.
            CurrUser = StaticForms.frmLogin.GiveMeAUser(UserValidity.Validate, StaticVariables.clsSettings.UserName, StaticVariables.clsSettings.Password);
            if (CurrUser != null)
            {
                switch (ESetrr)
                {
                    case EnSetrr.Record:
                    case EnSetrr.Edit:
                        // Without a selected node the click does nothing. Its Name is the setting
                        // ID, as in Fetch.
                        TreeNode CurrentTreeNode = (TreeNode)TViewBalance.SelectedNode;
                        if (CurrentTreeNode != null)
                        {
                            int ID = Convert.ToInt32(CurrentTreeNode.Name);

                            objDBBalanceSetting = new clsDBBalanceSetting();
                            ListViewBalanceSetting = new List<clsViewBalanceSetting>();
                            ListViewBalanceSetting = objDBBalanceSetting.GetBalanceIPFromBalanceSettingByID(ID);

                            // Only the first matching setting is used. An empty result or a blank
                            // address shows the warning below instead of connecting.
                            var item = ListViewBalanceSetting.FirstOrDefault();

                            if (item != null && !String.IsNullOrEmpty(item.ScaleTCPAddress))
                            {
                                string ScalePort = Convert.ToString(item.PortNumber.Value);
                                string ScaleIP = Convert.ToString(item.ScaleTCPAddress);

                                karin = new KarinWirelessAPI.Karin();
                                #region Get Factor
                                // The handler is attached before StartApplication so that no
                                // factor the scale sends after start is missed.
                                karin.OnGetFactorFromScale += new KarinWirelessAPI.Karin.GetFactorFromScaleDelegate(this.Karin_OnGetFactorFromScale);

                                #endregion

                                // Each click with a valid setting creates a new connection object
                                // and stores it in karin.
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
        #region [کلیک دکمه حذف همه فاکتورها]
        #endregion
        #region [آزاد کردن منابع]
        /// <summary>
        /// متد آزاد کردن منابع
        /// </summary>
        private void karinDispose()
        {
            // karin is null if no connection was ever started.
            if (karin != null)
                karin.Dispose();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns imageList1 and bindingSource1, which were created with it as their
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a button row docked at the bottom, with the rest filled by a split view: the
        /// scale tree on the left (200 px) and the factor grid on the right. Load, FormClosing and
        /// the cancel button's Click are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TViewBalance = new UserControls.UCTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.BtnGetFactore = new UserControls.UCButton();
            this.BtnDelList = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.grpAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.newUCGroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.splitContainer1);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.TViewBalance);
            this.splitContainer1.Panel2.Controls.Add(this.newUCGroupPanel1);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // TViewBalance
            // 
            this.TViewBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TViewBalance.ImageList = this.imageList1;
            this.TViewBalance.Name = "TViewBalance";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Controls.Add(this.newAmin8DataGridView1);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // newAmin8DataGridView1
            // 
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.BtnGetFactore);
            this.amin8TableLayoutPanel1.Controls.Add(this.BtnDelList);
            this.amin8TableLayoutPanel1.Controls.Add(this.btnCancel);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(784, 40);
            // 
            // BtnGetFactore
            // 
            this.BtnGetFactore.Name = "BtnGetFactore";
            this.BtnGetFactore.Size = new System.Drawing.Size(120, 30);
            this.BtnGetFactore.Text = "دریافت فاکتور";
            // 
            // BtnDelList
            // 
            this.BtnDelList.Name = "BtnDelList";
            this.BtnDelList.Size = new System.Drawing.Size(120, 30);
            this.BtnDelList.Text = "حذف لیست";
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 30);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmGetFactorFromBalance
            // 
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Name = "FrmGetFactorFromBalance";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.FrmGetFactorFromBalance_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGetFactorFromBalance_FormClosing);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
