using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// The fonts the grids draw with, by name and size; one font is made for each name and size. A font
    /// that is not installed falls back to the system's.
    /// </summary>
    public static class FontManager
    {
        public enum FontNames
        {
            Shabnam_Bd,
            Shabnam_FD,
            Shabnam_FD_FaNum,
        }

        private static readonly Dictionary<KeyValuePair<FontNames, float>, Font> fonts = new Dictionary<KeyValuePair<FontNames, float>, Font>();

        public static Font GetFont(FontNames name, float size)
        {
            var key = new KeyValuePair<FontNames, float>(name, size);
            Font font;
            if (!fonts.TryGetValue(key, out font))
            {
                string family = name == FontNames.Shabnam_Bd ? "Shabnam" : name == FontNames.Shabnam_FD ? "Shabnam FD" : "Shabnam FD FaNum";
                font = new Font(family, size, name == FontNames.Shabnam_Bd ? FontStyle.Bold : FontStyle.Regular);
                fonts[key] = font;
            }
            return font;
        }
    }

    public static class DataGridViewExtensions
    {
        public static class TempExtensions
        {
            /// <summary>Whether the painted cell wraps its text onto several lines.</summary>
            public static bool GetWrapModeHandler(DataGridViewCellPaintingEventArgs e)
            {
                return e.CellStyle != null && e.CellStyle.WrapMode == DataGridViewTriState.True && e.Value != null;
            }
        }
    }

    /// <summary>A key message that a grid handles as if the user pressed the key.</summary>
    public class ProcessKeyMessageEventArgs : EventArgs
    {
        public ProcessKeyMessageEventArgs(ref Message message)
        {
            Message = message;
        }

        public Message Message { get; }
    }

    public static class BLL
    {
        public static class clsCommon
        {
            /// <summary>The file that errors are written to, in the user's application data folder.</summary>
            public static string ErrorFile
            {
                get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Errors.log"); }
            }

            /// <summary>Adds the error, with the time and the method it came from, to the error file.</summary>
            public static void RecordErrorInFile(Exception ex, Encoding encoding, string method)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(ErrorFile));
                    File.AppendAllText(ErrorFile, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}{3}", DateTime.Now, method, ex, Environment.NewLine), encoding);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }

    /// <summary>Grids laid out from their columns' settings.</summary>
    public static class GridColumnsExtensions
    {
        /// <summary>Gives the grid exactly those columns (ClsColumnProperties), in order, bound to their properties.</summary>
        public static void CreateGrid(this DataGridView grid, System.Collections.ArrayList columns, DataBaseControlers.user currentUser = null)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            foreach (Utilities.ClsColumnProperties column in columns)
            {
                var sizeMode = column.Column.AutoSizeMode;
                grid.Columns.Add(column.Column);
                // the grid sizes each column to its cells as it is added; the size mode and width given hold
                column.Column.AutoSizeMode = sizeMode;
                column.Width = column.Width;
            }
        }
    }
}
