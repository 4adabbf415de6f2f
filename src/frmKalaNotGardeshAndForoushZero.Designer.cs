using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.IO.Ports;
using UserControls;
using System.Data.Linq;
using DataBaseControlers;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Elsanex
{
	public class frmKalaNotGardeshAndForoushZero : Amin8Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.newAmin8GroupPanel1 = new NewUCGroupPanel();
			this.panel1 = new Panel();
			this.label6 = new UCLabel();
			this.txtAzTarikh = new Amin8TextBox();
			this.label7 = new UCLabel();
			this.txtTaTarikh = new Amin8TextBox();
			this.btnShow = new UCButton();
			this.BtnExit = new UCButton();
			this.newAmin8GroupPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();

			this.label6.Name = "label6";
			this.label6.Text = "از تاریخ";
			this.label6.Location = new System.Drawing.Point(200, 15);
			this.txtAzTarikh.Name = "txtAzTarikh";
			this.txtAzTarikh.Location = new System.Drawing.Point(90, 15);
			this.txtAzTarikh.TabIndex = 0;
			this.label7.Name = "label7";
			this.label7.Text = "تا تاریخ";
			this.label7.Location = new System.Drawing.Point(200, 50);
			this.txtTaTarikh.Name = "txtTaTarikh";
			this.txtTaTarikh.Location = new System.Drawing.Point(90, 50);
			this.txtTaTarikh.TabIndex = 1;
			this.panel1.Name = "panel1";
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.txtAzTarikh);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.txtTaTarikh);

			this.btnShow.Name = "btnShow";
			this.btnShow.Text = "نمایش";
			this.btnShow.Dock = DockStyle.Bottom;
			this.btnShow.TabIndex = 2;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			this.BtnExit.Name = "BtnExit";
			this.BtnExit.Text = "خروج";
			this.BtnExit.Dock = DockStyle.Bottom;
			this.BtnExit.TabIndex = 3;
			this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);

			this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
			this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
			this.newAmin8GroupPanel1.Text = "کالاهای بدون گردش و فروش صفر";
			this.newAmin8GroupPanel1.Controls.Add(this.panel1);
			this.newAmin8GroupPanel1.Controls.Add(this.btnShow);
			this.newAmin8GroupPanel1.Controls.Add(this.BtnExit);

			this.ClientSize = new System.Drawing.Size(320, 180);
			this.Controls.Add(this.newAmin8GroupPanel1);
			this.Name = "frmKalaNotGardeshAndForoushZero";
			this.Text = "کالاهای بدون گردش و فروش صفر";
			this.Load += new System.EventHandler(this.frmKalaNotGardeshAndForoushZero_Load);
			this.panel1.ResumeLayout(false);
			this.newAmin8GroupPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public frmKalaNotGardeshAndForoushZero(Utilities.EnSetrr pESetrr, user pCurrentUsers)
			: base(pCurrentUsers, pESetrr)
		{
			InitializeComponent();
			DefineKey();
		}
		private void frmKalaNotGardeshAndForoushZero_Load(object sender, System.EventArgs e)
		{
			DoPre();
		}

		/// <summary>The dates start as the user's fiscal year.</summary>
		private void DoPre()
		{
			txtAzTarikh.Text = CurrentUser.StartDate;
			txtTaTarikh.Text = CurrentUser.EndDate;
			txtAzTarikh.Focus();
		}

		/// <summary>The goods that went out of no warehouse (no sale, no turnover) between the dates are written for
		/// the list of non-moving goods, which then opens.</summary>
		private void DoNext()
		{
			string az = txtAzTarikh.Text, ta = txtTaTarikh.Text;
			using (var db = new LinqDataBaseDataContext())
			{
				var moved = new System.Collections.Generic.HashSet<int>(db.Mojoudis.Where(m => m.Output != 0).Select(m => new { m.Code_Kala, m.Tarikh }).ToList()
					.Where(m => string.CompareOrdinal(m.Tarikh ?? "", az) >= 0 && string.CompareOrdinal(m.Tarikh ?? "", ta) <= 0).Select(m => m.Code_Kala));
				var table = db.GetTable<clsViewKala2NotGardesh>();
				table.DeleteAllOnSubmit(table.ToList());
				table.InsertAllOnSubmit(db.Kalas.ToList().Where(k => !moved.Contains(k.idKala)).OrderBy(k => k.idKala)
					.Select(k => new clsViewKala2NotGardesh { CodeCala = k.idKala, NameCala = k.NameKala }).ToList());
				db.SubmitChanges();
			}
			Global.gMainForm.OpenScreen(new BrowseKala2NotGardesh(Utilities.EnSetrr.Browse, CurrentUser));
			DoExit();
		}

		private void DoExit()
		{
			Close();
		}
		private void btnShow_Click(object sender, System.EventArgs e)
		{
			DoNext();
		}
		private void BtnExit_Click(object sender, System.EventArgs e)
		{
			DoExit();
		}

		private void DefineKey()
		{
			DefineKeyDown(Keys.Escape, () => { DoExit(); });
		}
		internal Amin8TextBox txtTaTarikh;
		private UCLabel label6;
		private UCLabel label7;
		internal Amin8TextBox txtAzTarikh;
		private UCButton BtnExit;
		private UCButton btnShow;
		private NewUCGroupPanel newAmin8GroupPanel1;
		private Panel panel1;
	}
}
