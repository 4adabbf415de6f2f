/*
 * Version change entry point that ignores the user and settings passed in and always returns true.
 */
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    public class clsChangeProductVersion
    {
        public bool ChangeProductVersion(user pCurrentUser, EnSetrr pESetrr)
        {

            return true;
        }
    }
}
