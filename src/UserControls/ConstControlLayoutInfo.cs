using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>Where a control stands in a printed page's layout: its name, the table it is in, its row and column
    /// there, how it docks and anchors, its place and size, and whether it takes a row or a column of the table.</summary>
    public class ConstControlLayoutInfo
    {
        public enum TableRowCol { row, col }

        public ConstControlLayoutInfo(string name, string tableName, int column, int row, DockStyle[] docks, AnchorStyles[] anchors,
            Point location, Size size, Control control, TableRowCol takes)
        {
            Name = name; TableName = tableName; Column = column; Row = row; Docks = docks; Anchors = anchors;
            Location = location; Size = size; Control = control; Takes = takes;
        }

        public string Name { get; }
        public string TableName { get; }
        public int Column { get; }
        public int Row { get; }
        public DockStyle[] Docks { get; }
        public AnchorStyles[] Anchors { get; }
        public Point Location { get; }
        public Size Size { get; }
        public Control Control { get; }
        public TableRowCol Takes { get; }
    }
}
