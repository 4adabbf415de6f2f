/*
 * A font helper that ignores its arguments: every method and property returns null for fonts and
 * strings and zero for sizes and styles. Callers get a null Font from both CreateFont overloads
 * and must handle it before using the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elsanex
{
    class clsFont 
    {
        public Font CreateFont(string Fontname, float FontSize, int FontStyle) 
        {
            return null;
        }
        public Font CreateFont(string FontString)
        {

            return null;
        }
        public string GetFontFromString(Font Fnt)
        {

            return null;
        }
        public string GetDefaultFontName //Name of Default font
        {
            get
            {
                return null;
            }
        }
        public float GetDefaultFontSize //Size of Deafult font
        {
            get
            {
                return 0;
            }
        }
        public int GetDefaultFontStyle //Style of Default Font
        {
            get
            {
                return 0;
            }
        }
        public string GetFontWeight(int fs)  
        {

            return null;
        }
        public string GetStyleName(int fs)
        {
            return null;
        }
    }

}
