/*
 * Reads and writes balance settings and prices using one short-lived LinqDataBaseDataContext per
 * call. Each method catches exceptions from its queries and reports them via ErrMsg. Failure is
 * signalled by a return value of 1, an empty list or a plain return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KarinWirelessAPI;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class clsBalance
    {
        internal int AddEditDeleteBalance(EnSetrr pESetrr, user pCurrentUsers)
        {
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            {
                try
                {
                    // The role is passed as its int value, together with the user ID and empty
                    // strings. The method returns 0 on success and 1 on failure.
                    db.AddOrEditOrDeleteBalanceSetting((int)pESetrr, "", "", pCurrentUsers.ID, "");
                    return 0;
                }
                catch (Exception ex)
                {

                    ex.ErrMsg();
                    return 1;
                }
            }
        }
        internal List<clsViewBalanceSetting> SelectBalance(int ID, EnSetrr ESetrr, user pCurrentUsers)
        {
            List<clsViewBalanceSetting> lst = new List<clsViewBalanceSetting>();
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            {
                try
                {
                    // Returns every row of the view. On failure the empty list below is returned,
                    // never null.
                    return db.clsViewBalanceSettings.ToList();

                }
                catch (Exception ex)
                {
                    ex.ErrMsg();
                    return lst;
                }
            }
        }

        internal int SyncPriceToBalance(EnSetrr pESetrr, user pCurrentUsers,ref Karin karin)
        {
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            {
                try
                {
                    // Clearing first means a successful run leaves exactly five entries. An
                    // exception mid-loop leaves only the entries added before it.
                    karin.PriceList.Clear();
                    for (int i = 0; i < 5; i++)
                    {
                        // Cash numbers 1 to 5 are queried in turn, and only the first row of each
                        // is used.
                        var Price = db.GetPrice(CashNumber: i + 1).FirstOrDefault();
                        if (Price == null)
                        {
                            // A missing row becomes a new clsGetPrice, and every null field then
                            // maps to 0 below.
                            Price = new clsGetPrice();
                        }
                        karin.PriceList.Add(new Prices()
                        {
                            LandingPrice = Price.LandingPrice != null ? Convert.ToInt64(Price.LandingPrice) : 0,
                            RetailPrice = Price.cRetailPrice != null ? Convert.ToInt64(Price.cRetailPrice) : 0,
                            RowNumber = Price.cRowNumber != null ? Convert.ToInt32(Price.cRowNumber) : 0,
                            ScaleItemNo = Price.cScaleItemNo != null ? Convert.ToInt32(Price.cScaleItemNo) : 0,
                            UnitPrice = Price.UnitPrice != null ? Convert.ToInt64(Price.UnitPrice) : 0
                        });
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    ex.ErrMsg();
                    return 1;
                }
            }
        }
        internal void GetFactorFromBalance(EnSetrr pESetrr, user pCurrentUsers, ref Karin karin)
        {
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
            {
                try
                {

                }
                catch (Exception ex)
                {
                    ex.ErrMsg();
                    return;
                }
            }
        }
    }
}
