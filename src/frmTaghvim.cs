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
        }
        private void InitializeComponent()
        {
        }


        /// <summary>
        /// isInHoghoogh defaults to false, so callers that pass only the user get the form with
        /// isInHoghoogh off.
        /// </summary>
        public frmTaghvim(DataBaseControlers.user pCurrentUsers, bool isInHoghoogh = false)
        {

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

        /// <summary>
        /// Read-only: marked dates cannot be assigned through this property, only read.
        /// </summary>
        public PersianDateList MarkedDates
        {
            get
            {

                return null;
            }
        }

        public List<DataBaseControlers.calendar> PersianDateSelected
        {
            get
            {
              
                return null;
            }
            set
            { }
        }

        private void frmTaghvim_Load(object sender, EventArgs e)
        {
           
        }        
        private void frmTaghvim_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        void persianMonthCalendar1_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            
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
            
        }
        private void DoEdit()
        {
            

        }
        private void DoSave()
        {
           

        }
        private void DoSelect()
        {


        }
        /// <summary>
        /// The DayStatus argument picks which kind of marked day is returned, so each status is
        /// read with its own call.
        /// </summary>
        public List<Utilities.PersianDate> GetMarkedDates(DayStatus markedDateDayStatus)
        {
            return null;
        }        
        

        private void DefineKey()
        {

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
