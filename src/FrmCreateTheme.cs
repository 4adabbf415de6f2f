namespace Elsanex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;
    using Elsanex;

    public partial class FrmCreateTheme : Amin8Form
    {
        public FrmCreateTheme()
        {
        }

        private void DefineKey()
        {
        }

        private void DoEscape()
        {
        }

        /// <summary>
        /// Overload resolution goes by the argument's compile-time type: TextBox arguments bind
        /// here, UCButton arguments bind to the overload below.
        /// </summary>
        private void SetColor(TextBox sender, Color DefaultColor)
        {
        }

        private void SetColor(UCButton sender, Color DefaultColor)
        {
        }

        private void CreateTheme(string FileName)
        {
        }

        private void LoadTheme(string FileName)
        {
        }

        private void SaveData()
        {
        }

        private void LoadData()
        {
        }

        /// <summary>
        /// Both txtColorSet overloads share one name, so the same handler name can be attached to a
        /// key event and to a mouse event.
        /// </summary>
        private void txtColorSet(object sender, KeyEventArgs e)
        {
        }

        private void txtColorSet(object sender, MouseEventArgs e)
        {
        }

        private void Color_Click(object sender, EventArgs e)
        {
        }

        private void FrmCreateTheme_Load(object sender, EventArgs e)
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveTheme_Click(object sender, EventArgs e)
        {
        }

        private void btnLoadTheme_Click(object sender, EventArgs e)
        {
        }
    }
}
