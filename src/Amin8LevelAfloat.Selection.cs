using System.Data;
using System.Windows.Forms;

namespace Elsanex
{
    // The level picked, as the marketer performance dialog reads it.
    public partial class Amin8LevelAfloat
    {
        /// <summary>The title of the level picked.</summary>
        public string _SelectedTitle
        {
            get { return SelectedTitle; }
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
