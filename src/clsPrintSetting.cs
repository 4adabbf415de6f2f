/*
 * Copies the stored print settings into a PrintDialog and prints for the current navigator. The p1
 * and p2 layout values are copied unchanged, and the twelve text lines m1_1 to m2_6 are copied
 * with null turned into an empty string. When the navigator is khorid_factor, it first publishes a
 * report description to clGlobalValue.LastReport. That description carries the selected worker,
 * the item, a fixed title and the period bounds. Exceptions are shown through clsError and are not
 * passed to the caller.
 */
using System;
using System.Collections.Generic;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class clsPrintSetting
    {
        public void setSeting(user CurrentUsers, EnSetrr ESetrr, int kh_for = 0)
        {
            try
            {
                PrintDialog pd = new PrintDialog();

                pd.printSettings.p1_Blank = mySetting.setting.p1_Blank;           //int
                pd.printSettings.p1_tspace = mySetting.setting.p1_tspace;         //int
                pd.printSettings.p1_dspace = mySetting.setting.p1_dspace;         //int
                pd.printSettings.p1_Code1 = mySetting.setting.p1_Code1;           //bol
                pd.printSettings.p1_Code2 = mySetting.setting.p1_Code2;           //bol
                pd.printSettings.p1_BCode = mySetting.setting.p1_BCode;           //bol
                pd.printSettings.p1_p_IsPrint = mySetting.setting.p1_p_IsPrint;     //int  
                pd.printSettings.p2_Blank = mySetting.setting.p2_Blank;
                pd.printSettings.p2_tspace = mySetting.setting.p2_tspace;
                pd.printSettings.p2_dspace = mySetting.setting.p2_dspace;
                pd.printSettings.p2_Code1 = mySetting.setting.p2_Code1;
                pd.printSettings.p2_Code2 = mySetting.setting.p2_Code2;
                pd.printSettings.p2_BCode = mySetting.setting.p2_BCode;
                pd.printSettings.p2_p_IsPrint = mySetting.setting.p2_p_IsPrint;
                // Null text lines become empty strings, so the dialog never receives null for any
                // of the twelve lines.
                pd.printSettings.m1_1 = (mySetting.setting.m1_1 == null ? "" : mySetting.setting.m1_1);
                pd.printSettings.m1_2 = (mySetting.setting.m1_2 == null ? "" : mySetting.setting.m1_2);
                pd.printSettings.m1_3 = (mySetting.setting.m1_3 == null ? "" : mySetting.setting.m1_3);
                pd.printSettings.m1_4 = (mySetting.setting.m1_4 == null ? "" : mySetting.setting.m1_4);
                pd.printSettings.m1_5 = (mySetting.setting.m1_5 == null ? "" : mySetting.setting.m1_5);
                pd.printSettings.m1_6 = (mySetting.setting.m1_6 == null ? "" : mySetting.setting.m1_6);
                pd.printSettings.m2_1 = (mySetting.setting.m2_1 == null ? "" : mySetting.setting.m2_1);
                pd.printSettings.m2_2 = (mySetting.setting.m2_2 == null ? "" : mySetting.setting.m2_2);
                pd.printSettings.m2_3 = (mySetting.setting.m2_3 == null ? "" : mySetting.setting.m2_3);
                pd.printSettings.m2_4 = (mySetting.setting.m2_4 == null ? "" : mySetting.setting.m2_4);
                pd.printSettings.m2_5 = (mySetting.setting.m2_5 == null ? "" : mySetting.setting.m2_5);
                pd.printSettings.m2_6 = (mySetting.setting.m2_6 == null ? "" : mySetting.setting.m2_6);
                // Only khorid_factor adds report data. Every other navigator prints without
                // touching clGlobalValue.LastReport.
                switch (mySetting.mNavigator)
                {
                    
                    case enLocalSettingNevigator.khorid_factor:
                        {
                            // LastReport is replaced rather than updated, so fields from a
                            // previous report are dropped. If the selected worker or item is null,
                            // the member access throws and the catch shows the error, so nothing
                            // is printed.
                            clGlobalValue.LastReport = new ClSendReportServer()
                            {
                                stringValue1 = "كد: " + MkbValue.selectedkaryar.kar_code + "-" + MkbValue.selectedkaryar.name,
                                stringValue2 = PishEqmat_D1.item.name,
                                stringValue3 =  "خريد كالايي كه بيشترين فروش به مشتري در بازه تاريخي مشخص" 
                            + " شده را دارد",
                                stringValue4 = "QProductBishtarinForooshDar_BazeyeSaii",




                            };

                            // Liststring is still null here, so DrpLstrString is set to null. The
                            // list built next goes only to DrpLstrString1.
                            List<string> Liststring = null;
                            clGlobalValue.LastReport.DrpLstrString = Liststring;
                            Liststring = new List<string>();
                            // A missing or "0" period bound is sent as "-1". For example, ShDoreh
                            // "0" and EnDoreh "12" give the list ["-1", "12"].
                            Liststring.Add((AlternateTaarikh.ShDoreh == null || AlternateTaarikh.ShDoreh == "0") ? "-1" : AlternateTaarikh.ShDoreh);

                            Liststring.Add((AlternateTaarikh.EnDoreh == null || AlternateTaarikh.EnDoreh == "0") ? "-1" : AlternateTaarikh.EnDoreh);

                            clGlobalValue.LastReport.DrpLstrString1 = Liststring;

                        }
                        break;

                    
                }
                // Printing runs for every navigator, using Setting.user and the settings copied
                // above.
                pd.print(Setting.user, mySetting.mNavigator, pd.printSettings);
            }
            catch (Exception err1)
            {
                // Errors from copying, from the report setup or from printing are shown through
                // clsError and not rethrown.
                new clsError().ShowError(err1, Setting.pr_SetrrErr1);
            }
        }
    }
}
