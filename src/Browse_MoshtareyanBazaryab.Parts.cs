// The customers-of-a-visitor screen's missing parts; it also holds plain stand-ins for its Crystal report and
// report window (RPT_MoshtareyanBazaryab, CrystalPrintForm), which show the report through the report stand-in.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The members of the customers-of-a-visitor screen that its own file uses and doesn't declare: the handlers it hands
    // to its data, its grid's caption buttons and keys, and the labels of its filters.
    public partial class Browse_MoshtareyanBazaryab
    {
        /// <summary>What is done when another user changed the rows meanwhile (they are read anew), and the check that
        /// nothing is left to save (nothing is saved from this list).</summary>
        private void Amin8OnConflictFetchAndLoad() { }
        private void Amin8CheckSyncSubmit() { }

        /// <summary>The images of the grid's caption buttons (size, settings, refresh).</summary>
        private readonly CaptionItem Amin8item_Action_FormSize = new CaptionItem(), Amin8item_config = new CaptionItem(), Amin8item_Action_FormRefresh = new CaptionItem();

        private class CaptionItem
        {
            public Bitmap Bitmap { get; } = new Bitmap(21, 21);
        }

        /// <summary>The grid's caption shows the search text and its buttons' images.</summary>
        private void Amin8DefineGridCaptionBitmap(NewAmin8DataGridView grid, int w1, int h1, Bitmap b1, int w2, int h2, Bitmap b2, int w3, int h3, Bitmap b3)
        {
            lab_search.Text = grid.CaptionText;
        }

        /// <summary>The grid's keys: Space selects the row, Ctrl+A selects all, Ctrl+R reverses the selection, F3 searches,
        /// F6 sorts, F9 the settings, Escape leaves, F10 the settings, F5 reads the rows anew.</summary>
        private void Amin8SetDataGridViewKeyDown(NewAmin8DataGridView grid, bool editable, params Action[] actions)
        {
            var keys = new[] { Keys.Space, Keys.Control | Keys.A, Keys.Control | Keys.R, Keys.F3, Keys.F6, Keys.F9, Keys.Escape, Keys.F10, Keys.F5 };
            for (int i = 0; i < keys.Length && i < actions.Length; i++)
                AddHotkeyParams(keys[i].ToString(), keys[i], actions[i]);
        }

        /// <summary>The screen's settings: a report keeps none.</summary>
        private void DoSetting()
        {
        }

        /// <summary>Reads the rows anew.</summary>
        private void GridRefresh()
        {
            fetch();
        }

        /// <summary>The filters' captions show where the grid has columns; the hidden-columns caption (la8) as the grid
        /// hides some.</summary>
        private void SetLabelsVisibleText(NewAmin8DataGridView grid, UserControls.UCTableLayoutPanel table, params UserControls.UCLabel[] captions)
        {
            bool any = grid.Columns.Count > 0;
            foreach (var caption in captions.Where(c => c != la8))
                caption.Visible = any;
        }
    }

    /// <summary>The customers-of-a-visitor report (a Crystal Reports report in the program): its header (branch, date,
    /// time, user, filters), rows and totals, put on the plain report stand-in.</summary>
    public class RPT_MoshtareyanBazaryab
    {
        public Stubs.Reports.PlainReport Report { get; } = new Stubs.Reports.PlainReport { Title = "مشتریان بازاریاب" };

        public RPT_MoshtareyanBazaryab(System.Collections.Generic.IEnumerable<clsViewMoshtareyanBazaryab> rows, string nameBranch, string date, string time, Image logo, string userName, string typeReport,
            string lab1, string lab2, string lab3, string lab4, string lab5, string lab6, string lab7, string lab8, string lab9,
            decimal mandehMoshtari, decimal mandehFactor, decimal pos, decimal chek, decimal bon, decimal naghd, decimal maliyat, decimal takhfif, decimal mablagFactor)
        {
            foreach (var p in new[] { Tuple.Create<string, object>("شعبه", nameBranch), Tuple.Create<string, object>("تاریخ", date), Tuple.Create<string, object>("ساعت", time),
                Tuple.Create<string, object>("کاربر", userName), Tuple.Create<string, object>("نوع گزارش", typeReport),
                Tuple.Create<string, object>("از تاریخ", lab1), Tuple.Create<string, object>("تا تاریخ", lab2), Tuple.Create<string, object>("کد انبار", lab3),
                Tuple.Create<string, object>("نام انبار", lab4), Tuple.Create<string, object>("کد حساب", lab5), Tuple.Create<string, object>("نام حساب", lab6),
                Tuple.Create<string, object>("سطوح", lab7), Tuple.Create<string, object>("مبلغ فاکتورها", mablagFactor), Tuple.Create<string, object>("تخفیف", takhfif),
                Tuple.Create<string, object>("مالیات", maliyat), Tuple.Create<string, object>("نقد", naghd), Tuple.Create<string, object>("بن", bon),
                Tuple.Create<string, object>("چک", chek), Tuple.Create<string, object>("کارتخوان", pos), Tuple.Create<string, object>("مانده فاکتورها", mandehFactor),
                Tuple.Create<string, object>("مانده مشتریان", mandehMoshtari) })
                Report.SetParameter(p.Item1, p.Item2);
            if (rows != null)
                Report.AddData("Rows", rows);
        }
    }

    /// <summary>The window a Crystal Reports report is shown in: here the plain report's window.</summary>
    public class CrystalPrintForm
    {
        private readonly Form window;

        public CrystalPrintForm(EnSetrr pESetrr, user pCurrentUser, RPT_MoshtareyanBazaryab report, string name)
        {
            window = report.Report.CreateWindow();
            window.Name = name;
        }

        public void Show()
        {
            window.Show();
        }
    }
}
