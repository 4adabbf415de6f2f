using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    /// <summary>
    /// Screen for editing or deleting one registered cheque, showing its details, the operations
    /// recorded on it and the related voucher rows.
    /// </summary>
    public class BrowseChekEditDelete : Amin8Form
    {
        #region Var
        private IContainer components;
        private NewUCGroupPanel GPanelDetail;

        private UserControls.NewUCGroupPanel amin8GroupPanel2;
        private UserControls.NewUCGroupPanel amin8GroupPanel3;
        private UserControls.UCButton btnSabt;
        private UserControls.UCButton btnCancel;

        #region LabelsControls
        public UCLabel LblTopicActive;
        public UCLabel lblRadifChek;
        public UCLabel lblTopicNumber;
        public UCLabel lblTopicBankShobe;
        public UCLabel lblShomarehChek;
        public UCLabel lblTopicRadif;
        public UCLabel lblShomareHesab;
        public UCLabel lblSharhChek;
        public UCLabel lblTileSahebHesab;
        public UCLabel lblTopicSharh;
        public UCLabel lblCodeSahebHesab;
        public UCLabel lblTopicCode_kf;
        public UCLabel lblBarat;
        public UCLabel lblTopicBarat;
        public UCLabel lblMablagChek;
        public UCLabel lblTarikhSarresid;
        public UCLabel labActive;
        public UCLabel lblTopicMablag;
        public UCLabel lblTopicDateSo;
        public UCLabel lblShomareSanad;
        public UCLabel lblTarikhSodoor;
        public UCLabel lblTopicSan_no;
        public UCLabel lblTopicDateCh;
        public UCLabel label10;
        public UCLabel lblBank;
        public UCLabel lblFactor;
        public UCLabel lblTopicOnvanCode_kf;
        public UCLabel lblTopicFactor;
        #endregion

        DataGridViewTextBoxColumn san_no1;
        DataGridViewTextBoxColumn radif;

        SplitContainer splitContainer1;
        SplitContainer splitContainer2;
        Panel panel1;
        Panel panel4;
        Amin8DataGridView DGViewChekRooz;
        DataGridViewButtonColumn ColBtnEditDelete;

        private Amin8DataGridView DGridViewRooz;
        /// <summary>
        /// These list, view and data fields get no value where they are declared, so each stays
        /// null until assigned. Accessing a member through one before then throws
        /// NullReferenceException.
        /// </summary>
        List<viewLock> ListViewLockRooz;
        DataView DvRooz;
        List<TFViewAmaliatChekResult> ListViewAmaliatChek;
        TFViewAmaliatChekResult VAmaliatChek;
        DstFactor DstBodySanad;
        clsRooz objRooz;
        clsDBRooz objDBRooz;
        clsDBRoozUser objDBRoozUser;
        clsDBChekRooz objDBChekRooz;
        clsDBChekLevel objDBChekLevel;
        clsDBRoozHeader objDBRoozHeader;
        clsDBFactorRoozH objDBFactorRoozH;
        clsDBChekHeader objDBChek;
        clsDBChekAmaliat objDBChekAmaliat;
        clsDBChekAmaliatHesab objDBChekAmaliatHesab;
        ClsColumnProperties ColPro__ViewAmaliat_RowNu;
        ClsColumnProperties colpro__ViewAmaliat_radif_ch;
        ClsColumnProperties colpro__ViewAmaliat_d_p;
        ClsColumnProperties colpro__ViewAmaliat_Doreh;
        ClsColumnProperties colpro__ViewAmaliat_Amaliat;
        ClsColumnProperties colpro__ViewAmaliat_RadifAmaliat;
        ClsColumnProperties ColPro__ViewAmaliat_san_noAmaliat;
        ClsColumnProperties ColPro__ViewAmaliat_factorDarPar;
        ClsColumnProperties ColPro__ViewAmaliat_Radifsanad;
        ClsColumnProperties colpro__ViewAmaliat_IsOldChek;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l1;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel1;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l1;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l2;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel2;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l2;
        ClsColumnProperties ColPro__ViewAmaliat_onvanTypeAfloat_l3;
        ClsColumnProperties colpro__ViewAmaliat_ConcatLevel3;
        ClsColumnProperties ColPro__ViewAmaliat_nameLevelAfloat_l3;
        ClsColumnProperties ColPro__ViewRooz_san_noAmaliat;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l1;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel1;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l1;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l2;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel2;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l2;
        ClsColumnProperties ColPro__ViewRooz_onvanTypeAfloat_l3;
        ClsColumnProperties colpro__ViewRooz_ConcatLevel3;
        ClsColumnProperties ColPro__ViewRooz_nameLevelAfloat_l3;
        StruPkChek PkChek;
        EnTypeAmaliat ETypeAmaliat;

        decimal sumBedehSanadEfBefroeEditDel;
        decimal sumBestanSanadEfBeforeEditDel;

        private Utilities.EnCheckNamayeshi eCheckNamayeshi;

        /// <summary>
        /// Passes straight through to eCheckNamayeshi with no check on the value. Any
        /// EnCheckNamayeshi is accepted, including an undefined one cast from an int.
        /// </summary>
        public EnCheckNamayeshi ECheckNayayeshi
        {
            get { return eCheckNamayeshi; }
            set { eCheckNamayeshi = value; }
        }
        #endregion

        #region Enums
        /// <summary>
        /// The members carry explicit int values, 0 for حذف and 1 for اصلاح. Any code that stores
        /// or compares the number relies on these values staying fixed when members are added or
        /// reordered.
        /// </summary>
        private enum EnTypeAmaliat : int
        {
            حذف = 0,
            اصلاح = 1,
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The parameter PkChek has the same name as the field PkChek, so inside this constructor
        /// the bare name means the parameter, and storing it in the field takes this.PkChek.
        /// </summary>
        public BrowseChekEditDelete(EnSetrr pESetrr, StruPkChek PkChek, user pCurrentUsers)
        {

        }
        #endregion

        #region private method
        private void BrowseChekEditDelete_Shown(object sender, EventArgs e) { }

        private void DoShowSanad() { }
        private void DefineKey() { }

        private void DoExit() { }

        private void DoEscape() { }

        private void BrowseChekEditDelete_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) { }

        private void btnCancel_Click(object sender, EventArgs e) { }

        private void btnSabt_Click(object sender, EventArgs e) { }

        private void DGViewRoozChek_CellClick(object sender, DataGridViewCellEventArgs e) { }

        private void DGViewRoozChek_CurrentCellChanged(object sender, EventArgs e) { }

        private void DGridViewRooz_CurrentCellChanged(object sender, EventArgs e) { }

        private void RowChanged() { }

        private void fetch(bool loade) { }

        private void Bindings() { }

        private void SetGrid() { }

        private void SetGridRooz() { }

        private void EditChek() { }

        private void DeleteChek() { }

        private bool IsGestORVam(EnAmaliatChek CurrentAmaliat)
        {
            return true;
        }

        private bool CanEditDelete(bool isEdit)
        {
            return true;
        }

        private bool Unlock(bool CommitTn)
        {
            return true;
        }

        private bool UserCanEditDelete()
        {
            return true;
        }

        private bool Lock()
        {
            return true;
        }
        #endregion

        #region Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing) { }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent() { }

        #endregion
    }
}
