/*
 * Collects internal helper methods on one class. reportTakh14, GarHes1, GarHes2 and ShowListIP
 * each take an EnSetrr setting and the current user. SelectTel writes its results back through ref
 * parameters, and kartHesab takes an account code with optional filters. The class declares no
 * fields, so the methods share no state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class;
using DataBaseControlers.Class.F_C;
using Microsoft.Office.Interop.Excel;
using Utilities;
using Elsanex;
using Excel = Microsoft.Office.Interop.Excel;
using DataBaseControlers.Class._Menu___Modiriyati;
using DataBaseControlers.Class._1.D._2___Gozareshat;
using DataBaseControlers.Class._30var;
using DataBaseControlers.Class._25var._1._2_Gozaresh;
using DataBaseControlers.Class.R_Reports;
using Elsanex.Menu__Modiriyati;

namespace Elsanex
{
    class clsDravirix8
    {
        #region reportTakh14
        internal void reportTakh14(
            EnSetrr pESetrr,
            user pCurrentUsers)
        {



        }
        #endregion reportTakh14

        /// <summary>
        /// Every parameter after the user is passed by ref, so callers must supply assignable
        /// variables, and any values written here replace the caller's values.
        /// </summary>
        internal void SelectTel(
            user pCurrentUsers,
            ref long codeHesab,
            ref int recindex,
            ref string name,
            ref string mobile1,
            ref string mobile2,
            ref string mobile3)
        {}
        //گزارشات_ارسال_پیامک(25var._2.2.10)

        internal void reportSendSms()
        { }

        #region کارت_حساب
        /// <summary>
        /// Only codeHesab is required. ESetrr defaults to the کارت_حساب member, both date bounds
        /// and ListCodeHesab default to null, and WithOutSanadEf defaults to false.
        /// </summary>
        internal void kartHesab
            (
            long codeHesab,
            EnSetrr ESetrr = EnSetrr.کارت_حساب,
            string AzTarikh = null,
            string TaTarikh = null,
            List<decimal> ListCodeHesab = null,
            bool WithOutSanadEf = false
            )
        { }
        #endregion

        #region گردش_حساب
        internal void GarHes1(
            EnSetrr pESetrr,
            user pCurrentUsers)
        {
        }



        #endregion گردش_حساب2

        internal void GarHes2(
            EnSetrr pESetrr,
            user pCurrentUsers)
        { }

        internal void ShowListIP(
            EnSetrr pESetrr,
            user pCurrentUsers)
        { }
    }
}
