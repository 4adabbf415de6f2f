using System;
using System.Collections.Generic;
using Utilities;
using System.Windows.Forms;
using System.Linq;
using DataBaseControlers;
namespace Elsanex
{
    /// <summary>
    /// Browse form for notice-board messages. Its button column opens target-user selection for one
    /// message.
    /// </summary>
    public partial class BrowseNoticeBoard : Amin8Form
    {
        #region Variables

















        #endregion Variables

        #region Controls




        #endregion Controls

        #region Constructor

        #endregion Constructor

        #region Method&Event

        #region Utility
        #endregion Utility

        #region AllButton







        /// <summary>
        /// Sorts ascending on the current cell's column. It does nothing when no cell is current.
        /// </summary>
        private void DoSort()
        {
            if (grdNoticeBoard.CurrentCell == null)
            {
                return;
            }
            grdNoticeBoard.Sort(grdNoticeBoard.Columns[grdNoticeBoard.CurrentCell.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending);
        }
        #endregion AllButton

        #region MainMethod
        #endregion MainMethod








        #endregion Method&Event


    }
}
