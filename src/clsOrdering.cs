/*
 * Handles porsant patterns, each a named record with rule rows linked through PatternID, and
 * offers stubs for order, visitor and parcel operations. Adding and editing use an InputBox for
 * the name and frmAddEditPorsantPatternDetail for a rule. Both dialogs share one Amin8BindingList
 * with the caller. Add, edit and delete each open their own LinqDataBaseDataContext, queue their
 * changes and write them in a single SubmitChanges. ListPorsantPattern opens
 * Browse_PorsantPattern, either as a screen in the main form or as a modal picker that returns its
 * selection list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Runtime.CompilerServices;

namespace Elsanex
{
    public class clsOrdering
    {
        #region Ordering private methods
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

        /// <summary>A new pattern: its name, then its first rule; saved under the next code. False when either is
        /// left.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddPorsantPattern(user pCurrentUsers)
        {
            // The VB InputBox returns an empty string on Cancel, so cancelling and a blank name
            // both return false before any database access.
            string name = Microsoft.VisualBasic.Interaction.InputBox("نام الگوی پورسانت", "الگوی پورسانت", "");
            if (string.IsNullOrWhiteSpace(name))
                return false;
            // The list starts empty. The rule dialog works on this same instance, and whatever it
            // holds afterwards is inserted below.
            var details = new Amin8BindingList<ViewPorsantDetail>();
            if (!ShowPorsantPatternDetail(pCurrentUsers, details))
                return false;
            using (var db = new LinqDataBaseDataContext())
            {
                var patterns = db.GetTable<ViewPorsantPattern>();
                // Max over int? gives null on an empty table, so the first pattern gets ID 1 and
                // Code 1. With a highest ID of 7 and a highest Code of 12, the new pattern gets 8
                // and 13. The two values are computed separately and can differ.
                var pattern = new ViewPorsantPattern
                {
                    ID = (patterns.Max(p => (int?)p.ID) ?? 0) + 1,
                    Code = (patterns.Max(p => (int?)p.Code) ?? 0) + 1,
                    Name = name.Trim()
                };
                patterns.InsertOnSubmit(pattern);
                // pattern.ID is already known from the Max above, so the rules can be linked
                // before anything is submitted.
                foreach (ViewPorsantDetail detail in details)
                    detail.PatternID = pattern.ID;
                db.GetTable<ViewPorsantDetail>().InsertAllOnSubmit(details);
                // One SubmitChanges writes the pattern and all its rules together.
                db.SubmitChanges();
            }
            return true;
        }

        /// <summary>The pattern's name, then a further rule of it (its rules are kept as they are when the rule is
        /// left). False when the name is left or the pattern is gone.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EditPorsantPattern(user pCurrentUsers , int ID =0)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The default ID 0 looks up a row with ID 0. A missing pattern returns false
                // without showing any dialog.
                var pattern = db.GetTable<ViewPorsantPattern>().SingleOrDefault(p => p.ID == ID);
                if (pattern == null)
                    return false;
                // The current name is offered as the default. Cancelling returns false, and the
                // context is disposed without submitting.
                string name = Microsoft.VisualBasic.Interaction.InputBox("نام الگوی پورسانت", "الگوی پورسانت", pattern.Name);
                if (string.IsNullOrWhiteSpace(name))
                    return false;
                pattern.Name = name.Trim();
                // Only the rules already linked to this pattern are loaded, so count is their
                // number before the dialog runs.
                var details = new Amin8BindingList<ViewPorsantDetail>(db.GetTable<ViewPorsantDetail>().Where(d => d.PatternID == ID).ToList());
                int count = details.Count;
                if (ShowPorsantPatternDetail(pCurrentUsers, details))
                {
                    // The added rule is read just past the loaded ones. For a pattern with 3
                    // rules, count is 3 and details[3] is taken and linked to this ID.
                    details[count].PatternID = ID;
                    db.GetTable<ViewPorsantDetail>().InsertOnSubmit(details[count]);
                }
                // This runs whether or not a rule was added, so the new name is saved even when
                // the rule dialog is left.
                db.SubmitChanges();
            }
            return true;
        }

        /// <summary>A rule added to the pattern's rules through the rule's dialog; false when it is left.</summary>
        bool ShowPorsantPatternDetail(user pCurrentUsers, Amin8BindingList<ViewPorsantDetail> details)
        {
            // The dialog always opens in Add state with EnSetrr.Add on the caller's list. The
            // using block disposes it once ShowDialog returns.
            using (var frm = new frmAddEditPorsantPatternDetail("جزء الگوی پورسانت", FormState.Add, pCurrentUsers, EnSetrr.Add, details))
                return frm.ShowDialog() == DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool DeletePorsantPattern(user CurrentUsers , int ID , string Name)
        {
            // Declining the confirmation returns false before any database access.
            if (!Messages.AminMessages.ShowOkCancelMessage("الگوی پورسانت " + Name + " حذف شود؟"))
                return false;
            using (var db = new LinqDataBaseDataContext())
            {
                // The pattern's rules and the pattern row are queued together and removed in the
                // same SubmitChanges.
                db.GetTable<ViewPorsantDetail>().DeleteAllOnSubmit(db.GetTable<ViewPorsantDetail>().Where(d => d.PatternID == ID));
                db.GetTable<ViewPorsantPattern>().DeleteAllOnSubmit(db.GetTable<ViewPorsantPattern>().Where(p => p.ID == ID));
                db.SubmitChanges();
            }
            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ViewPorsantPattern> ListPorsantPattern(user pCurrentUsers, int? Code = null, FormState FState = FormState.Show, List<ViewPorsantPattern> LstFormSelected = null)
        {
            // The browse form is built the same way for both branches. Only the way it is shown
            // differs.
            var frm = new Browse_PorsantPattern(EnSetrr.Browse, pCurrentUsers, FState);
            if (FState == FormState.Show)
            {
                // In Show mode the form opens as a screen in the main window and the method
                // returns null at once, so the caller gets no selection.
                Global.gMainForm.OpenScreen(frm);
                return null;
            }
            // In other modes the picker starts from the caller's list, or from an empty one when
            // null is passed. Its list is returned after the modal dialog closes, whatever
            // DialogResult it closed with.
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
