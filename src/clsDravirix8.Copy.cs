/*
 * Opens reports and forms for menu commands. reportTakh14 turns every ssaze_sabt_asnad row with a
 * non-zero debit or credit into a ClsTakh14, naming its accounts from the viewhesab list k3, and
 * opens the result in a report viewer inside HesabMDIForm. SelectTel asks in turn whether the
 * first, second or third mobile number is right, and copies Variables.SelectMobile into the one
 * accepted. If all three are refused, it opens the SMS form. GarHes1, GarHes2 and ShowListIP build
 * their forms and hand them to HesabMDIForm.NewForm.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    internal class clsDravirix8
    {
        // Creates the listing.
        internal void reportTakh14(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            // A true result from CheckPermit for CreateFastFile ends the report here with nothing
            // shown.
            if (TFlibrary.CheckPermit(pESetrr, pCurrentUsers, Utilities.EnPermit.CreateFastFile))
                return;

            DataBaseControlers.user CurrentUsers = new DataBaseControlers.user();
            // The new user object is replaced at once by the caller's, and the lines below use
            // pCurrentUsers directly.
            CurrentUsers = pCurrentUsers;

            DataContext DB = new DataBaseControlers.LinqDataBaseDataContext();

            // IqResult is an IQueryable, so Count, building the set, and the foreach below each
            // run the query against the database again.
            IQueryable<DataBaseControlers.ssaze_sabt_asnad> IqResult = (from SA in DB.GetTable<DataBaseControlers.ssaze_sabt_asnad>()
                                                                        select SA);
            List<DataBaseControlers.DevTakh14.ClsTakh14> ListResults = new List<DataBaseControlers.DevTakh14.ClsTakh14>();

            if (IqResult.Count() > 0)
            {
                // The Code_K3 values to look up, with zero excluded; the HashSet keeps each value
                // once.
                HashSet<decimal> listCodeHesab = new HashSet<decimal>(from j in
                                                                          (from der in IqResult
                                                                           select der.Code_K3)
                                                                      where j != 0
                                                                      select j);
                // k3 is copied into a list here, before the query below adds entries to
                // listCodeHesab.
                List<viewhesab> k3 = new List<viewhesab>(TFListCharts.GethesabHaByCodeHaIndException(listCodeHesab, DataBaseControlers.LinqDataBaseDataContext.ConnectionString));
                // Code_F values are looked up one by one. Add returns true only the first time
                // a value is not yet in the set, so each code is fetched at most once, and only if
                // it was not already loaded as a Code_K3.
                k3.AddRange((from j in
                                 (from j in TFListCharts.GethesabHaByCodeHaIndException(listCodeHesab, DataBaseControlers.LinqDataBaseDataContext.ConnectionString)
                                  select j.Code_F).Distinct().ToArray()
                             where j != 0 && listCodeHesab.Add(j)
                             select ClsGetViewhesab.GethesabByCodeInd(j, DataBaseControlers.LinqDataBaseDataContext.ConnectionString)));

                foreach (DataBaseControlers.ssaze_sabt_asnad era in IqResult)
                {
                    // A row whose Deb and Bes are both zero is left out of the listing and shows a
                    // message, once for each such row.
                    if (era.Deb != 0 || era.Bes != 0)
                    {
                        DataBaseControlers.DevTakh14.ClsTakh14 result = new DataBaseControlers.DevTakh14.ClsTakh14
                        {
                            N_sanad = Convert.ToInt32(era.N_sanad),
                            Bes = era.Bes,
                            Deb = era.Deb,
                            Code_sh = era.Code_sh,
                            Sh_Sanad = era.Sh_sanad,
                            Tarikh = era.Tarikh.ToString(),
                            Description = era.Sharh,
                            Row_no = era.Row_no,
                            Code_kol = era.Code_K1,
                            Code_moin = era.Code_K2,
                            Code_tafsili = era.Code_K3,
                            Code_kol_tafsili = k3.GetHesabDescriptionStr(era.Code_K1) + "(" + era.Code_K3 + ")",
                            Code_moin_tafsili = k3.GetHesabDescriptionStr(era.Code_K2) + "(" + era.Code_K3 + ")",
                            Code_tafsili_tafsili = k3.GetHesabDescriptionStr(era.Code_K3)
                        };
                        ListResults.Add(result);
                    }
                    else
                    {
                        MessageBox.Show("در لیست ثبت اسناد حسابداری مبلغ بدهکار و بستانکار صفر می باشد");
                    }
                }

                string Query = "اطلاعات نقل اسناد از تاریخ " + pCurrentUsers.StartDate + " تا " + pCurrentUsers.EndDate + " می باشند";
                // The second list passed to the export is empty.
                var viewer = new DevReport.frmShowreport(DataBaseControlers.TFlibrary.ExportReportWithNewMethod(ListResults, new List<ClsListSanad>(), Query, EnumFardVaSanad.ReportTakh14, pCurrentUsers));
                HesabMDIForm.NewForm(viewer, "CrystalReport", true);
            }
            else
            {
                // When the table has no rows, the error is logged under pESetrr and no viewer
                // opens.
                string listException;
                string LogError;
                TFlibrary.GetExceptionAndLogError(TFdocExport.DocExportResultCannotBeViewed(), out listException, out LogError);

                new ClsErrorLog(pESetrr.ToString(), "کاربر نمونه", listException, LogError, DateTime.Now);
            }
        }

        // Sends sms.
        internal void SelectTel(user pCurrentUsers, ref long codeHesab, ref int recindex, ref string name, ref string mobile1, ref string mobile2, ref string mobile3)
        {
            // All three numbers are cleared first, so the ones not chosen come back empty. Each No
            // moves on to the next number, and after each kartHesab call Variables.SelectMobile is
            // taken as the number chosen. If all three are refused, the SMS form opens with the
            // record index, account code and name that were passed by reference.
            mobile1 = "";
            mobile2 = "";
            mobile3 = "";
            this.kartHesab(codeHesab, Utilities.EnSetrr.شماره_اصلی, null, null, null, false);
            if (MessageBox.Show("آیا شماره همراه 1 صحیح می باشد؟", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                mobile1 = Variables.SelectMobile;
                MessageBox.Show("شماره شما " + mobile1 + " انتخاب گردید");
            }
            else
            {
                this.kartHesab(codeHesab, Utilities.EnSetrr.شماره_همراه_1, null, null, null, false);
                if (MessageBox.Show("آیا شماره همراه 2 صحیح می باشد؟", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mobile2 = Variables.SelectMobile;
                    MessageBox.Show("شماره شما " + mobile2 + " انتخاب گردید");
                }
                else
                {
                    this.kartHesab(codeHesab, Utilities.EnSetrr.شماره_همراه_2, null, null, null, false);
                    if (MessageBox.Show("آیا شماره همراه 3 صحیح می باشد؟", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        mobile3 = Variables.SelectMobile;
                        MessageBox.Show("شماره شما " + mobile3 + " انتخاب گردید");
                    }
                    else
                    {
                        Elsanex.Modiriyati.TelephoneClass.SendMsgTakhlifi frmSendMsgTakhlifi = new Modiriyati.TelephoneClass.SendMsgTakhlifi(Utilities.EnSetrr.ThisIsSMSform, pCurrentUsers)
                        {
                            recindex = recindex,
                            codeHesab = codeHesab,
                            title = name
                        };
                        HesabMDIForm.NewForm(frmSendMsgTakhlifi, false);
                    }
                }
            }
        }

        // Send sms.
        internal void reportSendSms()
        {
        }

        // Do card account.
        internal void kartHesab(long codeHesab, Utilities.EnSetrr ESetrr = Utilities.EnSetrr.کارت_حساب, string AzTarikh = null, string TaTarikh = null, List<decimal> ListCodeHesab = null, bool WithOutSanadEf = false)
        {
        }

        // get account.
        internal void GarHes1(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            // The form's Name and its PrivatePage tag carry captions before it is handed to the
            // MDI parent.
            Private_Page.FrmGarHes1 GarHes1 = new Private_Page.FrmGarHes1(pESetrr, pCurrentUsers);
            GarHes1.Name = "گردش حساب";
            GarHes1.Tag = new PrivatePage { Tag = "گردش حساب" };

            HesabMDIForm.NewForm(GarHes1, true);
        }

        // get account
        internal void GarHes2(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            // Built the same way as GarHes1, with a different form type and a different tag
            // caption.
            Private_Page.FrmGarHes2 GarHes2 = new Private_Page.FrmGarHes2(pESetrr, pCurrentUsers)
            {
                Name = "گردش حساب",
                Tag = new PrivatePage { Tag = "تفصیل حسابهای مورد گردش" }
            };
            HesabMDIForm.NewForm(GarHes2, true);
        }

        // Shows ip list.
        internal void ShowListIP(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            // Builds the IP list form with the caller's ESetrr and user and shows it in the MDI
            // parent.
            IPControl.ListIp DGet = new IPControl.ListIp(pESetrr, pCurrentUsers);
            HesabMDIForm.NewForm(DGet, true);
        }
    }
}
