using DataBaseControlers;

namespace Elsanex
{
    // The workflow task dialog's record, which the first commit reads and sets and does not declare.
    public partial class frmAddEditWorkflowTask
    {
        /// <summary>The task the dialog edits (its caller's; null for none).</summary>
        public clsViewWorkflowTask ViewWorkflowTask { get; set; }
    }
}
