using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsAttribute;

namespace UserControls
{
    /// <summary>A row of a goods item's attribute screen: the attribute's title over a tick list of its values. Each
    /// item of the list (Controls[0]) is a row of a table whose column 0 is the value as the item would store it,
    /// column 1 its title and column 2 its dictionary entry (keyed by the value's code).</summary>
    public class ListViewItemWithMahiat : UserControl
    {
        public ListViewItemWithMahiat(string title, string langKey, string code, ref clsDBGoodsAttributeValue objDBGoodsAttributeValue,
            ref goodsattribute attribute, int mode = 0)
        {
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, RightToLeft = RightToLeft.Yes };
            var label = new UCLabel { Text = title, Dock = DockStyle.Right, Width = 100 };
            var table = new DataTable();
            table.Columns.Add("Value", typeof(goodsattributevalue));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Dictionary", typeof(datadictionary));
            int attributeID = attribute.ID;
            using (var db = new LinqDataBaseDataContext())
                foreach (var detail in db.GetTable<goodsattributedetail>().Where(d => d.ID_AttributGood == attributeID).OrderBy(d => d.ID).ToList())
                    table.Rows.Add(new goodsattributevalue { CodeAtr = attributeID, CodeValue = detail.ID.ToString() }, detail.Title,
                        new datadictionary { CodeKey = detail.ID.ToString() });
            list.DataSource = table;
            list.DisplayMember = "Title";
            Controls.Add(list);
            Controls.Add(label);
            Dock = DockStyle.Fill;
        }
    }
}
