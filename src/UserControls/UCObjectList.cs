using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// A list of objects, one a row: each row shows its value (a code) and its text, and keeps its object in Tag.
    /// SelectedIndex (also SelectedObject) is the chosen row, -1 while none is chosen.
    /// </summary>
    public class UCObjectList : ListView
    {
        /// <summary>A row: its value (a code) and its text; the object in Tag.</summary>
        public class ObjectItem : ListViewItem
        {
            public ObjectItem(string value, string text, object tag)
                : base(new[] { value, text })
            {
                Value = value;
                Tag = tag;
            }

            public string Value { get; private set; }
        }

        public UCObjectList()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            Columns.Add("کد", 80);
            Columns.Add("عنوان", 220);
        }

        public void Add(string value, string text, object tag)
        {
            Items.Add(new ObjectItem(value, text, tag));
        }

        public ObjectItem Item(int index)
        {
            return (ObjectItem)Items[index];
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set
            {
                SelectedItems.Clear();
                if (value >= 0 && value < Items.Count)
                {
                    Items[value].Selected = true;
                    Items[value].Focused = true;
                    Items[value].EnsureVisible();
                }
            }
        }

        public int SelectedObject
        {
            get { return SelectedIndex; }
        }

        public ObjectItem SelectedItem
        {
            get { return SelectedIndex < 0 ? null : Item(SelectedIndex); }
        }
    }
}
