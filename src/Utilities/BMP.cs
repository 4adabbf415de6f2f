using System.Drawing;
using System.IO;

namespace Utilities
{
    /// <summary>An image kept as bytes in the database; IBitmap is null when there are none or they hold no image.</summary>
    public class BMP
    {
        private readonly byte[] bytes;

        public BMP(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public Bitmap IBitmap
        {
            get
            {
                if (bytes == null || bytes.Length == 0)
                    return null;
                try
                {
                    using (var stream = new MemoryStream(bytes))
                        return new Bitmap(Image.FromStream(stream));
                }
                catch (System.ArgumentException)
                {
                    return null;
                }
            }
        }
    }
}
