// Copies of frmFoodCoefficient members that frmFoodCoefficient.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Shilat
{
    partial class frmFoodCoefficient
    {
        /// <summary>
        /// Only Edit and New raise DoEvent here; other modes do nothing. A false result only shows
        /// the event error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (pESetrr == EnSetrr.Edit)
            {
                if (!DoEvent(currentUser, EnSetrr.Edit, "وزن محصول  " + this.TxtFCR1.Text.Trim(), "http://"))
                {
                    showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                }
            }
            else
                if (pESetrr == EnSetrr.New)
                {
                    if (!DoEvent(currentUser, EnSetrr.New, "وزن محصول   " + this.TxtFCR1.Text.Trim(), "http://"))
                    {
                        showMessage(Language.Tranlate(Resource1.ErorrDontRiseEvent));
                    }
                }

        }
        /// <summary>
        /// Needs a loaded row, that is ID above 0. Otherwise nothing happens and the form stays
        /// open. The action is logged as a Delete.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (this.ID > 0)
            {
                User.RememberLasrAction("Delete", "", "Delete", "FoodCoefficient  " + NameFood + "  فرش  " + NameFish, "");
                // Both statements go in one command text. FCR1 is cleared on every ICFood row of
                // this fish, across all foods, before the coefficient row is removed.
                dataHelper.RunSqlCommand(
                    string.Format("UPDATE ICFood SET FCR1 = NULL WHERE  RefICFishID = {0}", this.IDFish)
                    + string.Format(" DELETE FROM FoodCoefficient WHERE  ID = {0}", this.ID));
                DoExit();
            }
        }
        private void DefineKey()
        {
        }
    }
}
