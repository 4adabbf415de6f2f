/*
 * Adds a new ssharh record after a permission check and a dialog, and reports whether the insert
 * was committed. The text entered in the dialog is first checked for a duplicate with the same
 * T_CC category. A new text is then inserted inside a transaction, with retries on failure. An
 * event is opened before the insert and closed with its final status afterwards.
 */
namespace Elsanex
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DataBaseControlers;
    using Utilities;

    public partial class clsPublicFunction
    {
        public class clsSsharh
        {
            /// <summary>
            /// Returns true only when the insert commits. A failed permission check, a cancelled
            /// dialog, empty text, a duplicate, an event id of -1 or exhausted retries all leave it
            /// false.
            /// </summary>
            public bool AddSsharh(DataBaseControlers.user CurrentUsers, Utilities.Enssharh Essharh, Utilities.EnSetrr ESetrr = EnSetrr.None)
            {
                bool flag = false;
                Common common = new Common();
                if (!common.notNamayeshi_isPermission(CurrentUsers, Utilities.EnCheckNamayeshi.AddKol, true, false))
                {
                    return flag;
                }
                // The dialog's header is set from the ESetrr value, so callers passing
                // EnSetrr.None get the header GetNameESetrr gives for None.
                frmGet_SelectSharh form = new frmGet_SelectSharh(Utilities.FormState.New, ESetrr, CurrentUsers, Essharh);
                form.groupBox1.TextHeader = clsUTSanad.GetNameESetrr(ESetrr);
                form.ShowDialog();
                DialogResult result = form.DialogResult;
                // Both values are read before Dispose, because the form's controls are not used
                // after it is disposed.
                string title = form.comTitle.Text.Trim();
                string sharh = form.txtSharh.Text.Trim();
                form.Dispose();
                clsDBSSharh dbSharh = new clsDBSSharh();
                if (result == DialogResult.OK)
                {
                    if (sharh != "")
                    {
                        DataTable table = new DataTable();
                        SqlParameter[] parameters = new SqlParameter[]
                        {
                            new SqlParameter("@sshhr", sharh),
                            new SqlParameter("@tcc", Essharh.ToString())
                        };
                        // T_CC is trimmed in SQL so that stored values with extra spaces still
                        // match the enum name in @tcc.
                        clsDAL._Select(ref table, "select * from ssharh Where sshhr = @sshhr and ltrim(rtrim(T_CC))=@tcc", false, true, null, null, true, EnAdapterfillMode.Fill, parameters);
                        if (table.Rows.Count > 0)
                        {
                            new clsShowMessage().WaitForKey("خطا در ایجاد شرح جدید", "این شرح قبلا ایجاد شده است");
                        }
                        else
                        {
                            long eventId = -1L;
                            int tryCount = 1;
                            ErrorTypes errorType = ErrorTypes.NoError;
                            // An id of -1 means no event was created; the insert is skipped with
                            // no message and false is returned.
                            eventId = clsDAL.GetEvent(EventTypes.InsertSharh, clsPublicVariable.ActiveUser.ID, true, "");
                            new clsTransaction();
                            if (eventId != -1L)
                            {
                                while (true)
                                {
                                    try
                                    {
                                        // Set to Error before each attempt, so any exception
                                        // leaves the event marked failed unless a later attempt
                                        // succeeds.
                                        errorType = ErrorTypes.Error;
                                        clsDAL._BeginTransaction(false, true, IsolationLevel.ReadCommitted, null);
                                        decimal code = 0M;
                                        // Only Coded entries get a generated code, read inside the
                                        // same transaction as the insert; other kinds store 0.
                                        if (Essharh == Enssharh.Coded)
                                        {
                                            code = dbSharh.GetMaxCode(Enssharh.Coded, true);
                                        }
                                        dbSharh.Insert(sharh, code, Essharh, 0L, clsPublicUtilityVariable.point, eventId, 1, title);
                                        clsDAL._CommitTransaction(false, true);
                                        errorType = ErrorTypes.NoError;
                                        flag = true;
                                    }
                                    catch (Exception exception)
                                    {
                                        // tryCount starts at 1 and is compared before it is
                                        // incremented. With FailCount = 2, the first two failures
                                        // retry and the third gives up, so there are FailCount + 1
                                        // attempts in all.
                                        if (tryCount++ > clsPublicUtilityVariable.FailCount)
                                        {
                                            errorType = ErrorTypes.Error;
                                            clsDAL._RollBackTransaction(true, true);
                                            new clsError().ShowError(exception, "ایجاد شرح");
                                            break;
                                        }
                                        // Each failed attempt is rolled back before the loop
                                        // starts a fresh transaction.
                                        clsDAL._RollBackTransaction(true, true);
                                        continue;
                                    }
                                    break;
                                }
                                // Records the final outcome on the event, whether the insert
                                // succeeded or all retries failed.
                                clsDAL.UpdateEvent(eventId, errorType, "");
                            }
                        }
                    }
                    else
                    {
                        new clsShowMessage().WaitForKey("خطا در ایجاد شرح جدید", "اطلاعات کامل وارد نشده است");
                    }
                }
                return flag;
            }
        }
    }
}
