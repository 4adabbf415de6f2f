using System.ComponentModel;
using Utilities;

namespace UserControls
{
    /// <summary>Names the table whose changes a screen records in its history of signatures.</summary>
    public class SignHistory : Component
    {
        public frmAssist.EnTable CeTaBl { get; set; }
    }
}
