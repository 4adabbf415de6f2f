using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public enum ExecuteEnum { Uppdate }

    public enum ObjectEnum { sarresidtarkibi }

    public enum VirDB_Behavoir { normalMode }

    /// <summary>The due dates of an invoice with due dates (sarresidtarkibi), worked on from the screen that lists them:
    /// passing (settling) one.</summary>
    public class FillSarResidTarkibi
    {
        private readonly Form owner;

        public FillSarResidTarkibi(Form owner, ApplicationSetting setting, ExecuteEnum execute, ObjectEnum obj, VirDB_Behavoir behavoir)
        {
            this.owner = owner;
        }

        /// <summary>Whether the row counter counts from 004 (the receipts' numbering).</summary>
        public bool countIsOO4 { get; set; }
        public user currUser { get; set; }
        public EnSetrr pESetrr { get; set; }

        /// <summary>Asks, then marks the due date passed: 1 when it was passed now, 0 when not.</summary>
        public int PasResid(long id)
        {
            if (MessageBox.Show(owner, "سررسید این فاکتور پاس شود؟", "پاس سررسید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return 0;
            return clsUTSSandogh.PasResid(id) ? 1 : 0;
        }
    }
}
