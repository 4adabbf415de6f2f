using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Runtime.CompilerServices;

namespace Elsanex
{
    /// <summary>
    /// Every member carries NoInlining, so the JIT keeps each one as its own call frame and it
    /// shows by name in stack traces.
    /// </summary>
    public class clsOrdering
    {
        #region Ordering private methods
        /// <summary>
        /// When called with only the set and user, StatusApproved takes EnStatusApproved.سفارش_جدید
        /// and showGet is true; GetOrders below uses the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveOrders(EnSetrr ESetrr , user CurrentUsers , EnStatusApproved StatusApproved = EnStatusApproved.سفارش_جدید , Boolean showGet = true  )
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetOrders(EnSetrr ESetrr , user CurrentUsers ,  EnStatusApproved StatusApproved = EnStatusApproved.سفارش_جدید , Boolean showGet = true )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveSanadSaleAssistant(EnSetrr ESetrr , user CurrentUsers )
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveCheckSaleAssistant(EnSetrr ESetrr, user CurrentUsers)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SaveNaghdiSaleAssistant(EnSetrr ESetrr, user CurrentUsers)
        {
        }

        #endregion

        #region "SaveChangeStatus"
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SettingOrders(user pCurrentUser , EnSetrr pESetrr)
        {
        }
        #endregion

        #region "Porsant Pattern Methods"

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddPorsantPattern(user pCurrentUsers)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EditPorsantPattern(user pCurrentUsers , int ID =0)
        {
            return true;
        }

        /// <summary>
        /// DeletePorsantPattern and DeleteVisitor take both ID and Name with no defaults, so every
        /// caller must supply both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeletePorsantPattern(user CurrentUsers , int ID , string Name)
        {
            return true;
        }



        /// <summary>
        /// A bare call passes no Code, FormState.Show and no preselected rows, because Code and
        /// LstFormSelected default to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ViewPorsantPattern> ListPorsantPattern(user pCurrentUsers, int? Code = null, FormState FState = FormState.Show, List<ViewPorsantPattern> LstFormSelected = null)
        {
            var frm = new Browse_PorsantPattern(EnSetrr.Browse, pCurrentUsers, FState);
            if (FState == FormState.Show)
            {
                Global.gMainForm.OpenScreen(frm);
                return null;
            }
            frm.LstSelected = LstFormSelected ?? new List<ViewPorsantPattern>();
            frm.ShowDialog();
            return frm.LstSelected;
        }
        #endregion

        #region "Visitor Methods"
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool AddPorsantVisitor(user pCurrentUsers)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool EditPorsantVisitor(user pCurrentUsers , int ID =0)
        {
            return true;
        }

        /// <summary>
        /// Same default shape as ListPorsantPattern: ID is null and FState is FormState.Show unless
        /// the caller passes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ViewVisitor> ListPorsantVisitor(user pCurrentUsers, int? ID = null, FormState FState = FormState.Show)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeleteVisitor(user CurrentUsers, int ID, string Name)
        {
            return true;
        }

        #endregion

        #region AccoutingParcel

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFactorParcel(user LUser)
        {
            

        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSanadParcel(user LUser)
        {
            
        }
        #region Parcel Reports
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportDeliveredFactorsToParcel(EnSetrr item, user user)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportConfirmedParcelFactors(EnSetrr item, user user)
        {
            
        }
        #endregion
    }
}
