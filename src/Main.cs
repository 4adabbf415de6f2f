using System.Collections.Generic;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The program's settings the reports print: Hesab_Setting[0] is the company's name.</summary>
    public static class Main
    {
        public static List<string> Hesab_Setting => new List<string> { AppSetting.CompanyName };
    }
}
