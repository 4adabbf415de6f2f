using System;
using Utilities;

namespace clsDataBase
{
    /// <summary>
    /// The program's licence for its parts (the organisational edition, ...): it is the copy-protection
    /// lock (clsAminLock). No lock is attached to this machine, so every request is refused.
    /// </summary>
    public static class Licence
    {
        /// <summary>The user's view row of the part last asked for.</summary>
        public static DataBaseControlers.user_viewlicenc kh2 { get; private set; }

        /// <summary>Opens (or closes) the view of the licensed part; refused unless the lock grants the part.</summary>
        public static void SetAccessView(LicencValue value, bool show)
        {
            Check(value);
        }

        /// <summary>Prepares the user's view row of the licensed part (kh2); refused unless the lock grants the part.</summary>
        public static void AddViewLicenc(LicencValue value)
        {
            Check(value);
            kh2 = new DataBaseControlers.user_viewlicenc { Licenc = (int)value, UserId = Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID };
        }

        private static void Check(LicencValue value)
        {
            if (!new clsAminLock(AminLockEnum.بستن_حسابهای_دائم, ucLockStatus.Sazmani).Allowed)
                throw new InvalidOperationException("قفل سخت افزاری پیدا نشد؛ این بخش از برنامه (" + value + ") مجوز ندارد.");
        }
    }
}

namespace Utilities
{
    /// <summary>The licensed parts of the program.</summary>
    public enum LicencValue
    {
        /// <summary>The organisational edition (closing of periods, transfer between periods).</summary>
        Sazmani = 1,
    }
}
