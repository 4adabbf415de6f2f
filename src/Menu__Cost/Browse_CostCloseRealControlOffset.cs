using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers;
using System.Linq.Expressions;
using Utilities;
using UserControls;

namespace Elsanex.Menu__Cost
{
    // کنترل،واقعی و آفست
    public class Browse_CostCloseRealControlOffset : Amin8Form
    {
        #region تعاریف
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private System.Windows.Forms.BindingSource bndCostRelationHesab;
        private NewAmin8DataGridView dgvCostRelationHesab;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel laSangFromKup;
        private UserControls.UCLabel laSumSang;
        private UserControls.UCLabel laSumKup;
        internal UserControls.UCLabel labSangFromKup;
        internal UserControls.UCLabel labSumSang2;
        internal UserControls.UCLabel labSumKup;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel1;
        private System.Windows.Forms.TableLayoutPanel tlpKupSang;
        private UserControls.UCLabel ucLabel3;
        private System.Windows.Forms.TableLayoutPanel tlpCRE;
        private UserControls.MyCheckBox cbKalaMasrafi;
        private UserControls.UCLabel laControl;
        private UserControls.UCLabel laOffset;
        private UserControls.UCLabel laReal;
        private UserControls.MyCheckBox cbSarbar;
        private UserControls.MyCheckBox cbMozd;
        internal UserControls.UCLabel labMablagOffsetKalaMasrafi;
        internal UserControls.UCLabel labMablagRealKalaMasrafi;
        internal UserControls.UCLabel labMablagControlKalaMasrafi;
        internal UserControls.UCLabel labMablagOffsetSarbar;
        internal UserControls.UCLabel labMablagRealSarbar;
        internal UserControls.UCLabel labMablagControlSarbar;
        internal UserControls.UCLabel labMablagOffsetMozd;
        internal UserControls.UCLabel labMablagRealMozd;
        internal UserControls.UCLabel labMablagControlMozd;
        internal UserControls.UCLabel labSumSang3;
        internal UserControls.UCLabel labSumSang4;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel5;
        private System.Windows.Forms.DataGridViewButtonColumn ColBtnBRiz;
        private UserControls.UCLabel laSumProduct;

        private DataBaseControlers.Class.F_Cost.clsViewCostDomain viewCostDomain;
        private DataBaseControlers.Class.F_Cost.clsViewCostWorkStation viewCostWorkStation;
        /// <summary>
        /// Set only from the constructor argument, so it stays the same for the life of the form.
        /// </summary>
        long costDomainID;
        /// <summary>
        /// The date range is kept as the strings passed in. This class does no parsing or ordering
        /// check on them.
        /// </summary>
        string azTarikh;
        string taTarikh;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabKalaMasrafi;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabMozd;
        List<DataBaseControlers.ViewCnfHesab> ListViewCnfHesabSarbar;

        Amin8BindingList<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab> lstbndCostRelationHesab;
        List<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab> lstCostRelationHesab;

        private Utilities.ClsColumnProperties ColBRiz;
        private Utilities.ClsColumnProperties ColCodeHesabControl;
        private Utilities.ClsColumnProperties ColOnvanHesabControl;
        private Utilities.ClsColumnProperties ColMablagHesabControl;
        private Utilities.ClsColumnProperties ColCodeHesabReal;
        private Utilities.ClsColumnProperties ColOnvanHesabReal;
        private Utilities.ClsColumnProperties ColMablagHesabReal;
        private Utilities.ClsColumnProperties ColCodeHesabOffset;
        private Utilities.ClsColumnProperties ColOnvanHesabOffset;
        private Utilities.ClsColumnProperties ColMablagHesabOffset;

        private DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab VCostRelationHesab;

        #endregion تعاریف

        #region توابع سیستمی
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }
        #endregion 

        #region فرم
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion

        #region دریافت داده
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
        }
        #endregion

        #region توابع دریافت داده
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Browse_CostCloseRealControlOffset(long pCostDomainID, DataBaseControlers.Class.F_Cost.clsViewCostWorkStation pViewCostWorkStation, string pAzTarikh, string pTaTarikh,
            Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            // All constructor arguments are stored before fetch() and the load handler run, so
            // both see this call's domain, workstation, dates, mode and user. Moving these
            // assignments below either call would expose the previous or default field values.
            this.costDomainID = pCostDomainID;
            this.viewCostWorkStation = pViewCostWorkStation;
            this.azTarikh = pAzTarikh;
            this.taTarikh = pTaTarikh;
            this.pESetrr = pESetrr;
            this.CurrentUsers = pCurrentUsers;

            fetch();

            // Called directly with null sender and event args, so the load handler must not rely
            // on either. It runs after fetch() and before the message setup below, so anything it
            // looks up in MessageList will not find E001 yet.
            this.Amin8BaseForm_Load(null, null);

            #region تعاریف لیست
            // MessageList.messages is reached through the type, so it is shared. Clearing it drops
            // every message other screens defined before this form was built. Only E001 is defined
            // again here.
            MessageList.messages.Clear();
            var messages = MessageList.messages;
            // The culture is read from the thread that builds the form, so E001 is defined for
            // that culture only. A later culture change is not reflected here.
            var currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;


            // Registered under the static component name, not an instance name, so every instance
            // of this form shares the same E001 entry.
            MessageList.defineMessage(typeof(Browse_CostCloseRealControlOffset).Name, "E001", "Browse_CostCloseRealControlOffset.E001", currentCultureInfo); //جمع

            #endregion

            // SetGrid runs last, after the data fetch, the load handler and the message
            // definition. Grid setup can therefore use any of them.
            SetGrid();

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {
        }
        #endregion

        #region فیلتر
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Expression<Func<DataBaseControlers.Class.F_Cost.clsViewCostRelationHesab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        #endregion

        #region کلیدها
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {

        }
        #endregion

        #region ناوبری
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoPre()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoNext()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {

        }
        #endregion

        #region رویداد
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _CheckedChanged(object sender, EventArgs e)
        {

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_CostRelationHesab_Load(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_OnListChanged(EnGridSummaryCall CallAs)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvCostRelationHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        #endregion

    }
}
