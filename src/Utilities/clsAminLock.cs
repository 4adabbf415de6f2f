namespace Utilities
{
    /// <summary>
    /// The copy-protection lock of a screen. No lock is attached to this machine, so it always
    /// refuses: Allowed stays false, whatever screen and level ask for it.
    /// </summary>
    public class clsAminLock
    {
        public clsAminLock(AminLockEnum screen, ucLockStatus level)
        {
            Screen = screen;
            Level = level;
        }

        public AminLockEnum Screen { get; private set; }
        public ucLockStatus Level { get; private set; }
        public bool Allowed { get { return false; } }
    }

    /// <summary>The values read from the lock; none can be read, so it holds none.</summary>
    public class clsLockValues
    {
    }

    /// <summary>The screens that the lock guards.</summary>
    public enum AminLockEnum
    {
        تفصيل_حسابها_براساس_حسابها__فرمدسترسی,
        بستن_حسابهای_دائم
    }

    /// <summary>The level of the program that the lock grants.</summary>
    public enum ucLockStatus
    {
        Basic,
        Sazmani
    }

    /// <summary>
    /// The lock's print counter and paper settings that barcode printing reads. No lock is attached to this machine,
    /// so it refuses: the count can't be read, and it holds no paper names or layout.
    /// </summary>
    public static class CodeCalaaPono1
    {
        public static string Zamin { get { return ""; } }
        public static string ADrDrp { get { return ""; } }
        public static string strVazrat { get { return ""; } }
        public static string Tarh { get { return ""; } }

        public static int GetInvNum(string kind)
        {
            throw new System.InvalidOperationException("قفل سخت افزاری پیدا نشد؛ چاپ بارکد ممکن نیست.");
        }
    }
}
