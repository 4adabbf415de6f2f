using DataBaseControlers;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using UserControls;
using Utilities;

namespace Elsanex
{
	public partial class frmDaftarKup : Amin8Form
	{
		private IContainer components;

		private UCLabel label3;

		private NewUCGroupPanel groupBox3;

		private UCLabel label6;

		private UCLabel label7;

		public UCLabel lblCodeAnbar;

		private UCButton BtnForushKup;

		private UCButton btnKharidKup;

		public UCLabel label8;

		public UCLabel label4;

		private Amin8LevelAfloat ucLevel;

		private UCLabel labNameHesab;

		private Amin8TextBox txtCodeHesab;

		private Amin8TextBox txtTaTarikh;

		private Amin8TextBox txtAzTarikh;

		private UCLabel labNameAnbar;

		private Amin8TextBox txtCodeAnbar;

		private Amin8TextBox TxtCodeKala2;

		private UCLabel labNameKala2;

		private Amin8TextBox txtCodeGrohKala;

		private UCLabel labNameGrohKala;

		private Panel panel1;

		private Panel panel2;

		private UCButton btnExit;

		private Amin8TextBox txtSynehKar;

		private UCLabel LabSynehKar;

		public UCLabel amin8Label2;

		private Panel pnlSynehKar;

		private clsDataBase.Selects objSelects;

		public string ForushOrKharid;

		/// <summary>
		/// Always true, so the account-code choice cannot be switched off from this form.
		/// </summary>
		public bool ChoiceCodeHesab
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The selection properties below have private setters. Only this form writes them; callers
		/// can only read them.
		/// </summary>
		public string TitleLevelAfloat
		{
			get;
			private set;
		}

		public string codeLevelAfloat
		{
			get;
			private set;
		}

		public string LevelCode1
		{
			get;
			private set;
		}

		public string LevelCode2
		{
			get;
			private set;
		}

		public string LevelCode3
		{
			get;
			private set;
		}

		/// <summary>
		/// Starts null because the constructor does not assign it.
		/// </summary>
		public List<long> listIDLevel1
		{
			get;
			private set;
		}

		public List<long> listIDLevel2
		{
			get;
			private set;
		}

		public List<long> listIDLevel3
		{
			get;
			private set;
		}

		public string AzTarikh
		{
			get;
			private set;
		}

		public string TaTarikh
		{
			get;
			private set;
		}

		public long CodeHesab
		{
			get;
			private set;
		}

		public string nameHesab
		{
			get;
			private set;
		}

		public int CodeGrohKala
		{
			get;
			private set;
		}

		public string nameGrohKala
		{
			get;
			private set;
		}

		public string codekala2
		{
			get;
			private set;
		}

		public string namekala2
		{
			get;
			private set;
		}

		public int CodeAnbar
		{
			get;
			private set;
		}

		public string nameAnbar
		{
			get;
			private set;
		}

		public int SynehKar
		{
			get;
			private set;
		}

		public string nameSynehKar
		{
			get;
			private set;
		}

