using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Utilities;
using System.Linq.Expressions;

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    public partial class Frm_ReportBargKhorojKala : Amin8Form
    {
        #region Controls


        #endregion

        #region Property
        clsViewReportBargKhorojFactor_Kala view_kala;
        clsViewReportBargKhorojFactor_Hesab view_hesab;
        #endregion

        #region Constructor
        #endregion

        #region Property




        #endregion

        #region CallFormProcess




        #endregion

        #region Process





        #endregion

        #region DoSearch







        #endregion

        #region Grid



        #endregion

        #region function






















        #endregion   
    }
}
