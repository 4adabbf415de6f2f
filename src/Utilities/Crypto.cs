// Stand-in: the program names its reports by encrypted strings (embedded resource names that it decrypts).
// By the project's rules no decoder of the program's hidden strings is written, so these two members
// refuse: the program's encrypted report names are not decoded here.
using System;

namespace Utilities
{
    public static class Crypto
    {
        private const string NotDecoded = "The program's encrypted report names are not decoded here.";

        /// <summary>The encrypted name of an embedded report: refused, it is not decoded here.</summary>
        public static string GetEmbadedReportPath(string pathEmbeddedResource)
        {
            throw new NotSupportedException(NotDecoded);
        }

        /// <summary>The decryption of the program's hidden strings: refused, it is not decoded here.</summary>
        public static string fnDeCrypt_New(string encrypted)
        {
            throw new NotSupportedException(NotDecoded);
        }
    }
}
