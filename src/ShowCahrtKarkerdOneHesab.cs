/*
 * Declares a Fennotro8Form subclass with a ReportViewer, a UCLabel and private fields named after
 * the constructor's parameters. It also holds a private nested class whose properties carry a
 * decimal mandeh and the strings Labmonth and Month. Its Dispose override releases the components
 * container before calling the base form's Dispose.
 */
using System;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class ShowCahrtKarkerdOneHesab : Fennotro8Form
    {
        /// <summary>
        /// Disposed in Dispose only when disposing is true and this field is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private UCLabel label1;
        private long codeHesab;
        private string onvan;
        private bool isMount;
        private string AzTarikh;
        private string AzTarikhEdit;
        private string TaTarikh;
        private EnBedBes EBedBes;
        private string TitleLevelAfloat;
        private string codeExp;

        #region Dispose Function
        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the container throws.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }



        #endregion

        public ShowCahrtKarkerdOneHesab(EnSetrr pESetrr, user  pCurrentUsers, long codeHesab, string onvan, bool isMount, string AzTarikh, string AzTarikhEdit, string TaTarikh, EnBedBes EBedBes, string TitleLevelAfloat, string codeExp)
        {
      
        }

        void ShowCahrtKarkerdOneHesab_Load(object sender, EventArgs e)
        {
        }

        private void present()
        {
        }


       

        private void DefineKey()
        {
        }

        private void DoExit()
        {
        }



        /// <summary>
        /// Each property reads and writes its own private backing field with no checks.
        /// </summary>
        private class clsChartOnHesab
        {
            private decimal _mandeh;

            private string labmonth;
            private string month;

            /// <summary>
            /// Unlike the other two properties, this one's name starts in lowercase, so callers
            /// must write mandeh.
            /// </summary>
            public decimal mandeh
            {
                get { return _mandeh; }
                set { _mandeh = value; }
            }

            public string Labmonth
            {
                get { return labmonth; }
                set { labmonth = value; }
            }

            public string Month
            {
                get { return month; }
                set { month = value; }
            }
        }
    }
}
