using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Picks a record of a kind (a workflow task by its code, a user, a message template by its id): shows the records
    /// to choose from, or, without the list, finds the one the seed names. Null when none is chosen or found.
    /// </summary>
    public class frmBrowser : Form
    {
        public enum EnEntityType { WorkflowTask, UserType, Template, ClubGroup }

        /// <summary>The picker's title, by kind: what it lists.</summary>
        private static readonly string[] Titles = { "وظایف گردش کار", "کاربران", "الگوها", "گروه های باشگاه مشتریان" };

        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };

        private frmBrowser(string title, IEnumerable<KeyValuePair<string, object>> items)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 360);
            list.DisplayMember = "Key";
            list.ValueMember = "Value";
            list.BindingContext = new BindingContext();   // binds the rows now, so one can be marked before the list shows
            list.DataSource = items.ToList();
            var ok = new Button { Text = "انتخاب", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public static object Execute(EnEntityType type, user currentUser, EnSetrr setrr, FormState state, object options, object seed, bool showBrowse = true)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            List<KeyValuePair<string, object>> items;
            object found;
            switch (type)
            {
                case EnEntityType.WorkflowTask:
                    var tasks = db.GetTable<clsViewWorkflowTask>().OrderBy(t => t.Code).ToList();
                    items = tasks.Select(t => new KeyValuePair<string, object>(t.Code + " - " + t.Name, t)).ToList();
                    found = tasks.FirstOrDefault(t => Equals(t.Code, seed));
                    break;
                case EnEntityType.UserType:
                    var users = db.GetTable<user>().OrderBy(u => u.ID).ToList();
                    items = users.Select(u => new KeyValuePair<string, object>(u.Name ?? u.user_name, u)).ToList();
                    found = seed is user ? users.FirstOrDefault(u => u.ID == ((user)seed).ID) : null;
                    break;
                case EnEntityType.ClubGroup:
                    // the club groups by code, after a line that stands for a new group (code 0)
                    var groups = new LinqDataBaseDataContext().clienteleclubgroups.OrderBy(g => g.Code).ToList();
                    groups.Insert(0, new clienteleclubgroup { GroupName = "گروه جدید" });
                    items = groups.Select(g => new KeyValuePair<string, object>(g.Code == 0 ? g.GroupName : g.Code + " - " + g.GroupName, g)).ToList();
                    found = groups.FirstOrDefault(g => Equals(g.Code, seed));
                    break;
                default:
                    var templates = db.GetTable<viewSMSTemplate>().ToList().GroupBy(t => t.Template_Id)
                        .Select(g => new Template { Id = g.Key, Name = g.First().Template_Name }).OrderBy(t => t.Id).ToList();
                    items = templates.Select(t => new KeyValuePair<string, object>(t.Name, t)).ToList();
                    found = templates.FirstOrDefault(t => Equals(t.Id, seed));
                    break;
            }
            if (!showBrowse)
                return found;
            using (var browser = new frmBrowser(Titles[(int)type], items))
            {
                if (found != null)
                    browser.list.SelectedIndex = items.FindIndex(i => i.Value == found);
                return browser.ShowDialog() == DialogResult.OK ? browser.list.SelectedValue : null;
            }
        }
    }
}
