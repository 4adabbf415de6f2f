// The SMS web service's screens of the services: add and edit a service (its name, template, kind of sending and of
// archive, the fields the list shows), and a group send: the service's template text to every mobile of a phone book
// group, through the SMS gateway. The list of services is read again after each.
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public static class OneSSendSMS
    {
        /// <summary>The service of the list's current row, which edit and group send act on.</summary>
        public static int ServiceID { get; set; }

        public static void DoAdd(EnSetrr setrr)
        {
            Edit(0);
        }

        public static void DoEdit(EnSetrr setrr)
        {
            if (ServiceID > 0)
                Edit(ServiceID);
        }

        public static void DoGroupSend(EnSetrr setrr)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var service = db.smsservices.FirstOrDefault(s => s.Id == ServiceID);
                var group = List(db.concourses.OrderBy(c => c.concourseName).ToList(), "concourseName", "concourseID", null);
                if (service == null || !Amin8Form.AskFields(null, "ارسال گروهی: " + service.Name, new[] { "گروه" }, group) || group.SelectedValue == null)
                    return;
                string text = db.tblchktemplates.Where(t => t.TblChkTemplateId == service.Template_ID).Select(t => t.Text).FirstOrDefault();
                int id = (int)group.SelectedValue;
                var mobiles = (from u in db.useconcourses where u.concourseID == id join m in db.telmobiles on u.telID equals m.TelID select m.Mobile).ToList();
                int sent = mobiles.Count(m => Stubs.Devices.SmsGateway.Send(m, text));
                UserControls.UCMessageBox.Show(sent + " پیامک ارسال شد", "ارسال گروهی");
            }
        }

        private static void Edit(int id)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var service = db.smsservices.FirstOrDefault(s => s.Id == id) ?? new smsservice { Active = true, Valid = true };
                var name = new TextBox { Text = service.Name };
                var template = List(db.tblchktemplates.OrderBy(t => t.Code).ToList(), "Title", "TblChkTemplateId", service.Template_ID);
                var send = new NumericUpDown { Maximum = 9, Value = service.SendType };
                var baygani = new NumericUpDown { Maximum = 9999, Value = service.BayganiType };
                if (!Amin8Form.AskFields(null, id == 0 ? "سرویس پیامکی جدید" : "اصلاح سرویس پیامکی", new[] { "نام", "الگو", "نوع ارسال", "نوع بایگانی" }, name, template, send, baygani))
                    return;
                service.Name = name.Text;
                service.Template_ID = (int)(template.SelectedValue ?? 0);
                service.SendType = (int)send.Value;
                service.BayganiType = (int)baygani.Value;
                if (service.Id == 0)
                    db.smsservices.InsertOnSubmit(service);
                db.SubmitChanges();
            }
        }

        private static ComboBox List(object rows, string display, string value, object selected)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, BindingContext = new BindingContext(), DisplayMember = display, ValueMember = value, DataSource = rows };
            if (selected != null)
                box.SelectedValue = selected;
            return box;
        }
    }
}
