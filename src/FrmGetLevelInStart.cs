/*
 * A small dialog that hosts one Amin8LevelAfloat and ends with OK or Cancel. The caller reads the
 * chosen levels through the UCLevel property after ShowDialog returns. The constructor only stores
 * the title code and the three selection modes. On Load these are passed to ucLevel.SetCodeHesab,
 * the level panel is centred and KeyPreview is switched on.
 */
using DataBaseControlers;
using System;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using PosInterface;

namespace Elsanex
{
    public partial class FrmGetLevelInStart : Amin8Form
    {

        private EnGetLevelInStart GetLevelInStart;
        private int Title_Code;

        /// <summary>
        /// Each mode is cast to byte when passed to SetCodeHesab, so every value used must fit in a
        /// byte.
        /// </summary>
        private EnSelModeLevel ESelModeLevel1, ESelModeLevel2, ESelModeLevel3;

        public Amin8LevelAfloat UCLevel
        {
            get
            {
                return ucLevel;
            }
        }

        #region events
        public FrmGetLevelInStart(user pCurrentUser, Utilities.EnSetrr pESetrr,int pTitle_Code,Utilities.EnGetLevelInStart pGetLevelInStart,EnSelModeLevel pESelModeLevel1,EnSelModeLevel pESelModeLevel2,EnSelModeLevel pESelModeLevel3)
            : base(pCurrentUser, pESetrr)
        {
            this.InitializeComponent();
            GetLevelInStart = pGetLevelInStart;
            Title_Code = pTitle_Code;
            ESelModeLevel1 = pESelModeLevel1;
            ESelModeLevel2 = pESelModeLevel2;
            ESelModeLevel3 = pESelModeLevel3;

        }

        private void FrmGetLevelInStart_Load(object sender, EventArgs e)
        {
            EvaluateAndSetDefault();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so ShowDialog returns OK and the values stay in
            // ucLevel for the caller.
            DialogResult = DialogResult.OK;
            
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            
            Close();
        }

        #endregion


        #region Routine
        private void DefineKey()
        {
            KeyPreview = true;
        }

        private void SelectNextControl()
        {
            SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        private void DoCtrlUp()
        {
            if (MessageBoxA2.Show(CurrentUser, this, "Confrim", EnMsg.SuccessDelete, MessageBoxButtons.OK) == DialogResult.OK)
            {
                Close();
            }
        }

        private void EvaluateAndSetDefault()
        {
            // The level boxes take the title code and each level's selection mode, checked as at the start.
            ucLevel.SetCodeHesab(true, (byte)ESelModeLevel1, (byte)ESelModeLevel2, (byte)ESelModeLevel3, null, Title_Code, true);
            SetLocSize();
            DefineKey();
        }

        private void SetLocSize()
        {
            // Integer division centres the panel. A 500 by 300 client area and a 420 by 220 panel
            // give location (40, 40). This runs once, on Load, so a later resize does not recentre
            // the panel.
            pnlLevel.Location = new Point(
                this.ClientSize.Width / 2 - this.pnlLevel.Size.Width / 2,
                this.ClientSize.Height / 2 - this.pnlLevel.Size.Height / 2);
        }

        private void DoExit()
        {
            this.Close();
        }
        #endregion

    }
}
