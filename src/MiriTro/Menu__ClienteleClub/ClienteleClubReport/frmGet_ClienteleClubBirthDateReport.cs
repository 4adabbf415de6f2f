/*
 * Runs a modal dialog that collects the filters for a customer-club report on birth, marriage,
 * spouse-birth and child-birth dates. There are nine occasion rows; each has a check box and a
 * from/to pair of date boxes, plus two options for matching by month and day and for including the
 * year. On load, and whenever the month option changes, every pair is bounded to MinDate and
 * MaxDate and filled with those values. Present checks the from/to order of each ticked row,
 * blanks any bound left at its default, and closes with OK. The caller then reads the choices back
 * through the public properties and can pass a date through GetDate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Utilities;
using DataBaseControlers;
using Facets;

namespace Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport
{
    /// <summary>
    /// Dialog form built on Amin8Form. Its public properties read and write the live control state
    /// directly, so values read after the dialog closes reflect any changes the Present handler
    /// made.
    /// </summary>
    public class frmGet_ClienteleClubBirthDateReport : Amin8Form
    {
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bottom strip that holds the Present and Cancel buttons.
        /// </summary>
        private UserControls.NewUCGroupPanel gp;
        private UserControls.UCButton btnPresent;
        private UserControls.UCButton btnCancel;
        /// <summary>
        /// Fill panel that stacks every filter row. DoEnter makes it the current group panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlAll;
        private UserControls.NewUCGroupPanel newUCGroupPanel8;
        private System.Windows.Forms.Panel panel9;
        private Amin8TextBox txtToBairn6BirthDate;
        private Amin8TextBox txtFromBairn6BirthDate;
        private UserControls.MyCheckBox ChBoxBairn6BirthDate;
        private UserControls.UCLabel ucLabel17;
        private UserControls.UCLabel ucLabel18;
        private UserControls.NewUCGroupPanel newUCGroupPanel7;
        private System.Windows.Forms.Panel panel8;
        private Amin8TextBox txtToBairn5BirthDate;
        private Amin8TextBox txtFromBairn5BirthDate;
        private UserControls.MyCheckBox ChBoxBairn5BirthDate;
        private UserControls.UCLabel ucLabel15;
        private UserControls.UCLabel ucLabel16;
        private UserControls.NewUCGroupPanel newUCGroupPanel6;
        private System.Windows.Forms.Panel panel7;
        private Amin8TextBox txtToBairn4BirthDate;
        private Amin8TextBox txtFromBairn4BirthDate;
        private UserControls.MyCheckBox ChBoxBairn4BirthDate;
        private UserControls.UCLabel ucLabel13;
        private UserControls.UCLabel ucLabel14;
        private UserControls.NewUCGroupPanel newUCGroupPanel5;
        private System.Windows.Forms.Panel panel6;
        private Amin8TextBox txtToBairn3BirthDate;
        private Amin8TextBox txtFromBairn3BirthDate;
        private UserControls.MyCheckBox ChBoxBairn3BirthDate;
        private UserControls.UCLabel ucLabel11;
        private UserControls.UCLabel ucLabel12;
        private UserControls.NewUCGroupPanel newUCGroupPanel4;
        private System.Windows.Forms.Panel panel5;
        private Amin8TextBox txtToBairn2BirthDate;
        private Amin8TextBox txtFromBairn2BirthDate;
        private UserControls.MyCheckBox ChBoxBairn2BirthDate;
        private UserControls.UCLabel ucLabel9;
        private UserControls.UCLabel ucLabel10;
        private UserControls.NewUCGroupPanel newUCGroupPanel3;
        private System.Windows.Forms.Panel panel3;
        private Amin8TextBox txtToBairn1BirthDate;
        private Amin8TextBox txtFromBairn1BirthDate;
        private UserControls.MyCheckBox ChBoxBairn1BirthDate;
        private UserControls.UCLabel ucLabel5;
        private UserControls.UCLabel ucLabel8;
        private UserControls.NewUCGroupPanel newUCGroupPanel2;
        private System.Windows.Forms.Panel panel2;
        private Amin8TextBox txtToSpouseBirthDate;
        private Amin8TextBox txtFromSpouseBirthDate;
        private UserControls.MyCheckBox ChBoxSpouseBirthDate;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel7;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private Amin8TextBox txtToMarriageDate;
        private Amin8TextBox txtFromMarriageDate;
        private UserControls.MyCheckBox ChBoxMarriageDate;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        /// <summary>
        /// Group for the customer's own birth-date row, laid out by LayOutDateRow like the other
        /// eight occasion groups.
        /// </summary>
        private UserControls.NewUCGroupPanel GPnlDateSo;
        private System.Windows.Forms.Panel panel4;
        private Amin8TextBox txtToBirthDate;
        private Amin8TextBox txtFromBirthDate;
        private UserControls.MyCheckBox ChBoxBirthDate;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel6;
        /// <summary>
        /// Top strip holding the month-and-day and with-year options. It is the last control added
        /// to pnlAll, so it docks first and sits above all the date rows.
        /// </summary>
        private System.Windows.Forms.Panel panel10;
        /// <summary>
        /// Ticking this switches the allowed range of every date box to month-and-day bounds; see
        /// ChBoxWithMonth_CheckedChanged. GetDate also reads it through WithMonth.
        /// </summary>
        private UserControls.MyCheckBox ChBoxWithMonth;
        /// <summary>
        /// Read only through WithYear, which GetDate uses to decide whether to keep the year part
        /// of a date. No handler reacts when it changes.
        /// </summary>
        private UserControls.MyCheckBox ChBoxWithYear;
        /// <summary>
        /// Created in the Load handler with the current user. It is used there to run the
        /// incomplete-customer check.
        /// </summary>
        private DataBaseControlers.clsDBTelDetails objDBTelDetails;
        /// <summary>
        /// Lower bound shared by the Load handler, the month toggle and the Present handler.
        /// Present compares each from-box against it to detect an untouched default.
        /// </summary>
        private string MinDate;
        /// <summary>
        /// Upper bound, paired with MinDate. On load both hold the same current date, so each box
        /// starts limited to that single day.
        /// </summary>
        private string MaxDate;

        /// <summary>
        /// Standard form disposal: releases the components container only when called with
        /// disposing true, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no designer components were ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree between SuspendLayout and ResumeLayout(false), so layout is
        /// deferred until all controls exist. All top-docked groups are added to pnlAll in reverse
        /// visual order, because WinForms docks the last-added control first. The result, from top
        /// to bottom, is: the options strip, customer birth date, marriage date, spouse birth date,
        /// then children one to six. Nine rows plus the options strip at 34 px each give 340 px.
        /// Adding the 40 px button strip gives 380 px, which fits the 385 px client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.gp = new UserControls.NewUCGroupPanel();
            this.btnPresent = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.newUCGroupPanel8 = new UserControls.NewUCGroupPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtToBairn6BirthDate = new Amin8TextBox();
            this.txtFromBairn6BirthDate = new Amin8TextBox();
            this.ChBoxBairn6BirthDate = new UserControls.MyCheckBox();
            this.ucLabel17 = new UserControls.UCLabel();
            this.ucLabel18 = new UserControls.UCLabel();
            this.newUCGroupPanel7 = new UserControls.NewUCGroupPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtToBairn5BirthDate = new Amin8TextBox();
            this.txtFromBairn5BirthDate = new Amin8TextBox();
            this.ChBoxBairn5BirthDate = new UserControls.MyCheckBox();
            this.ucLabel15 = new UserControls.UCLabel();
            this.ucLabel16 = new UserControls.UCLabel();
            this.newUCGroupPanel6 = new UserControls.NewUCGroupPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtToBairn4BirthDate = new Amin8TextBox();
            this.txtFromBairn4BirthDate = new Amin8TextBox();
            this.ChBoxBairn4BirthDate = new UserControls.MyCheckBox();
            this.ucLabel13 = new UserControls.UCLabel();
            this.ucLabel14 = new UserControls.UCLabel();
            this.newUCGroupPanel5 = new UserControls.NewUCGroupPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtToBairn3BirthDate = new Amin8TextBox();
            this.txtFromBairn3BirthDate = new Amin8TextBox();
            this.ChBoxBairn3BirthDate = new UserControls.MyCheckBox();
            this.ucLabel11 = new UserControls.UCLabel();
            this.ucLabel12 = new UserControls.UCLabel();
            this.newUCGroupPanel4 = new UserControls.NewUCGroupPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtToBairn2BirthDate = new Amin8TextBox();
            this.txtFromBairn2BirthDate = new Amin8TextBox();
            this.ChBoxBairn2BirthDate = new UserControls.MyCheckBox();
            this.ucLabel9 = new UserControls.UCLabel();
            this.ucLabel10 = new UserControls.UCLabel();
            this.newUCGroupPanel3 = new UserControls.NewUCGroupPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtToBairn1BirthDate = new Amin8TextBox();
            this.txtFromBairn1BirthDate = new Amin8TextBox();
            this.ChBoxBairn1BirthDate = new UserControls.MyCheckBox();
            this.ucLabel5 = new UserControls.UCLabel();
            this.ucLabel8 = new UserControls.UCLabel();
            this.newUCGroupPanel2 = new UserControls.NewUCGroupPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtToSpouseBirthDate = new Amin8TextBox();
            this.txtFromSpouseBirthDate = new Amin8TextBox();
            this.ChBoxSpouseBirthDate = new UserControls.MyCheckBox();
            this.ucLabel4 = new UserControls.UCLabel();
            this.ucLabel7 = new UserControls.UCLabel();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtToMarriageDate = new Amin8TextBox();
            this.txtFromMarriageDate = new Amin8TextBox();
            this.ChBoxMarriageDate = new UserControls.MyCheckBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.GPnlDateSo = new UserControls.NewUCGroupPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtToBirthDate = new Amin8TextBox();
            this.txtFromBirthDate = new Amin8TextBox();
            this.ChBoxBirthDate = new UserControls.MyCheckBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.ucLabel6 = new UserControls.UCLabel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.ChBoxWithMonth = new UserControls.MyCheckBox();
            this.ChBoxWithYear = new UserControls.MyCheckBox();
            this.SuspendLayout();
            // 
            // gp
            // 
            this.gp.Controls.Add(this.btnPresent);
            this.gp.Controls.Add(this.btnCancel);
            this.gp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gp.Name = "gp";
            // 
            // btnPresent
            // 
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.Click += new System.EventHandler(this.btnPresent_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.newUCGroupPanel8);
            this.pnlAll.Controls.Add(this.newUCGroupPanel7);
            this.pnlAll.Controls.Add(this.newUCGroupPanel6);
            this.pnlAll.Controls.Add(this.newUCGroupPanel5);
            this.pnlAll.Controls.Add(this.newUCGroupPanel4);
            this.pnlAll.Controls.Add(this.newUCGroupPanel3);
            this.pnlAll.Controls.Add(this.newUCGroupPanel2);
            this.pnlAll.Controls.Add(this.newUCGroupPanel1);
            this.pnlAll.Controls.Add(this.GPnlDateSo);
            this.pnlAll.Controls.Add(this.panel10);
            this.pnlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAll.Name = "pnlAll";
            // 
            // newUCGroupPanel8
            // 
            this.newUCGroupPanel8.Controls.Add(this.panel9);
            this.newUCGroupPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel8.Name = "newUCGroupPanel8";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.txtToBairn6BirthDate);
            this.panel9.Controls.Add(this.txtFromBairn6BirthDate);
            this.panel9.Controls.Add(this.ChBoxBairn6BirthDate);
            this.panel9.Controls.Add(this.ucLabel17);
            this.panel9.Controls.Add(this.ucLabel18);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Name = "panel9";
            this.txtToBairn6BirthDate.Name = "txtToBairn6BirthDate";
            this.txtFromBairn6BirthDate.Name = "txtFromBairn6BirthDate";
            this.ChBoxBairn6BirthDate.Name = "ChBoxBairn6BirthDate";
            this.ChBoxBairn6BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn6BirthDate_CheckedChanged);
            this.ucLabel17.Name = "ucLabel17";
            this.ucLabel18.Name = "ucLabel18";
            // 
            // newUCGroupPanel7
            // 
            this.newUCGroupPanel7.Controls.Add(this.panel8);
            this.newUCGroupPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel7.Name = "newUCGroupPanel7";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtToBairn5BirthDate);
            this.panel8.Controls.Add(this.txtFromBairn5BirthDate);
            this.panel8.Controls.Add(this.ChBoxBairn5BirthDate);
            this.panel8.Controls.Add(this.ucLabel15);
            this.panel8.Controls.Add(this.ucLabel16);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.txtToBairn5BirthDate.Name = "txtToBairn5BirthDate";
            this.txtFromBairn5BirthDate.Name = "txtFromBairn5BirthDate";
            this.ChBoxBairn5BirthDate.Name = "ChBoxBairn5BirthDate";
            this.ChBoxBairn5BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn5BirthDate_CheckedChanged);
            this.ucLabel15.Name = "ucLabel15";
            this.ucLabel16.Name = "ucLabel16";
            // 
            // newUCGroupPanel6
            // 
            this.newUCGroupPanel6.Controls.Add(this.panel7);
            this.newUCGroupPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel6.Name = "newUCGroupPanel6";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.txtToBairn4BirthDate);
            this.panel7.Controls.Add(this.txtFromBairn4BirthDate);
            this.panel7.Controls.Add(this.ChBoxBairn4BirthDate);
            this.panel7.Controls.Add(this.ucLabel13);
            this.panel7.Controls.Add(this.ucLabel14);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.txtToBairn4BirthDate.Name = "txtToBairn4BirthDate";
            this.txtFromBairn4BirthDate.Name = "txtFromBairn4BirthDate";
            this.ChBoxBairn4BirthDate.Name = "ChBoxBairn4BirthDate";
            this.ChBoxBairn4BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn4BirthDate_CheckedChanged);
            this.ucLabel13.Name = "ucLabel13";
            this.ucLabel14.Name = "ucLabel14";
            // 
            // newUCGroupPanel5
            // 
            this.newUCGroupPanel5.Controls.Add(this.panel6);
            this.newUCGroupPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel5.Name = "newUCGroupPanel5";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtToBairn3BirthDate);
            this.panel6.Controls.Add(this.txtFromBairn3BirthDate);
            this.panel6.Controls.Add(this.ChBoxBairn3BirthDate);
            this.panel6.Controls.Add(this.ucLabel11);
            this.panel6.Controls.Add(this.ucLabel12);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.txtToBairn3BirthDate.Name = "txtToBairn3BirthDate";
            this.txtFromBairn3BirthDate.Name = "txtFromBairn3BirthDate";
            this.ChBoxBairn3BirthDate.Name = "ChBoxBairn3BirthDate";
            this.ChBoxBairn3BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn3BirthDate_CheckedChanged);
            this.ucLabel11.Name = "ucLabel11";
            this.ucLabel12.Name = "ucLabel12";
            // 
            // newUCGroupPanel4
            // 
            this.newUCGroupPanel4.Controls.Add(this.panel5);
            this.newUCGroupPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel4.Name = "newUCGroupPanel4";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtToBairn2BirthDate);
            this.panel5.Controls.Add(this.txtFromBairn2BirthDate);
            this.panel5.Controls.Add(this.ChBoxBairn2BirthDate);
            this.panel5.Controls.Add(this.ucLabel9);
            this.panel5.Controls.Add(this.ucLabel10);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.txtToBairn2BirthDate.Name = "txtToBairn2BirthDate";
            this.txtFromBairn2BirthDate.Name = "txtFromBairn2BirthDate";
            this.ChBoxBairn2BirthDate.Name = "ChBoxBairn2BirthDate";
            this.ChBoxBairn2BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn2BirthDate_CheckedChanged);
            this.ucLabel9.Name = "ucLabel9";
            this.ucLabel10.Name = "ucLabel10";
            // 
            // newUCGroupPanel3
            // 
            this.newUCGroupPanel3.Controls.Add(this.panel3);
            this.newUCGroupPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel3.Name = "newUCGroupPanel3";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtToBairn1BirthDate);
            this.panel3.Controls.Add(this.txtFromBairn1BirthDate);
            this.panel3.Controls.Add(this.ChBoxBairn1BirthDate);
            this.panel3.Controls.Add(this.ucLabel5);
            this.panel3.Controls.Add(this.ucLabel8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.txtToBairn1BirthDate.Name = "txtToBairn1BirthDate";
            this.txtFromBairn1BirthDate.Name = "txtFromBairn1BirthDate";
            this.ChBoxBairn1BirthDate.Name = "ChBoxBairn1BirthDate";
            this.ChBoxBairn1BirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBairn1BirthDate_CheckedChanged);
            this.ucLabel5.Name = "ucLabel5";
            this.ucLabel8.Name = "ucLabel8";
            // 
            // newUCGroupPanel2
            // 
            this.newUCGroupPanel2.Controls.Add(this.panel2);
            this.newUCGroupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel2.Name = "newUCGroupPanel2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtToSpouseBirthDate);
            this.panel2.Controls.Add(this.txtFromSpouseBirthDate);
            this.panel2.Controls.Add(this.ChBoxSpouseBirthDate);
            this.panel2.Controls.Add(this.ucLabel4);
            this.panel2.Controls.Add(this.ucLabel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.txtToSpouseBirthDate.Name = "txtToSpouseBirthDate";
            this.txtFromSpouseBirthDate.Name = "txtFromSpouseBirthDate";
            this.ChBoxSpouseBirthDate.Name = "ChBoxSpouseBirthDate";
            this.ChBoxSpouseBirthDate.CheckedChanged += new System.EventHandler(this.ChBoxSpouseBirthDate_CheckedChanged);
            this.ucLabel4.Name = "ucLabel4";
            this.ucLabel7.Name = "ucLabel7";
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Controls.Add(this.panel1);
            this.newUCGroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtToMarriageDate);
            this.panel1.Controls.Add(this.txtFromMarriageDate);
            this.panel1.Controls.Add(this.ChBoxMarriageDate);
            this.panel1.Controls.Add(this.ucLabel1);
            this.panel1.Controls.Add(this.ucLabel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.txtToMarriageDate.Name = "txtToMarriageDate";
            this.txtFromMarriageDate.Name = "txtFromMarriageDate";
            this.ChBoxMarriageDate.Name = "ChBoxMarriageDate";
            this.ChBoxMarriageDate.CheckedChanged += new System.EventHandler(this.ChBoxMarriageDate_CheckedChanged);
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel2.Name = "ucLabel2";
            // 
            // GPnlDateSo
            // 
            this.GPnlDateSo.Controls.Add(this.panel4);
            this.GPnlDateSo.Dock = System.Windows.Forms.DockStyle.Top;
            this.GPnlDateSo.Name = "GPnlDateSo";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtToBirthDate);
            this.panel4.Controls.Add(this.txtFromBirthDate);
            this.panel4.Controls.Add(this.ChBoxBirthDate);
            this.panel4.Controls.Add(this.ucLabel3);
            this.panel4.Controls.Add(this.ucLabel6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.txtToBirthDate.Name = "txtToBirthDate";
            this.txtFromBirthDate.Name = "txtFromBirthDate";
            this.ChBoxBirthDate.Name = "ChBoxBirthDate";
            this.ChBoxBirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBirthDate_CheckedChanged);
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel6.Name = "ucLabel6";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.ChBoxWithMonth);
            this.panel10.Controls.Add(this.ChBoxWithYear);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Name = "panel10";
            this.ChBoxWithMonth.Name = "ChBoxWithMonth";
            this.ChBoxWithMonth.CheckedChanged += new System.EventHandler(this.ChBoxWithMonth_CheckedChanged);
            this.ChBoxWithYear.Name = "ChBoxWithYear";
            // 
            // frmGet_ClienteleClubBirthDateReport
            // 
            LayOutDateRow(this.GPnlDateSo, this.ChBoxBirthDate, "تاریخ تولد مشتری", this.ucLabel3, this.txtFromBirthDate, this.ucLabel6, this.txtToBirthDate);
            LayOutDateRow(this.newUCGroupPanel1, this.ChBoxMarriageDate, "تاریخ ازدواج مشتری", this.ucLabel1, this.txtFromMarriageDate, this.ucLabel2, this.txtToMarriageDate);
            LayOutDateRow(this.newUCGroupPanel2, this.ChBoxSpouseBirthDate, "تاریخ تولد همسر مشتری", this.ucLabel4, this.txtFromSpouseBirthDate, this.ucLabel7, this.txtToSpouseBirthDate);
            LayOutDateRow(this.newUCGroupPanel3, this.ChBoxBairn1BirthDate, "تاریخ تولد فرزند اول مشتری", this.ucLabel5, this.txtFromBairn1BirthDate, this.ucLabel8, this.txtToBairn1BirthDate);
            LayOutDateRow(this.newUCGroupPanel4, this.ChBoxBairn2BirthDate, "تاریخ تولد فرزند دوم مشتری", this.ucLabel9, this.txtFromBairn2BirthDate, this.ucLabel10, this.txtToBairn2BirthDate);
            LayOutDateRow(this.newUCGroupPanel5, this.ChBoxBairn3BirthDate, "تاریخ تولد فرزند سوم مشتری", this.ucLabel11, this.txtFromBairn3BirthDate, this.ucLabel12, this.txtToBairn3BirthDate);
            LayOutDateRow(this.newUCGroupPanel6, this.ChBoxBairn4BirthDate, "تاریخ تولد فرزند چهارم مشتری", this.ucLabel13, this.txtFromBairn4BirthDate, this.ucLabel14, this.txtToBairn4BirthDate);
            LayOutDateRow(this.newUCGroupPanel7, this.ChBoxBairn5BirthDate, "تاریخ تولد فرزند پنجم مشتری", this.ucLabel15, this.txtFromBairn5BirthDate, this.ucLabel16, this.txtToBairn5BirthDate);
            LayOutDateRow(this.newUCGroupPanel8, this.ChBoxBairn6BirthDate, "تاریخ تولد فرزند ششم مشتری", this.ucLabel17, this.txtFromBairn6BirthDate, this.ucLabel18, this.txtToBairn6BirthDate);
            this.panel10.Height = 34;
            this.ChBoxWithMonth.Bounds = new System.Drawing.Rectangle(370, 5, 180, 24);
            this.ChBoxWithMonth.Text = "بر اساس ماه و روز";
            this.ChBoxWithYear.Bounds = new System.Drawing.Rectangle(180, 5, 180, 24);
            this.ChBoxWithYear.Text = "با سال";
            this.gp.Height = 40;
            this.btnPresent.Bounds = new System.Drawing.Rectangle(450, 6, 100, 28);
            this.btnPresent.Text = "نمایش";
            this.btnCancel.Bounds = new System.Drawing.Rectangle(344, 6, 100, 28);
            this.btnCancel.Text = "انصراف";
            this.ClientSize = new System.Drawing.Size(560, 385);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.gp);
            this.Name = "frmGet_ClienteleClubBirthDateReport";
            this.Load += new System.EventHandler(this.frmGet_ClienteleClubBirthDateReport_Load);
            this.ResumeLayout(false);
        }

        /// <summary>One occasion's row: its check box, titled with the occasion, then its from and to dates.</summary>
        private static void LayOutDateRow(UserControls.NewUCGroupPanel group, UserControls.MyCheckBox check, string title, UserControls.UCLabel fromLabel, Amin8TextBox from, UserControls.UCLabel toLabel, Amin8TextBox to)
        {
            // Every row is 34 px tall. The heights must stay in step with ClientSize in
            // InitializeComponent, or the bottom rows will be clipped.
            group.Height = 34;
            // Controls are placed right to left across the 560 px client width. The check box
            // spans x 370 to 550, the from-label 300 to 365, the from-box 205 to 295, the to-label
            // 130 to 195 and the to-box 35 to 125.
            check.Bounds = new System.Drawing.Rectangle(370, 5, 180, 24);
            check.Text = title;
            // The label sits two pixels lower than the boxes (y 7 against y 5) and is shorter (20
            // px against 24 px), so the text lines up with the box contents.
            fromLabel.Bounds = new System.Drawing.Rectangle(300, 7, 65, 20);
            fromLabel.Text = "از تاریخ";
            from.Bounds = new System.Drawing.Rectangle(205, 5, 90, 20);
            toLabel.Bounds = new System.Drawing.Rectangle(130, 7, 65, 20);
            toLabel.Text = "تا تاریخ";
            // Nothing is wired up here; event handlers for the row's check box are attached in
            // InitializeComponent.
            to.Bounds = new System.Drawing.Rectangle(35, 5, 90, 20);
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist. The user and setting objects
        /// are stored before Load fires, and the Load handler depends on both of them.
        /// </summary>
        public frmGet_ClienteleClubBirthDateReport(user pCurrentUser, EnSetrr pESetrr)
        {
            //دریافت پارامترهای مربوط به تاریخ طرف مشتری
            InitializeComponent();

            // CurrentUser is passed on in Load to clsDBTelDetails and clsBrow.
            this.CurrentUser = pCurrentUser;

            this.ESetrr = pESetrr;
        }

        #region تابع دریافت تاریخ بدون سال و ماه 
        /// <summary>
        /// Builds a comparison key from a date string shaped like YYYY/MM/DD. The form's check
        /// boxes decide which parts are kept; the two optional parameters are not read. Tracing
        /// with both options on: Substring(5,5) gives "MM/DD", removing slashes gives "MMDD", and
        /// Substring(0,5) gives "YYYY/", so the result is "YYYY/MMDD". With the year option off,
        /// the year part comes from MDate.gh_Year_String instead. With the month option off, only
        /// the year part is returned.
        /// </summary>
        public string GetDate(string Date, Nullable<bool> pWithMonth = null, Nullable<bool> pWithYear = null)
        {
            // Any failure, such as a null date or one shorter than ten characters making Substring
            // throw, makes the method return an empty string instead of raising.
            try
            {
                string Month = "", Year = "";

                // Reads the live check box through WithMonth, so the result depends on the dialog
                // state at call time.
                if (this.WithMonth)
                    Month = Date.Substring(5, 5).Replace("/", "");

                // The first five characters include the separator after the year, so the slash
                // stays in the result.
                if (this.WithYear)
                    Year = Date.Substring(0, 5);
                else
                    Year = MDate.gh_Year_String;

                // Year comes first and month-day second, so keys built the same way sort first by
                // year and then by month and day.
                return Year + Month;
            }
            catch (Exception)
            {
                // An empty string is the only failure signal; callers cannot tell a bad input from
                // one that produced no parts.
                return "";
            }
        }
        #endregion

        #region فرستادن پارامترها به کلاس ارسالی جهت گزارش#
        /// <summary>
        /// Mirrors the with-year check box. Setting it changes the box directly, and no handler
        /// reacts.
        /// </summary>
        public bool WithYear
        {
            get { return ChBoxWithYear.Checked; }
            set { ChBoxWithYear.Checked = value; }
        }

        /// <summary>
        /// Mirrors the month-and-day check box. Setting it raises CheckedChanged, which resets
        /// every date box to the new bounds.
        /// </summary>
        public bool WithMonth
        {
            get { return ChBoxWithMonth.Checked; }
            set { ChBoxWithMonth.Checked = value; }
        }

        #region تاریخ تولد مشتری
        /// <summary>
        /// True when the customer birth-date row is ticked. Ticking it also disables that row's
        /// date boxes through ChBoxBirthDate_CheckedChanged.
        /// </summary>
        public bool BirthDate
        {
            get { return ChBoxBirthDate.Checked; }
            set { ChBoxBirthDate.Checked = value; }
        }
        /// <summary>
        /// Reads the box text as is. After a successful Present it is an empty string when the
        /// value was left at MinDate.
        /// </summary>
        public string FromBirthDate
        {
            get { return txtFromBirthDate.Text; }
            set { txtFromBirthDate.Text = value; }
        }
        public string ToBirthDate
        {
            get { return txtToBirthDate.Text; }
            set { txtToBirthDate.Text = value; }
        }
        #endregion

        #region  تاریخ ازدواج مشتری
        /// <summary>
        /// Marriage-date flag. It and its from/to pair follow the same rules as the birth-date row.
        /// </summary>
        public bool MarriageDate
        {
            get { return ChBoxMarriageDate.Checked; }
            set { ChBoxMarriageDate.Checked = value; }
        }
        public string FromMarriageDate
        {
            get { return txtFromMarriageDate.Text; }
            set { txtFromMarriageDate.Text = value; }
        }
        public string ToMarriageDate
        {
            get { return txtToMarriageDate.Text; }
            set { txtToMarriageDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد همسر مشتری
        public bool SpouseBirthDate
        {
            get { return ChBoxSpouseBirthDate.Checked; }
            set { ChBoxSpouseBirthDate.Checked = value; }
        }
        public string FromSpouseBirthDate
        {
            get { return txtFromSpouseBirthDate.Text; }
            set { txtFromSpouseBirthDate.Text = value; }
        }
        public string ToSpouseBirthDate
        {
            get { return txtToSpouseBirthDate.Text; }
            set { txtToSpouseBirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند اول مشتری
        /// <summary>
        /// First child's row. It and the rows for children two to six repeat the same flag-from-to
        /// pattern, each backed by its own controls.
        /// </summary>
        public bool Bairn1BirthDate
        {
            get { return ChBoxBairn1BirthDate.Checked; }
            set { ChBoxBairn1BirthDate.Checked = value; }
        }
        public string FromBairn1BirthDate
        {
            get { return txtFromBairn1BirthDate.Text; }
            set { txtFromBairn1BirthDate.Text = value; }
        }
        public string ToBairn1BirthDate
        {
            get { return txtToBairn1BirthDate.Text; }
            set { txtToBairn1BirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند دوم مشتری
        public bool Bairn2BirthDate
        {
            get { return ChBoxBairn2BirthDate.Checked; }
            set { ChBoxBairn2BirthDate.Checked = value; }
        }
        public string FromBairn2BirthDate
        {
            get { return txtFromBairn2BirthDate.Text; }
            set { txtFromBairn2BirthDate.Text = value; }
        }
        public string ToBairn2BirthDate
        {
            get { return txtToBairn2BirthDate.Text; }
            set { txtToBairn2BirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند سوم مشتری
        public bool Bairn3BirthDate
        {
            get { return ChBoxBairn3BirthDate.Checked; }
            set { ChBoxBairn3BirthDate.Checked = value; }
        }
        public string FromBairn3BirthDate
        {
            get { return txtFromBairn3BirthDate.Text; }
            set { txtFromBairn3BirthDate.Text = value; }
        }
        public string ToBairn3BirthDate
        {
            get { return txtToBairn3BirthDate.Text; }
            set { txtToBairn3BirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند چهارم مشتری
        public bool Bairn4BirthDate
        {
            get { return ChBoxBairn4BirthDate.Checked; }
            set { ChBoxBairn4BirthDate.Checked = value; }
        }
        public string FromBairn4BirthDate
        {
            get { return txtFromBairn4BirthDate.Text; }
            set { txtFromBairn4BirthDate.Text = value; }
        }
        public string ToBairn4BirthDate
        {
            get { return txtToBairn4BirthDate.Text; }
            set { txtToBairn4BirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند پنجم مشتری
        public bool Bairn5BirthDate
        {
            get { return ChBoxBairn5BirthDate.Checked; }
            set { ChBoxBairn5BirthDate.Checked = value; }
        }
        public string FromBairn5BirthDate
        {
            get { return txtFromBairn5BirthDate.Text; }
            set { txtFromBairn5BirthDate.Text = value; }
        }
        public string ToBairn5BirthDate
        {
            get { return txtToBairn5BirthDate.Text; }
            set { txtToBairn5BirthDate.Text = value; }
        }
        #endregion

        #region تاریخ تولد فرزند ششم مشتری
        /// <summary>
        /// Last child row. Its flag drives the final validation block in btnPresent_Click.
        /// </summary>
        public bool Bairn6BirthDate
        {
            get { return ChBoxBairn6BirthDate.Checked; }
            set { ChBoxBairn6BirthDate.Checked = value; }
        }
        public string FromBairn6BirthDate
        {
            get { return txtFromBairn6BirthDate.Text; }
            set { txtFromBairn6BirthDate.Text = value; }
        }
        public string ToBairn6BirthDate
        {
            get { return txtToBairn6BirthDate.Text; }
            set { txtToBairn6BirthDate.Text = value; }
        }
        #endregion

        #endregion

        #region تعریف کلید
        /// <summary>
        /// Registers the two buttons in the base form's BtnList.
        /// </summary>
        private void DefineKey()
        {
            this.BtnList.Add(btnPresent);
            this.BtnList.Add(btnCancel);
        }

        /// <summary>
        /// Points the base form's GPnlCurrent at the panel holding all filter rows.
        /// </summary>
        private void DoEnter()
        {
            this.GPnlCurrent = pnlAll;
        }

        private void DoExit()
        {

        }
        #endregion

        #region اینکه چه سالی از چه سالی تا چه سالی نمایش داده شود.
        /// <summary>
        /// Sets the starting state every time the form loads: it runs the incomplete-customer check
        /// and then bounds and fills all eighteen date boxes. Any exception is shown as a warning,
        /// and the form stays open in whatever partial state it reached.
        /// </summary>
        private void frmGet_ClienteleClubBirthDateReport_Load(object sender, EventArgs e)
        {
            try
            {
                //با توجه به نحوه ی عملکرد گزارش
                //از جدول 
                //TelDetail و Company
                //اطلاعات خواهیم گرفت
                //بنابر این حداقل و حداکثر و پیش فرض یکی کردیم تا سال آزردگی رخ ندهد.
                MDate objDate = new MDate();
                // The form's single reference date. Both MinDate and MaxDate are set from it
                // below.
                string CurrentDate = objDate.ShDate;
                // Kept in a field, though only this handler uses it in the code here.
                this.objDBTelDetails = new clsDBTelDetails(this.CurrentUser);
                // Used only to look up message texts by number for the warning below.
                clsBrow objBrow = new clsBrow(this.CurrentUser, this.ESetrr);

                //کنترل مشتریان با درج
                if (this.objDBTelDetails.IncompleteChecking(null) == true)
                {
                    // Only a warning; loading continues and the user can still run the report.
                    MessageBox.Show(objBrow.ReadMsg(11789), objBrow.ReadMsg(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Equal bounds mean each box initially accepts only the current date. Ticking the
                // month option replaces these with month-and-day or year-prefixed bounds.
                this.MinDate = this.MaxDate = CurrentDate;

                // Bounds are set before the text, presumably so the text falls inside them;
                // setting Text to MinDate and MaxDate keeps each pair valid (from equals to).
                txtFromBirthDate.SetMinDate(this.MinDate);
                txtToBirthDate.SetMinDate(this.MinDate);

                txtFromBirthDate.SetMaxDate(this.MaxDate);
                txtToBirthDate.SetMaxDate(this.MaxDate);

                // Starting the pair at the bounds means an untouched row compares equal to MinDate
                // and MaxDate in the Present handler and is blanked there.
                txtFromBirthDate.Text = this.MinDate;
                txtToBirthDate.Text = this.MaxDate;


                // Same bound-then-fill sequence for the marriage pair. Every row below repeats it
                // with the same shared MinDate and MaxDate.
                txtFromMarriageDate.SetMinDate(this.MinDate);
                txtToMarriageDate.SetMinDate(this.MinDate);

                txtFromMarriageDate.SetMaxDate(this.MaxDate);
                txtToMarriageDate.SetMaxDate(this.MaxDate);

                txtFromMarriageDate.Text = this.MinDate;
                txtToMarriageDate.Text = this.MaxDate;

                txtFromSpouseBirthDate.SetMinDate(this.MinDate);
                txtToSpouseBirthDate.SetMinDate(this.MinDate);

                txtFromSpouseBirthDate.SetMaxDate(this.MaxDate);
                txtToSpouseBirthDate.SetMaxDate(this.MaxDate);

                txtFromSpouseBirthDate.Text = this.MinDate;
                txtToSpouseBirthDate.Text = this.MaxDate;

                // Children's rows follow, in order from the first child to the sixth.
                txtFromBairn1BirthDate.SetMinDate(this.MinDate);
                txtToBairn1BirthDate.SetMinDate(this.MinDate);

                txtFromBairn1BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn1BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn1BirthDate.Text = this.MinDate;
                txtToBairn1BirthDate.Text = this.MaxDate;

                txtFromBairn2BirthDate.SetMinDate(this.MinDate);
                txtToBairn2BirthDate.SetMinDate(this.MinDate);

                txtFromBairn2BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn2BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn2BirthDate.Text = this.MinDate;
                txtToBairn2BirthDate.Text = this.MaxDate;

                txtFromBairn3BirthDate.SetMinDate(this.MinDate);
                txtToBairn3BirthDate.SetMinDate(this.MinDate);

                txtFromBairn3BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn3BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn3BirthDate.Text = this.MinDate;
                txtToBairn3BirthDate.Text = this.MaxDate;

                txtFromBairn4BirthDate.SetMinDate(this.MinDate);
                txtToBairn4BirthDate.SetMinDate(this.MinDate);

                txtFromBairn4BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn4BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn4BirthDate.Text = this.MinDate;
                txtToBairn4BirthDate.Text = this.MaxDate;

                txtFromBairn5BirthDate.SetMinDate(this.MinDate);
                txtToBairn5BirthDate.SetMinDate(this.MinDate);

                txtFromBairn5BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn5BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn5BirthDate.Text = this.MinDate;
                txtToBairn5BirthDate.Text = this.MaxDate;

                txtFromBairn6BirthDate.SetMinDate(this.MinDate);
                txtToBairn6BirthDate.SetMinDate(this.MinDate);

                txtFromBairn6BirthDate.SetMaxDate(this.MaxDate);
                txtToBairn6BirthDate.SetMaxDate(this.MaxDate);

                txtFromBairn6BirthDate.Text = this.MinDate;
                txtToBairn6BirthDate.Text = this.MaxDate;

                // Leaves focus on the customer's from-date so the first row can be edited straight
                // away.
                txtFromBirthDate.Focus();
            }
            catch (Exception ex)
            {
                // Shows the raw exception message; the form is neither closed nor reset.
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion

        #region انتخاب اطلاعات مورد نظر برای برون ریزی گزارش
        /// <summary>
        /// Two passes. The first validates every ticked row in a fixed order and stops at the first
        /// bad pair, showing a warning, focusing that row's from-box and leaving the dialog open.
        /// Only when all rows pass does the second pass set OK, blank the untouched bounds and
        /// close. Unticked rows are never validated.
        /// </summary>
        private void btnPresent_Click(object sender, EventArgs e)
        {
            #region تاریخ تولد مشتری
            // Only ticked rows are validated, so a reversed pair on an unticked row does not block
            // the report.
            if (this.BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBirthDate, this.ToBirthDate) == false)
                {
                    // Shows a fixed warning text with an empty caption.
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Focus goes to the from-box of the failing row. If the tick has disabled that
                    // box, the focus call has no visible effect.
                    txtFromBirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ ازدواج مشتری
            // Marriage dates are validated second, so a bad customer birth-date pair is reported
            // before a bad marriage pair.
            if (this.MarriageDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromMarriageDate, this.ToMarriageDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromMarriageDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد همسر مشتری
            if (this.SpouseBirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromSpouseBirthDate, this.ToSpouseBirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromSpouseBirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند اول مشتری
            // Child rows are checked from the first to the sixth. If several rows are wrong, only
            // the earliest is reported.
            if (this.Bairn1BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn1BirthDate, this.ToBairn1BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn1BirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند دوم مشتری
            if (this.Bairn2BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn2BirthDate, this.ToBairn2BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn2BirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند سوم مشتری
            if (this.Bairn3BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn3BirthDate, this.ToBairn3BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn3BirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند چهارم مشتری
            if (this.Bairn4BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn4BirthDate, this.ToBairn4BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn4BirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند پنجم مشتری
            if (this.Bairn5BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn5BirthDate, this.ToBairn5BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn5BirthDate.Focus();
                    return;
                }
            }
            #endregion

            #region  تاریخ تولد فرزند ششم مشتری
            // Last check; passing it is the only way to reach the OK path below.
            if (this.Bairn6BirthDate)
            {
                //بازبینی
                if (MDate.gh_CompareTwoDate_OnDate(this.FromBairn6BirthDate, this.ToBairn6BirthDate) == false)
                {
                    MessageBox.Show("از تاریخ، نباید بیشتر از تا تاریخ باشد" + "خطا", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromBairn6BirthDate.Focus();
                    return;
                }
            }
            #endregion

            // Set before DialogResult, in the same order as the cancel path.
            this.AskUserOk = false;
            // In a modal dialog, setting DialogResult already ends the dialog once this handler
            // returns. The changes below still happen first, so callers see the blanked texts.
            this.DialogResult = DialogResult.OK;

            #region تاریخ تولد مشتری
            //From
            if (this.FromBirthDate == this.MinDate && ChBoxBirthDate.Checked == true)
            {
                // An untouched from-bound on a ticked row is cleared. FromBirthDate then returns
                // an empty string, which tells the caller there is no lower limit.
                this.txtFromBirthDate.Text = "";
                this.txtFromBirthDate.ReadOnly = true;
                this.txtFromBirthDate.BackColor = Color.White;
                // White on white hides any leftover text while the form is still painted.
                this.txtFromBirthDate.ForeColor = Color.White;
            }
            else
            {
                // Kept values are made read-only and shown black on white, so the chosen range
                // stays visible but frozen.
                this.txtFromBirthDate.ReadOnly = true;
                this.txtFromBirthDate.BackColor = Color.White;
                this.txtFromBirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBirthDate == this.MaxDate && ChBoxBirthDate.Checked == true)
            {
                // The to-bound is compared with MaxDate separately, so a row can keep one edge and
                // blank the other. For example, a ticked row whose from-box was changed keeps its
                // from date, while a to-box still at MaxDate becomes an empty string.
                this.txtToBirthDate.Text = "";
                this.txtToBirthDate.ReadOnly = true;
                this.txtToBirthDate.BackColor = Color.White;
                this.txtToBirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBirthDate.ReadOnly = true;
                this.txtToBirthDate.BackColor = Color.White;
                this.txtToBirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ ازدواج مشتری
            //From
            if (this.FromMarriageDate == this.MinDate && ChBoxMarriageDate.Checked == true)
            {
                // Marriage pair, handled with the same blank-or-freeze rule as the birth-date
                // pair.
                this.txtFromMarriageDate.Text = "";
                this.txtFromMarriageDate.ReadOnly = true;
                this.txtFromMarriageDate.BackColor = Color.White;
                this.txtFromMarriageDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromMarriageDate.ReadOnly = true;
                this.txtFromMarriageDate.BackColor = Color.White;
                this.txtFromMarriageDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToMarriageDate == this.MaxDate && ChBoxMarriageDate.Checked == true)
            {
                this.txtToMarriageDate.Text = "";
                this.txtToMarriageDate.ReadOnly = true;
                this.txtToMarriageDate.BackColor = Color.White;
                this.txtToMarriageDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToMarriageDate.ReadOnly = true;
                this.txtToMarriageDate.BackColor = Color.White;
                this.txtToMarriageDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد همسر مشتری
            //From
            if (this.FromSpouseBirthDate == this.MinDate && ChBoxSpouseBirthDate.Checked == true)
            {
                this.txtFromSpouseBirthDate.Text = "";
                this.txtFromSpouseBirthDate.ReadOnly = true;
                this.txtFromSpouseBirthDate.BackColor = Color.White;
                this.txtFromSpouseBirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromSpouseBirthDate.ReadOnly = true;
                this.txtFromSpouseBirthDate.BackColor = Color.White;
                this.txtFromSpouseBirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToSpouseBirthDate == this.MaxDate && ChBoxSpouseBirthDate.Checked == true)
            {
                this.txtToSpouseBirthDate.Text = "";
                this.txtToSpouseBirthDate.ReadOnly = true;
                this.txtToSpouseBirthDate.BackColor = Color.White;
                this.txtToSpouseBirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToSpouseBirthDate.ReadOnly = true;
                this.txtToSpouseBirthDate.BackColor = Color.White;
                this.txtToSpouseBirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند اول مشتری
            //From
            if (this.FromBairn1BirthDate == this.MinDate && ChBoxBairn1BirthDate.Checked == true)
            {
                // The child rows repeat the rule. The comparison uses the current MinDate, so
                // after the month option toggles, a default means the new month-and-day bound.
                this.txtFromBairn1BirthDate.Text = "";
                this.txtFromBairn1BirthDate.ReadOnly = true;
                this.txtFromBairn1BirthDate.BackColor = Color.White;
                this.txtFromBairn1BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn1BirthDate.ReadOnly = true;
                this.txtFromBairn1BirthDate.BackColor = Color.White;
                this.txtFromBairn1BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn1BirthDate == this.MaxDate && ChBoxBairn1BirthDate.Checked == true)
            {
                this.txtToBairn1BirthDate.Text = "";
                this.txtToBairn1BirthDate.ReadOnly = true;
                this.txtToBairn1BirthDate.BackColor = Color.White;
                this.txtToBairn1BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn1BirthDate.ReadOnly = true;
                this.txtToBairn1BirthDate.BackColor = Color.White;
                this.txtToBairn1BirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند دوم مشتری
            //From
            if (this.FromBairn2BirthDate == this.MinDate && ChBoxBairn2BirthDate.Checked == true)
            {
                this.txtFromBairn2BirthDate.Text = "";
                this.txtFromBairn2BirthDate.ReadOnly = true;
                this.txtFromBairn2BirthDate.BackColor = Color.White;
                this.txtFromBairn2BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn2BirthDate.ReadOnly = true;
                this.txtFromBairn2BirthDate.BackColor = Color.White;
                this.txtFromBairn2BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn2BirthDate == this.MaxDate && ChBoxBairn2BirthDate.Checked == true)
            {
                this.txtToBairn2BirthDate.Text = "";
                this.txtToBairn2BirthDate.ReadOnly = true;
                this.txtToBairn2BirthDate.BackColor = Color.White;
                this.txtToBairn2BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn2BirthDate.ReadOnly = true;
                this.txtToBairn2BirthDate.BackColor = Color.White;
                this.txtToBairn2BirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند سوم مشتری
            //From
            if (this.FromBairn3BirthDate == this.MinDate && ChBoxBairn3BirthDate.Checked == true)
            {
                this.txtFromBairn3BirthDate.Text = "";
                this.txtFromBairn3BirthDate.ReadOnly = true;
                this.txtFromBairn3BirthDate.BackColor = Color.White;
                this.txtFromBairn3BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn3BirthDate.ReadOnly = true;
                this.txtFromBairn3BirthDate.BackColor = Color.White;
                this.txtFromBairn3BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn3BirthDate == this.MaxDate && ChBoxBairn3BirthDate.Checked == true)
            {
                this.txtToBairn3BirthDate.Text = "";
                this.txtToBairn3BirthDate.ReadOnly = true;
                this.txtToBairn3BirthDate.BackColor = Color.White;
                this.txtToBairn3BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn3BirthDate.ReadOnly = true;
                this.txtToBairn3BirthDate.BackColor = Color.White;
                this.txtToBairn3BirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند چهارم مشتری
            //From
            if (this.FromBairn4BirthDate == this.MinDate && ChBoxBairn4BirthDate.Checked == true)
            {
                this.txtFromBairn4BirthDate.Text = "";
                this.txtFromBairn4BirthDate.ReadOnly = true;
                this.txtFromBairn4BirthDate.BackColor = Color.White;
                this.txtFromBairn4BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn4BirthDate.ReadOnly = true;
                this.txtFromBairn4BirthDate.BackColor = Color.White;
                this.txtFromBairn4BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn4BirthDate == this.MaxDate && ChBoxBairn4BirthDate.Checked == true)
            {
                this.txtToBairn4BirthDate.Text = "";
                this.txtToBairn4BirthDate.ReadOnly = true;
                this.txtToBairn4BirthDate.BackColor = Color.White;
                this.txtToBairn4BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn4BirthDate.ReadOnly = true;
                this.txtToBairn4BirthDate.BackColor = Color.White;
                this.txtToBairn4BirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند پنجم مشتری
            //From
            if (this.FromBairn5BirthDate == this.MinDate && ChBoxBairn5BirthDate.Checked == true)
            {
                this.txtFromBairn5BirthDate.Text = "";
                this.txtFromBairn5BirthDate.ReadOnly = true;
                this.txtFromBairn5BirthDate.BackColor = Color.White;
                this.txtFromBairn5BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn5BirthDate.ReadOnly = true;
                this.txtFromBairn5BirthDate.BackColor = Color.White;
                this.txtFromBairn5BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn5BirthDate == this.MaxDate && ChBoxBairn5BirthDate.Checked == true)
            {
                this.txtToBairn5BirthDate.Text = "";
                this.txtToBairn5BirthDate.ReadOnly = true;
                this.txtToBairn5BirthDate.BackColor = Color.White;
                this.txtToBairn5BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn5BirthDate.ReadOnly = true;
                this.txtToBairn5BirthDate.BackColor = Color.White;
                this.txtToBairn5BirthDate.ForeColor = Color.Black;
            }
            #endregion

            #region  تاریخ تولد فرزند ششم مشتری
            //From
            if (this.FromBairn6BirthDate == this.MinDate && ChBoxBairn6BirthDate.Checked == true)
            {
                // Sixth child from-bound, the last from-box processed.
                this.txtFromBairn6BirthDate.Text = "";
                this.txtFromBairn6BirthDate.ReadOnly = true;
                this.txtFromBairn6BirthDate.BackColor = Color.White;
                this.txtFromBairn6BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtFromBairn6BirthDate.ReadOnly = true;
                this.txtFromBairn6BirthDate.BackColor = Color.White;
                this.txtFromBairn6BirthDate.ForeColor = Color.Black;
            }

            //To
            if (this.ToBairn6BirthDate == this.MaxDate && ChBoxBairn6BirthDate.Checked == true)
            {
                this.txtToBairn6BirthDate.Text = "";
                this.txtToBairn6BirthDate.ReadOnly = true;
                this.txtToBairn6BirthDate.BackColor = Color.White;
                this.txtToBairn6BirthDate.ForeColor = Color.White;
            }
            else
            {
                this.txtToBairn6BirthDate.ReadOnly = true;
                this.txtToBairn6BirthDate.BackColor = Color.White;
                this.txtToBairn6BirthDate.ForeColor = Color.Black;
            }
            #endregion

            // Explicit close, after every text has been finalised, so the caller reads the final
            // values.
            this.Close();
        }

        /// <summary>
        /// Ends the dialog with Cancel and leaves all control values as they are.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared before closing, as in the Present path.
            this.AskUserOk = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region غیر فعال سازی جعبه های متن تاریخ با تیک زدن جعبه های متن تاریخ های مرتبط
        /// <summary>
        /// Each occasion's handler toggles its own pair. Ticking the row disables both of its
        /// boxes, and unticking enables them again. Present still reads their text either way.
        /// </summary>
        private void ChBoxBirthDate_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is always the opposite of Checked, so the state also holds when the check is
            // set through the BirthDate property.
            if (this.ChBoxBirthDate.Checked)
            {
                txtFromBirthDate.Enabled = false;
                txtToBirthDate.Enabled = false;
            }
            else
            {
                txtFromBirthDate.Enabled = true;
                txtToBirthDate.Enabled = true;
            }
        }

        /// <summary>
        /// Same toggle for the marriage pair; the spouse and child handlers below follow it
        /// exactly.
        /// </summary>
        private void ChBoxMarriageDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxMarriageDate.Checked)
            {
                txtFromMarriageDate.Enabled = false;
                txtToMarriageDate.Enabled = false;
            }
            else
            {
                txtFromMarriageDate.Enabled = true;
                txtToMarriageDate.Enabled = true;
            }
        }

        private void ChBoxSpouseBirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxSpouseBirthDate.Checked)
            {
                txtFromSpouseBirthDate.Enabled = false;
                txtToSpouseBirthDate.Enabled = false;
            }
            else
            {
                txtFromSpouseBirthDate.Enabled = true;
                txtToSpouseBirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn1BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn1BirthDate.Checked)
            {
                txtFromBairn1BirthDate.Enabled = false;
                txtToBairn1BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn1BirthDate.Enabled = true;
                txtToBairn1BirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn2BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn2BirthDate.Checked)
            {
                txtFromBairn2BirthDate.Enabled = false;
                txtToBairn2BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn2BirthDate.Enabled = true;
                txtToBairn2BirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn3BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn3BirthDate.Checked)
            {
                txtFromBairn3BirthDate.Enabled = false;
                txtToBairn3BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn3BirthDate.Enabled = true;
                txtToBairn3BirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn4BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn4BirthDate.Checked)
            {
                txtFromBairn4BirthDate.Enabled = false;
                txtToBairn4BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn4BirthDate.Enabled = true;
                txtToBairn4BirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn5BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn5BirthDate.Checked)
            {
                txtFromBairn5BirthDate.Enabled = false;
                txtToBairn5BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn5BirthDate.Enabled = true;
                txtToBairn5BirthDate.Enabled = true;
            }
        }

        private void ChBoxBairn6BirthDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxBairn6BirthDate.Checked)
            {
                txtFromBairn6BirthDate.Enabled = false;
                txtToBairn6BirthDate.Enabled = false;
            }
            else
            {
                txtFromBairn6BirthDate.Enabled = true;
                txtToBairn6BirthDate.Enabled = true;
            }
        }

        /// <summary>
        /// Recomputes the shared bounds and resets all nine rows whenever the month option flips,
        /// in either direction. Any dates the user already typed are overwritten with the new
        /// defaults.
        /// </summary>
        private void ChBoxWithMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ChBoxWithMonth.Checked)
            {
                // With the option ticked, the bounds are month plus day only, with no year prefix,
                // matching the year-less form GetDate produces.
                this.MaxDate = MDate.gh_MaxMonth + MDate.gh_MaxDay;
                this.MinDate = MDate.gh_MinMonth + MDate.gh_MinDay;
            }
            else
            {
                // With the option unticked, the bounds are prefixed by MDate.gh_Year_String. They
                // then cover the whole range of that year rather than the single current date set
                // in Load.
                this.MaxDate = MDate.gh_Year_String + MDate.gh_MaxMonth + MDate.gh_MaxDay;
                this.MinDate = MDate.gh_Year_String + MDate.gh_MinMonth + MDate.gh_MinDay;
            }
            
            // Only the customer's from-box gets this flag; no other box is changed this way.
            this.txtFromBirthDate.MinDateReadOnly = true;

            // Bounds are applied before the texts, as in Load, so each box is filled with a value
            // inside its new range.
            this.txtFromBirthDate.SetMinDate(this.MinDate);
            this.txtToBirthDate.SetMinDate(this.MinDate);

            this.txtFromBirthDate.SetMaxDate(this.MaxDate);
            this.txtToBirthDate.SetMaxDate(this.MaxDate);

            // Filling with the bounds makes every row an untouched default again, which Present
            // will blank if the row is ticked.
            this.txtFromBirthDate.Text = this.MinDate;
            this.txtToBirthDate.Text = this.MaxDate;


            // Marriage pair reset. The spouse and child pairs below reuse the same MinDate and
            // MaxDate.
            this.txtFromMarriageDate.SetMinDate(this.MinDate);
            this.txtToMarriageDate.SetMinDate(this.MinDate);

            this.txtFromMarriageDate.SetMaxDate(this.MaxDate);
            this.txtToMarriageDate.SetMaxDate(this.MaxDate);

            this.txtFromMarriageDate.Text = this.MinDate;
            this.txtToMarriageDate.Text = this.MaxDate;

            this.txtFromSpouseBirthDate.SetMinDate(this.MinDate);
            this.txtToSpouseBirthDate.SetMinDate(this.MinDate);

            this.txtFromSpouseBirthDate.SetMaxDate(this.MaxDate);
            this.txtToSpouseBirthDate.SetMaxDate(this.MaxDate);

            this.txtFromSpouseBirthDate.Text = this.MinDate;
            this.txtToSpouseBirthDate.Text = this.MaxDate;

            this.txtFromBairn1BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn1BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn1BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn1BirthDate.SetMaxDate(this.MaxDate);

            this.txtFromBairn1BirthDate.Text = this.MinDate;
            this.txtToBairn1BirthDate.Text = this.MaxDate;

            this.txtFromBairn2BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn2BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn2BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn2BirthDate.SetMaxDate(this.MaxDate);

            this.txtFromBairn2BirthDate.Text = this.MinDate;
            this.txtToBairn2BirthDate.Text = this.MaxDate;

            this.txtFromBairn3BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn3BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn3BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn3BirthDate.SetMaxDate(this.MaxDate);

            this.txtFromBairn3BirthDate.Text = this.MinDate;
            this.txtToBairn3BirthDate.Text = this.MaxDate;

            this.txtFromBairn4BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn4BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn4BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn4BirthDate.SetMaxDate(this.MaxDate);

            this.txtFromBairn4BirthDate.Text = this.MinDate;
            this.txtToBairn4BirthDate.Text = this.MaxDate;

            this.txtFromBairn5BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn5BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn5BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn5BirthDate.SetMaxDate(this.MaxDate);

            this.txtFromBairn5BirthDate.Text = this.MinDate;
            this.txtToBairn5BirthDate.Text = this.MaxDate;

            // Sixth child's pair, the last one updated.
            this.txtFromBairn6BirthDate.SetMinDate(this.MinDate);
            this.txtToBairn6BirthDate.SetMinDate(this.MinDate);

            this.txtFromBairn6BirthDate.SetMaxDate(this.MaxDate);
            this.txtToBairn6BirthDate.SetMaxDate(this.MaxDate);

            // After this line all eighteen boxes hold MinDate or MaxDate. Present depends on that
            // equality to recognise defaults.
            this.txtFromBairn6BirthDate.Text = this.MinDate;
            this.txtToBairn6BirthDate.Text = this.MaxDate;
        }
        #endregion
        #endregion
    }
}
