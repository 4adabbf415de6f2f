// The order import errors screen's missing parts; it also holds a plain stand-in for the keyboard helper
// (KADNameSpace.GDI), whose key release does nothing here.
using System;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>The sort of a grid's rows, as the grid's own sort panel offers it.</summary>
    public class frmSortGrid : Form
    {
        private readonly NewAmin8DataGridView grid;

        public frmSortGrid(NewAmin8DataGridView grid, EnSetrr pESetrr)
        {
            this.grid = grid;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(1, 1);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            grid.DoSort();
            Close();
        }
    }

    /// <summary>The search of a grid's rows, as the grid's own search offers it.</summary>
    public class frmSearchGrid : Form
    {
        private readonly NewAmin8DataGridView grid;

        public frmSearchGrid(NewAmin8DataGridView grid, EnSetrr pESetrr)
        {
            this.grid = grid;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(1, 1);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            grid.DoSearch();
            Close();
        }
    }
}

namespace Utilities
{
    /// <summary>The input masks of the grids' text columns.</summary>
    public static class StringInt
    {
        /// <summary>Any text, of any length.</summary>
        public const string UlString = "";
    }
}

namespace KADNameSpace
{
    /// <summary>Plain stand-in for the screen-and-keyboard helper: the program lets go of the keys it holds when a
    /// list closes; here the keyboard is left to the windowing system, which holds none.</summary>
    public static class GDI
    {
        public static void SendKeyUp()
        {
        }
    }
}

namespace DataBaseControlers
{
    public partial class user
    {
        /// <summary>How the user's screens look: the font they are written in.</summary>
        public ViewSettings SetingsView { get; } = new ViewSettings();

        public class ViewSettings
        {
            public System.Drawing.Font ViewFont { get; set; } = new System.Drawing.Font("Tahoma", 8.25f);
        }
    }
}
