/*
 * Groups factor checks, copy routines, XML read and write, printing and report entry points on one
 * class. clsFact has no fields, so its methods share no state and need no call order; each works
 * only from the DstFactor tables, rows, settings values and users passed in. None of the method
 * bodies reads its arguments. Methods returning bool give true, int methods give 0, and methods
 * returning a table, row collection or list give null. ChekAndSetPriceKalaSet gives a null bool?,
 * and void methods return at once. Every method is marked MethodImplOptions.NoInlining, so the JIT
 * keeps each one as its own call frame.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Janus.Windows.GridEX;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Utilities;
using System.Xml.Serialization;
using DataBaseControlers;




namespace Elsanex
{
    /// <summary>
    /// Has no constructor logic and no fields, so a new instance per call behaves the same as a
    /// shared one.
    /// </summary>
    class clsFact
    {



        /// <summary>
        /// Returns at once, so nothing is printed and neither dstFactor nor objChangeSaveFactor is
        /// touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void printRsidBon(EnSetrr ESetrr, user CurrentUsers, DstFactor dstFactor, clsChangeSave objChangeSaveFactor)
        {
        }

 



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SelectFactor(out List<ViewSpeedFactor> ListViewSpeedFactor, string StartDate, string EndDate, int TitleCode, user pCurrentUser)
        {
            // C# requires an out parameter to be assigned before return. It is set to null while
            // the method still reports true, so callers must null-check the list before reading
            // it.
            ListViewSpeedFactor = null;
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckExistKala(DstFactor.BFactorDataTable BFactor, int curRowFactor, bool OnlyEscape)
        {
        }


        #region  delete


        /// <summary>
        /// Gives true for any pair of old and new codes, including equal codes or zero, so a caller
        /// that stops on false never stops here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTarafFactorCheck(bool esl_r, long oldCode_kf, long code_kf, int san_no)
        {
            return true;
        }

        /// <summary>
        /// Gives 0 for every serial string, including null or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTedadSerial(string serialKala)
        {
            return 0;
        }

        /// <summary>
        /// Gives true whatever the counts are. For example, TedadSerial 0 against Tedad 5 still
        /// passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckSerialTedad(stTitle _Title, int TedadSerial, double Tedad)
        {
            return true;
        }


        /// <summary>
        /// The optional radif_ch, d_p and doreh default to -1, "" and -1. The result is 0 whether
        /// or not they are supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int chekforDelFac(string Title, int san_no, decimal code_kf, int radif_ch = -1, string d_p = "", int doreh = -1)
        {
            return 0;
        }


        /// <summary>
        /// Gives true for any title and san_no.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool chekAghsatforDelFac(string Title, int san_no)
        {
            return true;
        }

        #endregion

        #region Change_kf

        /// <summary>
        /// Gives 0 for every san_no and barg. ShowMessage has no effect, so no message is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ChekChange_kh_for(int san_no, int barg, bool ShowMessage)
        {
            return 0;
        }



        #endregion

        #region Takhfif


        /// <summary>
        /// SumMablagh and SumTakh are passed by ref but never assigned, so the caller gets back
        /// what it sent. For example, 1200 and 100 stay 1200 and 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMaxTakhHesab(int HesabTtakhType, double Hesabtakhfif, DstFactor.BFactorDataTable dtFactorBody, ref double SumMablagh, ref double SumTakh)
        {
            return true;
        }


        /// <summary>
        /// Gives true for any row and column name, so no discount value on dr is rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifKala(DstFactor.BFactorDataTable temp, DstFactor.BFactorRow dr, double _dars_takkh, DstFactor.HFactorRow _Hesab, stTitle _Title, string ColumnName)
        {
            return true;
        }

        /// <summary>
        /// Gives true for any sums and rates. For example, a sum_takkh larger than sum_pric3 still
        /// passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifHesab_HesabFactor(DataTable temp, DstFactor.HFactorRow hesabST, double sum_pric3, double sum_takkh, double dars_2, long takh2, bool showMessage)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifKalaNadarad_HesabFactor(DstFactor.BFactorDataTable temp, DstFactor.HFactorRow hesabST, bool showMessage)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifKalaMax_HesabFactor(DstFactor.BFactorDataTable temp, DstFactor.HFactorRow hesabST, double sum_pric3, double sum_takkh, double dars_2, stTitle _Title, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// The body table and header row are not read, and the result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifHesab(DstFactor.BFactorDataTable temp, DstFactor.HFactorRow _Hesab)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfif(DstFactor.BFactorDataTable temp, DstFactor.BFactorRow dr, double _dars_takkh, DstFactor.HFactorRow _Hesab, stTitle _Title, string ColumnName)
        {
            return true;
        }


        /// <summary>
        /// Gives null, not the temp table passed in. A caller that uses the return value in place
        /// of temp will hold null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DstFactor.BFactorDataTable ChekTakhMaxKala(DstFactor.BFactorDataTable temp, double takh2, double sum_pric3, bool CheckFix, stTitle _Title)
        {
            return null;
        }

        #endregion



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekGhanoni(int san_no)
        {
            return true;
        }





        /// <summary>
        /// Gives null rather than an empty collection. A foreach over the result throws
        /// NullReferenceException, so callers must test for null first. The three optional flags
        /// make no difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumerableRowCollection<DstFactor.BFactorRow> HasKalaTakh(DstFactor.BFactorDataTable temp, bool CheckHasTakh = true, bool CheckTakhfif = true, bool HasTakh = false)
        {
            return null;
        }

        /// <summary>
        /// Gives true, so editing is allowed for any table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekEditNotTakhKala(DstFactor.BFactorDataTable temp)
        {
            return true;
        }

        /// <summary>
        /// Leaves temp unchanged for either value of CheckHasTakh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetEditNotTakhKala(DstFactor.BFactorDataTable temp, bool CheckHasTakh = true)
        {
        }




        /// <summary>
        /// Gives true whatever the row count, including an empty table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTedadKalaFactor(stTitle _Title, DstFactor.BFactorDataTable temp, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// Gives true even when rows have a price of zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckPriceZero(DstFactor.BFactorDataTable temp, bool showMessage)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckSaveFromHesabFactor(DstFactor.HFactorRow _Factor, stTitle _Title, bool esl_r, stHelpMe _HelpMe, DstFactor dstFactor, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// _HelpMe is passed by ref but not reassigned, so the caller keeps the value it sent.
        /// dstFactor is not altered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CopyFactor(user LUser, EnSetrr LSetrr, DstFactor dstFactor, stTitle _Title, ref stHelpMe _HelpMe)
        {
            return true;
        }


        /// <summary>
        /// Returns without adding rows to dstFactor or reading lstfact and lstTozih. SetParent has
        /// no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyBody(DstFactor dstFactor, stTitle _Title, stHelpMe _HelpMe, title Title, decimal shh_f, int ted_kala_, List<factor> lstfact, List<tozih> lstTozih, bool SetParent)
        {

        }

        /// <summary>
        /// code_kfMasraf and anbar1Masraf are passed by ref but not assigned, so the caller's
        /// values survive unchanged. The result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekMasrafTitle(user CurrentUser, stHelpMe _HelpMe, stTitle _Title, stTitle m_Title, EnTypeUseNFactor TypeUse, bool Edit, ref long code_kfMasraf, ref int anbar1Masraf, int AutoTolidCode)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekOldRadifiLevel(DstFactor.BFactorDataTable temp, stTitle _Title)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekRadifiLevelAFloat(DataTable temp)
        {
            return true;
        }


        /// <summary>
        /// Gives 0 for any mode and sanadTasviyeh. factor and KH_For default to 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ChekSnadTasvieh(int mode, int sanadTasviyeh, string Ssett, int factor = 0, int KH_For = 0)
        {
            return 0;
        }


        /// <summary>
        /// Gives true even for a null or empty FactorAvamel list, because the list is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekAVamel(List<ViewFactorAvamel> FactorAvamel, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// The three ViewLevelAfloat arguments and TaTarikh are not read, and the result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekLastPrice(DstFactor.BFactorRow dr, int _bargg_, string _ssett_, ViewLevelAfloat vLevelAfloat1, ViewLevelAfloat vLevelAfloat2, ViewLevelAfloat vLevelAfloat3, bool OnlyEscape, string TaTarikh)
        {
            return true;
        }


        /// <summary>
        /// Takes no lock and reports true, so callers proceed as if the dependency were locked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LockFactorDependency(user CurrentUser, int Title_Code, int factor, int san_no, int sh_ttl, bool ShowMessage)
        {
            return true;
        }

        /// <summary>
        /// Returns without removing any header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteHeaderTemporary(int kh_for, int factor)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ChekHesabCodes()
        {
            return true;

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool checkKalaOlgo(bool CheckHesab, DstFactor.BFactorDataTable temp, int codeAnbar, string nameAnbar, bool showMessage)
        {
            return true;

        }

        /// <summary>
        /// Gives true, so a serial repeated across rows is not reported as a duplicate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckDuplicateSerial(DstFactor.BFactorDataTable temp, DstFactor.BFactorRow CurrenrRow, int codekala, string Seriall, EnVo_Kh vo_kh)
        {
            return true;
        }


        /// <summary>
        /// new bool?() has no value, so HasValue is false. A caller testing result == true gets
        /// false, and testing result == false also gets false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool? ChekAndSetPriceKalaSet(DstFactor.BFactorDataTable tempKala, DstFactor.BFactorDataTable tempSub, string CallN_factor, int Callmm, byte CallTypeGotr, string N_factor, int mm, byte TypeGotr)
        {
            return new bool?();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckFreeSerial(DstFactor.BFactorDataTable temp, bool showMessage)
        {
            return true;

        }



        /// <summary>
        /// Leaves temp and FactorAvamel as passed; no commission values are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChekAndSetPorsantAvamel(DstFactor.BFactorDataTable temp, List<ViewFactorAvamel> FactorAvamel, stTitle _Title, stFactor _Factor)
        {

        }

        /// <summary>
        /// dstFactor is left as passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearMultiCodePrice(DstFactor dstFactor)
        {
        }


        #region  ws


        /// <summary>
        /// Writes no XML, and neither dstFactor nor _Factor is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteFactorXML(DstFactor dstFactor, stTitle _Title, DstFactor.HFactorRow _Factor, bool esl_r)
        {
        }




        /// <summary>
        /// Reads no XML, so dstFactor keeps whatever rows it already held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadFactorXML(DstFactor dstFactor, int kh_for, int factor, bool elsah)
        {

        }

        #endregion



        /// <summary>
        /// Gives true for any code_ser and factor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckPointOnline(int code_ser, int factor)
        {
            return true;
        }

        /// <summary>
        /// CurrentUsers and _HelpMe are ref parameters that are never assigned. showMess defaults
        /// to true but has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTitileSettrr(EnCheckSetrr ChekType, ref user CurrentUsers, int Title_Code, ref stHelpMe _HelpMe, bool showMess = true)
        {
            return true;
        }

        /// <summary>
        /// Gives true for any totals. For example, takh2 of 500 against sum_pric of 100 still
        /// passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckTakhfifat(stTitle _Title, DstFactor.HFactorRow _Factor, DstFactor dstFactor, long sumTakhRadifi, long takh2, double dars_2, long sum_pric, bool showMessage)
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckControlLevel(int san_no)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckAutoTolid(stTitle _Title)
        {
            return true;
        }

        /// <summary>
        /// internal limits callers to this assembly. The result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckForSabtFactor(stTitle _Title)
        {
            return true;
        }


        /// <summary>
        /// OldEvent_ID is not compared with anything, so a changed factor is reported as unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckChangeFactor(int kh_for, int factor, long OldEvent_ID, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// Both chekAnbarRadifi and chekAnbarRadifi2 give true for any table, so choosing between
        /// them changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool chekAnbarRadifi(DstFactor.BFactorDataTable bFactorDataTable, bool ShowMessage)
        {

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool chekAnbarRadifi2(DstFactor.BFactorDataTable bFactorDataTable, bool ShowMessage)
        {

            return true;
        }




        #region Amarr

        /// <summary>
        /// static, so it is called on the class without an instance. It returns at once and
        /// produces no report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void reportAmarFactor(user CurrentUser, EnSetrr ESetrr)
        {
        }

        #endregion

        /// <summary>
        /// Gives true for every ttol value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckParentTitle(int kh_for, int factor, int sh_ttl, EnTolidMasraf ttol)
        {
            return true;
        }

        #region Aghsat delete

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckTarafFactorAghsat(bool esl_r, long oldCode_kf, long code_kf, int san_no)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Gives true, so edits and deletes on the table pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ChekEditDeleteSafe(DstFactor.BFactorDataTable bFactorDataTable)
        {
            return true;
        }

        /// <summary>
        /// CheckZaribSub and CheckTedadSub both give true, whatever sum_ted and hazinehTajzeyeh
        /// are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckZaribSub(DstFactor dstCallFactor, DstFactor dstFactor, string N_factor, byte TypeGotr, int mm, double sum_ted, bool showMessage, double hazinehTajzeyeh)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckTedadSub(DstFactor dstCallFactor, DstFactor dstFactor, string N_factor, byte TypeGotr, int mm, double sum_ted, bool showMessage, double hazinehTajzeyeh)
        {
            return true;
        }

        /// <summary>
        /// Gives null, not an empty list, so reading Count or iterating the result throws unless
        /// the caller checks for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> CheckFactorSendToGovTax(decimal kh_for, decimal factor)
        {
            return null;
        }
    }
}
