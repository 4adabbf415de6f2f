using System.Windows.Forms;

namespace Elsanex
{
    // goods exit slip dialog: the levels' description, which levels show, and the focus on the first
    public partial class Amin8LevelAfloat
    {
        /// <summary>The description of the levels chosen.</summary>
        public string informations
        {
            get { return ExpLevelAfloat; }
        }

        /// <summary>Shows the levels asked (the three levels' boxes and captions), emptied first where clean is set.</summary>
        public void pIni(bool clean, bool level1, bool level2, bool level3)
        {
            if (clean)
                txtLevel1.Text = txtLevel2.Text = txtLevel3.Text = "";
            labLevel1.Visible = txtLevel1.Visible = level1;
            labLevel2.Visible = txtLevel2.Visible = level2;
            labLevel3.Visible = txtLevel3.Visible = level3;
        }

        /// <summary>Moves the focus to the first level's box.</summary>
        public void SetFocus()
        {
            txtLevel1.Focus();
        }
    }

    /// <summary>The names of the fonts the dialogs' labels take.</summary>
    public static class ESetrr
    {
        public static class Font
        {
            public const string Farsi = "Tahoma";
        }
    }
}
