using System;
using System.Data;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>What a user may do on a screen (Amin8Form.access).</summary>
    public class FormAccess
    {
        public bool edit;
        public bool showArz;
    }

    /// <summary>Reads whole numbers from text (Amin8Form.checkInt).</summary>
    public class NumberCheck
    {
        /// <summary>The number the text holds, or 0 when it holds none.</summary>
        public int checknum(string text)
        {
            int value;
            return int.TryParse((text ?? "").Trim(), out value) ? value : 0;
        }
    }

    /// <summary>The program's shared grid services (Amin8Form.mComponentUtility).</summary>
    public class ComponentUtility
    {
        public static readonly ComponentUtility Instance = new ComponentUtility();

        public CommonGrid Common_Grid { get; } = new CommonGrid();
    }

    /// <summary>The tables of the program's shared views, kept between the openings of the screens that show them.</summary>
    public class CommonGrid
    {
        public DataTable[] dtData = new DataTable[Enum.GetValues(typeof(EnUIViewName)).Length];

        /// <summary>
        /// Whether the view's rows may have changed since its table was kept. The screens that change stores
        /// leave no change marks, so every view counts as changed and is read anew.
        /// </summary>
        public bool isViewChanged(EnUIViewName view)
        {
            return true;
        }

        /// <summary>Lays a grid out as the program's grids are: right to left, columns filling its width.</summary>
        public void ApplyClientGridUIPreferences(DataGridView grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }

    /// <summary>The screens' questions to the user (Amin8Form.Msg).</summary>
    public class MessageAsker
    {
        /// <summary>Asks a yes/no question; the answer is Yes or No.</summary>
        public DialogResult Question(string text)
        {
            return UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Warns the user with an OK box.</summary>
        public void Warning(string text)
        {
            UserControls.UCMessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
