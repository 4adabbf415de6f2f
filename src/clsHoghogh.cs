/*
 * Collects menu entry methods that each take the current user and an EnSetrr value. Screen entries
 * build a new form from those two arguments and hand it to Global.gMainForm.OpenScreen.
 * frmListBimeh instead grants the user Del, Create, Edit and View column permissions, one action
 * per pass, for each Col1 to Col20 name listed in EnumPPermissions.EnumPPerinstitutions.
 * frmSettingSanadHoghough shows a modal edit dialog and, on OK, inserts one settingsanadhoghough
 * row through a data context of its own.
 */
using Utilities;
using DataBaseControlers;
using System.Windows.Forms;


namespace Elsanex
{
    /// <summary>
    /// The class has no fields, so each method depends only on its arguments and on shared globals,
    /// and any instance serves.
    /// </summary>
    class clsHoghogh
    {
               #region Excel

        public void Browse_SpreadSheettDay(user pCurrentUser, EnSetrr pESetrr)
        {
            // A new form is built on every call, so invoking this entry twice hands OpenScreen two
            // separate instances. What happens to a second one depends on OpenScreen.
            Global.gMainForm.OpenScreen(new Browse_SpreadSheettDay(pCurrentUser, pESetrr));
        }

        public void Browse_Day(user pCurrentUser, EnSetrr pESetrr)
        {
            Global.gMainForm.OpenScreen(new Browse_Day(pCurrentUser, pESetrr));
        }

