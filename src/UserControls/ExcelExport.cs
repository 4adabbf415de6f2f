using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace UserControls
{
    /// <summary>A workbook of one sheet that a screen writes its report into, row by row, and saves.</summary>
    public class ExcelApp
    {
        private readonly Application app = new Application();
        private readonly Workbook book;

        public ExcelApp()
        {
            book = app.Workbooks.Add();
            Sheet = book.Worksheets[1];
        }

        public Worksheet Sheet { get; }

        /// <summary>The last row written (0 while none is).</summary>
        public int LastRow { get; internal set; }

        public void SaveAs(string filePath)
        {
            book.SaveAs(filePath);
        }

        /// <summary>The block of cells between the two corners (rows and columns from 1) of the saved file's sheet.</summary>
        public Range GetRangeExcelFile(int firstRow, int firstColumn, int lastRow, int lastColumn, string filePath)
        {
            return Sheet.get_Range(Sheet.Cells[firstRow, firstColumn], Sheet.Cells[Math.Max(lastRow, firstRow), lastColumn]);
        }

        public void Quit()
        {
            app.Quit();
        }
    }

}

namespace Elsanex
{
    using UserControls;

    public static partial class clsCommon
    {
        /// <summary>Writes a report into a workbook: a header line, then the table's titles and rows.</summary>
        public class CreateExcellDocument
        {
            public enum CellStyle { Normal, Header }
            public enum PaddingDirection { Left, Right }
            public enum NumberFormat { General, Currency }

            /// <summary>How a column is written: by its title, its width and padding, its number format and decimals.</summary>
            public class ColumnPrintProperty
            {
                public ColumnPrintProperty(string title, string nextTitle, int width, PaddingDirection padDirection = PaddingDirection.Right)
                {
                    Title = title;
                    NextTitle = nextTitle;
                    Width = width;
                    PadDirection = padDirection;
                }

                public string Title { get; }
                public string NextTitle { get; }
                public int Width { get; }
                public PaddingDirection PadDirection { get; }
                public NumberFormat NumberFormat { get; set; }
                public int digit { get; set; }
            }

            private readonly ExcelApp excel;

            public CreateExcellDocument(ExcelApp excel)
            {
                this.excel = excel;
            }

            /// <summary>Writes the text on the next row.</summary>
            public void AddHeaderText(string text, bool Border = false, CellStyle cStyle = CellStyle.Normal)
            {
                excel.LastRow++;
                excel.Sheet.Cells[excel.LastRow, 1] = text;
            }

            /// <summary>
            /// Writes the titles on the next row and the table's rows under them, a column a title; a column given a
            /// currency format is written rounded to its decimals.
            /// </summary>
            public void AddTableTitles(System.Data.DataTable table, string[] titles, params ColumnPrintProperty[] properties)
            {
                excel.LastRow++;
                for (int c = 0; c < titles.Length; c++)
                    excel.Sheet.Cells[excel.LastRow, c + 1] = titles[c];
                foreach (DataRow row in table.Rows)
                {
                    excel.LastRow++;
                    for (int c = 0; c < Math.Min(titles.Length, table.Columns.Count); c++)
                    {
                        object value = row[c] == DBNull.Value ? null : row[c];
                        var property = properties.FirstOrDefault(p => p.Title == titles[c]);
                        decimal number;
                        if (property != null && property.NumberFormat == NumberFormat.Currency && value != null && decimal.TryParse(Convert.ToString(value), out number))
                            value = Math.Round(number, property.digit);
                        excel.Sheet.Cells[excel.LastRow, c + 1] = value;
                    }
                }
            }
        }
    }
}
