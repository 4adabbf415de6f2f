/*
 * Keyboard navigation and screen set-up for the tax item form, based on its current mode (ESetrr).
 * DoPre and DoNext move focus between tab-stop controls, and DoNext only works while the edit
 * panel is visible. SetDefault shows the view panel or the edit panel to match the mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Data;
using Utilities;
using DataBaseControlers.Class.F_DocStuff.Access;
using DataBaseControlers.Class.F_Tanzimat.Access;
using DataBaseControlers.Class.F_TaxStuff;
using DataBaseControlers.Class.F_Taxes.Access;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class frmAddNewTaxStuff : Amin8Form
    {
        #region ---  Object ---
        #endregion
        #region --- Properties ---
        #endregion
        #region --- For Form ---
        private void DoPre()
        {
            // Moves focus back to the previous tab stop, including controls nested in containers,
            // and wraps from the first control to the last.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }
        private void DoNext()
        {
            if (TLPanelEdit.Visible == false) return;
            // Moves forward without wrapping, so focus stays on the last control and does not jump
            // back to the first.
            this.SelectNextControl(this.ActiveControl, true, true, true, false);
        }
        private void SetDefault()
        {
            // Edit and Insert set up the screen the same way; any other mode leaves the panels
            // unchanged.
            switch (ESetrr)
            {
                case EnSetrr.Browse_View:// وضعيت مشاهده
                    // In view mode the KUp panel is moved to the KUpButton position before it is
                    // shown, and editing is turned off through propertiesInterface(false).
                    TLPnlKupUse.Location = KUpButton;
                    TLPnlKupUse.Visible = true;
                    TLPanelEdit.Visible = false;
                    propertiesInterface(false);
                    break;
                case EnSetrr.Edit://  وضعيت ويرايش
                    TLPnlKupUse.Visible = false;
                    TLPanelEdit.Visible = true;
                    propertiesInterface(true);
                    break;
                case EnSetrr.Insert://  وضعيت درج
                    TLPnlKupUse.Visible = false;
                    TLPanelEdit.Visible = true;
                    propertiesInterface(true);
                    break;
            }
        }
        #endregion

    }
}
