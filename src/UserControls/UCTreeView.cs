using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's tree. SelectedNodeNew and GetSelectedNode are its chosen node, KeywordPN that
    /// node's key; SetNodebyTag chooses the node that carries a tag; GetCheckedNodes gives every
    /// checked node.
    /// </summary>
    public class UCTreeView : TreeView
    {
        public UCTreeView()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            HideSelection = false;
        }

        public TreeNode SelectedNodeNew
        {
            get { return SelectedNode; }
            set { SelectedNode = value; }
        }

        public string KeywordPN
        {
            get { return SelectedNode == null ? null : SelectedNode.Name; }
        }

        public int BaseImageIndex { get; set; }

        public bool IsOrderByEnable { get; set; }

        public bool IsShowOrderNote { get; set; }

        public TreeNode GetSelectedNode()
        {
            return SelectedNode;
        }

        public string GetCurrentNodeText()
        {
            return SelectedNode == null ? "" : SelectedNode.Text;
        }

        public bool HaveChild(TreeNode node)
        {
            return node != null && node.Nodes.Count > 0;
        }

        /// <summary>Empties the tree for a new fill.</summary>
        public void InitTreeView()
        {
            Nodes.Clear();
        }

        /// <summary>Chooses the first node whose Tag equals the value; false when none does.</summary>
        public bool SetNodebyTag(object tag)
        {
            TreeNode node = AllNodes(Nodes).FirstOrDefault(n => Equals(n.Tag, tag) || (n.Tag != null && tag != null && n.Tag.ToString() == tag.ToString()));
            if (node == null)
                return false;
            SelectedNode = node;
            node.EnsureVisible();
            return true;
        }

        public List<TreeNode> GetCheckedNodes()
        {
            return AllNodes(Nodes).Where(n => n.Checked).ToList();
        }

        /// <summary>Whether the node is a branch of that level (the level below the root it stands at).</summary>
        public bool IsBrand(TreeNode node, int levelNumber)
        {
            return node != null && node.Level == levelNumber;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        // scales' invoices: the text of the node tagged with a scale's address, and its colour once the scale connects or disconnects
        public string GetText(string tag)
        {
            TreeNode node = AllNodes(Nodes).FirstOrDefault(n => n.Tag != null && n.Tag.ToString() == tag);
            return node == null ? "" : node.Text;
        }

        /// <summary>Marks the node of that address: its colour turns between connected (green) and not (the tree's).</summary>
        public void SetClrNode(string tag)
        {
            foreach (TreeNode node in AllNodes(Nodes).Where(n => n.Tag != null && n.Tag.ToString() == tag))
                node.ForeColor = node.ForeColor == System.Drawing.Color.Green ? ForeColor : System.Drawing.Color.Green;
        }
    }
}
