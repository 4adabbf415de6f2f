using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The names the description picker reads that stand nowhere else.</summary>
    public partial class Browse_SelectSharh
    {
        /// <summary>The title of the list, over its export and print.</summary>
        private const string SharhTitle = "شرح ها";

        /// <summary>The screen's tab name.</summary>
        private static class Tabs
        {
            public const string TabName = "انتخاب شرح";
        }

        /// <summary>The messages the picker shows.</summary>
        private static class Language
        {
            public const string StrQuitProg = "zzz : آیا از برنامه خارج می شوید؟";
            public const string strEditError = "مشخصات ردیف انتخابی وجود ندارد";
            public const string strRowIsInvallid = "ردیفی انتخاب نشده است";
            public const string strRowIsNull = "ردیفی وجود ندارد";
        }

        private static class Amin8Infomations
        {
            public static string ProductName()
            {
                return Application.ProductName;
            }
        }

        private static class SearchHelper
        {
            /// <summary>Asks for a text and goes to the first row, after the current one, that holds it in a cell.</summary>
            public static void DoSearch(Form form, Amin8DataGridView grid)
            {
                using (var ask = new Form { Text = "جستجو", Size = new System.Drawing.Size(320, 90), StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
                {
                    var text = new TextBox { Dock = DockStyle.Top };
                    var ok = new Button { Text = "جستجو", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                    ask.Controls.Add(text);
                    ask.Controls.Add(ok);
                    ask.AcceptButton = ok;
                    if (ask.ShowDialog(form) != DialogResult.OK || grid.Rows.Count == 0)
                        return;
                    int start = grid.CurrentRow == null ? 0 : grid.CurrentRow.Index + 1;
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        var row = grid.Rows[(start + i) % grid.Rows.Count];
                        var cell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible && System.Convert.ToString(c.FormattedValue).Contains(text.Text));
                        if (cell != null)
                        {
                            grid.CurrentCell = cell;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>The data class the picker deletes a description through (set when a delete reads one).</summary>
        private clsDBSSharh tObj;

        private string ApplicationName()
        {
            return Amin8Infomations.ProductName();
        }

        /// <summary>The user's name in the status line.</summary>
        private void ShowTree()
        {
            tsKarbar.Text = CurrentUser == null ? "" : CurrentUser.user_name;
        }

        /// <summary>Whether the description is in the list the chosen tab shows.</summary>
        private bool IsSharhListed(ssharh p)
        {
            return ListSsharh == null || ListSsharh.Any(s => s.Code == p.Code);
        }
    }
}
