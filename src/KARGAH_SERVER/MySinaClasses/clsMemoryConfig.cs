using System.Collections.Generic;

namespace KARGAH_SERVER.MySinaClasses
{
    /// <summary>
    /// The settings the running program keeps in memory: which parts link to accounting through payroll parameters
    /// (the workshop and the contract) and the parameters chosen for them.
    /// </summary>
    public sealed class clsMemoryConfig
    {
        public static clsMemoryConfig Instance { get; } = new clsMemoryConfig();

        public bool LinkKargahHesabdari { get; set; }
        public bool LinkPeymanHesabdari { get; set; } = true;
        public string SelectedParameterKargah { get; set; } = "";
        public string SelectedParameterPeyman { get; set; } = "";

        /// <summary>The parameters chosen, as the dialog last applied them.</summary>
        public List<string> ReferanceParameters { get; } = new List<string>();
    }
}
