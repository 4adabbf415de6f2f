/*
 * A dialog that picks a run of days on a Persian month calendar. Enter on the calendar, or the
 * bubble button, turns the selected range into calendar entries with Persian date strings, stores
 * them in PersianDateSelected and closes. formResult starts as Cancel on Load and becomes OK only
 * in DoSelect. FormClosing copies formResult into DialogResult, so every other way of closing
 * reports Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    public partial class frmTaghvim : Amin8Form
    {
        private System.ComponentModel.IContainer components;

        private PersianMonthCalendar persianMonthCalendar1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;
        private bool isHoghoogh;
        /// <summary>
        /// The result the form reports when it closes. Cancel until DoSelect runs.
        /// </summary>
        private System.Windows.Forms.DialogResult formResult;
        private DataBaseControlers.ClsDBcalendar.CalendarPropertiesList calendarList ;
        private List<DataBaseControlers.calendar> _PersianDateSelected;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private UserControls.UCTableLayoutPanel tlpButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// MaxSelectionCount 31 caps the range the user can select, so DoSelect builds at most 31
        /// entries. The button strip is added last so that it docks at the bottom first and the
        /// calendar panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.persianMonthCalendar1 = new PersianMonthCalendar();
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            this.tlpButtons = new UCTableLayoutPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bubbleButton1 = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // persianMonthCalendar1
            // 
            this.persianMonthCalendar1.Dock = DockStyle.Fill;
            this.persianMonthCalendar1.MaxSelectionCount = 31;
            this.persianMonthCalendar1.Name = "persianMonthCalendar1";
            this.persianMonthCalendar1.KeyDown += new KeyEventHandler(this.persianMonthCalendar1_KeyDown);
            // 
            // bubbleButton1, mbtnDeleteAll
            // 
            this.bubbleButton1.Name = "bubbleButton1";
            this.bubbleButton1.Text = "انتخاب";
            this.bubbleButton1.Tooltip = "انتخاب [Enter]";
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "حذف همه";
            this.bubbleBarTab1.Buttons.Add(this.bubbleButton1);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Fill;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // tlpButtons
            // 
            this.tlpButtons.Controls.Add(this.amin8BubbleBar1);
            this.tlpButtons.Dock = DockStyle.Bottom;
            this.tlpButtons.Height = 48;
            this.tlpButtons.Name = "tlpButtons";
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.persianMonthCalendar1);
            this.amin8TableLayoutPanel1.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // frmTaghvim
            // 
            this.ClientSize = new System.Drawing.Size(260, 240);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.tlpButtons);
            this.KeyPreview = true;
            this.Name = "frmTaghvim";
            this.Text = "تقویم";
            this.Load += new EventHandler(this.frmTaghvim_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmTaghvim_FormClosing);
            this.tlpButtons.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Passes the user to the base form. Null is allowed, as the parameterless constructor
        /// shows.
        /// </summary>
        public frmTaghvim(DataBaseControlers.user pCurrentUsers, bool isInHoghoogh = false)
            : base(pCurrentUsers)
        {
            InitializeComponent();
            this.isHoghoogh = isInHoghoogh;
        }

        /// <summary>The calendar of no particular user.</summary>
        public frmTaghvim() : this(null)
        {
        }

        /// <summary>
        /// Gets or sets a value indicating if comment should be shown.
        /// </summary>
        public Boolean ShowComment
        {
            get { return true; }
            set { }
        }


        public Boolean ShowButtons
        { get; set; }

        public PersianDateList MarkedDates
        {
            get
            {

                return null;
            }
        }

        /// <summary>
        /// Null until DoSelect runs. A caller should read it only after an OK result.
        /// </summary>
        public List<DataBaseControlers.calendar> PersianDateSelected
        {
            get
            {
                return _PersianDateSelected;
            }
            set
            { _PersianDateSelected = value; }
        }

        private void frmTaghvim_Load(object sender, EventArgs e)
        {
            // Reset on each load, so a form shown again starts out reporting Cancel.
            this.formResult = DialogResult.Cancel;
            this.DefineKey();
        }        
        private void frmTaghvim_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Overrides whatever DialogResult was set elsewhere with formResult.
            this.DialogResult = this.formResult;
        }
        void persianMonthCalendar1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.DoSelect();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Only the select button acts; any other button on the bar is ignored.
            if (e.Button == this.bubbleButton1)
                this.DoSelect();
        }
        private void LoadDayComment()
        {
            
        }
        private void DoDeleteAll()
        {

        }
        private void DoDelete()
        {


        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoEdit()
        {
            

        }
        private void DoSave()
        {
           

        }
        private void DoSelect()
        {
            // The days chosen on the calendar, in order, as Persian dates.
            this._PersianDateSelected = new List<DataBaseControlers.calendar>();
            // The loop is inclusive on both ends and steps one day at a time: a range from day d
            // to day d+2 yields three entries in ascending order. A single-day selection yields
            // one entry.
            for (DateTime day = this.persianMonthCalendar1.SelectionStart.Date; day <= this.persianMonthCalendar1.SelectionEnd.Date; day = day.AddDays(1))
                this._PersianDateSelected.Add(new DataBaseControlers.calendar { Date = new PersianDate(day).ToString() });
            // Set before Close so that FormClosing passes OK on as the DialogResult.
            this.formResult = DialogResult.OK;
            this.Close();
        }
        public List<Utilities.PersianDate> GetMarkedDates(DayStatus markedDateDayStatus)
        {
            return null;
        }        
        

        private void DefineKey()
        {
            // Hands the base form a delegate for its exit key, which closes the form without
            // changing formResult, so the result stays Cancel.
            this.Key_Exit = () => this.DoExit();
        }
        private void DoNext()
        {
            

        }        
        private bool IsCalendarMatch(DataBaseControlers.ClsDBcalendar.CalendarPropertiesSet w)
        {
            return true;
        }
        private bool IsCalendarSelected(DataBaseControlers.ClsDBcalendar.CalendarPropertiesSet w)
        {
            return true;
        }
        private bool IsDateMarked(PersianDate f)
        {
            return true;
        }
        private bool IsDateSelected(Utilities.PersianDate a)
        {
            return true;
        }
        private bool IsCalendarForDate(DataBaseControlers.ClsDBcalendar.CalendarPropertiesSet f)
        {
            return true;
        }
    }
}
