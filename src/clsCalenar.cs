/*
 * Declares one internal method that returns a calendar list for a user, whose result here is
 * always null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Utilities;
using System.Collections.Generic;
using DataBaseControlers;

namespace Elsanex
{
    public class clsCalenar
    {
        /// <summary>
        /// Both arguments go unused; callers must handle a null list rather than an empty one.
        /// </summary>
        internal List<calendar> ShowCalendar(user CurrentUsers, bool ShowDetail)
        {
            return null;

        }
    }
}
