using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The visitor (a floating level) whose code is typed in a box: its ID and name, read as they are asked for.</summary>
    public class LevelAfloatBox
    {
        private readonly Control box;

        public LevelAfloatBox(Control box)
        {
            this.box = box;
        }

        private ViewLevelAfloat Level
        {
            get
            {
                int code;
                if (!int.TryParse((box.Text ?? "").Trim(), out code))
                    return null;
                using (var db = new LinqDataBaseDataContext())
                    return db.ViewLevelAfloats.FirstOrDefault(v => v.code == code);
            }
        }

        /// <summary>The visitor's ID (0 when no visitor has that code).</summary>
        public long StrID
        {
            get { var level = Level; return level == null ? 0 : level.IDLevelAfloat; }
        }

        public string StrFirstName
        {
            get { var level = Level; return level == null ? "" : level.NameLevelAfloat ?? level.name; }
        }

        /// <summary>The visitor's family name: the floating levels keep one name only.</summary>
        public string StrLastName
        {
            get { return ""; }
        }
    }
}
