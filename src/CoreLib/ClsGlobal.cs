using System.Drawing;

namespace CoreLib
{
    /// <summary>What the printed pages share: the company's name, address and telephone, and its picture.</summary>
    public static class ClsGlobal
    {
        private static string title;

        /// <summary>The company's name, as the company table holds it.</summary>
        public static string Title
        {
            get
            {
                return title ?? (title = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Select(
                    DataBaseControlers.LinqDataBaseDataContext.CurrentContext.companies, c => c.Moassese_Name)) ?? "");
            }
            set { title = value; }
        }

        /// <summary>The company's address and telephone; the company table holds none, so they start empty.</summary>
        public static string Address { get; set; } = "";
        public static string Tell { get; set; } = "";

        /// <summary>The picture at the head of printed pages: a blank one.</summary>
        public static Image img()
        {
            return CreatImg2(100, 50);
        }

        /// <summary>A blank white image of the size, for the print engine to draw on.</summary>
        public static Image CreatImg2(int width, int height)
        {
            var image = new Bitmap(System.Math.Max(width, 1), System.Math.Max(height, 1));
            using (var g = Graphics.FromImage(image))
                g.Clear(Color.White);
            return image;
        }

        // estimated vs actual by floating levels: the number that stands for "none" (every cost area) and this machine's name
        public const int IntNullVar = -1;
        public static string ServerName { get { return System.Environment.MachineName; } }
    }
}