		/// <summary>
		/// Inside this constructor, AzTarikh and TaTarikh refer to the parameters, not to the
		/// properties of the same name.
		/// </summary>
		public frmDaftarKup(EnSetrr pESetrr, user pCurrentUsers, bool IsSum, string AzTarikh, string TaTarikh)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose call, never from the
		/// finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every container is suspended before its children are added and resumed at the end, so
		/// the form lays out once rather than on each Controls.Add.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.label3 = new UCLabel();
			this.groupBox3 = new NewUCGroupPanel();
			this.label6 = new UCLabel();
			this.label7 = new UCLabel();
			this.lblCodeAnbar = new UCLabel();
			this.BtnForushKup = new UCButton();
			this.btnKharidKup = new UCButton();
			this.label8 = new UCLabel();
			this.label4 = new UCLabel();
			this.ucLevel = new Amin8LevelAfloat();
			this.labNameHesab = new UCLabel();
			this.txtCodeHesab = new Amin8TextBox();
			this.txtTaTarikh = new Amin8TextBox();
			this.txtAzTarikh = new Amin8TextBox();
			this.labNameAnbar = new UCLabel();
			this.txtCodeAnbar = new Amin8TextBox();
			this.TxtCodeKala2 = new Amin8TextBox();
			this.labNameKala2 = new UCLabel();
			this.txtCodeGrohKala = new Amin8TextBox();
			this.labNameGrohKala = new UCLabel();
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.btnExit = new UCButton();
			this.txtSynehKar = new Amin8TextBox();
			this.LabSynehKar = new UCLabel();
			this.amin8Label2 = new UCLabel();
			this.pnlSynehKar = new Panel();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlSynehKar.SuspendLayout();
			base.SuspendLayout();
			this.txtCodeHesab.Name = "txtCodeHesab";
			this.txtCodeHesab.Leave += new EventHandler(this.txtCodeHesab_Leave);
			this.txtCodeAnbar.Name = "txtCodeAnbar";
			this.txtCodeAnbar.Leave += new EventHandler(this.txtCodeAnbar_Leave);
			this.txtCodeGrohKala.Name = "txtCodeGrohKala";
			this.txtCodeGrohKala.Leave += new EventHandler(this.txtCodeGrohKala_Leave);
			this.TxtCodeKala2.Name = "TxtCodeKala2";
			this.TxtCodeKala2.Leave += new EventHandler(this.Txt_code_cala2_Leave);
			this.txtSynehKar.Name = "txtSynehKar";
			this.txtSynehKar.Leave += new EventHandler(this.txtSynehKar_Leave);
			this.txtAzTarikh.Name = "txtAzTarikh";
			this.txtTaTarikh.Name = "txtTaTarikh";
			this.ucLevel.Name = "ucLevel";
			this.btnKharidKup.Name = "btnKharidKup";
			this.btnKharidKup.Click += new EventHandler(this.btnKharidKup_Click);
			this.BtnForushKup.Name = "BtnForushKup";
			this.BtnForushKup.Click += new EventHandler(this.BtnForushKup_Click);
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.pnlSynehKar.Name = "pnlSynehKar";
			this.pnlSynehKar.Controls.Add(this.txtSynehKar);
			this.pnlSynehKar.Controls.Add(this.LabSynehKar);
			this.pnlSynehKar.Controls.Add(this.amin8Label2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Controls.Add(this.pnlSynehKar);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.lblCodeAnbar);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.ucLevel);
			this.groupBox3.Controls.Add(this.labNameHesab);
			this.groupBox3.Controls.Add(this.txtCodeHesab);
			this.groupBox3.Controls.Add(this.txtTaTarikh);
			this.groupBox3.Controls.Add(this.txtAzTarikh);
			this.groupBox3.Controls.Add(this.labNameAnbar);
			this.groupBox3.Controls.Add(this.txtCodeAnbar);
			this.groupBox3.Controls.Add(this.TxtCodeKala2);
			this.groupBox3.Controls.Add(this.labNameKala2);
			this.groupBox3.Controls.Add(this.txtCodeGrohKala);
			this.groupBox3.Controls.Add(this.labNameGrohKala);
			this.panel2.Name = "panel2";
			this.panel2.Controls.Add(this.btnKharidKup);
			this.panel2.Controls.Add(this.BtnForushKup);
			this.panel2.Controls.Add(this.btnExit);
			this.panel1.Name = "panel1";
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "frmDaftarKup";
			base.Load += new EventHandler(this.frmDaftarKup_Load);
			this.groupBox3.ResumeLayout(false);
			this.pnlSynehKar.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void frmDaftarKup_Load(object sender, EventArgs e)
		{
		}

		private void txtCodeHesab_Leave(object sender, EventArgs e)
		{
		}

		private void txtCodeAnbar_Leave(object sender, EventArgs e)
		{
		}

		private void txtCodeGrohKala_Leave(object sender, EventArgs e)
		{
		}

		private void Txt_code_cala2_Leave(object sender, EventArgs e)
		{
		}

		private void txtSynehKar_Leave(object sender, EventArgs e)
		{
		}

		private void btnKharidKup_Click(object sender, EventArgs e)
		{
			ShowKup("Kharid");
		}

		private void BtnForushKup_Click(object sender, EventArgs e)
		{
			ShowKup("Forush");
		}

		/// <summary>
		/// Same effect as DoExit.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void Evaluate()
		{
		}

		private void DoNext()
		{
		}

		private void DoPre()
		{
		}

		private void DefineKey()
		{
		}

		private void DoExit()
		{
			base.Close();
		}
	}
}
