using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.IO.Ports;
using UserControls;
using System.Data.Linq;
using DataBaseControlers;
using System.Drawing.Drawing2D;

namespace Elsanex
{
	public class frmKalaNotGardeshAndForoushZero : Amin8Form
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion

		public frmKalaNotGardeshAndForoushZero(Utilities.EnSetrr pESetrr, user pCurrentUsers)
		{
		}
		private void frmKalaNotGardeshAndForoushZero_Load(object sender, System.EventArgs e)
		{
		}

		private void DoPre()
		{
		}

		private void DoNext()
		{
		}

		private void DoExit()
		{
		}
		private void btnShow_Click(object sender, System.EventArgs e)
		{
		}
		private void BtnExit_Click(object sender, System.EventArgs e)
		{
		}

		private void DefineKey()
		{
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
