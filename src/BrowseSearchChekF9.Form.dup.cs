// Copies of BrowseSearchChekF9 members that BrowseSearchChekF9.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class BrowseSearchChekF9
    {
        /// <summary>
        /// The form's component container. Because this is a partial class, every part of
        /// BrowseSearchChekF9 shares this one field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The form's grid, typed as Amin8DataGridView rather than the plain WinForms DataGridView.
        /// </summary>
        private Amin8DataGridView dataGridView1;
        /// <summary>
        /// Private like every field here, so only members of BrowseSearchChekF9 can reach it.
        /// </summary>
        private UserControls.MyCheckBox chBoxDelEdit;
        private Amin8ShowLevelAfloat ShowLevelAfloat;
        private System.Windows.Forms.Panel panel15;
        /// <summary>
        /// Like all fields declared here, it has no initializer, so it stays null until something
        /// assigns it.
        /// </summary>
        private UserControls.NewUCGroupPanel GPanelDetail;
        private UserControls.UCLabel lblFactor;
        private UserControls.UCLabel lblTopicFactor;
        private UserControls.UCLabel lblTopicOnvanCode_kf;
        private UserControls.UCLabel LblTopicActive;
        private UserControls.UCLabel lblRadifChek;
        private UserControls.UCLabel lblBank;
        private UserControls.UCLabel lblTopicNumber;
        private UserControls.UCLabel lblTopicBankShobe;
        private UserControls.UCLabel lblShomarehChek;
        private UserControls.UCLabel lblTopicRadif;
        private UserControls.UCLabel lblSharhChek;
        private UserControls.UCLabel lblTopicSharh;
        private UserControls.UCLabel lblTileSahebHesab;
        /// <summary>
        /// The labels from here down follow the same rule: declared here, but created and placed
        /// only where they are assigned.
        /// </summary>
        private UserControls.UCLabel lblCodeSahebHesab;
        private UserControls.UCLabel lblShomareHesab;
        private UserControls.UCLabel lblTopicCode_kf;
        private UserControls.UCLabel lblMablagChek;
        private UserControls.UCLabel lblBarat;
        private UserControls.UCLabel lblTopicBarat;
        private UserControls.UCLabel lblTarikhSarresid;
        private UserControls.UCLabel labActive;
        private UserControls.UCLabel lblTopicMablag;
        private UserControls.UCLabel lblTopicDateSo;
        private UserControls.UCLabel lblTarikhSodoor;
        private UserControls.UCLabel lblTopicDateCh;
        private UserControls.UCLabel label10;
        private UserControls.UCLabel lblShomareSanad;
        private UserControls.UCLabel lblTopicSan_no;
        private UserControls.UCLabel LabOnvanDaftar;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel labChekSerial;
        private UserControls.UCLabel ucLabel3;
        /// <summary>
        /// These two labels are declared after the rest. Their order here has no effect on layout,
        /// which depends only on how they are added to their containers.
        /// </summary>
        private UserControls.UCLabel LblSayadNumber;
        private UserControls.UCLabel LblElectronicCheck;
    }
}
