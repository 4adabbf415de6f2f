using System;
using Utilities;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class clsError
    {
        public clsError() { }

        /// <summary>The errors of a screen the user works in.</summary>
        public clsError(DataBaseControlers.user pCurrentUser)
        {
            CurrentUser = pCurrentUser;
        }

        public DataBaseControlers.user CurrentUser { get; set; }

        /// <summary>
        /// When omitted, ESetrr defaults to EnSetrr.non and owner to null.
        /// </summary>
        public void ShowError(Exception pEx, string plocErr, EnSetrr ESetrr = EnSetrr.non, IWin32Window owner=null)
        {
            
        }

        /// <summary>Appends the text to the program's log file.</summary>
        public static void WriteLogFile(string text)
        {
            Logging.Logger(new object[] { Logging.LogPath, text });
        }

    }
}
