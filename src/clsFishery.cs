/*
 * Offers four overloads of SetTitle that take title structures by reference; every overload
 * returns true without reading or changing any of its arguments.
 */
using System.Windows.Forms;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
    public class clsFishery
    {
        public bool SetTitle(ref stTitle sTitleMahiRizi, ref stTitle sTitleGhazadehi , ref stTitle sTitleDaroodehi
                           , ref stTitle sTitleTalafat, ref stTitle sTitleSeid)
        {
            return true;
        }

        /// <summary>
        /// The isBiometry flag does not affect the result, which is true for either value.
        /// </summary>
        public bool SetTitle(ref stTitle sTitleMasraf, ref stTitle sTitleTolid, bool isBiometry)
        {
            return true;
        }

        public bool SetTitle(ref stTitle sTitleSeid, ref stTitle sTitleTalafat, ref stTitle sTitleKasri, ref stTitle sTitleAzafi)
        {
            return true;
        }

        public bool SetTitle(ref stTitle sTitleEnteghal)
        {
            return true;
        }
    }
}
