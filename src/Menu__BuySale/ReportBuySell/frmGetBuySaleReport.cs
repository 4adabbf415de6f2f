/*
 * Holds private state for a form derived from Amin8Form: two strings, two DataTable fields and a
 * list of ClsViewStore items, none of which is given an initial value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using clsDataBase;
using Microsoft.VisualBasic;
using Utilities;
using DataBaseControlers;
using Utilities.DataShow.Class;

namespace Elsanex.Menu__BuySale.ReportBuySell
{
    public partial class frmGetBuySaleReport : Amin8Form
    {
        #region ---- Controls ----


        #endregion

        #region ---- Define ----

        /// <summary>
        /// Like taTarikh, this string starts as null rather than empty.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// Both tables start as null and must be assigned before any rows are read.
        /// </summary>
        private DataTable dtSelected;
        private DataTable dtSelected_2;
        /// <summary>
        /// Starts as null, not as an empty list, so it must be created before items are added.
        /// </summary>
        private List<ClsViewStore> listViewAnbar;
        #endregion

        #region *********************** Property ***********************
















        #endregion

        #region ---------------------- Function ----------------------








        #endregion

        #region *********************** Sub ***********************

        

        #endregion

        #region *********************** Designer ***********************


        #endregion
    }
}
