// Copies of frmCRMRelation members that frmCRMRelation.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class frmCRMRelation
    {
        /// <summary>
        /// DoEnter
        /// </summary>
        private void DoEnter()
        {
            // Routes to register, which saves only in Add or Edit state.
            btnRegister_Click(null, null);
        }
        /// <summary>
        /// DoExit
        /// </summary>
        private void DoExit()
        {
            btnCancel_Click(null, null);
        }
        /// <summary>
        /// SaveData
        /// </summary>
        private bool SaveData()
        {

            // Add inserts and Edit updates. Any other state writes nothing and still reports
            // success.
            if (FormState == FormState.Add)
            {
                return DoAdd(TblDB);
            }
            if (FormState == FormState.Edit)
            {
                return DoUpdate(TblDB);                
            }
            return true;
        }
        /// <summary>
        /// frmCall_Load
        /// </summary>
        private void frmCall_Load(object sender, EventArgs e)
        {
        }
    }
}
