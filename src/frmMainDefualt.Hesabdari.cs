using System;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The accounting screens under the main window's accounting menu.</summary>
    public partial class frmMainDefualt
    {
        partial void AddHesabdariScreens()
        {
            AddScreen(mnuHesabdari, "سندهای روزانه قطعی", () => new BrowseSanadRoozane(EnSetrr.Free_Setrr, Program.User, EnSanadISGhanone.Ghatie, DateTime.Now.ToString()));
            AddScreen(mnuHesabdari, "سندهای روزانه موقت", () => new BrowseSanadRoozane(EnSetrr.Free_Setrr, Program.User, EnSanadISGhanone.Movaghat, DateTime.Now.ToString()));
        }
    }
}
