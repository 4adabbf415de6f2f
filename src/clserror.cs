using System;
using Utilities;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class clsError
    {
        /// <summary>
        /// When omitted, ESetrr defaults to EnSetrr.non and owner to null.
        /// </summary>
        public void ShowError(Exception pEx, string plocErr, EnSetrr ESetrr = EnSetrr.non, IWin32Window owner=null)
        {
            
        }

    }
}
