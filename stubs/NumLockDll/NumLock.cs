// Plain stand-in for the NumLockDll keyboard library's NumLock switch: a screen turns the keyboard's
// Num Lock off before moving on; here the state is only kept, no keyboard is driven.
namespace NumLockDll
{
    public static class NumLock
    {
        public static bool IsOn { get; private set; }

        public static void setNumLock(bool on)
        {
            IsOn = on;
        }
    }
}
