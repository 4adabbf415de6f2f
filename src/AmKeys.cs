using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The keys a screen binds to its actions; each is the Keys value it stands for.</summary>
    public enum AmKeys
    {
        None = Keys.None,
        Escape = Keys.Escape,
        Return = Keys.Return,
        CtrlA = Keys.Control | Keys.A,
        CtrlF = Keys.Control | Keys.F,
        CtrlI = Keys.Control | Keys.I,
        CtrlP = Keys.Control | Keys.P,
        CtrlQ = Keys.Control | Keys.Q,
        CtrlV = Keys.Control | Keys.V,
        CtrlUp = Keys.Control | Keys.Up,
        CtrlEnd = Keys.Control | Keys.End,
        CtrlHome = Keys.Control | Keys.Home
    }
}
