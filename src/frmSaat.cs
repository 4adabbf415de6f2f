/*
 * Shows an analog clock and a time box; pressing Enter in the box parses an hour and minute,
 * checks their ranges, and shows a number built from today's local date and that time. The
 * constructor checks access and closes the form on no-enter access. Load and each timer tick set
 * the clock's colors to black on white. The kernel32 imports read or set the local time through
 * SYSTEMTIME.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class frmSaat : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrSaat;
        private UserControls.UCLabel laTitle;
        private UserControls.UCLabel lblAmPm;
        private UserControls.UCLabel lblSaat;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8TextBox txtSaat;
        private AnalogClock.Clock clock1;

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern Boolean SetLocalTime(ref SYSTEMTIME lpSystemTime);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void GetLocalTime(out SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Fields stay in the Win32 SYSTEMTIME order of eight 16-bit values, which the default
        /// sequential layout passes to the imports unchanged.
        /// </summary>
        public struct SYSTEMTIME
        {
            internal UInt16 wYear;
            internal UInt16 wMonth;
            internal UInt16 wDayOfWeek;
            internal UInt16 wDay;
            internal UInt16 wHour;
            internal UInt16 wMinute;
            internal UInt16 wSecond;
            internal UInt16 wMilliseconds;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrSaat = new System.Windows.Forms.Timer(this.components);
            this.laTitle = new UserControls.UCLabel();
            this.lblAmPm = new UserControls.UCLabel();
            this.lblSaat = new UserControls.UCLabel();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.txtSaat = new Amin8TextBox();
            this.clock1 = new AnalogClock.Clock();
            this.SuspendLayout();
            // 
            // tmrSaat
            // 
            this.tmrSaat.Enabled = true;
            this.tmrSaat.Tick += new System.EventHandler(this.tmrSaat_Tick);
            // 
            // laTitle
            // 
            this.laTitle.Name = "laTitle";
            // 
            // lblAmPm
            // 
            this.lblAmPm.Name = "lblAmPm";
            // 
            // lblSaat
            // 
            this.lblSaat.Name = "lblSaat";
            // 
            // txtSaat
            // 
            this.txtSaat.Name = "txtSaat";
            this.txtSaat.Location = new System.Drawing.Point(0, 23);
            this.txtSaat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaat_KeyDown);
            // 
            // clock1
            // 
            this.clock1.Name = "clock1";
            this.clock1.Location = new System.Drawing.Point(0, 46);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.laTitle);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSaat);
            this.newAmin8GroupPanel1.Controls.Add(this.txtSaat);
            this.newAmin8GroupPanel1.Controls.Add(this.lblAmPm);
            this.newAmin8GroupPanel1.Controls.Add(this.clock1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // frmSaat
            // 
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmSaat";
            this.Load += new System.EventHandler(this.frmSaat_Load);
            this.ResumeLayout(false);
        }

        public frmSaat(Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUser;

            EAccess = clsAccess.GetFormTypeAccess(Utilities.EnFormName.A4_01_01_022, ESetrr, CurrentUsers);
            if (EAccess == EnAccess.A4_NoEnter)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() => MessageBox.Show("شما قادر به مشاهده این فرم نمی باشید."));
                Load += (s, e) => BeginInvoke(new Action(() => Close()));

            }

        }

        /// <summary>
        /// Runs on every tick of the enabled timer and only resets the clock's colors.
        /// </summary>
        private void tmrSaat_Tick(object sender, EventArgs e)
        {
            clock1.ForeColor = Color.Black;
            clock1.BackColor = Color.White;
        }

        /// <summary>
        /// The text is split at ':' and each part keeps only its digits; with no ':' the minute
        /// part is empty. Out-of-range hour or minute shows a message and stops.
        /// </summary>
        private void DoEdit()
        {
            string str = txtSaat.Text;
            int Hour = 0;
            int Minute = 0;
            long M = 0;
            SYSTEMTIME st = new SYSTEMTIME();
            GetLocalTime(out st);
            var parts = str.Split(':');

            var reg1 = new Regex(@"[^\d]");
            var hm = reg1.Replace(parts[0], "");

            var reg2 = new Regex(@"[^\d]");
            var min = reg2.Replace(parts.Length > 1 ? parts[1] : "", "");

            if (hm != null)
            {
                Hour = DebugHelper.Helper.ExecuteFunction(() => Hour = hm.Convert<int>());
            }
            if (min != null)
            {
                Minute = DebugHelper.Helper.ExecuteFunction(() => Minute = min.Convert<int>());
            }

            if (Hour < 0 || Hour > 23)
            {
                MessageBox.Show("ساعت اشتباه است.");
                return;
            }

            if (Minute < 0 || Minute > 59)
            {
                MessageBox.Show("دقیقه را به درستی وارد کنید.");
                return;
            }

            // The year, two-digit month and two-digit day are joined as digits D and read as a
            // decimal; M is D + 86400 + Hour*3600 + Minute*60. Example: "14:30" gives D + 86400 +
            // 52200.
            string date = (st.wYear + "" + st.wMonth.ToString().PadLeft(2, '0') + "" + st.wDay.ToString().PadLeft(2, '0'));
            Decimal tkDayChnage = Convert.ToDecimal(date) + 86400;
            M = ((Hour * 3600) + (Minute * 60));
            M += (long)tkDayChnage;
            MessageBox.Show(M.ToString());
        }

        /// <summary>
        /// Disposing the form also disposes its timer through the component container.
        /// </summary>
        private void DoExit()
        {
            Dispose();
        }

        private void txtSaat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                DoEdit();
        }
        private void frmSaat_Load(object sender, EventArgs e)
        {
            clock1.ForeColor = Color.Black;
            clock1.BackColor = Color.White;
        }

        /// <summary>
        /// KeyPreview sends key presses to OnKeyDown before the focused control receives them.
        /// </summary>
        private void DefineKey()
        {
            KeyPreview = true;
            KeyDown += new KeyEventHandler(OnKeyDown);
        }
    }
}
