using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Utilities
{
    /// <summary>The rows of the program's tables as the screens read them by the table's name.</summary>
    public class CacheManager
    {
        public static CacheManager Instance { get; } = new CacheManager();

        /// <summary>The rows of the table (mapped by T) that the condition keeps.</summary>
        public List<T> GetTableData<T>(string tableName, Func<T, bool> where) where T : class
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<T>().AsEnumerable().Where(where).ToList();
        }
    }

    /// <summary>Shows the wait cursor on the control until disposed.</summary>
    public sealed class WaitCursorX : IDisposable
    {
        private readonly Control control;
        private readonly Cursor previous;

        public WaitCursorX(Control control)
        {
            this.control = control;
            previous = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            control.Cursor = previous;
        }
    }
}
