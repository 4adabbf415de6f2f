using System.Data;
using System.Data.Common;
using System.Linq;

namespace DataBaseControlers
{
    // The context's stored procedures whose work is plain from their callers, written with LINQ over its tables.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>Runs the SQL text on this context's connection and returns the first column of its first row.</summary>
        public object TableExecuteScalar(string sql)
        {
            bool open = Connection.State == ConnectionState.Open;
            if (!open)
                Connection.Open();
            try
            {
                using (DbCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Transaction = Transaction;
                    return cmd.ExecuteScalar();
                }
            }
            finally
            {
                if (!open)
                    Connection.Close();
            }
        }

        /// <summary>Deletes a notice of the notice board for good, with the users it was shown to.</summary>
        public int DeleteNoticeBoardAttach(int noticeBoardId, int userId)
        {
            NoticeBoardUsers.DeleteAllOnSubmit(NoticeBoardUsers.Where(p => p.NoticeBoard_ID == noticeBoardId));
            NoticeBoards.DeleteAllOnSubmit(NoticeBoards.Where(p => p.NoticeBoard_ID == noticeBoardId));
            SubmitChanges();
            return 0;
        }

        /// <summary>Shows a notice of the notice board to a user (unread), recording who shared it.</summary>
        public int CRM_NoticeBoard_ShowManageStoreNewVersion(int noticeBoardId, int userId, int sharerId)
        {
            NoticeBoardUsers.InsertOnSubmit(new NoticeBoardUser { NoticeBoard_ID = noticeBoardId, User_ID = userId, Sharer_ID = sharerId, Status = 0 });
            SubmitChanges();
            return 0;
        }
    }
}
