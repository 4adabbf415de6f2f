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
        تفصيل_حسابها_براساس_حسابها__فرمدسترسی
    }

    /// <summary>The level of the program that the lock grants.</summary>
    public enum ucLockStatus
    {
        Basic
    }
}
