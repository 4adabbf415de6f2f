/*
 * Gathers the conditions of the loss, catch and shortage/excess report and exposes them, with the
 * names the report prints, through read-only properties. The dates start as the current user's
 * period, or today when there is no user. Group codes are typed as space-separated numbers. The
 * name properties each open their own data context and look up the typed codes when read,
 * returning an empty string when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The conditions of the loss/waste, catch and shortage/excess report: the dates (Persian), the goods groups (codes
    /// separated by spaces; none: all), a goods item and a warehouse (0: all), and the floating levels; OK gives them
    /// with the names the report prints.
    /// </summary>
    public class frmGet_ReportTalafatSeidKasriAzafi : Amin8Form
    {
        private readonly Amin8TextBox txtAzTarikh = new Amin8TextBox { Name = "txtAzTarikh" };
        private readonly Amin8TextBox txtTaTarikh = new Amin8TextBox { Name = "txtTaTarikh" };
        private readonly Amin8TextBox txtListCodeGorouhKala = new Amin8TextBox { Name = "txtListCodeGorouhKala" };
        private readonly Amin8TextBox txtCodeKala2 = new Amin8TextBox { Name = "txtCodeKala2" };
        private readonly Amin8TextBox txtCodeAnbar = new Amin8TextBox { Name = "txtCodeAnbar" };
        private readonly Amin8LevelAfloat ucLevel = new Amin8LevelAfloat { Name = "ucLevel", Dock = DockStyle.Top };

        public frmGet_ReportTalafatSeidKasriAzafi(user pCurrentUser, EnSetrr pESetrr) : base(pESetrr, pCurrentUser)
        {
            Text = "گزارش تلفات، صید و کسری و اضافی";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 420);
            // The fixed height of 160 holds the five rows; the table does not size itself.
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, Height = 160 };
            AddRow(table, "از تاریخ", txtAzTarikh);
            AddRow(table, "تا تاریخ", txtTaTarikh);
            AddRow(table, "کد گروه های کالا", txtListCodeGorouhKala);
            AddRow(table, "کد کالا", txtCodeKala2);
            AddRow(table, "کد انبار", txtCodeAnbar);
            var ok = new Button { Name = "btnOK", Text = "تایید", Dock = DockStyle.Bottom };
            // OK closes with no checks; the properties parse whatever text is present when read.
            ok.Click += (s, e) => { DialogResult = DialogResult.OK; };
            var cancel = new Button { Name = "btnExit", Text = "انصراف", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            // Docking runs from the last-added control back: OK takes the very bottom, Cancel sits
            // above it, the table takes the top and ucLevel goes just below the table.
            Controls.Add(ucLevel);
            Controls.Add(table);
            Controls.Add(cancel);
            Controls.Add(ok);
            CancelButton = cancel;
            // With no user, both dates default to today's Persian date string.
            txtAzTarikh.Text = pCurrentUser != null ? pCurrentUser.StartDate : PersianDate.TodayString;
            txtTaTarikh.Text = pCurrentUser != null ? pCurrentUser.EndDate : PersianDate.TodayString;
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control box)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(box);
        }

        public string AzTarikh { get { return txtAzTarikh.Text; } }
        public string TaTarikh { get { return txtTaTarikh.Text; } }

        public List<decimal> ListCodeGorouhKala
        {
            get
            {
                // Only spaces separate codes, and empty entries are dropped: "12  7" gives [12,
                // 7]. Tokens for which ToDecimalOrNull gives no value are skipped rather than
                // raising an error.
                return txtListCodeGorouhKala.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => c.ToDecimalOrNull()).Where(c => c.HasValue).Select(c => c.Value).ToList();
            }
        }

        public int CodeKala2 { get { return txtCodeKala2.ValueInt; } }
        public int CodeAnbar { get { return txtCodeAnbar.ValueInt; } }

        /// <summary>The name of the one group picked (with several, the report names none).</summary>
        public string NameGorouhKala
        {
            get
            {
                // The text is parsed again on each read. With exactly one code, say "5", the name
                // of group 5 comes back; "5 6" or an empty box gives "".
                var codes = ListCodeGorouhKala.Select(c => (int)c).ToList();
                using (var db = new LinqDataBaseDataContext())
                    return codes.Count == 1 ? db.GorouheKalas.Where(g => g.idGorouheKala == codes[0]).Select(g => g.NameGorouheKala).FirstOrDefault() ?? "" : "";
            }
        }

        public string NameKala2
        {
            get
            {
                // The code is read into a local first so the query uses a plain int value.
                int code = CodeKala2;
                using (var db = new LinqDataBaseDataContext())
                    return db.Kalas.Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault() ?? "";
            }
        }

        public string NameAnbar
        {
            get
            {
                int code = CodeAnbar;
                using (var db = new LinqDataBaseDataContext())
                    return db.GetTable<store>().Where(s => s.Code == code).Select(s => s.Name).FirstOrDefault() ?? "";
            }
        }

        /// <summary>
        /// These pass the level picker's choices through unchanged.
        /// </summary>
        public string TitleExpLevelAfloat { get { return ucLevel.TitleExpLevelAfloat; } }
        public List<long> ListIDLevel1 { get { return ucLevel.ListIDLevel1; } }
        public List<long> ListIDLevel2 { get { return ucLevel.ListIDLevel2; } }
        public List<long> ListIDLevel3 { get { return ucLevel.ListIDLevel3; } }
    }
}
