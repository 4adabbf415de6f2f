using System.Linq;
using DataBaseControlers;
using Utilities;
using Elsanex.Menu__khzaneDari.ChekDaryafti;

namespace Elsanex
{
    public partial class frmMainDefualt
    {
        partial void AddKhazanehDariScreens()
        {
            AddScreen(mnuKhazanehDari, "ویرایش و تحویل چک دریافتی", () =>
            {
                // the cheque picked in the cheque search (Enter on its row); on OK the Sayad code and name it took are kept with it
                TFViewAmaliatChekResult chek;
                using (var pick = new BrowseSearchChekF9(EnSetrr.Browsing, Program.User, new TFViewAmaliatChekResult()) { ClientSize = new System.Drawing.Size(760, 480) })
                    if (pick.ShowDialog(this) != System.Windows.Forms.DialogResult.OK || (chek = pick.Currentchek).ID == 0)
                        return null;
                var screen = new frmTahvitChekDaryafti(EnSetrr.Edit, Program.User, EnAmaliatChek.EditChekResult, chek);
                screen.FormClosed += (s, e) =>
                {
                    if (screen.DialogResult != System.Windows.Forms.DialogResult.OK || chek.ID == 0)
                        return;
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var row = db.GetTable<TFViewAmaliatChekResult>().Single(c => c.ID == chek.ID);
                        row.SayadCode = screen.SayadCode;
                        row.SayadName = screen.SayadName;
                        db.SubmitChanges();
                    }
                };
                return screen;
            });
            AddScreen(mnuKhazanehDari, "لیست بانک و شعبه", () => new BrowseListBankAndShobe(true, EnSetrr.Browse, Program.User));
            AddScreen(mnuKhazanehDari, "الگوهای چاپ چک", () => new Browse_Vosol_Check(Program.User, EnSetrr.Browse));
            AddScreen(mnuKhazanehDari, "جستجوی چک", () => new BrowseSearchChekF9(EnSetrr.Browsing, Program.User, new TFViewAmaliatChekResult()));
            // the first registered cheque, to edit or to delete (the cheque search opens no such screen)
            foreach (var mode in new[] { new { Setrr = EnSetrr.Edit, Title = "اصلاح چک" }, new { Setrr = EnSetrr.Delete, Title = "حذف چک" } })
                AddScreen(mnuKhazanehDari, mode.Title, () =>
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var chek = db.GetTable<TFViewAmaliatChekResult>().OrderBy(c => c.ID).FirstOrDefault();
                        return new BrowseChekEditDelete(mode.Setrr, chek == null ? new StruPkChek() : new StruPkChek { radif_ch = chek.radif_ch, d_p = chek.d_p, Doreh = chek.Doreh }, Program.User);
                    }
                });
            // the paid cheques of the coming week (type 2), and the received ones (type 1)
            foreach (var side in new[] { new { Type = 2, Title = "لیست چک های پرداختی چند روز آینده" }, new { Type = 1, Title = "لیست چک های دریافتی چند روز آینده" } })
                AddScreen(mnuKhazanehDari, side.Title, () => new Browse_ListChek_chandRoozAyandeh(EnSetrr.Browse, Program.User, null, null, side.Type,
                    PersianDate.TodayString, PersianDate.ToShamsi(System.DateTime.Today.AddDays(6)), PersianDate.ToShamsi(System.DateTime.Today.AddDays(6))));
            AddScreen(mnuKhazanehDari, "وجه نقد و چک اشخاص", () => new BrowseVajNagadVaChekAshkhas(EnSetrr.Browse, Program.User,
                "1300/01/01", PersianDate.TodayString, new System.Collections.Generic.List<viewhesab>(), false, true, true));
            AddScreen(mnuKhazanehDari, "متن های چاپ چک", () => new FrmVosolTextBox(Program.User));
            foreach (var resid in new[] { new { Type = EnTypeResid.Check, Title = "رسید چک" }, new { Type = EnTypeResid.ResidNagdi, Title = "رسید نقدی" } })
                AddScreen(mnuKhazanehDari, resid.Title, () =>
                {
                    // the receipts of the span of dates asked
                    using (var ask = new frmResidChekAndResidNagdi(EnSetrr.Browse, Program.User, resid.Title, resid.Type))
                        return ask.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ? null
                            : new BrowseResidChekAndResidNagdi(EnSetrr.Browse, Program.User, resid.Type, resid.Title, ask.AzTarikh, ask.TaTarikh);
                });
            AddScreen(mnuKhazanehDari, "رس چک", () =>
            {
                // the receipts of the date asked: the screen takes it in the Gregorian calendar, as yyyy/MM/dd and as MM/dd/yyyy
                using (var ask = new frmRasgiriChekDate(EnSetrr.Browse, Program.User, PersianDate.TodayString))
                {
                    if (ask.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return null;
                    System.DateTime? day = PersianDate.ToMiladi(ask.date);
                    if (day == null)
                    {
                        MsgBox.ShowError("تاریخ درست نیست");
                        return null;
                    }
                    var inv = System.Globalization.CultureInfo.InvariantCulture;
                    var screen = new Browse_RasChek(EnSetrr.Browse, Program.User, day.Value.ToString("yyyy/MM/dd", inv)) { DateRas = day.Value.ToString("MM/dd/yyyy", inv) };
                    screen.fetch(true);
                    return screen;
                }
            });

            // the cheque print layout (its load, save and picture bodies are empty in the first commit)
            AddScreen(mnuKhazanehDari, "قالب چاپ چک", () => new frmCHAP_CH(Program.User, EnSetrr.Show));

            // the cheque books of a bank picked first
            AddScreen(mnuKhazanehDari, "دسته چک های بانک", () =>
                new FrmGetBank().ShowDialog() == System.Windows.Forms.DialogResult.OK ? new BrowseDeleteEditDasteChek(EnSetrr.Browse, Program.User) : null);

            // a new cheque print template (the bank, the cheque's size and picture)
            AddScreen(mnuKhazanehDari, "الگوی چاپ چک جدید", () =>
            {
                new frmAEVosol(Program.User, EnSetrr.Add) { FormState = FormState.Insert }.ShowDialog();
                return null;
            });

            // the cheques of the operation of the last registered cheque (its kind, side and voucher)
            AddScreen(mnuKhazanehDari, "چک های عملیات", () =>
            {
                TFViewAmaliatChekResult last;
                using (var db = new LinqDataBaseDataContext())
                    last = db.GetTable<TFViewAmaliatChekResult>().OrderByDescending(c => c.ID).FirstOrDefault() ?? new TFViewAmaliatChekResult();
                var amaliat = System.Enum.GetValues(typeof(EnAmaliatChek)).Cast<EnAmaliatChek>().FirstOrDefault(a => new clsUTChekHeader().OnvanAmaliatChek((int)a) == last.NameAmaliatChek);
                return new BrowseListChekInAmaliat(EnSetrr.Browse, Program.User, amaliat, last.ED_P, new DstFactor(), null, (long)last.san_noAmaliat);
            });

            // the balancing code of a cheque operation's voucher: the detail account, its title and a description
            AddScreen(mnuKhazanehDari, "کد تراز سند", () =>
            {
                new frmSaveAndGetCodeTarazSanadEf(EnSetrr.Add, Program.User, "Welcome", new StruPkChek(), 0, 0, 0).ShowDialog();
                return null;
            });
        }
    }
}
