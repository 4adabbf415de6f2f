/*
 * Plain data holder pairing a shortcut key string with two integers.
 */
namespace Elsanex
{
    public class ShortcutStruct
    {
        public int ShortcutID;
        public string Key;
        public int tag;
    }
}
