using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using FastMember;
using Elsanex;

namespace Elsanex
{
    public class clsAntegalBDoreh
    {
        public void bastanHesabMovgat(EnSetrr ESetrr)
        {
        }

        /// <summary>
        /// Returns DialogResult.None for every ESetrr value, so callers never receive OK or Cancel.
        /// </summary>
        public DialogResult bastanHesabDaem(EnSetrr ESetrr)
        {
           
            return DialogResult.None;
        }
    }

}
