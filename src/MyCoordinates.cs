namespace Elsanex
{
    /// <summary>Whether a box is moved into a smaller area or a larger one.</summary>
    public enum MoveDirection { Decrease, Increase }

    /// <summary>A box's place and size in an area, carried over to an area of another size.</summary>
    public class MyCoordinates
    {
        public MyCoordinates(int width, int height) : this(0, 0, width, height) { }

        public MyCoordinates(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>The box's place and size scaled from an area of the old size to one of the new size (either way,
        /// smaller or larger).</summary>
        public MyCoordinates WorkOutNewCoods(MyCoordinates oldArea, MyCoordinates newArea, MoveDirection direction)
        {
            double sx = oldArea.Width == 0 ? 1 : (double)newArea.Width / oldArea.Width;
            double sy = oldArea.Height == 0 ? 1 : (double)newArea.Height / oldArea.Height;
            return new MyCoordinates((int)(X * sx), (int)(Y * sy), (int)(Width * sx), (int)(Height * sy));
        }
    }
}
