using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    // The level picked, as the marketer performance dialog reads it.
    public partial class Amin8LevelAfloat
    {
        /// <summary>The code of the level picked on the first level (0 when none).</summary>
        public int SelectedCode
        {
            get { return VLevelAfloat1 == null ? 0 : (int)VLevelAfloat1.code; }
        }

        /// <summary>The name of the level picked on the first level ("" when none).</summary>
        public string _SelectedTitle
        {
            get { return VLevelAfloat1 == null ? "" : VLevelAfloat1.NameLevel; }
        }

        /// <summary>Starts with no level picked, for the kind of list the screen reads.</summary>
        public void SetDefaultCode(string list, DataBaseControlers.LevelAfloatType type, Form owner)
        {
            cleanLevel();
        }

        /// <summary>The items the picker was opened with.</summary>
        public DataTable Items { get; private set; }

        public void Init(DataTable items)
        {
            Items = items;
        }
    }
}
