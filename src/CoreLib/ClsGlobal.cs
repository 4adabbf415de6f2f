using System.Drawing;

namespace CoreLib
{
    /// <summary>What the printed pages share.</summary>
    public static class ClsGlobal
    {
        /// <summary>A blank white image of the size, for the print engine to draw on.</summary>
        public static Image CreatImg2(int width, int height)
        {
            var image = new Bitmap(System.Math.Max(width, 1), System.Math.Max(height, 1));
            using (var g = Graphics.FromImage(image))
                g.Clear(Color.White);
            return image;
        }
    }
}
