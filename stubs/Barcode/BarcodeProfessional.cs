// Plain stand-in for Neodynamic's Barcode Professional control (Neodynamic.WinControls.BarcodeProfessional):
// a control that draws the code it is given in the chosen symbology, the bars made by ZXing.Net, with
// the code's text under them.
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace Neodynamic.WinControls.BarcodeProfessional
{
    public enum Symbology { Code128, Code39, Ean13, QRCode }

    public class BarcodeProfessional : Control
    {
        private Symbology symbology = Symbology.Code128;
        private string code = "";

        public BarcodeProfessional()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ForeColor = Color.Black;
        }

        public Symbology Symbology
        {
            get => symbology;
            set { symbology = value; Invalidate(); }
        }

        /// <summary>The value to encode.</summary>
        public string Code
        {
            get => code;
            set { code = value ?? ""; Invalidate(); }
        }

        private static BarcodeFormat Format(Symbology s) =>
            s == Symbology.Code39 ? BarcodeFormat.CODE_39 : s == Symbology.Ean13 ? BarcodeFormat.EAN_13
            : s == Symbology.QRCode ? BarcodeFormat.QR_CODE : BarcodeFormat.CODE_128;

        /// <summary>The bars of Code at the given size, or null when the code can't be encoded.</summary>
        public Bitmap CreateImage(int width, int height)
        {
            if (code.Length == 0 || width < 1 || height < 1) return null;
            var writer = new BarcodeWriter
            {
                Format = Format(symbology),
                Options = new EncodingOptions { Width = width, Height = height, Margin = 2, PureBarcode = true }
            };
            try { return writer.Write(code); }
            catch (ArgumentException) { return null; }
            catch (WriterException) { return null; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int textH = Font.Height;
            using (var bars = CreateImage(ClientSize.Width, Math.Max(1, ClientSize.Height - textH)))
            using (var brush = new SolidBrush(bars == null && code.Length > 0 ? Color.Red : ForeColor))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (bars != null) e.Graphics.DrawImage(bars, 0, 0);
                e.Graphics.DrawString(code, Font, brush, new RectangleF(0, ClientSize.Height - textH, ClientSize.Width, textH), sf);
            }
        }
    }
}
