using System;
using System.Windows.Forms;

namespace Elsanex
{
    partial class frmGetBarCode
    {
        private System.ComponentModel.IContainer components = null;
		public Fennotro8TextBox barcc;

        private void InitializeComponent()
        {
			this.barcc = new Elsanex.Fennotro8TextBox();
			this.SuspendLayout();
			// 
			// barcc
			// 
			this.barcc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.barcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(233)))), ((int)(((byte)(255)))));
			this.barcc.CaptionWidth = null;
			this.barcc.CausesValidation = false;
			this.barcc.Comment = "";
			this.barcc.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.barcc.DecimialPoint = null;
			this.barcc.Dir = Utilities.Direction.Rtl;
			this.barcc.Kb_Search = null;
			this.barcc.Kb_SearchQuery = null;
			this.barcc.Kb_SearchSizeX = null;
			this.barcc.Kb_SearchSizeY = null;
			this.barcc.LeftRightFormat = true;
			this.barcc.Location = new System.Drawing.Point(28, 304);
			this.barcc.Name = "barcc";
			this.barcc.NextControl = null;
			this.barcc.NumberofChar = null;
			this.barcc.NumberofLine = null;
			this.barcc.NumType = Elsanex.Numbertype.Number;
			this.barcc.NumValue = null;
			this.barcc.ParentControl = null;
			this.barcc.PrevControl = null;
			this.barcc.RaiseEvents = true;
			this.barcc.ReadOnly = false;
			this.barcc.Size = new System.Drawing.Size(50, 26);
			this.barcc.StopType = Elsanex.TextBoxStop.None;
			this.barcc.TabIndex = 0;
			this.barcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.barcc.TextBoxWidth = null;
			this.barcc.TextDisplay = null;
			this.barcc.TextOrginal = null;
			this.barcc.TextPad = null;
			this.barcc.TextWidth = null;
			this.barcc.Typed = null;
			// 
			// frmGetBarCode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CaptionWidth = 0;
			this.ClientSize = new System.Drawing.Size(127, 93);
			this.Controls.Add(this.barcc);
			this.CurrentUser = null;
			this.ESetrr = default(Utilities.EnSetrr);
			this.FingerPrintCondition = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGetBarCode";
			this.RightToLeftLayout = true;
			this.Load += new System.EventHandler(this.frmGetBarCode_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGetBarCode_FormClosing);
			this.ResumeLayout(false);

		}


    }
}
