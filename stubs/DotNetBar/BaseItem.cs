// Plain stand-in for DotNetBar's items: BaseItem and the items that derive from it (ButtonItem,
// BubbleButton, BubbleBarItem, ControlContainerItem, ItemContainer), and the item collections.
// An item holds its text, image, state and sub-items; the BubbleBar that holds it shows it as a Windows
// Forms button. Clicking it (or PerformClick) raises the item's Click and then the bar's ButtonClick.
// Looks (paddings, alignments, sizes) are plain properties. A BubbleButton kept in a form's resources reads from
// the text "name|tooltip".
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class BaseItem : Component
    {
        private string _text, _tooltip;
        private bool _visible = true, _enabled = true, _checked;
        private Image _image;

        public BaseItem()
        {
            SubItems = new ItemCollection<BaseItem>(this);
        }

        public BaseItem(string name) : this()
        {
            Name = name;
        }

        public BaseItem(string name, string text) : this(name)
        {
            _text = text;
        }

        /// <summary>The item, or bar, whose collection holds this item.</summary>
        internal object Owner { get; set; }
        internal System.Collections.IList OwnerList { get; set; }

        internal BubbleBar ContainerBar
        {
            get
            {
                object o = Owner;
                while (o is BaseItem item)
                    o = item.Owner;
                return o as BubbleBar;
            }
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => _text; set { _text = value; Changed(); } }
        public bool Visible { get => _visible; set { _visible = value; Changed(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Changed(); } }
        public bool Checked { get => _checked; set { _checked = value; Changed(); } }
        /// <summary>A click turns Checked over, as a toggle button.</summary>
        public bool AutoCheckOnClick { get; set; }
        public Image Image { get => _image; set { _image = value; Changed(); } }
        public string Tooltip { get => _tooltip; set { _tooltip = value; Changed(); } }
        public string TooltipText { get => Tooltip; set => Tooltip = value; }
        public Icon Icon { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Guid Guid { get; set; }
        public string Key { get; set; }
        public string LocalizeString { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool BeginGroup { get; set; }
        public object CommandParameter { get; set; }

        public ItemCollection<BaseItem> SubItems { get; }

        /// <summary>The item that holds this one (a tab holds its buttons).</summary>
        public BaseItem Parent => Owner as BaseItem;

        /// <summary>The position of the item in the collection that holds it.</summary>
        public int ItemIndex => OwnerList?.IndexOf(this) ?? -1;
        public int Index => ItemIndex;
        public string ButtonName => Name;

        public event ClickEventHandler Click;

        /// <summary>Clicks the item as the user would: the item's Click, then its bar's ButtonClick.</summary>
        public void PerformClick()
        {
            if (!Enabled)
                return;
            if (AutoCheckOnClick)
                Checked = !Checked;
            OnClick(new ClickEventArgs(this));
            ContainerBar?.RaiseButtonClick(this);
        }

        protected virtual void OnClick(ClickEventArgs e) => Click?.Invoke(this, e);

        /// <summary>Tells the bar that shows this item to show it anew.</summary>
        protected void Changed() => ContainerBar?.RefreshItems();

        public override string ToString() => Text ?? Name ?? base.ToString();
    }

    public class ButtonItem : BaseItem
    {
        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        /// <summary>The menu the button drops down, shown under the mouse by ShowContextMenu.</summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenuStrip { get; set; }

        public void ShowContextMenu() => ContextMenuStrip?.Show(System.Windows.Forms.Cursor.Position);
    }

    [TypeConverter(typeof(BubbleButtonConverter))]
    public class BubbleButton : ButtonItem, IButtonControl
    {
        // A screen's accept button: Enter on the screen clicks it.
        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value) { }

        // Names of the standard buttons, as screens compare them with the clicked button's name.
        public const string BtnAdd = "btnAdd";
        public const string BtnDelete = "btnDelete";
        public const string BtnEdit = "btnEdit";
        public const string BtnEnd = "btnEnd";
        public const string BtnEnter = "btnEnter";
        public const string BtnExit = "btnExit";
        public const string BtnHome = "btnHome";
        public const string BtnRptGrid = "btnRptGrid";
        public const string BtnRptGridPreview = "btnRptGridPreview";
        public const string BtnSearch = "btnSearch";
        public const string BtnSort = "btnSort";

        public Size ImageFixedSize { get; set; }
        public Size FixedSize { get; set; }
        public Size HotCustomSize { get; set; }
        public ItemAlignmentValue ItemAlignment { get; set; }
        public eBubbleButtonSize SizeMode { get; set; }
        public eShortcut Shortcut { get; set; }
        public List<eShortcutKey> Shortcuts { get; } = new List<eShortcutKey>();
        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; }

        /// <summary>The caption that screens switch on.</summary>
        public string the_Key => Text;

        /// <summary>Moves the focus to the button that shows this item.</summary>
        public void Focus() => ContainerBar?.FocusItem(this);
    }

    public class BubbleBarItem : BubbleButton
    {
        /// <summary>The item as the button it shows.</summary>
        public BubbleButton Button => this;
    }

    /// <summary>An item that shows a Windows Forms control in the bar.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control _control;

        public ControlContainerItem() { }
        public ControlContainerItem(string name) : base(name) { }

        public Control Control { get => _control; set { _control = value; Changed(); } }
    }

    public class ItemContainer : BaseItem
    {
        public int BubbleSpacing { get; set; }
    }

    /// <summary>The items of a bar, tab or item; adding or removing one shows the bar anew.</summary>
    public class ItemCollection<T> : Collection<T> where T : BaseItem
    {
        private readonly object _owner;

        public ItemCollection(object owner)
        {
            _owner = owner;
        }

        /// <summary>The first item with this name (any case), else the first whose tag is this text, or null.</summary>
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                        return item;
                foreach (T item in this)
                    if (item.Tag is string && (string)item.Tag == name)
                        return item;
                return null;
            }
        }

        /// <summary>Adds the items in turn; screens hand them in as arrays of any item type.</summary>
        public void AddRange(IEnumerable<BaseItem> items)
        {
            foreach (BaseItem item in items)
            {
                // Tabs handed to a bar's button list join the bar in place of its empty tab.
                if (!(item is T) && item is BubbleBarTab tab && _owner is BubbleBarTab ownTab && ownTab.BubbleBar != null)
                {
                    BubbleBar bar = ownTab.BubbleBar;
                    if (ownTab.Buttons.Count == 0)
                        bar.Tabs.Remove(ownTab);
                    bar.Tabs.Add(tab);
                    continue;
                }
                Add((T)item);
            }
        }

        public T Find(Predicate<T> match)
        {
            foreach (T item in this)
                if (match(item))
                    return item;
            return null;
        }

        public void ForEach(Action<T> action)
        {
            foreach (T item in new List<T>(this))
                action(item);
        }

        protected override void InsertItem(int index, T item)
        {
            // a bubble bar item added to a tab's items is one of the tab's buttons
            var tab = _owner as BubbleBarTab;
            if (tab != null && !ReferenceEquals(this, tab.Buttons) && item is BubbleBarItem)
            {
                tab.Buttons.Add((BubbleButton)(BaseItem)item);
                return;
            }
            Detach(item);
            base.InsertItem(index, item);
            item.Owner = _owner;
            item.OwnerList = this;
            Refresh();
        }

        protected override void SetItem(int index, T item)
        {
            Release(this[index]);
            Detach(item);
            base.SetItem(index, item);
            item.Owner = _owner;
            item.OwnerList = this;
            Refresh();
        }

        protected override void RemoveItem(int index)
        {
            Release(this[index]);
            base.RemoveItem(index);
            Refresh();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                Release(item);
            base.ClearItems();
            Refresh();
        }

        // An item sits in one collection at a time, as a control has one parent.
        private void Detach(T item)
        {
            if (item.OwnerList != null && item.OwnerList != this)
                item.OwnerList.Remove(item);
        }

        private static void Release(T item)
        {
            item.Owner = null;
            item.OwnerList = null;
        }

        private void Refresh()
        {
            object o = _owner;
            while (o is BaseItem item)
                o = item.Owner;
            (o as BubbleBar)?.RefreshItems();
        }
    }

    /// <summary>Reads a button kept in a form's resources as "name" or "name|tooltip".</summary>
    public class BubbleButtonConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);
            string[] parts = text.Split('|');
            return new BubbleButton { Name = parts[0], Tooltip = parts.Length > 1 ? parts[1] : "" };
        }
    }
}
