namespace Ixvozo.Utilities
{
    /// <summary>Small helpers the screens call under this name.</summary>
    public static class Help
    {
        /// <summary>Whether the two arrays hold the same bytes in the same order (two nulls are equal).</summary>
        public static bool CompareByteArray(byte[] a, byte[] b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
