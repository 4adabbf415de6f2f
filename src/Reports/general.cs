using System.Collections.Generic;
using DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan;

namespace Elsanex.Reports
{
    /// <summary>The rows a general report is filled with before it is shown.</summary>
    public class general
    {
        /// <summary>The cost profit and loss statement: one row of the period's figures.</summary>
        public List<ClsViewNewSoodVaZiyan> ListSoodVaZiyanView { get; } = new List<ClsViewNewSoodVaZiyan>();
    }
}
