using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The floating levels (tafsili accounts) a screen adds, edits and lists.</summary>
    public partial class clsLevelAfloat
    {
        public clsLevelAfloat() { }

        /// <summary>The floating levels a screen of that user works on.</summary>
        public clsLevelAfloat(user currentUser, string service) { }

        /// <summary>The floating level (EnLevelAfloat: 0 the first) whose entries this object loads.</summary>
        public clsLevelAfloat(int level)
        {
            Level = level;
        }

        public int Level { get; private set; }

        public static clsLevelAfloat GetclsLevelAfloat()
        {
            return new clsLevelAfloat();
        }

        /// <summary>The entry LoadSangNums chose.</summary>
        public int IdLevel { get; set; }

        /// <summary>
        /// The entries of this floating level, by code: those of the first level have no parent, those of the
        /// second stand under one of the first, those of the third under one of the second.
        /// </summary>
        public System.Collections.Generic.List<ViewLevelAfloatHesabTitle> LoadData(int userId)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>().ToList();
                var ids = new System.Collections.Generic.HashSet<long>(levels.Where(l => l.IDUniqeKeyLevelAfloat == 0 || l.IDUniqeKeyLevelAfloat == l.IDLevelafloat).Select(l => l.IDLevelafloat));
                for (int depth = 0; depth < Level; depth++)
                    ids = new System.Collections.Generic.HashSet<long>(levels.Where(l => ids.Contains(l.IDUniqeKeyLevelAfloat) && l.IDUniqeKeyLevelAfloat != l.IDLevelafloat).Select(l => l.IDLevelafloat));
                return levels.Where(l => ids.Contains(l.IDLevelafloat)).OrderBy(l => l.f_code)
                    .Select(l => new ViewLevelAfloatHesabTitle { Id = (int)l.IDLevelafloat, Value = l.f_name }).ToList();
            }
        }

        /// <summary>Whether this floating level has entries; IdLevel is then its first entry.</summary>
        public bool LoadSangNums(int userId)
        {
            var entries = LoadData(userId);
            if (entries.Count == 0)
                return false;
            IdLevel = entries[0].Id;
            return true;
        }

        /// <summary>A level's tree node: its ID as Name, its name, a space and its code in nine characters as Text.</summary>
        static TreeNode NodeOf(levelafloat level)
        {
            return new TreeNode(level.f_name + " " + (level.f_code ?? "").PadLeft(9, '0')) { Name = level.IDLevelafloat.ToString() };
        }

        /// <summary>
        /// Fills the level tree: with no ID in the key, every top level (no parent) with its sub-levels under
        /// the tree's first root; else the sub-levels of the node of that ID, anew. A level's parent is the ID in
        /// its IDUniqeKeyLevelAfloat.
        /// </summary>
        public void FillNodes(TreeView tree, levelafloat key)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>().OrderBy(l => l.f_code).ToList();
                TreeNode parent = key.IDLevelafloat == 0 ? tree.Nodes[0] : tree.Nodes.Find(key.IDLevelafloat.ToString(), true).FirstOrDefault();
                if (parent == null)
                    return;
                parent.Nodes.Clear();
                AddChildren(parent, key.IDLevelafloat, levels);
            }
        }

        static void AddChildren(TreeNode parent, long parentID, System.Collections.Generic.List<levelafloat> levels)
        {
            foreach (var level in levels.Where(l => l.IDUniqeKeyLevelAfloat == parentID && l.IDLevelafloat != parentID))
            {
                var node = NodeOf(level);
                parent.Nodes.Add(node);
                AddChildren(node, level.IDLevelafloat, levels);
            }
        }

        /// <summary>
        /// Adds a level under the parent that check names (check.IDLevelafloat), with the next free ID; a level of
        /// the same name or code under that parent is a duplicate. With checkExistSubLevel the parent must be a
        /// level of the table.
        /// </summary>
        public LevelAfloatResult InsertLevelAfloat(user currentUser, levelafloat item, levelafloat check, bool checkExistSubLevel)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>();
                if (checkExistSubLevel && check.IDLevelafloat != 0 && !levels.Any(l => l.IDLevelafloat == check.IDLevelafloat))
                    return new LevelAfloatResult(enmError.Errorinmethod, "سطح بالاتر وجود ندارد");
                if (levels.Any(l => l.IDUniqeKeyLevelAfloat == check.IDLevelafloat && (l.f_name == item.f_name || l.f_code == item.f_code)))
                    return new LevelAfloatResult(enmError.DuplicateEntry, "");
                item.IDLevelafloat = (levels.Select(l => (long?)l.IDLevelafloat).Max() ?? 0) + 1;
                item.IDUniqeKeyLevelAfloat = check.IDLevelafloat;
                levels.InsertOnSubmit(item);
                db.SubmitChanges();
                return new LevelAfloatResult(enmError.Success, "");
            }
        }

        /// <summary>Renames the level (old.IDLevelafloat) and sets its type; the new name must not be a sibling's.</summary>
        public LevelAfloatResult UpdateByLevelAfloat(user currentUser, levelafloat item, levelafloat old)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>();
                var row = levels.FirstOrDefault(l => l.IDLevelafloat == old.IDLevelafloat);
                if (row == null)
                    return new LevelAfloatResult(enmError.Errorinmethod, "سطح وجود ندارد");
                if (levels.Any(l => l.IDUniqeKeyLevelAfloat == row.IDUniqeKeyLevelAfloat && l.IDLevelafloat != row.IDLevelafloat && l.f_name == item.f_name))
                    return new LevelAfloatResult(enmError.DuplicateEntry, "");
                row.f_name = item.f_name;
                row.typeafloat = item.typeafloat;
                db.SubmitChanges();
                return new LevelAfloatResult(enmError.Success, "");
            }
        }

        /// <summary>Deletes the level; one that holds sub-levels stays.</summary>
        public LevelAfloatResult DeleteLevelAfloat(user currentUser, levelafloat item)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>();
                var row = levels.FirstOrDefault(l => l.IDLevelafloat == item.IDLevelafloat);
                if (row == null)
                    return new LevelAfloatResult(enmError.Errorinmethod, "سطح وجود ندارد");
                if (levels.Any(l => l.IDUniqeKeyLevelAfloat == row.IDLevelafloat && l.IDLevelafloat != row.IDLevelafloat))
                    return new LevelAfloatResult(enmError.Errorinmethod, "این سطح زیرمجموعه دارد");
                levels.DeleteOnSubmit(row);
                db.SubmitChanges();
                return new LevelAfloatResult(enmError.Success, "");
            }
        }
    }
}

namespace Elsanex
{
    public partial class clsLevelAfloat
    {
        // fishery periods: the level a tree code names and its row
        public long IDManage { get; set; }
        public levelafloat Tafsil { get; set; }
    }
}
