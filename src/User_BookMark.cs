using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The search of a browse screen: the user picks a column and types a text; the rows of the grid's
    /// view whose value in that column holds the text stay shown, and Filter gives the filter applied.</summary>
    public class User_BookMark : Amin8Form
    {
        public DataGridView grdView = new DataGridView { Visible = false };
        private readonly ComboBox cmbColumn = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtValue = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "جستجو", DialogResult = DialogResult.OK };

        public User_BookMark(Amin8Form owner, Orders order, EnSetrr pESetrr, user pCurrentUser, string sourceKind, string title)
            : base(pESetrr, pCurrentUser)
        {
            Text = ClsMain.GetResourceStr(title);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 110);
            Controls.Add(btnOk);
            Controls.Add(txtValue);
            Controls.Add(cmbColumn);
            Controls.Add(grdView);
            AcceptButton = btnOk;
            Load += (s, e) =>
            {
                DataView view = grdView.DataSource as DataView;
                if (view != null)
                    cmbColumn.Items.AddRange(view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                if (cmbColumn.Items.Count > 0)
                    cmbColumn.SelectedIndex = 0;
            };
            btnOk.Click += (s, e) => ApplyFilter();
        }

        /// <summary>The filter applied to the grid's view (empty: all rows).</summary>
        public string Filter { get; set; } = "";

        /// <summary>Keeps the rows whose value in the chosen column holds the text typed; no text shows all rows.</summary>
        public void ApplyFilter()
        {
            DataView view = grdView.DataSource as DataView;
            string column = cmbColumn.SelectedItem as string;
            if (view == null || column == null)
                return;
            Filter = txtValue.Text.Length == 0 ? ""
                : "Convert([" + column.Replace("]", "\\]") + "] ,'System.String') LIKE '%" + txtValue.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
            view.RowFilter = Filter;
        }
    }
}
