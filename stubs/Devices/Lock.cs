// Stand-in for the copy-protection lock library (SoltaRioExeSecure.Exe): the hardware lock can't be had
// here. It always refuses: no lock is found, so there is no volume id and no warranty can be changed.
using System;
using System.Collections.Generic;

namespace SoltaRioExeSecure.Exe
{
    public class ClsErrorList : List<string>
    {
        public string ErrorMessaeg => string.Join(Environment.NewLine, this);
    }

    public static class So_Sec_Exe
    {
        const string NoLock = "The copy-protection lock was not found.";

        /// <summary>The lock's volume id: empty, since no lock is present.</summary>
        public static string GetMyVolID() => "";

        public static void ChangeWarranty(ClsErrorList errors) => errors.Add(NoLock);
    }
}
