using System;

namespace Elsanex
{
    // The members of Browse_CRMAlarm that its code uses and its file does not hold.
    public partial class Browse_CRMAlarm
    {
        /// <summary>The print button whose menu the bar's print opens.</summary>
        private Fennotro8MenuPrintingButton fennotro8MenuPrintingButton1 = new Fennotro8MenuPrintingButton { Name = "fennotro8MenuPrintingButton1", Visible = false };

        /// <summary>Once the screen shows, its grid shows the reminders fetched and its keys work.</summary>
        private void SetDefaultValue()
        {
            setGrid();
            DefineKey();
            SetSummaryFormulas();
        }

        /// <summary>The number of reminders listed, under the grid.</summary>
        private void SetSummaryFormulas()
        {
            lab_search.Text = "تعداد یادآوری ها: " + (lstbndCRMAlarm == null ? 0 : lstbndCRMAlarm.Count);
        }

        // Ctrl+P prints, Ctrl+D deactivates the chosen reminder, Ctrl+A selects all, Enter selects the row; the other
        // keys have no work of their own on this screen.
        private void DoCtrlP() { DoPrint(true); }
        private void DoCtrlD() { btnDeactive_Click(this, EventArgs.Empty); }
        private void DoCtrlB() { }
        private void DoCtrlA() { DoSelectAll(); }
        private void DoEnter() { DoSelectRow(); }
        private void DoCtrlUpP() { }
        private void DoCtrlUpD() { }
        private void DoCtrlUpB() { }
        private void DoCtrlUpA() { }
    }
}
