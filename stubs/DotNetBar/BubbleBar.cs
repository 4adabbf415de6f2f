// Plain stand-in for DotNetBar's BubbleBar: a Windows Forms control that holds tabs (Tabs) of buttons.
// It shows the visible buttons of its selected tab as a centred row of Windows Forms buttons (image above
// text, tooltip), and a row of tab headers (captioned with the tabs' text) above them when more than one
// visible tab holds buttons. A click on a button raises the item's Click and then the bar's ButtonClick,
// with the item as sender. Looks (styles, colours, animation, licence key) are plain properties that draw
// nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void BubbleBarEventHandler(object sender, ClickEventArgs e);
    public delegate void ButtonClickEventHandler(object sender, ClickEventArgs e);
    public delegate void BarClickEventHandler(object sender, ClickEventArgs e);

    /// <summary>What a bar tells about the item that was clicked.</summary>
    public class ClickEventArgs : EventArgs
    {
        public ClickEventArgs(BaseItem item)
        {
            Item = item;
        }

        public BaseItem Item { get; }
        public BaseItem ClickedItem => Item;
        public BubbleButton Button => Item as BubbleButton;
        public ButtonItem ButtonItem => Item as ButtonItem;
        public string ButtonName => Item?.Name;
        public string ClickedControlName => Item?.Name;
        public int Index => Item?.ItemIndex ?? -1;
    }

    public class BubbleBar : Control, System.ComponentModel.ISupportInitialize
    {
        private const int TabHeaderHeight = 24, Gap = 4, MaxImage = 48;
        private static readonly Regex Markup = new Regex("<[^>]*>");

        private readonly Dictionary<BaseItem, Button> _buttons = new Dictionary<BaseItem, Button>();
        private readonly Dictionary<BubbleBarTab, RadioButton> _headers = new Dictionary<BubbleBarTab, RadioButton>();
        private readonly List<Control> _shown = new List<Control>();
        private readonly ToolTip _toolTip = new ToolTip();
        private BubbleBarTab _selectedTab;
        private bool _inLayout;

        public BubbleBar()
        {
            Tabs = new ItemCollection<BubbleBarTab>(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ItemCollection<BubbleBarTab> Tabs { get; }

        /// <summary>The tab whose buttons are shown: the one chosen, else the first visible tab.</summary>
        public BubbleBarTab SelectedTab
        {
            get
            {
                if (_selectedTab != null && _selectedTab.Visible && Tabs.Contains(_selectedTab))
                    return _selectedTab;
                foreach (BubbleBarTab tab in Tabs)
                    if (tab.WantsSelection && tab.Visible)
                        return tab;
                foreach (BubbleBarTab tab in Tabs)
                    if (tab.Visible)
                        return tab;
                return null;
            }
            set
            {
                _selectedTab = value;
                RefreshItems();
            }
        }

        public event ClickEventHandler ButtonClick;

        public bool AntiAlias { get; set; }
        public bool Expanded { get; set; } = true;
        /// <summary>Whether the user may rearrange the buttons (kept; the stand-in offers no customizing).</summary>
        public bool EnableCustomize { get; set; }
        /// <summary>Whether a popup of the bar is open (the stand-in opens none).</summary>
        public bool IsPopupOpen { get; set; }
        public string LicenseKey { get; set; }
        public int BackColorGradientAngle { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle ButtonBackAreaStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle BarSurroundingStyle { get; } = new ElementStyle();
        public ItemContainer Footer { get; } = new ItemContainer();
        public ItemContainer ItemContainer { get; } = new ItemContainer();
        public eDotNetBarStyle Style { get; set; }
        public eBubbleDockSide BarDockSide { get; set; }
        public BubbleDirection Directionality { get; set; }
        public eBubbleBarType BarType { get; set; }
        public eBarInteractionMode BarInteractionMode { get; set; }
        public eBubbleButtonAutoHideBehaviour AutoHideBehavior { get; set; }
        public eBorderType BorderType { get; set; }
        public eBubbleButtonStyle ButtonStyle { get; set; }
        public eBubbleButtonSize BubbleTabItemsSize { get; set; }
        public eCornerPosition CornerPosition { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public ePaintStyle ItemPaintStyle { get; set; }
        public eOrientation Orientation { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public eStartButtonAlignment StartButtonAlignment { get; set; }
        public eTabStripStyle TabStyle { get; set; }
        public eBubbleTextAlignment TextAlignment { get; set; }
        public eTooltipAnimation TooltipAnimation { get; set; }
        public eLayoutType LayoutType { get; set; }

        /// <summary>The look of the collapsed bar's parts (drawn as nothing), and the images its buttons take by index.</summary>
        public class BubbleAsset
        {
            public eBubbleAssetState Background { get; set; }
        }

        public BubbleAsset CollapseCenterBackgroundFocus { get; } = new BubbleAsset();
        public BubbleAsset CollapseCenterBackgroundMouseDown { get; } = new BubbleAsset();
        public BubbleAsset CollapseCenterBackgroundMouseOver { get; } = new BubbleAsset();
        public BubbleAsset CollapseItemBackgroundFocus { get; } = new BubbleAsset();
        public BubbleAsset CollapseItemBackgroundMouseDown { get; } = new BubbleAsset();
        public BubbleAsset CollapseItemBackgroundMouseOver { get; } = new BubbleAsset();
        public BubbleAsset CollapseSurroundingFocus { get; } = new BubbleAsset();
        public BubbleAsset CollapseSurroundingMouseDown { get; } = new BubbleAsset();
        public BubbleAsset CollapseSurroundingMouseOver { get; } = new BubbleAsset();
        public ImageList Images { get; set; }

        /// <summary>Raises ButtonClick for a clicked item.</summary>
        protected internal virtual void RaiseButtonClick(BaseItem item) => OnButtonClick(new ClickEventArgs(item));

        protected virtual void OnButtonClick(ClickEventArgs e) => ButtonClick?.Invoke(e.Item, e);

        /// <summary>Shows the tabs and buttons anew after a change.</summary>
        public void RefreshItems()
        {
            if (!_inLayout)
                PerformLayout();
            Invalidate();
        }

        internal void FocusItem(BaseItem item)
        {
            if (_buttons.TryGetValue(item, out Button button) && button.Parent == this)
                button.Focus();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!_inLayout)
            {
                _inLayout = true;
                try
                {
                    ShowItems();
                }
                finally
                {
                    _inLayout = false;
                }
            }
            base.OnLayout(levent);
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            RefreshItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
                foreach (Button button in _buttons.Values)
                    button.Dispose();
                foreach (RadioButton header in _headers.Values)
                    header.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ShowItems()
        {
            var wanted = new List<Control>();
            var visibleTabs = new List<BubbleBarTab>();
            foreach (BubbleBarTab tab in Tabs)
                if (tab.Visible && tab.Buttons.Count + tab.Items.Count > 0)
                    visibleTabs.Add(tab);
            BubbleBarTab selected = SelectedTab;

            var headers = new List<Control>();
            if (visibleTabs.Count > 1)
                foreach (BubbleBarTab tab in visibleTabs)
                {
                    RadioButton header = HeaderFor(tab);
                    header.Checked = tab == selected;
                    headers.Add(header);
                }

            var row = new List<Control>();
            if (selected != null)
            {
                var items = new List<BaseItem>();
                foreach (BubbleButton button in selected.Buttons)
                    items.Add(button);
                foreach (BaseItem item in selected.Items)
                    items.Add(item);
                foreach (BaseItem item in items)
                {
                    if (!item.Visible)
                        continue;
                    if (item is ControlContainerItem container)
                    {
                        if (container.Control != null)
                            row.Add(container.Control);
                        continue;
                    }
                    if (item is ItemContainer)
                        continue;
                    row.Add(ButtonFor(item, selected));
                }
            }
            wanted.AddRange(headers);
            wanted.AddRange(row);

            SuspendLayout();
            foreach (Control c in _shown)
                if (!wanted.Contains(c))
                    Controls.Remove(c);
            foreach (Control c in wanted)
                if (c.Parent != this)
                    Controls.Add(c);
            _shown.Clear();
            _shown.AddRange(wanted);
            DropLostItems();

            Arrange(headers, 0, false);
            Arrange(row, headers.Count > 0 ? TabHeaderHeight + Gap : 0, true);
            ResumeLayout(false);
        }

        // Places one row of controls, centred across (and, if asked, down) the bar, from the right when
        // the bar reads right to left.
        private void Arrange(List<Control> controls, int top, bool centreDown)
        {
            int total = -Gap, rowHeight = 0;
            foreach (Control c in controls)
            {
                total += c.Width + Gap;
                rowHeight = Math.Max(rowHeight, c.Height);
            }
            int x = Math.Max(Gap, (ClientSize.Width - total) / 2);
            int y = centreDown ? top + Math.Max(0, (ClientSize.Height - top - rowHeight) / 2) : top;
            bool rtl = RightToLeft == RightToLeft.Yes;
            for (int i = 0; i < controls.Count; i++)
            {
                Control c = controls[rtl ? controls.Count - 1 - i : i];
                c.Location = new Point(x, y);
                x += c.Width + Gap;
            }
        }

        private RadioButton HeaderFor(BubbleBarTab tab)
        {
            if (!_headers.TryGetValue(tab, out RadioButton header))
            {
                header = new RadioButton { Appearance = Appearance.Button, AutoCheck = false, TabStop = false };
                header.Click += (s, e) => SelectedTab = tab;
                _headers[tab] = header;
            }
            header.Text = Plain(tab.Text);
            header.Enabled = tab.Enabled;
            header.Size = new Size(Math.Max(48, TextRenderer.MeasureText(header.Text ?? "", Font).Width + 16), TabHeaderHeight);
            return header;
        }

        private Button ButtonFor(BaseItem item, BubbleBarTab tab)
        {
            if (!_buttons.TryGetValue(item, out Button button))
            {
                button = new Button { TabStop = false, TextImageRelation = TextImageRelation.ImageAboveText, UseVisualStyleBackColor = true };
                button.Click += (s, e) => item.PerformClick();
                _buttons[item] = button;
            }
            string text = Plain(item.Text);
            string tip = Plain(item.Tooltip);
            button.Name = item.Name ?? "";
            button.Text = string.IsNullOrEmpty(text) ? tip : text;
            if (button.Tag != item.Image)
            {
                if (button.Image != null && button.Image != button.Tag)
                    button.Image.Dispose();
                button.Image = Shrink(item.Image, (item as BubbleButton)?.ImageFixedSize ?? Size.Empty);
                button.Tag = item.Image;
            }
            button.Enabled = item.Enabled;
            button.FlatStyle = item.Checked ? FlatStyle.Flat : FlatStyle.Standard;
            _toolTip.SetToolTip(button, string.IsNullOrEmpty(tip) ? text : tip);

            if (!tab.ButtonSize.IsEmpty)
                button.Size = tab.ButtonSize;
            else
            {
                Size textSize = TextRenderer.MeasureText(button.Text ?? "", Font);
                int width = Math.Min(120, Math.Max(40, textSize.Width + 12));
                int height = textSize.Height + 12;
                if (button.Image != null)
                {
                    width = Math.Max(width, button.Image.Width + 12);
                    height += button.Image.Height + 2;
                }
                button.Size = new Size(width, Math.Max(28, height));
            }
            return button;
        }

        // Buttons whose items have left the bar are let go.
        private void DropLostItems()
        {
            var lost = new List<BaseItem>();
            foreach (BaseItem item in _buttons.Keys)
                if (item.ContainerBar != this)
                    lost.Add(item);
            foreach (BaseItem item in lost)
            {
                _buttons[item].Dispose();
                _buttons.Remove(item);
            }
            var lostTabs = new List<BubbleBarTab>();
            foreach (BubbleBarTab tab in _headers.Keys)
                if (tab.Parent != this)
                    lostTabs.Add(tab);
            foreach (BubbleBarTab tab in lostTabs)
            {
                _headers[tab].Dispose();
                _headers.Remove(tab);
            }
        }

        // The look of the bar in the Office 2007 style, and whether the tabs show in its popup: kept, drawn as plain.
        public Office2007PaintOptions Office2007CompatiblePaintOptions { get; } = new Office2007PaintOptions();
        public bool TabsVisibleInPopup { get; set; }

        public class Office2007PaintOptions
        {
            public bool ApplicationButtonVisibility { get; set; }
            public int BottomLeftCornerDiagonalBorderGradientAngle { get; set; }
            public ColorHSL ColorizationColorHSL { get; set; }
            public int ColorizationIntensity { get; set; }
            public Rendering.eOffice2007ColorScheme ColorSchemeStyle { get; set; }
            public bool DrawBottomLeftCornerDiagonalBorder { get; set; }
        }

        // The designer's bracket around setting the bar up: nothing to defer here.
        public void BeginInit() { }
        public void EndInit() { }

        private static string Plain(string text) => text == null ? null : Markup.Replace(text, "").Trim();

        // Large images are drawn smaller: at most the item's fixed image size, or 48 pixels a side.
        private static Image Shrink(Image image, Size fixedSize)
        {
            if (image == null)
                return null;
            int max = fixedSize.IsEmpty ? MaxImage : Math.Min(fixedSize.Width, fixedSize.Height);
            if (max <= 0 || (image.Width <= max && image.Height <= max))
                return image;
            float scale = Math.Min((float)max / image.Width, (float)max / image.Height);
            return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
        }
    }
}
