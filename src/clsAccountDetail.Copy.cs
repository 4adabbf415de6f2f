/*
 * Copies and saves account detail rows. AddHesab lets the user choose an account in
 * frmCodingHesab, and when a code above zero comes back it passes a new Add-mode EnSetrr to
 * AccountDetailToHesab. That method reads the detail rows and queues each one through
 * AddAccountDetail. AddInlstAccountDetailSave fills in defaults, currency amounts and edit stamps
 * on each row, inserts it and then updates its three cash columns. DeletelstAccountDetailSave
 * deletes rows by ItemID. Each method makes one SubmitChanges call at its end, so everything
 * queued in that method goes to the database together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using DevComponents.DotNetBar;
using clsDataBase;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// Each method opens its own LinqDataBaseDataContext and disposes it in finally, whether or not
    /// SubmitChanges was reached.
    /// </summary>
    public class clsAccountDetail
    {
        #region  //-----  Methods  -----//

        #region  //-----  Internal Method  -----//

        /// <summary>
        /// Opens the account chooser preset to the child code. A code above zero is wrapped in an
        /// Add-mode EnSetrr and its detail rows are copied through AccountDetailToHesab.
        /// </summary>
        internal void AddHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            try
            {

                EnSetrr myESetrr;
                viewhesab vHesab;

                // The chooser is opened with Setting as its mode. Its CodeHesab property is preset
                // before ShowDialog and read back afterwards, so the same property carries the
                // starting code in and the chosen code out.
                frmCodingHesab frmcodingHesab = new frmCodingHesab(pCurrentUsers, Utilities.EnSetrr.Setting);
                frmcodingHesab.TopLevel = true;
                frmcodingHesab.CodeHesab = (long)pESetrr.ChildCode;
                frmcodingHesab.ShowInTaskbar = false;
                frmcodingHesab.Size = frmcodingHesab.Size.GetSizeWinodw(Elsanex.DefinitionsInterface.DefinitionInterface.setting_file.KeyPictureGetHeightWithFactor, Elsanex.DefinitionsInterface.DefinitionInterface.setting_file.KeyPictureGetWidthWithFactor);
                frmcodingHesab.ShowOrCloseFullScreen = false;
                // ShowDialog blocks until the chooser closes, so the test below sees the user's
                // final choice.
                frmcodingHesab.ShowDialog();
                // A code of 0 or less skips everything inside, and no rows are copied.
                if (frmcodingHesab.CodeHesab > 0)
                {
                    // Convert.ToInt32 throws OverflowException for a chosen code above
                    // 2,147,483,647.
                    myESetrr = new EnSetrr(En_EStorr.Add, Convert.ToInt32(frmcodingHesab.CodeHesab), pESetrr.KartableESetrr, pESetrr.ESetrrFolderMaster);
                    vHesab = new viewhesab();
                    vHesab.Code = Convert.ToInt64(myESetrr.UniqID);
                    vHesab.MasterCode = Convert.ToInt64(pESetrr.UniqID);
                    vHesab.AmCode = pCurrentUsers.Amcode;
                    vHesab.Onvan = frmcodingHesab.OnvanHesab;
                    // The new EnSetrr carries the chosen code together with the parent's
                    // KartableESetrr and ESetrrFolderMaster. AccountDetailToHesab reads the detail
                    // rows by this EnSetrr.
                    this.AccountDetailToHesab(myESetrr, pCurrentUsers);
                }
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Reads the detail rows for pESetrr and hands each one, with its ItemID, to
        /// AddAccountDetail. Everything queued on db is sent in one SubmitChanges after the loop,
        /// so an exception inside the loop writes nothing.
        /// </summary>
        internal void AccountDetailToHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            try
            {
                viewhesab objHesabPATTERN = new viewhesab();
                Amin8Settings.GetAccountDetailsListFormHesab objGetAccountDetails = new Amin8Settings.GetAccountDetailsListFormHesab();
                clsaccountdetail objclsaccountdetail = new clsaccountdetail();
                viewaccountdetailPATTERN objviewaccountdetailPATTERN = new viewaccountdetailPATTERN();
                // GetRecordsByCode returns the detail rows for pESetrr and also fills
                // objHesabPATTERN through its out parameter. Whatever objHesabPATTERN held before
                // the call is replaced.
                List<viewaccountdetailPATTERN> lstviewaccountdetailPATTERN = objclsaccountdetail.GetRecordsByCode<viewaccountdetailPATTERN>(out objHesabPATTERN, pESetrr, pCurrentUsers);
                // An empty list skips the loop, and SubmitChanges then runs with nothing queued.
                for (int i = 0; i < lstviewaccountdetailPATTERN.Count; i++)
                {
                    // objviewaccountdetailPATTERN is used only to call AssignToTable, which turns
                    // each view row into an accountdetail entity.
                    accountdetail objaccountdetail = objviewaccountdetailPATTERN.AssignToTable(lstviewaccountdetailPATTERN[i]);
                    // ItemID is set from the view row after AssignToTable, so the queued entity
                    // keeps the source row's ItemID.
                    objaccountdetail.ItemID = (long)lstviewaccountdetailPATTERN[i].ItemID;
                    // db is passed in, so AddAccountDetail queues on this method's context and the
                    // SubmitChanges below sends the rows.
                    objGetAccountDetails.AddAccountDetail(objaccountdetail, db);
                }
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }
        #endregion //-----  Internal Method  -----//

        #region  //-----  Processes  -----//

        #region  //-----  For Save and Edit and Delete  -----//

        /// <summary>
        /// ListMessage is always assigned. A null or empty list, or a header that cannot be read,
        /// writes nothing. A group header adds a message and writes no rows.
        /// </summary>
        public void AddInlstAccountDetailSave(out List<string> ListMessage, Amin8BindingList<accountdetail> lstAccountDetailSave, viewhesab vHesab, accountdetail CurrencyPays, user CurrentUsers)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            try
            {
                ListMessage = new List<string>();

                if (lstAccountDetailSave != null)
                {
                    if (lstAccountDetailSave.Count > 0)
                    {
                        clsaccountheader objclsaccountheader = new clsaccountheader(); 
                        // GetRecordByCode reloads the stored header into vHesab by its Code
                        // through ref. IsGroup and OwnerKartableERecordRef below therefore come
                        // from the database, not from the values the caller passed.
                        if (objclsaccountheader.GetRecordByCode(vHesab.Code, ref vHesab) == true)
                        {
                            // Detail rows are saved only against non-group accounts.
                            if (vHesab.IsGroup == false)
                            {
                                clsaccountdetail objclsaccountdetail = new clsaccountdetail();

                                for (int i = 0; i < lstAccountDetailSave.Count; i++)
                                {
                                    // Every row gets ID -1 and this account's HesabCode, whatever
                                    // values it carried before, so all the rows are saved under
                                    // vHesab.Code.
                                    lstAccountDetailSave[i].ID = -1;
                                    lstAccountDetailSave[i].HesabCode = vHesab.Code;

                                    // Null amounts become 0 first. With a lifted comparison, null
                                    // != 0 is true, so a null would pass the tests below and then
                                    // throw at .Value.
                                    if (lstAccountDetailSave[i].IncreaseValueCurrencyPays == null)
                                        lstAccountDetailSave[i].IncreaseValueCurrencyPays = 0;
                                    if (lstAccountDetailSave[i].Increase == null)
                                        lstAccountDetailSave[i].Increase = 0;
                                    if (lstAccountDetailSave[i].DecreaseValueCurrencyPays == null)
                                        lstAccountDetailSave[i].DecreaseValueCurrencyPays = 0;
                                    if (lstAccountDetailSave[i].Decrease == null)
                                        lstAccountDetailSave[i].Decrease = 0;
                                    // The cash columns are zeroed before the insert. Their stored
                                    // values come from the EditColumnValue calls that follow
                                    // AddRecord.
                                    lstAccountDetailSave[i].CashCurrencyDollar = 0;
                                    lstAccountDetailSave[i].CashCurrencyEuro = 0;
                                    lstAccountDetailSave[i].CashCurrency1Liri = 0;


                                    lstAccountDetailSave[i].EditTime = DateTime.Now;
                                    // EditTime keeps the full DateTime. EditDate keeps only the
                                    // date, as a masked string converted to a nullable decimal.
                                    lstAccountDetailSave[i].EditDate = DateTime.Now.ToMaskedString().ToDecimalNullable();
                                    lstAccountDetailSave[i].CuserCode = CurrentUsers.Cuserid;

                                    //CodeCurrency
                                    if (CurrencyPays != null)
                                    {
                                        // With a currency given, only the side that already has a
                                        // currency amount is recomputed as WorkerRate times its
                                        // base amount. If both sides are non-zero, only the
                                        // Increase side changes. WorkerRate.Value throws when
                                        // WorkerRate has no value.
                                        lstAccountDetailSave[i].CodeCurrency = CurrencyPays.CodeCurrency;
                                        // Example with WorkerRate 2, Rate 3, Increase 500 and
                                        // IncreaseValueCurrencyPays 1: the currency amount becomes
                                        // 2 × 500 = 1000, and the Increase step then sets Increase
                                        // to Math.Round(3 × 1000, Settings.RoundingNumber) = 3000.
                                        // IsArz becomes true because both values are positive.
                                        // IsArz is true only for that case or for a negative
                                        // Decrease with a negative currency amount. A row with a
                                        // non-zero currency amount needs CurrencyPays, because the
                                        // rounding steps read its Rate.
                                        if (lstAccountDetailSave[i].IncreaseValueCurrencyPays != 0)
                                            lstAccountDetailSave[i].IncreaseValueCurrencyPays = CurrencyPays.WorkerRate.Value * lstAccountDetailSave[i].Increase;
                                        else if (lstAccountDetailSave[i].DecreaseValueCurrencyPays != 0)
                                            lstAccountDetailSave[i].DecreaseValueCurrencyPays = CurrencyPays.WorkerRate.Value * lstAccountDetailSave[i].Decrease;
                                    }

                                    //Increase
                                    if (lstAccountDetailSave[i].IncreaseValueCurrencyPays != 0)
                                        lstAccountDetailSave[i].Increase = Math.Round(CurrencyPays.Rate.Value * lstAccountDetailSave[i].IncreaseValueCurrencyPays.Value, Settings.RoundingNumber);

                                    //Decrease
                                    if (lstAccountDetailSave[i].DecreaseValueCurrencyPays != 0)
                                        lstAccountDetailSave[i].Decrease = Math.Round(CurrencyPays.Rate.Value * lstAccountDetailSave[i].DecreaseValueCurrencyPays.Value, Settings.RoundingNumber);

                                    //IsArz
                                    if (lstAccountDetailSave[i].Increase > 0 && lstAccountDetailSave[i].IncreaseValueCurrencyPays > 0)
                                        lstAccountDetailSave[i].IsArz = true;
                                    else if (lstAccountDetailSave[i].Decrease < 0 && lstAccountDetailSave[i].DecreaseValueCurrencyPays < 0)
                                        lstAccountDetailSave[i].IsArz = true;
                                    else
                                        lstAccountDetailSave[i].IsArz = false;

                                    //ItemID
                                    objclsaccountdetail.AddRecord(vHesab.OwnerKartableERecordRef, lstAccountDetailSave[i], db);

                                    // These updates look the row up by its ItemID, so they stay
                                    // after AddRecord.
                                    objclsaccountdetail.EditColumnValue(Enum_EditType.CashCurrencyDollar, lstAccountDetailSave[i].ItemID, db);
                                    // Every cash update receives db, just as AddRecord does, so
                                    // the inserts and the edits all go out together in the single
                                    // SubmitChanges.
                                    objclsaccountdetail.EditColumnValue(Enum_EditType.CashCurrencyEuro, lstAccountDetailSave[i].ItemID, db);
                                    objclsaccountdetail.EditColumnValue(Enum_EditType.CashCurrency1Liri, lstAccountDetailSave[i].ItemID, db);
                                }
                            }
                            else
                            {
                                // The text is looked up by key through GetMessageError. In this
                                // branch no row is touched, but SubmitChanges still runs below.
                                ListMessage.Add(ExceptionMessage.GetMessageError("Msg_Save_Account_Group"));//" سطر فاکتور تفصیل حساب گروه ثبت نمی گردند.
                            }
                        }
                    }
                }
                // One SubmitChanges sends all queued inserts and edits together. It still runs
                // when nothing was queued.
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Deletes only rows whose Currency is positive. Rows with 0 or less stay. All deletes are
        /// sent in one SubmitChanges.
        /// </summary>
        public void DeletelstAccountDetailSave(out List<string> ListMessage, Amin8BindingList<accountdetail> lstAccountDetailSave, accountdetail CurrencyPays)
        {
            LinqDataBaseDataContext db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            try
            {
                // This method adds no messages, so callers always receive an empty list.
                ListMessage = new List<string>();

                if (lstAccountDetailSave != null)
                {
                    if (lstAccountDetailSave.Count > 0)
                    {
                        clsaccountdetail objclsaccountdetail = new clsaccountdetail();
                        for (int i = 0; i < lstAccountDetailSave.Count; i++)
                        {
                            // A null Currency also compares false, so rows with no Currency stay
                            // along with those at 0 or below. For example, rows with Currency 2, 0
                            // and null lead to one DeleteRecord call.
                            if (lstAccountDetailSave[i].Currency > 0)
                            {
                                //Delete دقیقا برای همین سطر
                                objclsaccountdetail.DeleteRecord(lstAccountDetailSave[i].ItemID, db);
                            }
                        }
                    }
                }
                // This runs even when the list is null or empty, in which case it sends nothing.
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }
        #endregion //-----  For Save and Edit and Delete  -----//

        #endregion //-----  Processes  -----//

        #endregion //-----  Methods  -----//

    }
}
