using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    /// <summary>
    /// The customer club's menu: each member opens its screen with the setting and the current user.
    /// Members whose screens are not here yet return at once.
    /// </summary>
    public class clsClienteleClub
    {
        #region ValideData
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its caller, so it always runs as
        /// its own call frame. Every member of the class carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Tuple<bool, decimal, string, long, string, int, string> AddEditClienteleClub(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, bool IsFactor, string mobile = "", decimal CodeHesab = 0, string Onvanhesab = "")
        {
            // Returns null, not a tuple, so a caller must test for null before reading Item1 to
            // Item7. The mobile, CodeHesab and Onvanhesab defaults (empty string, 0) change
            // nothing.
            return null;
        }
        #endregion

        #region OldClient
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Tuple<bool, int, string> AddOldCustomerToClub(long telID, Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            // Null comes back for every telID, including 0 and negative values. Reading Item1
            // without a null check throws NullReferenceException.
            return null;
        }
        #endregion

        #region RemovClient
        /// <summary>
        /// Opens the list of club members, from which one is taken out of the club.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemovCustomerInClub(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new frmRemoveCustomerInClub(pESetrr, pCurrentUsers));
        }
        #endregion

        #region ClienteleClubGroup

        #region AddEditClienteleClubGroup==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            // The groups are listed first: the one chosen is edited or deleted, the list's "new group" line adds one.
            DataBaseControlers.clienteleclubgroup group;
            if (!SelectClienteleClubGroup(0, out group, pESetrr, pCurrentUsers))
                return;
            using (var frm = new frmAddEditClienteleClubGroup(pESetrr, pCurrentUsers))
            {
                frm.Status = group.Code == 0 ? Utilities.FormState.Add : Utilities.FormState.Edit;
                frm.FormState1 = frm.Status;
                frm.ETypeGroup = group.Code == 0 ? Utilities.EnTypeGroupClienteleClubGroup.GroupA : (Utilities.EnTypeGroupClienteleClubGroup)group.TypeGroup;
                frm.OldID = frm.ID = group.Code;
                frm.OldNameGroup = group.GroupName;
                frm.ShowDialog();
            }
        }
        #endregion

        #region ClienteleClubCustomer==========================================
        /// <summary>
        /// Optional-parameter defaults (Maximized, ClienteleClub) are compiled into each call site.
        /// Editing them here does not affect callers already built against the old values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<DataBaseControlers.TFClienteleClubCustomerResult> ClienteleClubCustomer(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, bool IsMenu, int ClienteleClubGroupID, long TelID, string Mobile, System.Windows.Forms.FormWindowState BrowseState = System.Windows.Forms.FormWindowState.Maximized, Utilities.EnTypeTel ETypeTel = Utilities.EnTypeTel.ClienteleClub)
        {
            // The members picked in the list, as they stand when it closes (Escape does not clear them).
            using (var browse = new Browse_ClienteleClubCustomer(pESetrr, pCurrentUsers, null) { WindowState = BrowseState })
            {
                browse.ShowDialog();
                return browse.listSelectedTFphonebook;
            }
        }
        #endregion

        #region SelectClienteleClubGroup==========================================
        /// <summary>
        /// Lists the club groups (the one of code ID marked) for one to be chosen; false when none is. The first
        /// line, code 0, stands for a new group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SelectClienteleClubGroup(int ID, out DataBaseControlers.clienteleclubgroup clienteleClubGroup, Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            clienteleClubGroup = frmBrowser.Execute(frmBrowser.EnEntityType.ClubGroup, pCurrentUsers, pESetrr, Utilities.FormState.Browse, null, ID) as DataBaseControlers.clienteleclubgroup;
            return clienteleClubGroup != null;
        }
        #endregion
        #endregion

        #region ClienteleClubPrestigeProcedure


        #region AddEditClienteleClubPrestigeProcedure==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubPrestigeProcedure(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region AddEditClienteleClubPrestigeProcedureOthere==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubPrestigeProcedureOthere(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            using (var frm = new FrmAddEditClienteleClubPrestigeProcedureOthere(pESetrr, pCurrentUsers))
                frm.ShowDialog();
        }
        #endregion


        #endregion

        #region ClienteleClubEtebar 

        #region AddEditClienteleClubEtebar==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubEtebar(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region DetractionClienteleClubEtebar==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DetractionClienteleClubEtebar(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #endregion

        #region ClienteleClubPatternToClubGroup AddEdit==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubPatternToClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            using (var frm = new FrmAddEditClienteleClubPatternToClubGroup(pESetrr, pCurrentUsers))
                frm.ShowDialog();
        }
        #endregion

        #region AddEditCustomerClubToClubGroup==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditCustomerClubToClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region ChangeClubCustomerInClubGroup==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ChangeClubCustomerInClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region AddEditSMSPatternToClubGroup==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditSMSPatternToClubGroup(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            using (var frm = new frmAddEditSMSPatternToClubGroup(pESetrr, pCurrentUsers))
                frm.ShowDialog();
        }
        #endregion

        #region AddEditClienteleClubToPriceList==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddEditClienteleClubToPriceList(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region SelectClientelePrestigePattern==========================================
        /// <summary>
        /// withOther and withBirthDate default to null and are never read. Passing true or false
        /// gives the same result as leaving them out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SelectClientelePrestigePattern(int ID, out DataBaseControlers.clienteleclubprestigepattern clienteleClubGroup, Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, bool? withOther = null, bool? withBirthDate = null)
        {
            // The out pattern is null whatever ID or filters are passed.
            clienteleClubGroup = null;
            return true;
        }
        #endregion
        #region StaticPriceList_AddEditDelete==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PriceList_AddEditDelete(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            using (var frm = new frmAddEditDeletePriceList(pESetrr, pCurrentUsers))
                frm.ShowDialog();
        }
        #endregion


        #region PriceList    ==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PriceList(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Browse_PriceList(pESetrr, pCurrentUsers));
        }
        #endregion

        #region SelectPriceList==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SelectPriceList(int ID, out DataBaseControlers.pricelist clienteleClubGroup, Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            // Same contract as the group lookup: the out price list is null while the method
            // returns true.
            clienteleClubGroup = null;
            return true;
        }
        #endregion

        #region gozareshhai khas
        #region ReportClienteleClubDossierPrestige==========================================
        /// <summary>
        /// Unlike its neighbours this report takes no EnSetrr. CodeCustomer 0 and an empty
        /// nameCustomer are the defaults, and neither is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportClienteleClubDossierPrestige(DataBaseControlers.user pCurrentUsers, long CodeCustomer = 0, string nameCustomer = "")
        {
            Global.gMainForm.OpenScreen(new Browse_ClienteleClubDossierPrestige(Utilities.EnSetrr.Show, pCurrentUsers, CodeCustomer, nameCustomer, pCurrentUsers.EndDate,
                pCurrentUsers.StartDate, 0, double.MaxValue, new System.Data.DataTable()));
        }
        #endregion

        #region ReportClienteleClubPrestigeRemain==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportClienteleClubPrestigeRemain(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region ReportClienteleClubTownship_Buy_Prestige==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportClienteleClubTownship_Buy_Prestige(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region ReportClienteleClubMemberCountOfDate==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportClienteleClubMemberCountOfDate(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region B_ReportAnalysisBuyClienteleClub==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportAnalysisBuyClienteleClub(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            // No filter: every customer, good, group and date.
            new ClienteleClubReport.Browse_ReportAnalysisBuyClienteleClub(pESetrr, pCurrentUsers, 0, "", 0, "", 0, "", null, "", "").Show();
        }
        #endregion

        #region B_ReportLastDateBuyClienteleClub==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportLastDateBuyClienteleClub(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region B_ReportPrivilegeClienteleClubCustomer==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportPrivilegeClienteleClubCustomer(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region B_ReportVafadariCustomerTedadInBuy==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportVafadariCustomerTedadInBuy(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region B_ReportVafadariCustomerRyaliInBuy==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportVafadariCustomerRyaliInBuy(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion

        #region B_ReportVafadariCustomerSumRyaliInBuy==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportVafadariCustomerSumRyaliInBuy(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #region B ReportClubCustomerBuyInDateReagent==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportClubCustomerBuyInDateReagent(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #region B ReportQRSerialsKalaSMS==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportQRSerialsKalaSMS(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #region SettingClienteleClub==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SettingClienteleClub(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #region ClienteleClubBirthDateReport==========================================
        /// <summary>
        /// Asks for the date ranges of the birthday report in a dialog parented on owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClienteleClubBirthDateReport(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, bool IsMenu, System.Windows.Forms.IWin32Window owner)
        {
            using (var frm = new ClienteleClubReport.frmGet_ClienteleClubBirthDateReport(pCurrentUsers, pESetrr))
                frm.ShowDialog(owner);
        }
        #endregion
        #region ReportKartHesabClienteleClubCustomer==========================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReportKartHesabClienteleClubCustomer(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
        }
        #endregion
        #endregion

        /// <summary>
        /// The class has no fields, so every instance behaves the same and construction does
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public clsClienteleClub()
        {
        }
    }
}
