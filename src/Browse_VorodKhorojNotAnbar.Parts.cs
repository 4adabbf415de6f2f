using DataBaseControlers;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// What the goods movement list's InitializeComponent leaves out: its title, the bar's buttons (each named after
    /// the action it runs), its grid's columns and its keys.
    /// </summary>
    public partial class Browse_VorodKhorojNotAnbar
    {
        private void InitializeParts()
        {
            Text = title;
            var buttons = new[,]
            {
                { "DoSearch", "جستجو" }, { "DoSort", "مرتب سازی" }, { "DoPrintWithPreview", "پیش نمایش" }, { "DoPrintWithOutPreview", "چاپ" },
                { "DoHome", "ابتدا" }, { "DoEnd", "انتها" }, { "DoExit", "خروج" }
            };
            for (int i = 0; i < buttons.GetLength(0); i++)
                bubbleBarTab1.Buttons.Add(new BubbleButton { Name = buttons[i, 0], Text = buttons[i, 1], TooltipText = buttons[i, 1] });
            VVorodKhorojNotAnbar = new clsViewVorodKhorojNotAnbar();
            setGrid();
            DefineKey();
        }
    }
}
