using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// What the account-group turnover's InitializeComponent leaves out: its title and period labels, the search
    /// button its focus goes to when there are no rows, the bar's buttons (in the places its click handler reads
    /// them by), whether rows were found, and the window its wait cursor shows on.
    /// </summary>
    public partial class Browse_GardeshKol
    {
        private UserControls.UCLabel lblTitle;
        private UserControls.UCLabel labAzTa;
        private Button tsbSearch;
        private bool hasData;

        private static CurrentSession currentState
        {
            get { return current; }
        }

        /// <summary>The window the screen works in (the main window, else the screen itself).</summary>
        private Form ws
        {
            get { return Global.gMainForm ?? (Form)this; }
        }

        private void InitializeParts()
        {
            Text = LangResource.GardeshKol;
            lblTitle = new UserControls.UCLabel { Name = "lblTitle", Dock = DockStyle.Top, Text = LangResource.GardeshKol + " " + nameKol };
            labAzTa = new UserControls.UCLabel { Name = "labAzTa", Dock = DockStyle.Top };
            tsbSearch = new Button { Name = "tsbSearch", Text = "جستجو", Dock = DockStyle.Top };
            tsbSearch.Click += (s, e) => DoSearch();
            newAmin8GroupPanel1.Controls.Add(labAzTa);
            newAmin8GroupPanel1.Controls.Add(lblTitle);
            newAmin8GroupPanel1.Controls.Add(tsbSearch);
        }

        /// <summary>Puts on the bar (once) its buttons: exit, end, home, print, -, sort, read again, search.</summary>
        private void SetMenu()
        {
            if (bubbleBarTab1.Buttons.Count > 0)
                return;
            foreach (string caption in new[] { "خروج", "انتها", "ابتدا", "چاپ", "", "مرتب سازی", "بازخوانی", "جستجو" })
                bubbleBarTab1.Buttons.Add(new BubbleButton { Name = "btn" + bubbleBarTab1.Buttons.Count, Text = caption, TooltipText = caption, Visible = caption != "" });
        }
    }
}
