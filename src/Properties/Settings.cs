using System;
using System.IO;

namespace Elsanex.Properties
{
    /// <summary>The program's settings: the folder its report designs are read from.</summary>
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        /// <summary>The report designs' folder, ending with a separator.</summary>
        public string ReportPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") + Path.DirectorySeparatorChar;

        /// <summary>The report design of the gross profit on sales.</summary>
        public string BrowseSod { get; set; } = "BrowseSod.mrt";
    }
}
