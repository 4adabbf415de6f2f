#pragma warning disable 1591

namespace Elsanex
{
    partial class BrowseSearchChekF9
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Amin8DataGridView dataGridView1;
        private UserControls.MyCheckBox chBoxDelEdit;
        private UserControls.UCShowLevelAfloat ShowLevelAfloat;
        private System.Windows.Forms.Panel panel15;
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
        private UserControls.UCLabel LblSayadNumber;
        private UserControls.UCLabel LblElectronicCheck;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseSearchChekF9));
            this.GPanelDetail = new UserControls.NewUCGroupPanel();
            this.label10 = new UserControls.UCLabel();
            this.LabOnvanDaftar = new UserControls.UCLabel();
            this.amin8Label2 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.labChekSerial = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.LblSayadNumber = new UserControls.UCLabel();
            this.LblElectronicCheck = new UserControls.UCLabel();
            this.lblFactor = new UserControls.UCLabel();
            this.lblTopicFactor = new UserControls.UCLabel();
            this.lblTopicOnvanCode_kf = new UserControls.UCLabel();
            this.LblTopicActive = new UserControls.UCLabel();
            this.lblRadifChek = new UserControls.UCLabel();
            this.lblBank = new UserControls.UCLabel();
            this.lblTopicNumber = new UserControls.UCLabel();
            this.lblTopicBankShobe = new UserControls.UCLabel();
            this.lblShomarehChek = new UserControls.UCLabel();
            this.lblTopicRadif = new UserControls.UCLabel();
            this.lblSharhChek = new UserControls.UCLabel();
            this.lblTopicSharh = new UserControls.UCLabel();
            this.lblTileSahebHesab = new UserControls.UCLabel();
            this.lblCodeSahebHesab = new UserControls.UCLabel();
            this.lblShomareHesab = new UserControls.UCLabel();
            this.lblTopicCode_kf = new UserControls.UCLabel();
            this.lblMablagChek = new UserControls.UCLabel();
            this.lblBarat = new UserControls.UCLabel();
            this.lblTopicBarat = new UserControls.UCLabel();
            this.lblTarikhSarresid = new UserControls.UCLabel();
            this.labActive = new UserControls.UCLabel();
            this.lblTopicMablag = new UserControls.UCLabel();
            this.lblTopicDateSo = new UserControls.UCLabel();
            this.lblTarikhSodoor = new UserControls.UCLabel();
            this.lblTopicDateCh = new UserControls.UCLabel();
            this.lblShomareSanad = new UserControls.UCLabel();
            this.lblTopicSan_no = new UserControls.UCLabel();
            this.chBoxDelEdit = new UserControls.MyCheckBox();
            this.ShowLevelAfloat = new UserControls.UCShowLevelAfloat();
            this.panel15 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.GPanelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // GPanelDetail
            this.GPanelDetail.Cyan = false;
            this.GPanelDetail.Location = new System.Drawing.Point(1236, 288);
            this.GPanelDetail.Teal = false;
            this.GPanelDetail.Violet = false;
            this.GPanelDetail.Yellow = false;
            // lblFactor
            resources.ApplyResources(this.lblFactor, "lblFactor");
            resources.ApplyResources(this.lblTopicFactor, "lblTopicFactor");
            resources.ApplyResources(this.lblTopicOnvanCode_kf, "lblTopicOnvanCode_kf");
            resources.ApplyResources(this.LblTopicActive, "LblTopicActive");
            resources.ApplyResources(this.lblRadifChek, "lblRadifChek");
            resources.ApplyResources(this.lblBank, "lblBank");
            resources.ApplyResources(this.lblTopicNumber, "lblTopicNumber");
            resources.ApplyResources(this.lblTopicBankShobe, "lblTopicBankShobe");
            resources.ApplyResources(this.lblShomarehChek, "lblShomarehChek");
            resources.ApplyResources(this.lblTopicRadif, "lblTopicRadif");
            resources.ApplyResources(this.lblSharhChek, "lblSharhChek");
            resources.ApplyResources(this.lblTopicSharh, "lblTopicSharh");
            resources.ApplyResources(this.lblTileSahebHesab, "lblTileSahebHesab");
            resources.ApplyResources(this.lblCodeSahebHesab, "lblCodeSahebHesab");
            resources.ApplyResources(this.lblShomareHesab, "lblShomareHesab");
            resources.ApplyResources(this.lblTopicCode_kf, "lblTopicCode_kf");
            resources.ApplyResources(this.lblMablagChek, "lblMablagChek");
            resources.ApplyResources(this.lblBarat, "lblBarat");
            resources.ApplyResources(this.lblTopicBarat, "lblTopicBarat");
            resources.ApplyResources(this.lblTarikhSarresid, "lblTarikhSarresid");
            resources.ApplyResources(this.labActive, "labActive");
            resources.ApplyResources(this.lblTopicMablag, "lblTopicMablag");
            resources.ApplyResources(this.lblTopicDateSo, "lblTopicDateSo");
            resources.ApplyResources(this.lblTarikhSodoor, "lblTarikhSodoor");
            resources.ApplyResources(this.lblTopicDateCh, "lblTopicDateCh");
            resources.ApplyResources(this.lblShomareSanad, "lblShomareSanad");
            resources.ApplyResources(this.lblTopicSan_no, "lblTopicSan_no");
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            resources.ApplyResources(this.chBoxDelEdit, "chBoxDelEdit");
            resources.ApplyResources(this.ShowLevelAfloat, "ShowLevelAfloat");
            resources.ApplyResources(this.panel15, "panel15");
            resources.ApplyResources(this.label10, "label10");
            resources.ApplyResources(this.LabOnvanDaftar, "LabOnvanDaftar");
            resources.ApplyResources(this.amin8Label2, "amin8Label2");
            resources.ApplyResources(this.ucLabel2, "ucLabel2");
            resources.ApplyResources(this.labChekSerial, "labChekSerial");
            resources.ApplyResources(this.ucLabel3, "ucLabel3");
            resources.ApplyResources(this.LblSayadNumber, "LblSayadNumber");
            resources.ApplyResources(this.LblElectronicCheck, "LblElectronicCheck");
            resources.ApplyResources(this.GPanelDetail.ItemPanel, "GPanelDetail.ItemPanel");
            resources.ApplyResources(this.GPanelDetail, "GPanelDetail");
            // the screen's controls, which its resources give no place
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.ShowLevelAfloat.Name = "ShowLevelAfloat";
            this.ShowLevelAfloat.Dock = System.Windows.Forms.DockStyle.Top;
            this.labActive.Name = "labActive";
            this.labActive.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chBoxDelEdit.Name = "chBoxDelEdit";
            this.chBoxDelEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chBoxDelEdit.CheckedChanged += new System.EventHandler(this.chBoxDelEdit_CheckedChanged);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.ShowLevelAfloat);
            this.Controls.Add(this.labActive);
            this.Controls.Add(this.chBoxDelEdit);
            // BrowseSearchChekF9
            this.KeyPreview = true;
            resources.ApplyResources(this, "$this");
            this.Name = "BrowseSearchChekF9";
            this.Shown += new System.EventHandler(this.BrowseSearchChekF9_Shown);
            this.Load += new System.EventHandler(this.BrowseSearchChekF9_Load);
            this.GPanelDetail.ResumeLayout(false);
            this.GPanelDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
#pragma warning restore 1591
