/*
 * Collects the choices for the purchase and sale "kup" reports. These are a date range, an
 * account, a store, an item group, an item code, one more code and a level picked in ucLevel.
 * Leaving any code box runs Evaluate, which reads every box again, stores the values in the public
 * read-only properties and looks up the name shown beside each code. The starting dates come from
 * the constructor and are copied into their boxes on Load. The two report buttons pass "Kharid" or
 * "Forush" to ShowKup.
 */
using DataBaseControlers;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary>
		/// Created in the constructor. Evaluate uses it to look up the store and item-group names.
		/// </summary>
		private clsDataBase.Selects objSelects;

		public string ForushOrKharid;

		/// <summary>
		/// Always true; no state lies behind it.
		/// </summary>
		public bool ChoiceCodeHesab
		{
			get
			{
				return true;
			}
		}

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

		/// <summary>
		/// Set by the constructor at first, then replaced by the trimmed box text each time
		/// Evaluate runs.
		/// </summary>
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

		/// <summary>
		/// A value of 0 means no account was chosen, and no name lookup is made for it.
		/// </summary>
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
		/// objSelects is created before the form can show. Any Leave handler would need it for the
		/// name lookups.
		/// </summary>
		public frmDaftarKup(EnSetrr pESetrr, user pCurrentUsers, bool IsSum, string AzTarikh, string TaTarikh)
			: base(pCurrentUsers, pESetrr)
		{
			this.InitializeComponent();
			this.objSelects = new clsDataBase.Selects();
			this.AzTarikh = AzTarikh;
			this.TaTarikh = TaTarikh;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			// the choices, a row each: caption on the right, code box, the code's name on the left
			this.label3.Text = "از تاریخ :";
			this.label3.Location = new System.Drawing.Point(330, 30);
			this.txtAzTarikh.Location = new System.Drawing.Point(220, 28);
			this.label4.Text = "تا تاریخ :";
			this.label4.Location = new System.Drawing.Point(130, 30);
			this.txtTaTarikh.Location = new System.Drawing.Point(20, 28);
			this.label6.Text = "کد حساب :";
			this.label6.Location = new System.Drawing.Point(330, 60);
			this.txtCodeHesab.Location = new System.Drawing.Point(220, 58);
			this.labNameHesab.Location = new System.Drawing.Point(20, 60);
			this.lblCodeAnbar.Text = "کد انبار :";
			this.lblCodeAnbar.Location = new System.Drawing.Point(330, 90);
			this.txtCodeAnbar.Location = new System.Drawing.Point(220, 88);
			this.labNameAnbar.Location = new System.Drawing.Point(20, 90);
			this.label7.Text = "گروه کالا :";
			this.label7.Location = new System.Drawing.Point(330, 120);
			this.txtCodeGrohKala.Location = new System.Drawing.Point(220, 118);
			this.labNameGrohKala.Location = new System.Drawing.Point(20, 120);
			this.label8.Text = "کد کالا :";
			this.label8.Location = new System.Drawing.Point(330, 150);
			this.TxtCodeKala2.Location = new System.Drawing.Point(220, 148);
			this.labNameKala2.Location = new System.Drawing.Point(20, 150);
			this.amin8Label2.Text = "سینه کار :";
			this.amin8Label2.Location = new System.Drawing.Point(320, 4);
			this.txtSynehKar.Location = new System.Drawing.Point(210, 2);
			this.LabSynehKar.Location = new System.Drawing.Point(10, 4);
			this.pnlSynehKar.SetBounds(10, 176, 410, 28);
			this.ucLevel.SetBounds(10, 208, 410, 96);
			foreach (Control box in new Control[] { this.txtAzTarikh, this.txtTaTarikh, this.txtCodeHesab, this.txtCodeAnbar, this.txtCodeGrohKala, this.TxtCodeKala2, this.txtSynehKar })
				box.Size = new System.Drawing.Size(105, 21);
			foreach (Control name in new Control[] { this.labNameHesab, this.labNameAnbar, this.labNameGrohKala, this.labNameKala2, this.LabSynehKar })
				name.Size = new System.Drawing.Size(195, 18);
			this.groupBox3.Text = "دفتر کوپ";
			this.groupBox3.Dock = DockStyle.Fill;
			this.btnKharidKup.Text = "دفتر کوپ خرید";
			this.btnKharidKup.SetBounds(300, 8, 120, 30);
			this.BtnForushKup.Text = "دفتر کوپ فروش";
			this.BtnForushKup.SetBounds(165, 8, 120, 30);
			this.btnExit.Text = "خروج";
			this.btnExit.SetBounds(30, 8, 120, 30);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Height = 46;
			this.panel1.Dock = DockStyle.Fill;
			base.ClientSize = new System.Drawing.Size(440, 376);
			base.RightToLeft = RightToLeft.Yes;
			this.Text = "دفتر کوپ";
			this.groupBox3.ResumeLayout(false);
			this.pnlSynehKar.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The boxes exist only after InitializeComponent, so the dates given to the constructor
		/// are copied in here.
		/// </summary>
		private void frmDaftarKup_Load(object sender, EventArgs e)
		{
			this.txtAzTarikh.Text = this.AzTarikh;
			this.txtTaTarikh.Text = this.TaTarikh;
		}

		/// <summary>
		/// Every Leave handler runs the whole of Evaluate, so leaving any one box refreshes all
		/// choices and names, not only this box's.
		/// </summary>
		private void txtCodeHesab_Leave(object sender, EventArgs e)
		{
			this.Evaluate();
		}

		private void txtCodeAnbar_Leave(object sender, EventArgs e)
		{
			this.Evaluate();
		}

		private void txtCodeGrohKala_Leave(object sender, EventArgs e)
		{
			this.Evaluate();
		}

		private void Txt_code_cala2_Leave(object sender, EventArgs e)
		{
			this.Evaluate();
		}

		private void txtSynehKar_Leave(object sender, EventArgs e)
		{
			this.Evaluate();
		}

		/// <summary>
		/// The report type is passed on as a plain string.
		/// </summary>
		private void btnKharidKup_Click(object sender, EventArgs e)
		{
			ShowKup("Kharid");
		}

		private void BtnForushKup_Click(object sender, EventArgs e)
		{
			ShowKup("Forush");
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Reads the choices from the boxes, with the names of their codes (an empty or unknown code is 0: all).
		/// </summary>
		private void Evaluate()
		{
			// The dates are kept as trimmed text; nothing here parses or checks them.
			this.AzTarikh = this.txtAzTarikh.Text.Trim();
			this.TaTarikh = this.txtTaTarikh.Text.Trim();
			this.CodeHesab = this.txtCodeHesab.GetLong;
			// A new clsSelects is built for the current user on each call. For example, code 1005
			// looks up a name for labNameHesab, while 0 gives an empty name with no query.
			this.nameHesab = this.CodeHesab == 0 ? "" : new clsSelects(this.CurrentUsers).HesabKharidVarriphyP(this.CodeHesab, 0);
			// The long read from the box is narrowed to int here, and for the group and SynehKar
			// codes below.
			this.CodeAnbar = (int)this.txtCodeAnbar.GetLong;
			this.nameAnbar = this.CodeAnbar == 0 ? "" : this.objSelects.GetTitleAnbar(this.CodeAnbar);
			this.CodeGrohKala = (int)this.txtCodeGrohKala.GetLong;
			this.nameGrohKala = this.CodeGrohKala == 0 ? "" : this.objSelects.GrohKalaVarrifyP(this.CodeGrohKala);
			// Keeps the raw trimmed text, while kala2 below holds the numeric value used in the
			// lookup.
			this.codekala2 = this.TxtCodeKala2.Text.Trim();
			this.SynehKar = (int)this.txtSynehKar.GetLong;
			int kala2 = (int)this.TxtCodeKala2.GetLong;
			// One data context serves both lookups and is disposed after them.
			using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
			{
				// Unlike the checks above, there is no 0 check here, so code 0 still queries. When
				// no row matches, FirstOrDefault yields null and ?? turns it into empty text,
				// which clears the label.
				this.namekala2 = db.Kalas.Where(k => k.idKala == kala2).Select(k => k.NameKala).FirstOrDefault() ?? "";
				// The filter reads this.SynehKar, so that property must be assigned before this
				// query runs.
				this.nameSynehKar = db.GetTable<DataBaseControlers.SynehKar>().Where(k => k.Code == this.SynehKar).Select(k => k.Name).FirstOrDefault() ?? "";
			}
			// The level choice is copied from ucLevel at the same moment as the box values.
			this.TitleLevelAfloat = this.ucLevel.SelectedTitle;
			this.codeLevelAfloat = this.ucLevel.codeLevelAfloat;
			// The labels are written only after every value and name has been worked out.
			this.labNameHesab.Text = this.nameHesab;
			this.labNameAnbar.Text = this.nameAnbar;
			this.labNameGrohKala.Text = this.nameGrohKala;
			this.labNameKala2.Text = this.namekala2;
			this.LabSynehKar.Text = this.nameSynehKar;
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

		/// <summary>
		/// Closes the form in the same way as btnExit.
		/// </summary>
		private void DoExit()
		{
			base.Close();
		}
	}
}
