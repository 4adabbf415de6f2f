using System.Drawing;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Fits a picture to a size (a cheque's width and height): imgCropper shows the picture drawn at that
    /// size, which the caller takes once the dialog closes.</summary>
    public class frmCropImg : Form
    {
        public readonly PictureBox imgCropper = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };

        public frmCropImg(Image image, int width, int height)
        {
            var fitted = new Bitmap(width, height);
            using (var g = Graphics.FromImage(fitted))
                g.DrawImage(image, 0, 0, width, height);
            imgCropper.Image = fitted;
            var ok = new Button { Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(imgCropper);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "برش تصویر";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(System.Math.Max(width, 200), height + ok.Height);
        }
    }
}
