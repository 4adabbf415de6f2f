// Plain stand-in for DotNetBar's BubbleBarTab: one tab of a BubbleBar. It holds its buttons (Buttons) and
// other items (Items); the bar shows the buttons of its selected tab. Looks are plain properties.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BubbleBarTab : BaseItem
    {
        public BubbleBarTab()
        {
            Buttons = new ItemCollection<BubbleButton>(this);
        }

        public BubbleBarTab(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ItemCollection<BubbleButton> Buttons { get; }
        public ItemCollection<BubbleButton> BubbleButtons => Buttons;
        public ItemCollection<BaseItem> Items => SubItems;

        /// <summary>The bar that holds the tab; setting it adds the tab to that bar.</summary>
        public new BubbleBar Parent
        {
            get => Owner as BubbleBar;
            set
            {
                if (value != null && !value.Tabs.Contains(this))
                    value.Tabs.Add(this);
            }
        }

        public BubbleBar BubbleBar { get => Parent; set => Parent = value; }

        /// <summary>Setting it true makes the tab its bar's selected tab.</summary>
        public bool Selected
        {
            get => Parent != null && Parent.SelectedTab == this;
            set
            {
                WantsSelection = value;
                if (value && Parent != null)
                    Parent.SelectedTab = this;
            }
        }

        public bool Active { get => Selected; set => Selected = value; }

        internal bool WantsSelection { get; private set; }

        public eBubbleButtonMode DisplayTabMode { get; set; }
        public ElementStyle Style { get; set; } = new ElementStyle();
        public ItemContainer Footer { get; } = new ItemContainer();
        public Size ButtonSize { get; set; }
        public int ButtonSpacing { get; set; }
        public eBubbleButtonStyle ButtonStyle { get; set; }
        public eBubbleBarColor PredefinedColor { get; set; }
        public eBubbleButtonAlignment TabAlignment { get; set; }
        public eAutoSizeOnDesktop AutoSizeTextOnDesktop { get; set; }
        public eAutoSizeOnMobile AutoSizeTextOnMobile { get; set; }
        public string Category { get; set; }
        public string Title { get; set; }
        public bool TextBold { get; set; }
        public int ScrollButtonWidth { get; set; }
        public int ItemSpacing { get; set; }
        public int BarItemSpacing { get; set; }
        public int ActionSetCount { get; set; }
        public int BarHeight { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Rectangle FeatureBounds { get; set; }
        public Padding StaticItemPadding { get; set; }
        public bool AutoExpand { get; set; }
        public CheckState CheckState { get; set; }
        public Image HoverImage { get; set; }
        public Image ImageExpand { get; set; }
        public Image SelectedImage { get; set; }
        public bool IsBarTearOffTab { get; set; }
        public object SuperTip { get; set; }
        public bool TabStop { get; set; }
        public Font Font { get; set; }
        public ContextMenuStrip ContextMenuBarTemplate { get; set; }
    }
}
