using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The program's button. Its ToolTip shows when the mouse rests on it; Shortcut or ShortcutKeys
    /// press it from anywhere on its form; the colours of
    /// NonHoverBackColors and HoverBackColors paint it away from and under the mouse.
    /// </summary>
    public class UCButton : Button
    {
        private ToolTip toolTip;
        private string toolTipText;
        private Color[] nonHoverBackColors;

        public UCButton()
        {
            RightToLeft = RightToLeft.Yes;
        }

        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        public Color[] HoverBackColors { get; set; }

        public Color[] NonHoverBackColors
        {
            get { return nonHoverBackColors; }
            set
            {
                nonHoverBackColors = value;
                if (value != null && value.Length > 0)
                    BackColor = value[0];
            }
        }

        /// <summary>What the button does, as the designer names it.</summary>
        public enum MyButtonDescription
        {
            Ok,
            Edit,
            Exit,
            Download,
        }

        public MyButtonDescription Description { get; set; }

        public Keys ShortcutKeys { get; set; }

        public Shortcut Shortcut
        {
            get { return (Shortcut)ShortcutKeys; }
            set { ShortcutKeys = (Keys)value; }
        }

        public bool Selected { get; set; }

        public ButtonStyle Style { get; set; }

        public ButtonStyles ButtonStyle { get; set; }

        public MouseEvents ButtonEvent { get; set; }

        public TabGradientStyle GradientStyle { get; set; }

        /// <summary>Shows the caption of a save or an edit button.</summary>
        public ButtonCaptions ButtonCaption
        {
            get { return Text == "ویرایش" ? ButtonCaptions.Edit : ButtonCaptions.Save; }
            set { Text = value == ButtonCaptions.Edit ? "ویرایش" : "ذخیره"; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (HoverBackColors != null && HoverBackColors.Length > 0)
                BackColor = HoverBackColors[0];
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (nonHoverBackColors != null && nonHoverBackColors.Length > 0)
                BackColor = nonHoverBackColors[0];
            base.OnMouseLeave(e);
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown -= Form_KeyDown;
                form.KeyDown += Form_KeyDown;
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || ShortcutKeys == Keys.None || e.KeyData != ShortcutKeys || !Enabled || !Visible)
                return;
            e.Handled = true;
            PerformClick();
        }

        public bool ArabicBox { get; set; }
        public bool BackColorTransparented { get; set; }
        public Color ButtonColor { get; set; }
        public Image UDXImage { get; set; }
        public int BorderRadian { get; set; }
        public Image ButtonImage { get; set; }
        public string ButtonText { get; set; }
        public Color EndColor { get; set; }
        public bool FadeOut { get; set; }
        public Color FlashColor { get; set; }
        public bool PopUpState { get; set; }
        public Color ShadowColor { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public bool ShowShortcutKeys { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorDerColor { get; set; }
        public bool DefaultSelect { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public string KeyThis { get; set; }
        public bool PropBtnEnabled { get; set; }
        public Padding RoundRadius { get; set; }
        public bool Rtl { get; set; }
        public string Symbol { get; set; }
        public Color SymbolColor { get; set; }
        public float SymbolSize { get; set; }
        public Image DefaultButtonFace { get; set; }
        public Image ImageIcon { get; set; }
        public int ImgIndex { get; set; }
        public Point ImgLocation { get; set; }
        public Image MainButtonFace { get; set; }
        public Image XMLFace { get; set; }
        public Color GradientColor1 { get; set; }
        public Color GradientColor2 { get; set; }

        /// <summary>Takes away the menu the button opens.</summary>
        public void RemoveContexMenu()
        {
            if (ContextMenuStrip != null)
                ContextMenuStrip.Dispose();
            ContextMenuStrip = null;
        }

        /// <summary>The mouse state the button is drawn in (the designer's MouseDown).</summary>
        public new Elsanex.MouseState MouseDown { get; set; }

        /// <summary>The kind of button, as the designer names it.</summary>
        public Elsanex.TypeButton MyTypeButton { get; set; }

        // scales' invoices: the drop-down kind of the button (none)
        public object ComboType { get; set; }

        // club2: the task inbox's user button
        /// <summary>The key of what the button chose (the task inbox's user button: the user's ID).</summary>
        public object LKey { get; set; }
        // sales2: purchase/sale report dialog: the button's title (markup dropped), its colours in each state, its exit confirmation
        public string Title
        {
            get { return Text; }
            set { Text = System.Text.RegularExpressions.Regex.Replace(value ?? "", "<[^>]*>", ""); }
        }

        public int Id { get; set; }
        public Color BackgroundColor { get; set; }
        public DevComponents.DotNetBar.Rendering.eGradientDirection BackgroundGradientMode { get; set; }
        public Color ExlBackColorEnabled { get; set; }
        public Color ExlBackColorDisabled { get; set; }
        public Color ExlBackColorOver { get; set; }
        public Color ExlBackColorOverChecked { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color ForeColorOver { get; set; }
        public Color ForeColorOverChecked { get; set; }
        public Color ForColorChecked { get; set; }
        public Color MouseOverTextForeColor { get; set; }
        public Color MouseOverTextForeColor2 { get; set; }
        public Color SymbolColorOver { get; set; }
        public Color TitleColor { get; set; }
        public Color TitleColorOver { get; set; }
        /// <summary>Whether the button asks (with messageExit) before it leaves the screen.</summary>
        public bool NeedConfirmExit { get; set; }
        public string messageExit { get; set; }

        /// <summary>The key the button stands for, and the size its picture is drawn at.</summary>
        public object ButtonKey { get; set; }
        public int ImageSize { get; set; }

        // whrep: workflow task dialog: the users the button offers to choose from
        public System.Collections.Generic.List<DataBaseControlers.user> listUser { get; set; } = new System.Collections.Generic.List<DataBaseControlers.user>();

        // barcode import: whether the button was reached with the keyboard, and a round button of a click
        public bool SelectedByKeyboard { get; set; }

        /// <summary>Draws the button round and gives its click to the handler.</summary>
        public void MyRoundButton(EventHandler click)
        {
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddEllipse(0, 0, Math.Max(Width, 1), Math.Max(Height, 1));
            Region = new System.Drawing.Region(path);
            if (click != null)
                Click += click;
        }

        // tax invoices list (govtax): a toggle button (the list's filter) let up again
        public void UnPressed()
        {
            Selected = false;
            Invalidate();
        }
    }
}

namespace Elsanex
{
    /// <summary>The mouse state a button is drawn in.</summary>
    public enum MouseState { OUTOFF, OVER, DOWN }

    /// <summary>The kind of a button: what it does on its screen.</summary>
    public enum TypeButton { Type1, Exit, Print }
}