        public void Browse_Month(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void Browse_Personal(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion   

        #region Hoghogh

        public void frmAddPersonal(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmDeletePersonal(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion    

        #region Variz_Kosoor_Mokhtalef

        public void frmBorrowCreate(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmBorrowEdit(user pCurrentUser, EnSetrr pESetrr)
        {
        }


        public void frmBorrowDelete(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion   

        #region Tarife

        public void frmUserDefineType(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmRelation(user pCurrentUser, EnSetrr pESetrr)
        {
            // The arguments reach the frmRelation constructor unchanged and in the same order,
            // user first.
            Global.gMainForm.OpenScreen(new frmRelation(pCurrentUser, pESetrr));
        }


        #endregion

        #region Report

        public void frmListPersonal(user pCurrentUser, EnSetrr pESetrr,bool listBimeh,string[] parametersCodeToCheck,string[] valueOfParemetersToCheck)
        {

        }


        public void frmListColumnReport(user pCurrentUser, EnSetrr pESetrr)
        {
            // As above, the new form receives the user and the EnSetrr value and nothing else from
            // this class.
            Global.gMainForm.OpenScreen(new frmListColumnReport(pCurrentUser, pESetrr));
        }



        public void frmPerfPresent(user pCurrentUser, EnSetrr pESetrr)
        {
        }




        public void frmYearMonth(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        #endregion

        #region Parameters

        public void frmTransfor(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        public void Browse_ParameterPersonal(user pCurrentUser, EnSetrr pESetrr)
        {
        }


        public void Browse_ParameterMonth(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion
        #region PardakhtKonandeh

        public void frmPardakhtKonandehHogough(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        public void frmKarfarma(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        #endregion
        #region Parameters

        public void Browse_ParameterDay(user pCurrentUser, EnSetrr pESetrr)
        {
        }


        #endregion

        #region MaliatBime

        public void BrowseRelationMaliatHoghoughRiz(user pCurrentUser, EnSetrr pESetrr)
        {
            // BrowseRelationMaliatHoghoughRiz is opened the same way, with a fresh instance on
            // each call.
            Global.gMainForm.OpenScreen(new BrowseRelationMaliatHoghoughRiz(pCurrentUser, pESetrr));
        }

        public void Browse_ParameterYear(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmListMaliat(user pCurrentUser, EnSetrr pESetrr)
        {


        }

        public void frmListPersonalMaliat(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        public void frmKholashListMaliat(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void Browse_Year(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmTableMaliat(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void Browse_RelationBimehHoghoughRiz(user pCurrentUser, EnSetrr pESetrr)
        {
            // Same pattern as the entry above, for Browse_RelationBimehHoghoughRiz.
            Global.gMainForm.OpenScreen(new Browse_RelationBimehHoghoughRiz(pCurrentUser, pESetrr));
        }
        #endregion

        #region Institution

        /// <summary>
        /// موسسات
        /// </summary>
        /// <param name="pCurrentUser"></param>
        /// <param name="pESetrr"></param>
        public void frmKargah(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        /// <summary>
        /// Runs four identical passes over EnumPPermissions.EnumPPerinstitutions, granting Del,
        /// then Create, then Edit, then View. A name among Col1 to Col20 gets one
        /// SetPermissionsColumn call per pass, so four calls in all, and any other name gets none.
        /// A name listed twice gets its calls twice.
        /// </summary>
        public void frmListBimeh(user pCurrentUser, EnSetrr pESetrr)
        {
            #region تعیین فیلد های که برای کاربر قابل مشاهده می باشد

            // The twenty column names that can be granted. A permission name is acted on only if
            // it rebuilds to one of these.
            string[] cols = { "Col1","Col2"
                            ,"Col3"
                            ,"Col4"
                            ,"Col5"
                            ,"Col6"
                            ,"Col7"
                            ,"Col8"
                            ,"Col9"
                            ,"Col10"
                            ,"Col11"
                            ,"Col12"
                            ,"Col13"
                            ,"Col14"
                              ,"Col15"
                              ,"Col16"
                              ,"Col17"
                              ,"Col18"
                              ,"Col19"
                              ,"Col20"

                            };

            // Each pass walks the whole permission list, so every pass makes the same number of
            // checks whatever the list holds.
            foreach (string str in EnumPPermissions.EnumPPerinstitutions)
            {
                // i is reset for each name. A name that matches no case leaves it at 0, which
                // builds "Col0", a name not in cols, so nothing is granted.
                int i = 0;
                // Maps "ColN" to N for N from 1 to 20. The match is exact and case-sensitive, so
                // "col3" or "Col21" leave i at 0.
                switch (str)
                {
                    case "Col1":
                        i = 1;
                        break;
                    case "Col2":
                        i = 2;
                        break;
                    case "Col3":
                        i = 3;
                        break;
                    case "Col4":
                        i = 4;
                        break;
                    case "Col5":
                        i = 5;
                        break;
                    case "Col6":
                        i = 6;
                        break;
                    case "Col7":
                        i = 7;
                        break;
                    case "Col8":
                        i = 8;
                        break;
                    case "Col9":
                        i = 9;
                        break;
                    case "Col10":
                        i = 10;
                        break;

                    case "Col11":
                        i = 11;
                        break;
                    case "Col12":
                        i = 12;
                        break;
                    case "Col13":
                        i = 13;
                        break;
                    case "Col14":
                        i = 14;
                        break;
                    case "Col15":
                        i = 15;
                        break;
                    case "Col16":
                        i = 16;
                        break;
                    case "Col17":
                        i = 17;
                        break;
                    case "Col18":
                        i = 18;
                        break;
                    case "Col19":
                        i = 19;
                        break;
                    // Col20 is the highest name mapped and matches the last entry of cols.
                    case "Col20":
                        i = 20;
                        break;
                }
                // Scans all twenty names for the one equal to "Col" + i. The names are distinct,
                // so at most one matches.
                foreach(string strP in cols)
                {
                    // This is whole-string equality, so "Col1" matches only Col1 and not Col10 to
                    // Col19. Example: "Col7" sets i to 7, builds "Col7", matches the seventh entry
                    // and triggers one call.
                    if (strP == "Col" + i.ToString())
                    {
                        // The arguments are the user's ID, the EnSetrr value as text, the column
                        // name, the action and true. The form key is the same enum text that
                        // Browse_POSSetting uses as its FormName.
                        DataBaseControlers.usercontroler.SetPermissionsColumn(pCurrentUser.ID, pESetrr.ToString(), strP, "Del", true);
                    }
                        
                }
            }     

            // Second pass, with the same mapping and scan; only the action differs. The passes run
            // one after another, so every Del call completes before the first Create call.
            foreach (string str in EnumPPermissions.EnumPPerinstitutions)
            {
                int i = 0;
                switch (str)
                {
                    case "Col1":
                        i = 1;
                        break;
                    case "Col2":
                        i = 2;
                        break;
                    case "Col3":
                        i = 3;
                        break;
                    case "Col4":
                        i = 4;
                        break;
                    case "Col5":
                        i = 5;
                        break;
                    case "Col6":
                        i = 6;
                        break;
                    case "Col7":
                        i = 7;
                        break;
                    case "Col8":
                        i = 8;
                        break;
                    case "Col9":
                        i = 9;
                        break;
                    case "Col10":
                        i = 10;
                        break;

                    case "Col11":
                        i = 11;
                        break;
                    case "Col12":
                        i = 12;
                        break;
                    case "Col13":
                        i = 13;
                        break;
                    case "Col14":
                        i = 14;
                        break;
                    case "Col15":
                        i = 15;
                        break;
                    case "Col16":
                        i = 16;
                        break;
                    case "Col17":
                        i = 17;
                        break;
                    case "Col18":
                        i = 18;
                        break;
                    case "Col19":
                        i = 19;
                        break;
                    case "Col20":
                        i = 20;
                        break;
                }
                foreach (string strP in cols)
                {
                    if (strP == "Col" + i.ToString())
                    {
                        DataBaseControlers.usercontroler.SetPermissionsColumn(pCurrentUser.ID, pESetrr.ToString(), strP, "Create", true);
                    }

                }
            }     

            // Third pass, identical except that it grants Edit.
            foreach (string str in EnumPPermissions.EnumPPerinstitutions)
            {
                int i = 0;
                switch (str)
                {
                    case "Col1":
                        i = 1;
                        break;
                    case "Col2":
                        i = 2;
                        break;
                    case "Col3":
                        i = 3;
                        break;
                    case "Col4":
                        i = 4;
                        break;
                    case "Col5":
                        i = 5;
                        break;
                    case "Col6":
                        i = 6;
                        break;
                    case "Col7":
                        i = 7;
                        break;
                    case "Col8":
                        i = 8;
                        break;
                    case "Col9":
                        i = 9;
                        break;
                    case "Col10":
                        i = 10;
                        break;

                    case "Col11":
                        i = 11;
                        break;
                    case "Col12":
                        i = 12;
                        break;
                    case "Col13":
                        i = 13;
                        break;
                    case "Col14":
                        i = 14;
                        break;
                    case "Col15":
                        i = 15;
                        break;
                    case "Col16":
                        i = 16;
                        break;
                    case "Col17":
                        i = 17;
                        break;
                    case "Col18":
                        i = 18;
                        break;
                    case "Col19":
                        i = 19;
                        break;
                    case "Col20":
                        i = 20;
                        break;
                }
                foreach (string strP in cols)
                {
                    if (strP == "Col" + i.ToString())
                    {
                        DataBaseControlers.usercontroler.SetPermissionsColumn(pCurrentUser.ID, pESetrr.ToString(), strP, "Edit", true);
                    }

                }
            }     

            // Fourth and last pass, identical except that it grants View.
            foreach (string str in EnumPPermissions.EnumPPerinstitutions)
            {
                int i = 0;
                switch (str)
                {
                    case "Col1":
                        i = 1;
                        break;
                    case "Col2":
                        i = 2;
                        break;
                    case "Col3":
                        i = 3;
                        break;
                    case "Col4":
                        i = 4;
                        break;
                    case "Col5":
                        i = 5;
                        break;
                    case "Col6":
                        i = 6;
                        break;
                    case "Col7":
                        i = 7;
                        break;
                    case "Col8":
                        i = 8;
                        break;
                    case "Col9":
                        i = 9;
                        break;
                    case "Col10":
                        i = 10;
                        break;

                    case "Col11":
                        i = 11;
                        break;
                    case "Col12":
                        i = 12;
                        break;
                    case "Col13":
                        i = 13;
                        break;
                    case "Col14":
                        i = 14;
                        break;
                    case "Col15":
                        i = 15;
                        break;
                    case "Col16":
                        i = 16;
                        break;
                    case "Col17":
                        i = 17;
                        break;
                    case "Col18":
                        i = 18;
                        break;
                    case "Col19":
                        i = 19;
                        break;
                    case "Col20":
                        i = 20;
                        break;
                }
                foreach (string strP in cols)
                {
                    if (strP == "Col" + i.ToString())
                    {
                        DataBaseControlers.usercontroler.SetPermissionsColumn(pCurrentUser.ID, pESetrr.ToString(), strP, "View", true);
                    }

                }
            }     

            #endregion
        }
        /// <summary>
        /// متغیر ها پیش فرض
        /// </summary>
        /// <param name="pCurrentUser"></param>
        /// <param name="pESetrr"></param>
        public void frmParaBimehDefault(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void frmSendParameter(user pCurrentUser, EnSetrr pESetrr)
        {
        }



        public void frmReceiveParameter(user pCurrentUser, EnSetrr pESetrr)
        {
        }


        /// <summary>
        /// Nothing is written unless the dialog returns OK. The user and EnSetrr value go only to
        /// the dialog, not into the saved row.
        /// </summary>
        public void frmSettingSanadHoghough(user pCurrentUser, EnSetrr pESetrr)
        {
            // a payroll-to-accounting voucher setting is entered in its edit dialog and saved on OK
            using (var edit = new frmSettingSanadHoghough_Edit(pCurrentUser, pESetrr))
            {
                // Global.gMainForm owns the modal dialog. Cancel, closing the window or any result
                // other than OK returns at once.
                if (edit.ShowDialog(Global.gMainForm) != DialogResult.OK)
                    return;
                // A new data context is created for each save and disposed when the block ends, so
                // it shares no cached state with any screen's context. The dialog is not yet
                // disposed here, so its properties can still be read.
                using (var db = new LinqDataBaseDataContext())
                {
                    // InsertOnSubmit only queues the row; its seven fields are copied from the
                    // dialog's properties.
                    db.GetTable<settingsanadhoghough>().InsertOnSubmit(new settingsanadhoghough
                    {
                        CodeHoghogh = edit.CodeHoghogh,
                        CodeHesabdari = edit.CodeHesabdari,
                        Bedehkar = edit.Bedehkar,
                        IDLevelAfloat1 = edit.IDLevelAfloat1,
                        IDLevelAfloat2 = edit.IDLevelAfloat2,
                        IDLevelAfloat3 = edit.IDLevelAfloat3,
                        Comment = edit.Comment,
                    });
                    // This writes the queued row. Exceptions are not caught here, so a failed save
                    // leaves the method, and both using blocks still dispose their objects.
                    db.SubmitChanges();
                }
            }
        }
        #endregion
        #region Clear
        public void frmDeleteInfoHoghough(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        public void frmDeleteAllInfoHoghough(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion

        #region Transfor

        public void BrowseTransforDay(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void BrowseTransforMonth(user pCurrentUser, EnSetrr pESetrr)
        {

        }

        public void BrowseTransforPersonal(user pCurrentUser, EnSetrr pESetrr)
        {
        }

        public void BrowseTransforYear(user pCurrentUser, EnSetrr pESetrr)
        {
        }
        #endregion



        #region CheckEnSetrr
        private bool CheckEnSetrr(ref user pUser , EnSetrr pEnSetrr)
        {


            
            return true;
        }


        private bool CheckESetrrAdmin(ref user pUser, EnSetrr pEnSetrr)
        {



            return true;
        }
        #endregion

        internal void Group(user CurrentUsers, EnSetrr ESetrr)
        {

        }



        public void Browse_RelationPersonalHesab(user pCurrentUser, EnSetrr pESetrr)
        {
            // Opens Browse_RelationPersonalHesab the same way as the other screen entries,
            // building a new instance from the user and the EnSetrr value.
            Global.gMainForm.OpenScreen(new Browse_RelationPersonalHesab(pCurrentUser, pESetrr));
        }
    }
}
