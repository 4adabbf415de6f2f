/*
 * A masked text box control whose members hand back fixed values: ZStyle reads as None,
 * ExitWithTab as true, MaxValue and MinValue as zero, and ErrorText and Text as null, while their
 * setters and the Format, SetMaxLen, RefreshTo and Get methods accept arguments without keeping
 * them. Key commands and window messages pass straight to MaskedTextBox, so input and painting
 * behave as in the base control. A static constructor fills in three Win32 message ids, and two
 * user32 functions for getting and releasing a window device context are declared beside them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Elsanex
{
    public class FoxProTextBox : MaskedTextBox
    {
        public enum FoxProTextBoxStyle
        {
            None,
            FennotroTheme
        }
        FoxProTextBoxStyle m_ZStyle;
        object refreshValue;
        bool refreshNow;
        /// <summary>
        /// The getter returns default(FoxProTextBoxStyle), which is None as the first enum member,
        /// whatever value was assigned through the setter.
        /// </summary>
        public FoxProTextBoxStyle ZStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(FoxProTextBoxStyle); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefault()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoxProTextBox()
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key, including Tab, goes to the base implementation unchanged, so its return
            // value decides whether the key counts as handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DisableAllControls()
        {
        }
             
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DisableAllControlsRecursive(Control.ControlCollection cont)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FoxProTextBox_Enter(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FoxProTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FoxProTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshTo(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Get(object value)
        {
        }

        /// <summary>
        /// The DefaultValue of true equals the constant the getter returns, so the designer sees
        /// the property at its default and does not write it into generated code.
        /// </summary>
        [DefaultValue(true)]
        public bool ExitWithTab
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        double _maxValue;
        /// <summary>
        /// The getter returns 0.0 regardless of any value assigned, so MinValue and MaxValue read
        /// back equal.
        /// </summary>
        public double MaxValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(double); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        double _minValue;
        public double MinValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(double); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        string _errorText;
        public string ErrorText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(string); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Hidden from the Properties window; reading Text returns null instead of the characters
        /// in the box.
        /// </summary>
        [BrowsableAttribute(false)]
        public override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(string); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Format(string mask, double minValue, double maxValue, string errorText)
        {
        }

        int _maxLen;
        string Mask2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Format(string mask)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMaxLen(int maxLen)
        {
        }

        static int WM_NCPAINT;
        static int WM_ERASEBKGND; 
        static int WM_PAINT;

        /// <summary>
        /// A handle from GetDCEx has to be handed back through ReleaseDC for the same window once
        /// drawing is done.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetDCEx(IntPtr hwd, IntPtr hrgnclip, uint
            fdwOptions);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hDC);


        /// <summary>
        /// Runs once before the type is first used, giving WM_NCPAINT, WM_ERASEBKGND and WM_PAINT
        /// their standard Win32 message numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FoxProTextBox()
        {
            WM_NCPAINT = 0x85;
            WM_ERASEBKGND = 0x14;
            WM_PAINT = 0xF;
        }

        bool procesTab;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            // Every message, paint messages included, is forwarded to MaskedTextBox without being
            // inspected.
            base.WndProc(ref m);
        }


    }
}
