using System.Windows.Forms;

namespace Utilities
{
    /// <summary>A look of a grid column (numbers, dates, pictures), as a screen gives it to its columns by name.</summary>
    public class KarinDataGridStyle
    {
        private readonly System.Action<DataGridViewColumn> apply;

        private KarinDataGridStyle(System.Action<DataGridViewColumn> apply)
        {
            this.apply = apply;
        }

        public void ApplyTo(DataGridViewColumn column)
        {
            apply(column);
        }

        /// <summary>Amounts: grouped digits, right-aligned as numbers read.</summary>
        public static KarinDataGridStyle Decimal()
        {
            return new KarinDataGridStyle(c =>
            {
                c.DefaultCellStyle.Format = "#,0.##";
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            });
        }

        /// <summary>Dates: a date kept as a number (14050922) shows as 1405/09/22, centred.</summary>
        public static KarinDataGridStyle DateView()
        {
            return new KarinDataGridStyle(c =>
            {
                c.DefaultCellStyle.Format = "0000/00/00";
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            });
        }

        /// <summary>Small pictures: the column that wide, each picture shrunk into its cell.</summary>
        public static KarinDataGridStyle ImageThumbnail(int width)
        {
            return new KarinDataGridStyle(c =>
            {
                c.Width = width;
                var image = c as DataGridViewImageColumn;
                if (image != null)
                    image.ImageLayout = DataGridViewImageCellLayout.Zoom;
            });
        }
    }

    /// <summary>Sizes of the screens' parts, in the units of their font.</summary>
    public static class UI
    {
        /// <summary>The width of that many characters of the screens' font, widened by the fraction.</summary>
        public static int BW(int characters, double fraction)
        {
            int character = TextRenderer.MeasureText("0", Control.DefaultFont).Width;
            return (int)System.Math.Round(characters * character * (1 + fraction));
        }
    }

    public static class GridColumnStyles
    {
        /// <summary>The column, to give it a look (ColumnStyle().Decimal()).</summary>
        public static KarinColumnStyler ColumnStyle(this Janus.Windows.GridEX.GridEXColumn column)
        {
            return new KarinColumnStyler(column);
        }
    }

    /// <summary>Gives one column a look and hands the column back.</summary>
    public class KarinColumnStyler
    {
        private readonly Janus.Windows.GridEX.GridEXColumn column;

        public KarinColumnStyler(Janus.Windows.GridEX.GridEXColumn column)
        {
            this.column = column;
        }

        public Janus.Windows.GridEX.GridEXColumn Decimal()
        {
            KarinDataGridStyle.Decimal().ApplyTo(column.Column);
            return column;
        }
    }
}
