using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace UserControls
{
    /// <summary>
    /// The program's group panel: a panel with a title band at its top that shows its Text (also
    /// set as Title, Header, GroupTitle, ...) and a border around it; docked children fill the part
    /// below the title. The other properties keep the look the designer gave.
    /// </summary>
    public class NewUCGroupPanel : Panel, System.ComponentModel.ISupportInitialize
    {
        public enum GroupPanelStyle
        {
            Office2007Blue,
            Office2007Dock,
        }

        private const int DefaultTitleHeight = 22;

        public NewUCGroupPanel()
        {
            RightToLeft = RightToLeft.Yes;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>A panel that its container disposes with the form.</summary>
        public NewUCGroupPanel(System.ComponentModel.IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Header
        {
            get { return Text; }
            set { Text = value; }
        }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string GroupTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public string CaptionText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string GroupPanelText
        {
            get { return Text; }
        }

        /// <summary>The part of the panel that holds its controls.</summary>
        public Panel ContentPanel
        {
            get { return this; }
        }

        public Panel Panel1
        {
            get { return this; }
        }

        public Panel Panel2
        {
            get { return this; }
        }

        public Panel Panel3
        {
            get { return this; }
        }

        public NewUCGroupPanel MyPanel
        {
            get { return this; }
        }

        /// <summary>Whether the panel shows its background image.</summary>
        public bool MyShowBackroundImage { get; set; }

        /// <summary>The form the panel belongs to.</summary>
        public ContainerControl ContainerControl { get; set; }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>The colour of the panel's border shadow (account-group turnover), kept as set.</summary>
        public Color BordershadowColor { get; set; }

        public Color GroupPanelColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color GroupColor
        {
            get { return BackColor; }
        }

        public float BorderWidth { get; set; } = 1F;

        public int CaptionHeight { get; set; } = DefaultTitleHeight;

        public bool CaptionVisible { get; set; } = true;

        public CornerstypeClass RoundCorners { get; set; }

        public UCGroupPanelVisualStyle VisualStyle { get; set; }

        public BackGroundType BackgroundType { get; set; }

        public PaintType BackGroundPaintStyle { get; set; }

        public PaintType TitlePaintStyle { get; set; }

        public ElementStyle Style { get; set; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public ElementStyle TitleStyle { get; } = new ElementStyle();

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        private bool ShowsTitle
        {
            get { return CaptionVisible && !string.IsNullOrEmpty(Text); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (ShowsTitle)
                {
                    r.Y += CaptionHeight;
                    r.Height = Math.Max(0, r.Height - CaptionHeight);
                }
                return r;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            Color border = BorderColor.IsEmpty ? SystemColors.ControlDark : BorderColor;
            if (ShowsTitle)
            {
                Rectangle title = new Rectangle(0, 0, Width - 1, CaptionHeight);
                using (var brush = new LinearGradientBrush(new Rectangle(0, 0, Math.Max(1, Width), CaptionHeight + 1),
                    SystemColors.ControlLightLight, SystemColors.ControlLight, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, title);
                if (icon != null)
                    e.Graphics.DrawIcon(icon, new Rectangle(RightToLeft == RightToLeft.Yes ? Width - CaptionHeight : 2, 2, CaptionHeight - 4, CaptionHeight - 4));
                TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(title, -4, 0), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                    (RightToLeft == RightToLeft.Yes ? TextFormatFlags.Right | TextFormatFlags.RightToLeft : TextFormatFlags.Left));
            }
            using (var pen = new Pen(border, Math.Max(1F, BorderWidth)))
                e.Graphics.DrawRectangle(pen, bounds);
        }

        public Color RoundedHeaderColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color CanvasColor { get; set; }
        public Size AutoScrollMinSizeRelativeToPanelSize { get; set; }
        public Color BackColor3 { get; set; }
        public int CornerRadius { get; set; }
        public bool DrawTitleBox { get; set; }
        public Color ShadowColor { get; set; }
        public Color BorderColor { get; set; }
        public Font CustomSubTitleFont { get; set; }
        public Color CustomSubTitleForeColor { get; set; }
        public Font CustomTitleFont { get; set; }
        public Color CustomTitleForeColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color FooterColor { get; set; }
        public Padding FooterMargin { get; set; }
        public string FooterText { get; set; }
        public Color HeaderColor { get; set; }
        public Padding HeaderMargin { get; set; }
        public bool PaintGroupBox { get; set; }
        public bool ShadowControl { get; set; }
        public bool ShowFooter { get; set; }
        public Color SubTitleColor { get; set; }
        public Font SubTitleFont { get; set; }
        public string SubTitleText { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public float SymbolSize { get; set; }
        public ContentAlignment TitleImageAlign { get; set; }
        public int TitleImageIndex { get; set; }
        public bool TitleStyleRightAligned { get; set; }
        public Color BackColor1 { get; set; }
        public Color BackColorBack1 { get; set; }
        public Color BackColorBack2 { get; set; }
        public Color BackColorBorder { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Color BackColorTitle1 { get; set; }
        public Color BackColorTitle2 { get; set; }
        public Color BackGroundColor { get; set; }
        public int BackgroundGradientAngle { get; set; }
        public Color BackgroundGradientColor { get; set; }
        public Color BorderLineColor { get; set; }
        public int BorderLineWidth { get; set; }
        public int BorderRadIn { get; set; }
        public int BorderRadOut { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public bool BuildInCloseEnable { get; set; }
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public Color ColoursList { get; set; }
        public Color CustomColor { get; set; }
        public Color CustomGroupBoxColor { get; set; }
        public bool Cyan { get; set; }
        public Color DesignerForeColor { get; set; }
        public int DistributeAngle { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawFilletCorners { get; set; }
        public bool EnableSplitterPosition { get; set; }
        public Color EndColor { get; set; }
        public bool FillInside { get; set; }
        public Color FixedBorderColor { get; set; }
        public Padding FixedBorderSize { get; set; }
        public bool FlatBorder { get; set; }
        public Color FlatBorderColor { get; set; }
        public Color Focus1Color { get; set; }
        public Color Focus2Color { get; set; }
        public Font Font_Panel { get; set; }
        public Color ForColorTitle { get; set; }
        public int GradiantAngle { get; set; }
        public int GradientAngle { get; set; }
        public string GroupPanelName { get; set; }
        public int HeightBack1 { get; set; }
        public int HorizontalSpacing { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public Image Image { get; set; }
        public PointF CenterPointOffset { get; set; }
        public Janus.Windows.GridEX.LineAlignment TextLineAlignment { get; set; }
        public Color InnerBorderColor { get; set; }
        public float InnerBorderWidth { get; set; }
        public bool IsActiveSearch { get; set; }
        public string Label { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBackColor2 { get; set; }
        public int LeftWidth { get; set; }
        public Point LocationTitle { get; set; }
        public string NameKey { get; set; }
        public bool NeedReinit { get; set; }
        public bool NoRounding { get; set; }
        public int NumRecordInPage { get; set; }
        public Color Panel_Color { get; set; }
        public string PersistControl { get; set; }
        /// <summary>The controls the panel arranges, and those it keeps whatever the layout (none: all as placed).</summary>
        public System.Collections.Generic.List<Control> ControlList { get; set; }
        public System.Collections.Generic.List<Control> PersistControlList { get; set; }
        public Point Placment { get; set; }
        public int Radious { get; set; }
        public bool Reverse { get; set; }
        public bool Rtl { get; set; }
        public HorizontalAlignment STAlignment { get; set; }
        public Color SelectedTextColor { get; set; }
        public float ShadowOffset { get; set; }
        public float ShadowThickNess { get; set; }
        public int ShadowThickness { get; set; }
        public bool ShowDivider { get; set; }
        public bool ShowText { get; set; }
        public bool ShowTextBackground { get; set; }
        public Size SizeTitle { get; set; }
        public Color StartColor { get; set; }
        public bool TabEnabled { get; set; }
        public bool Teal { get; set; }
        public Color TextBackColor { get; set; }
        public Color TextLineColor { get; set; }
        public ContentAlignment TextLinePosition { get; set; }
        public bool ThemeAware { get; set; }
        public Color TitleBackColor { get; set; }
        public Color TitleBackground { get; set; }
        public Color TitleBorderColor { get; set; }
        public int TitleHeight { get; set; }
        public int TitleRadIn { get; set; }
        public int TitleRadOut { get; set; }
        public string TitleText { get; set; }
        public ContentAlignment Title_align { get; set; }
        public Color TopLeftColor { get; set; }
        public Color TopRightColor { get; set; }
        public bool UseCustomTextColor { get; set; }
        public bool UseThemes { get; set; }
        public int VerticalSpacing { get; set; }
        public bool Violet { get; set; }
        public bool Yellow { get; set; }
        public int Zoom { get; set; }
        public bool createGradientRectangle { get; set; }
        public bool isShowingText { get; set; }
        public string realText { get; set; }
    
        public string Border { get; set; }
        public DevComponents.DotNetBar.eDockSide DockSide { get; set; }

        /// <summary>The part of the panel that holds its items (the panel itself, as ContentPanel).</summary>
        public Panel ItemPanel
        {
            get { return ContentPanel; }
        }

        private Icon icon;

        /// <summary>The icon drawn at the title's start.</summary>
        public Icon Icon
        {
            get { return icon ?? SystemIcons.Application; }
            set { icon = value; Invalidate(); }
        }

        /// <summary>The panel's group of task items; its Tag carries what the screen keeps with them.</summary>
        public Panel TaskItemGroup
        {
            get { return ContentPanel; }
        }

        /// <summary>The sides whose edges the panel draws as the screen sets them.</summary>
        public DevComponents.DotNetBar.Validator.BorderSide CustomizableEdges { get; set; }

        /// <summary>Takes the panel's font from the program's look.</summary>
        public void ApplyThemeOnPanel(Elsanex.ThemeSetting setting)
        {
            if (setting != null && setting.Font != null)
                Font = setting.Font;
        }

        /// <summary>The control the panel's title stands beside (the field it names).</summary>
        public System.Windows.Forms.Control TitleLabel { get; set; }

        /// <summary>The side the title stands on, and the edge it is drawn at.</summary>
        public enum TitlePnl { Left, Right }

        public enum TitleLeftOrRight { Top, Bottom }

        public TitlePnl titlepnl { get; set; }

        public TitleLeftOrRight tlsp { get; set; }

        /// <summary>The label of the panel's title: its text is the title the panel shows.</summary>
        public Label labTitle
        {
            get
            {
                if (titleText == null)
                {
                    titleText = new Label();
                    titleText.TextChanged += (sender, e) => Text = titleText.Text;
                }
                return titleText;
            }
        }
        private Label titleText;

        /// <summary>How the panel shows its content: as a page (the default) or as a card.</summary>
        public Amin8GroupPanelStyle AGPStyle { get; set; }

        // scales' invoices: the styles of the outer panel, the panel, the title and the subtitle, and the title's image
        public UCPanelStyle OutPnlStyle { get; } = new UCPanelStyle();
        public UCPanelStyle PnlStyle { get; } = new UCPanelStyle();
        public UCPanelStyle TitleBackStyle { get; } = new UCPanelStyle();
        public UCPanelStyle SubTitleBackStyle { get; } = new UCPanelStyle();
        public System.Drawing.Image TitleImage { get; set; }

        // shareholders' purchases: the direction of the panel's gradient
        public LinearGradientMode GradientType { get; set; }

        // sales2: purchase/sale report dialog: the panel's colours and whether its top shape is drawn
        public Color ColorBackground
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color ForColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public bool ShowTopShape { get; set; }

        /// <summary>The panel's caption label (added to the panel when it is first asked for), the pictures of its
        /// options button and the answer that counts as success.</summary>
        public UCLabel TextLabel
        {
            get
            {
                if (textLabel == null)
                    Controls.Add(textLabel = new UCLabel { AutoSize = false });
                return textLabel;
            }
        }
        private UCLabel textLabel;
        public PictureBox HideOptions { get; set; }
        public PictureBox ShowOptions { get; set; }
        public DialogResult SuccessfulOptions { get; set; }

        // archive templates and SMS services: the title band's arrow, label and image, the border line, the default button
        public Janus.Windows.UI.Dock.PanelArrowPosition ArrowPosition { get; set; }
        public Janus.Windows.UI.Dock.LabelAlignment LabelAlignment { get; set; }
        public Janus.Windows.UI.Dock.PanelLabelStyle LabelStyle { get; set; }
        public IButtonControl DefaultButton { get; set; }
        public Control DefaultControl { get; set; }
        public DashStyle BorderLineStyle { get; set; }
        public Image GroupImage { get; set; }

        // floating-level type picker: the look of the panel's folder picture
        /// <summary>Where and how the panel's folder picture is drawn.</summary>
        public ImageCellStyle FolderImageCellStyle { get; } = new ImageCellStyle();

        public class ImageCellStyle
        {
            public Color ForeColor { get; set; }
            public Point Location { get; set; }
            public Padding Padding { get; set; }
            public Size Size { get; set; }
        }

        // discount codes: the style manager whose look the panel takes (none: its own)
        public System.ComponentModel.Component styleManager { get; set; }

        // invoice types: the panel shown again when its screen is entered
        public void OpenedPanel()
        {
            Visible = true;
        }

        // shareholders' list: its designer begins and ends the panel's set-up (nothing waits on it)
        public void BeginInit() { }
        public void EndInit() { }

        // tiered discounts: the panel's control of that name, at any depth (null where there is none)
        public Control GetControlByName(string name)
        {
            Control[] found = Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }
    }

    /// <summary>How a part of the group panel is drawn.</summary>
    public class UCPanelStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Cursor Cursor { get; set; }
        public DockStyle Dock { get; set; }
        public ContentAlignment ContentAlignment { get; set; }
        public ImageLayout BackgroundImageLayout { get; set; }
    }

    /// <summary>The group panel under its older name.</summary>
    public class UCGroupPanel : NewUCGroupPanel
    {
    }
}

namespace UserControls
{
    /// <summary>How a group panel shows its content.</summary>
    public enum Amin8GroupPanelStyle { Page, Card }

    /// <summary>The looks a group panel is given.</summary>
    public static class UCGroupPanelStyle
    {
        /// <summary>A plain card: the panel's own colours.</summary>
        public static ElementStyle Card
        {
            get { return new ElementStyle(); }
        }
    }

    /// <summary>The program's images by their names (the program's own images are not here: a blank placeholder).</summary>
    public static class UCImage
    {
        public static Image GetImage(string name)
        {
            return Elsanex.Properties.Resources.ResourceManager.GetObject(name) as Image ?? new Bitmap(16, 16);
        }
    }
}
