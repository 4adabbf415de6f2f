/*
 * Implements edit, add and delete for store records in a partial class that also supplies the
 * current row in dtWork, the data context and the grid reload. Edit and Add record who changed or
 * created the row through a SET fragment passed with the row's Code, then run ProcessTransaction
 * and reload the grid when its Tag is null. Edit first asks for a code when certain sales exist.
 * DoDelete clears references to an Anbar-type store before deleting it.
 */
using System;
using System.Linq;
using Facets;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using UserControls;


namespace Elsanex
{
    public partial class clsStore
    {

        public bool Edit()
        {

            store s = new store();

             s = objFennotroDB.store.First(w => w.Code == (int)dtWork.Rows[0]["Code"]);
             if (s == null)
             {
                 UserMessages.ShowErrorMessage("محدودیت های رفتاری ");
                 return false;
             }



                #region آخرین فروش 

                // True when the Anbar-type store with Code 2 has any sale linked to this store;
                // only then is a code asked for.
                bool n = objFennotroDB.store.Any
                    (a => a.Type == (int)EnStorr.Anbar &&
                    a.FactFoSaleh.Any(b => b.StoreCode == (int)dtWork.Rows[0]["Code"]) && a.Code == 2);
                
                
                if (n)
                {
                    bool askAgain = true;
                    // Shows a fresh dialog until barc matches the expected code. A wrong code
                    // repeats the prompt, while cancelling ends the edit and returns false with
                    // nothing saved.
                    while (askAgain)
                    {
                        askAgain = false;

                        using (frmGetBarCode frm = new frmGetBarCode(CurrentUser, ESetrr))
                        {

                            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {

                                if (barc != "19699")
                                {
                                    UserMessages.ShowErrorMessage("بار کد اشتباه است");
                                    askAgain = true;
                                }
                            }



                            else
                            {
                                UserMessages.ShowInfoMessage("خروج از ویرایش انبار");
                                return false;
                            }

                        }
                    }


                }
                #endregion

                #region ایجاد

                #endregion

                #region اجرای محدودیت های رفتاری

                // A SET-style fragment with the current user and SQL Server's getdate(), passed
                // with the row's Code to store.Code.
                string q1 = " ChangedBy= " + CurrentUser.User_ID + " " + ",ChangedDate=getdate()";
                objFennotroDB.store.Code((int)dtWork.Rows[0]["Code"], q1);
                
                objFennotroDB.ProcessTransaction();
                // The grid is reloaded only when its Tag is null.
                if (dataGridViewX1.Tag == null)
                {
                    Store_Load(null, EventArgs.Empty);
                }
                #endregion

                return true;
        
        }

        public bool Add()
        {

            #region ایجاد

            #endregion

            #region اجرای محدودیت های رفتاری

            // Add stamps both the created and the changed user and date.
            string q1 = " CreatedBy= " + CurrentUser.User_ID + ",CreatedDate=getdate()" + ",ChangedBy= " + CurrentUser.User_ID + ",ChangedDate=getdate()";
            objFennotroDB.store.Code((int)dtWork.Rows[0]["Code"], q1);
            
            objFennotroDB.ProcessTransaction();
            if (dataGridViewX1.Tag == null)
            {
                Store_Load(null, EventArgs.Empty);
            }
            #endregion

            return true;
        
        }


        public bool DoDelete(int codeStore, string nameStore)
        {
            

                #region اجرای محدودیت های رفتاری


                store s = new store();
                s = objFennotroDB.store.First(w => w.Code == codeStore);

                #region انبار

                // A store with AnbardariAddam set is refused. Otherwise, items and users that
                // point at it get StoreCode 0 before the store is deleted. Stores of other types
                // are deleted without these updates.
                if (s.Type == (int)EnStorr.Anbar)
                {
                    if (s.AnbardariAddam)
                    {
                        UserMessages.ShowErrorMessage("در این انبار سند حذفی امکانپذیر نمی باشد.");
                        return false;
                    }

                    #region آیتم دستکاری

                    // This raw SQL runs before DeleteOnSubmit and ProcessTransaction, so the
                    // references are cleared first.
                    string q = @"UPDATE item set StoreCode=0 where StoreCode=" + codeStore;
                    objFennotroDB.ExecuteCommand(q);

                    #endregion

                    #region کاربر دستکاری


                    q = @"UPDATE [user] set StoreCode=0 where StoreCode=" + codeStore;
                    objFennotroDB.ExecuteCommand(q);

                    #endregion
                }
                #endregion
                #endregion

                objFennotroDB.store.DeleteOnSubmit(s);
                objFennotroDB.ProcessTransaction();
                UserMessages.ShowInfoMessage("به محض حذف انبار نام انبار حذفی از گزارش خروجی حذف خواهد شد");
                if (dataGridViewX1.Tag == null)
                {
                    Store_Load(null, EventArgs.Empty);
                }


            return true;
        
        }






    }
}
