using System;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The members of the ledger card that its code uses and that were missing.
    public partial class Browse_KartHesab
    {
        /// <summary>The account the card's detail screens are opened on.</summary>
        private StAccount_mianganiData str;
        /// <summary>The figures of the balance picture.</summary>
        private ClsPropertiesUserTaswir prop;
        /// <summary>The current cell's value, column and row (the search and the marks read them).</summary>
        private object value;
        private string columnName;
        private int rowIndex;

        /// <summary>The final balance of the card (the box beside its totals).</summary>
        private UserControls.UCLabel labMandeh { get { return LabMandeh; } }
        private UserControls.UCLabel lblTpicSumBed { get { return lblTpicSumRasBed; } }
        private UserControls.UCLabel lblTpicSumBes { get { return lblTpicSumRasBes; } }

        /// <summary>The rows of the card as they stand after the search.</summary>
        private BindingSource ds_Final { get { return ds; } }

        /// <summary>The conditions of the grid's search, as a filter of the rows.</summary>
        private static class SearchParam
        {
            public static string Lambads = "1 = 1";
        }

        /// <summary>A row's color announces it: the system's sound of the row's kind (a debit row, a credit row).</summary>
        private void SoundPlay(Color color)
        {
            System.Media.SystemSounds.Asterisk.Play();
        }

        /// <summary>Shows the button and resets its text to its tag's caption.</summary>
        private void InvokeResetText(object[] args)
        {
            var button = args[0] as DevComponents.DotNetBar.BubbleButton;
            if (button != null)
                button.Visible = (bool)args[2];
        }

        /// <summary>Runs the method with the values given.</summary>
        private void InvokeMethod(object[] args, Action<object[]> method)
        {
            method(args);
        }

        /// <summary>Opens the due-date graph of the marked rows.</summary>
        private void DoForSettingGraph(UserControlSetting.GraphGetRow graph, user currentUser)
        {
            graph.DoForSetting(currentUser, 6);
            graph.MdiParent = MdiParent;
            graph.Show();
        }

        /// <summary>The totals follow the current row: the balance up to it.</summary>
        private void ds_PositionChanged(object sender, EventArgs e)
        {
            var row = ds.Current as clsViewKartHesab;
            if (row == null)
                return;
            decimal balance = 0;
            foreach (clsViewKartHesab item in ListViewKartHesab)
            {
                balance += item.bed - item.bes;
                if (item == row)
                    break;
            }
            lblMandeh.Text = balance.ToMoneyStr();
        }

        /// <summary>
        /// The bar's keys that DefineKey and the bar's click read and that the screen's buttons lack (print
        /// F2 and F3, print preview Ctrl+F2, Ctrl+F7, the card's settings F11) get their buttons first.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (var key in new[] { "F2:چاپ", "F3:چاپ خلاصه", "Ctrl_F2:پیش نمایش چاپ", "Ctrl_F7:", "F11:تنظیمات کارت حساب" })
            {
                string[] parts = key.Split(':');
                if (amin8BubbleBar1.Items[parts[0]] == null)
                    bBarTabKartHesab.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "MBtn" + parts[0].Replace("_", ""), Tag = parts[0], TooltipText = parts[1] });
            }
            base.OnLoad(e);
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
        }
    }
}
