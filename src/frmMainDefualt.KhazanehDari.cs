using DataBaseControlers;
using Utilities;
using Elsanex.Menu__khzaneDari.ChekDaryafti;

namespace Elsanex
{
    public partial class frmMainDefualt
    {
        partial void AddKhazanehDariScreens()
        {
            AddScreen(mnuKhazanehDari, "ویرایش و تحویل چک دریافتی",
                () => new frmTahvitChekDaryafti(EnSetrr.Edit, Program.User, EnAmaliatChek.EditChekResult, new TFViewAmaliatChekResult()));
            AddScreen(mnuKhazanehDari, "لیست بانک و شعبه", () => new BrowseListBankAndShobe(true, EnSetrr.Browse, Program.User));
            AddScreen(mnuKhazanehDari, "الگوهای چاپ چک", () => new Browse_Vosol_Check(Program.User, EnSetrr.Browse));
            AddScreen(mnuKhazanehDari, "جستجوی چک", () => new BrowseSearchChekF9(EnSetrr.Browsing, Program.User, new TFViewAmaliatChekResult()));
            AddScreen(mnuKhazanehDari, "لیست چک های چند روز آینده", () => new Browse_ListChek_chandRoozAyandeh(EnSetrr.Browse, Program.User, null, null, 2,
                PersianDate.TodayString, PersianDate.ToShamsi(System.DateTime.Today.AddDays(6)), PersianDate.ToShamsi(System.DateTime.Today.AddDays(6))));
            AddScreen(mnuKhazanehDari, "وجه نقد و چک اشخاص", () => new BrowseVajNagadVaChekAshkhas(EnSetrr.Browse, Program.User,
                "1300/01/01", PersianDate.TodayString, new System.Collections.Generic.List<viewhesab>(), false, true, true));
            AddScreen(mnuKhazanehDari, "متن های چاپ چک", () => new FrmVosolTextBox(Program.User));
        }
    }
}
