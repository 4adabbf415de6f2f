/*
 * Returns true from TelIDExists for every input, whatever the two arguments hold.
 */
namespace Elsanex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;

    internal class clsAshkhas
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TelIDExists(long telId, string[] mes)
        {
            return true;
        }
    }
}
