/*
 * Wraps a Graphics and a surface supplied through the second constructor, creates fonts from a
 * name, size and italic/bold flags, and draws text into a rectangle. DrawText needs that
 * constructor, because the parameterless one leaves the Graphics null.
 */
using System.Drawing;
using DataBaseControlers;

namespace Elsanex
{
    internal class clsDraw
    {
        private Graphics m_graphic;
        private surface m_surface;

        public clsDraw()
        {
        }

        public clsDraw(Graphics gr, surface sr)
        {
            m_graphic = gr;
            m_surface = sr;
        }

        /// <summary>
        /// The flags are OR-ed onto Regular, so passing both true gives Bold | Italic, and passing
        /// both false gives Regular.
        /// </summary>
        public Font CreateFont(string Fontname, float FontSize, bool italic, bool bold)
        {
            FontStyle style = FontStyle.Regular;
            if (italic)
                style |= FontStyle.Italic;
            if (bold)
                style |= FontStyle.Bold;
            return new Font(Fontname, FontSize, style);
        }

        public void DrawText(string Txt, Rectangle NameRectangle, Font fnt, SolidBrush textbrush, StringFormat strf)
        {
            m_graphic.DrawString(Txt, fnt, textbrush, NameRectangle, strf);
        }

        public void DrawTextbox(DstAmin.tblChkTxtBoxRow currrecord)
        {
        }
    }
}
