/*
 * Groups menu actions that each first run sanad.set_rrr on the current user and setting and return
 * silently when it fails, then drive modal forms. The two factor actions fetch titles through
 * clsDBTitle.GetTitles and open frmFactor on the first title's Code, or show a message when none
 * match. The three report actions collect filters in a modal dialog and pass its values to a
 * browse or report form only after the dialog closes with an accepting result. No state is shared
 * between calls, and each method disposes the forms it creates.
 */
using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;
using Utilities;
using System.Drawing.Design;
using Janus.Windows.GridEX;
using System.Transactions;
using System.Windows.Forms;
using static Elsanex.clsPublicFunction;

namespace Elsanex
{
        class clsShilat
        {
            public class Shilat
            {

                internal void MahiRizi(user pCurrentUser, EnSetrr ESetrr)
                {
                    clsPublicFunction.sanad s = new sanad();
                    // pCurrentUser goes by ref, so set_rrr may replace the user object that the
                    // rest of the method hands to the forms; a false result ends the action before
                    // any lookup.
                    if (!s.set_rrr(ref pCurrentUser, ESetrr, true, true, true)) return;

                    DataBaseControlers.clsDBTitle cl = new clsDBTitle();
                    // li stays empty; ForoosheMahi instead passes an empty list in the earlier
                    // position and null here.
                    System.Collections.Generic.List<decimal> li = new System.Collections.Generic.List<decimal>();

                    List<DataBaseControlers.title> Ltitle = cl.GetTitles(new System.Collections.Generic.List<EN_Factor>() { EN_Factor.MahiRizi }
                , EnTypeUseNFactor.Factor, null, EnTitleType.Fishery,
               0, 0, li, null, EnTolidMasraf.Tolid, null, null, null, null, null, null);
                    if (Ltitle.Count > 0)
                    {
                        // When several titles match, only the first in the returned order is used,
                        // and its Code is what frmFactor receives.
                        title t = Ltitle.First();

                        clsUTCommon u = new clsUTCommon();
                        // The caption is a fixed prefix plus the name clsUTCommon resolves for the
                        // factor enum's string form.
                        frmFactor f = new frmFactor(EN_Factor.MahiRizi.ToString(), "فاکتور " + u.GetNameEnFactor(EN_Factor.MahiRizi.ToString()), pCurrentUser, FormState.IN, t.Code);
                        f.ShowDialog();
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // released here once the modal call returns.
                        f.Dispose();
                    }
                    else
                    {
                        clsShowMessage sm = new clsShowMessage();

                        // With no matching title no form opens; the user only sees this message
                        // and the method ends.
                        sm.ShowMessages("", "نوع عملیات فاکتور ماهی ریزی در سیستم وجود ندارد", "", "قبول", EnFrmShowMessage.Ok, 4, "انصراف", true, EnSetrr.Null, true);
                    }
                }
                internal void ForoosheMahi(user pCurrentUser, EnSetrr ESetrr)
                {
                    clsPublicFunction.sanad s = new sanad();
                    if (!s.set_rrr(ref pCurrentUser, ESetrr, true, true, true)) return;

                    DataBaseControlers.clsDBTitle cl = new clsDBTitle();
                    // Unlike MahiRizi, this asks for EnTitleType.FisheryForoosh titles while still
                    // filtering on the MahiRizi factor.
                    List<DataBaseControlers.title> Ltitle = cl.GetTitles(new System.Collections.Generic.List<EN_Factor>() { EN_Factor.MahiRizi }
                , EnTypeUseNFactor.Factor, new List<decimal>(), EnTitleType.FisheryForoosh,
               0, 0, null, null, EnTolidMasraf.Tolid, null, null, null, null, null, null);
                    if (Ltitle.Count > 0)
                    {
                        title t = Ltitle.First();
                        clsUTCommon u = new clsUTCommon();
                        // Same form and factor as MahiRizi, but the trailing
                        // EnTypeThisFactor.ForoosheMahi tags this instance, with the arguments
                        // before it passed as fixed values.
                        frmFactor f = new frmFactor(EN_Factor.MahiRizi.ToString(), "فاکتور " + u.GetNameEnFactor(EN_Factor.MahiRizi.ToString()), pCurrentUser, FormState.IN, t.Code, 0, 0, EnCallFactor.Default, null, null, -1, EnTypeThisFactor.ForoosheMahi);
                        f.ShowDialog();
                        f.Dispose();
                    }
                    else
                    {
                        clsShowMessage sm = new clsShowMessage();

                        sm.ShowMessages("", "نوع عملیات فاکتور ماهی ریزی در سیستم وجود ندارد", "", "قبول", EnFrmShowMessage.Ok, 4, "انصراف", true, EnSetrr.Null, true);
                    }
                }
                public void GozaresheArshiveEstakhr(user pCurrentUser, EnSetrr ESetrr)
                {
                    sanad s = new sanad();
                    if (!s.set_rrr(ref pCurrentUser, ESetrr, true, true, true)) return;

                    // The earliest factor date from clsDBFishery is handed to the filter dialog as
                    // FirstFactor.
                    string FirstFactor = clsDBFishery.GetFirstFactorDate();
                    frmGet_ArshiveShilat f = new frmGet_ArshiveShilat(pCurrentUser, ESetrr, FirstFactor, false, true, true, true, true, true, true);
                    // Only an OK result opens the report; any other close skips straight to
                    // disposing the dialog.
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        // The dialog's properties are read while it is still alive; f is disposed
                        // only after the report form closes.
                        Elsanex.Menu__Shilat.F_ReportShilat.BrowseReportPoolHistory b =
                            new Elsanex.Menu__Shilat.F_ReportShilat.BrowseReportPoolHistory(ESetrr, pCurrentUser, f.FromDate, f.ToDate, f.PoolID, f.PeriodID, f.PursuitID);
                        b.ShowDialog();
                        b.Dispose();
                    }
                    f.Dispose();
                }
                public void GozaresheMasrafeGhazaVaDaroo(user pCurrentUser, EnSetrr ESetrr)
                {
                    sanad s = new sanad();
                    if (!s.set_rrr(ref pCurrentUser, ESetrr, true, true, true)) return;

                    string FirstFactor = clsDBFishery.GetFirstFactorDate();
                    // Unlike GozaresheArshiveEstakhr, the fourth constructor argument is true, and
                    // the report also uses SelectedObjectType and FoodOrMedicineID from this
                    // dialog.
                    frmGet_ArshiveShilat f = new frmGet_ArshiveShilat(pCurrentUser, ESetrr, FirstFactor, true, true, true, true, true, true, true);
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {

                        // The report is requested as clsDBFisheryReports.ReportType.Factor with
                        // the dialog's date range and pool, period and pursuit filters.
                        frmGozarasheArshiveEstakhr ed = new frmGozarasheArshiveEstakhr(pCurrentUser, ESetrr, clsDBFisheryReports.ReportType.Factor, f.FromDate, f.ToDate,
                            f.PeriodID, f.PursuitID, f.PoolID, f.SelectedObjectType, f.FoodOrMedicineID);
                        ed.ShowDialog();
                        ed.Dispose();

                    }
                    f.Dispose();
                }
                /// <summary>
                /// Takes ESetrr before the user, the reverse of the other actions.
                /// </summary>
                internal void ReportSyidTalafatKasriAzafi(EnSetrr ESetrr,user CurrentUser)
                {
                    sanad s = new sanad();
                    if (!s.set_rrr(ref CurrentUser, ESetrr, true, true, true)) return;

                    frmGet_ReportTalafatSeidKasriAzafi f = new frmGet_ReportTalafatSeidKasriAzafi(CurrentUser,ESetrr);
                    f.ShowDialog();
                    // Any result other than Cancel, not only OK, opens the browse form.
                    if (f.DialogResult != DialogResult.Cancel)
                    {
                        Browse_ReportTalafatSeidKasriAzafi f2 =
                            new Browse_ReportTalafatSeidKasriAzafi(ESetrr,
                                CurrentUser, f.ListCodeGorouhKala,f.CodeKala2,f.CodeAnbar,f.AzTarikh,f.TaTarikh,
                                f.ListCodeGorouhKala.Count==1?f.NameGorouhKala:"",
                                f.CodeKala2>0?f.NameKala2:"",
                                f.CodeAnbar>0?f.NameAnbar:"",
                                f.TitleExpLevelAfloat,
                                f.ListIDLevel1, f.ListIDLevel2, f.ListIDLevel3);
                        f2.ShowDialog();
                        f2.Dispose();
                    }
                    f.Dispose();
                }
            }
        }
    
}
