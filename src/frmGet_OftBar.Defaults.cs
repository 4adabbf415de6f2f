using Utilities;

namespace Elsanex
{
    public partial class frmGet_OftBar
    {
        /// <summary>Puts the default range into the date fields and takes the user to the first one.</summary>
        private void DefaultValueAndGotFocus()
        {
            if (txtAzTarikh.Text == "")
                txtAzTarikh.Text = azTarikh;
            if (txtTaTarikh.Text == "")
                txtTaTarikh.Text = taTarikh;
            txtAzTarikh.SelectStart();
        }

        /// <summary>Whether the text is a date (Persian, yyyy/MM/dd); a wrong one is said and the field takes the focus.</summary>
        private bool DateValue(string text)
        {
            if (PersianDate.IsValid(text))
                return true;
            UserControls.UCMessageBox.Show("تاریخ درست نیست: " + text);
            txtTaTarikh.SelectStart();
            return false;
        }
    }
}
