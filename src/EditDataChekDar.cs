// Stands in for the cheque editor that Browse_RasChek opens, which the first commit lacks: an empty titled
// window. Named in README.
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>How a screen opens: first among the open screens, laid out right to left.</summary>
    public enum EnOpenClose { PriorityWithSetRtl }

    /// <summary>A tab of the main window's tabs, holding the screen opened in it.</summary>
    public class Amin8Tab : TabPage
    {
        public Control Contents { get; set; }
    }

    /// <summary>
    /// The editor of received cheques that the cheque receipts screen (Browse_RasChek) opens for a receipt date. The
    /// first commit holds no such screen: this one opens, titled with the date, in the given tabs or in the main window.
    /// </summary>
    public class EditDataChekDar : Amin8Form
    {
        private readonly TabControl tabs;

        public EditDataChekDar(ScreenSetrr pESetrr, user pCurrentUsers, TabControl tabs)
            : base(pESetrr.Setrr, pCurrentUsers)
        {
            this.tabs = tabs;
            Name = "EditDataChekDar";
            Text = "چک های دریافتی";
        }

        /// <summary>The date of the cheques edited.</summary>
        public string DateTimeChecke { get; set; }

        public void Open(EnOpenClose mode, bool openForm = false)
        {
            Text = "چک های دریافتی " + DateTimeChecke;
            RightToLeft = RightToLeft.Yes;
            if (tabs != null)
            {
                TopLevel = false;
                var tab = new Amin8Tab { Name = "tabEdtChekDar", Text = Text, Contents = this };
                tab.Controls.Add(this);
                tabs.TabPages.Insert(0, tab);
                tabs.SelectedTab = tab;
            }
            else if (Global.gMainForm != null && Global.gMainForm.IsMdiContainer)
                MdiParent = Global.gMainForm;
            if (openForm)
                Show();
        }
    }
}
