using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    // The members of the marketer's customers list that its own file uses and doesn't declare: the trees of its customers by
    // the second and third floating level (which it prints when no third level was chosen), and its current cell's text.
    public partial class Browse_ListMoshtareyanBazaryab
    {
        /// <summary>The customers under the names of their second (third) floating level, each with its balance.</summary>
        private LevelTree TreeViewLevel2
        {
            get { return LevelTree.Of(lstbndListMoshtareyanBazaryab, r => r.Name2, "TreeViewLevel2"); }
        }

        private LevelTree TreeViewLevel3
        {
            get { return LevelTree.Of(lstbndListMoshtareyanBazaryab, r => r.Name3, "TreeViewLevel3"); }
        }

        /// <summary>The text of the grid's current cell.</summary>
        private string DataGridViewTextBoxText
        {
            get { return dgvListMoshtareyanBazaryab.CurrentCell == null ? "" : System.Convert.ToString(dgvListMoshtareyanBazaryab.CurrentCell.Value); }
        }

        private class LevelTree : TreeView
        {
            public static LevelTree Of(DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewListMoshtareyanBazaryab> rows,
                System.Func<DataBaseControlers.clsViewListMoshtareyanBazaryab, string> level, string name)
            {
                var tree = new LevelTree { Name = name };
                foreach (var group in rows.GroupBy(level))
                {
                    var node = tree.Nodes.Add(group.Key + " : " + group.Sum(r => r.Mandeh).ToString("#,0"));
                    foreach (var row in group)
                        node.Nodes.Add(row.CodeHesab + " " + row.OnvanHesab + " : " + row.Mandeh.ToString("#,0"));
                }
                return tree;
            }

            /// <summary>The tree keeps no column template: it prints its nodes.</summary>
            public void GetColumnsByFilePath(string path)
            {
            }
        }
    }
}
