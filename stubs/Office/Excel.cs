// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): the Excel host program can't be had
// here. Workbooks keep the cell values and comments they are given in memory; Open reads a workbook file
// and SaveAs writes one (.xls or .xlsx), both through the NPOI package. Nothing is drawn, formatted or
// calculated: formulas are read as their stored results.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps workbooks, sheets, cell values and comments in memory, with no calculation or
    /// formatting. Each sheet stores its values and comments in dictionaries keyed by
    /// Worksheet.Key, which puts the row in the high bits and the column in the low 16, so row 2,
    /// column 3 is 131075; UsedRange and Write unpack keys the same way. A Range holds only a sheet
    /// and a block of positions, so every read or write goes straight to that sheet's dictionaries.
    /// Open fills a new workbook through Workbook.Read, and SaveAs builds a fresh NPOI workbook on
    /// each call.
    /// </summary>
    public enum XlCommentDisplayMode { xlCommentIndicatorOnly = -1, xlNoIndicator = 0, xlCommentAndIndicator = 1, xlCommentDisplayModeShift = 2 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbook ActiveWorkbook => Workbooks.Count > 0 ? Workbooks[Workbooks.Count] : null;

        public void Quit() => Workbooks.Close();

        internal static bool Given(object o) => o != null && !(o is Missing);
    }

    public class Workbooks : IEnumerable
    {
        readonly List<Workbook> books = new List<Workbook>();
        readonly Application app;

        internal Workbooks(Application app) { this.app = app; }

        public int Count => books.Count;
        public Workbook this[object index] => index is string name ? books.First(b => b.Name == name) : books[Convert.ToInt32(index) - 1];

        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook Add(object template = null)
        {
            var book = new Workbook(app, "Book" + (books.Count + 1));
            book.Worksheets.Add();
            books.Add(book);
            return book;
        }

        /// <summary>Reads a workbook file (.xls or .xlsx): every sheet's values and comments, and its names.</summary>
        public Workbook Open(string Filename, params object[] options)
        {
            var book = new Workbook(app, Path.GetFileName(Filename)) { FullName = Path.GetFullPath(Filename) };
            using (var stream = File.OpenRead(Filename))
                book.Read(WorkbookFactory.Create(stream));
            books.Add(book);
            return book;
        }

        public void Close() => books.Clear();
        internal void Remove(Workbook book) => books.Remove(book);
        public IEnumerator GetEnumerator() => books.GetEnumerator();
    }

    public class Workbook
    {
        internal readonly Dictionary<string, string> Names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Worksheet active;

        internal Workbook(Application app, string name)
        {
            Application = app;
            Name = name;
            Worksheets = new Sheets(this);
        }

        public Application Application { get; }
        public string Name { get; private set; }
        public string FullName { get; internal set; } = "";
        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;
        public Worksheet ActiveSheet { get => active ?? (Worksheets.Count > 0 ? Worksheets[1] : null); internal set => active = value; }

        /// <summary>
        /// Does nothing here, whereas Excel's Workbook.Activate brings the workbook's window to the
        /// front.
        /// </summary>
        public void Activate() { }

        public void Save() => SaveAs(FullName);

        /// <summary>Writes the workbook: the old binary format for a .xls name, else .xlsx.</summary>
        public void SaveAs(object Filename, params object[] options)
        {
            string path = Path.GetFullPath(Convert.ToString(Filename));
            IWorkbook book = Path.GetExtension(path).Equals(".xls", StringComparison.OrdinalIgnoreCase) ? new HSSFWorkbook() : new XSSFWorkbook();
            foreach (Worksheet sheet in Worksheets)
                sheet.Write(book);
            foreach (var n in Names)
            {
                IName name = book.CreateName();
                name.NameName = n.Key;
                name.RefersToFormula = n.Value;
            }
            using (var stream = File.Create(path))
                book.Write(stream);
            FullName = path;
            Name = Path.GetFileName(path);
        }

        /// <summary>
        /// With SaveChanges left out, this closes without saving, whereas Excel asks the user when
        /// there are unsaved changes and alerts are on.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.Given(SaveChanges) && Convert.ToBoolean(SaveChanges))
                SaveAs(Application.Given(Filename) ? Filename : FullName);
            Application.Workbooks.Remove(this);
        }

        internal void Read(IWorkbook book)
        {
            for (int i = 0; i < book.NumberOfSheets; i++)
                Worksheets.Add().Read(book.GetSheetAt(i));
            for (int i = 0; i < book.NumberOfNames; i++)
            {
                IName name = book.GetNameAt(i);
                if (!name.IsDeleted && !name.IsFunctionName && !string.IsNullOrEmpty(name.RefersToFormula))
                    Names[name.NameName] = name.RefersToFormula;
            }
        }
    }

    public class Sheets : IEnumerable
    {
        readonly List<Worksheet> sheets = new List<Worksheet>();
        readonly Workbook book;

        internal Sheets(Workbook book) { this.book = book; }

        public int Count => sheets.Count;

        /// <summary>By position (from 1) or by name.</summary>
        public Worksheet this[object index] => index is string name
            ? sheets.First(s => s.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
            : sheets[Convert.ToInt32(index) - 1];

        /// <summary>
        /// Before, After, Count and Type are ignored, so the sheet always goes last and is not made
        /// active, whereas Excel inserts a new sheet before the active one by default and activates
        /// it.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            var sheet = new Worksheet(book, "Sheet" + (sheets.Count + 1));
            sheets.Add(sheet);
            return sheet;
        }

        internal void Remove(Worksheet sheet) => sheets.Remove(sheet);
        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
        internal readonly Dictionary<long, Comment> Comments = new Dictionary<long, Comment>();

        internal Worksheet(Workbook book, string name) { Parent = book; Name = name; }

        internal static long Key(int row, int column) => ((long)row << 16) | (uint)column;

        public Workbook Parent { get; }
        public string Name { get; set; }

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell (from 1).</summary>
        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        public Range UsedRange
        {
            get
            {
                var keys = Values.Keys.Concat(Comments.Keys).ToList();
                if (keys.Count == 0) return new Range(this, 1, 1, 1, 1);
                // The block always starts at A1 here, whereas Excel's UsedRange starts at the
                // first used row and column.
                return new Range(this, 1, 1, (int)keys.Max(k => k >> 16), (int)keys.Max(k => k & 0xFFFF));
            }
        }

        /// <summary>A range by address ("B2", "A1:C5", "Sheet1!$A$1") or by a name of the workbook;
        /// with two arguments, the range between two cells or addresses.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range first = Cell1 as Range ?? Resolve(Convert.ToString(Cell1));
            if (!Application.Given(Cell2)) return first;
            Range last = Cell2 as Range ?? Resolve(Convert.ToString(Cell2));
            return new Range(this, first.Row, first.Column, last.Row + last.RowCount - 1, last.Column + last.ColumnCount - 1);
        }

        Range Resolve(string address)
        {
            if (Parent.Names.TryGetValue(address, out string refers))
                address = refers;
            int bang = address.LastIndexOf('!');
            Worksheet sheet = this;
            if (bang >= 0)
            {
                sheet = Parent.Worksheets[address.Substring(0, bang).Trim('\'')];
                address = address.Substring(bang + 1);
            }
            var m = Regex.Match(address.Replace("$", "").ToUpperInvariant(), @"^([A-Z]+)(\d+)(?::([A-Z]+)(\d+))?$");
            if (!m.Success) throw new ArgumentException("Not a cell address or name: " + address);
            int r1 = int.Parse(m.Groups[2].Value), c1 = ColumnNumber(m.Groups[1].Value);
            int r2 = m.Groups[3].Success ? int.Parse(m.Groups[4].Value) : r1, c2 = m.Groups[3].Success ? ColumnNumber(m.Groups[3].Value) : c1;
            return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        static int ColumnNumber(string letters) => letters.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);

        public void Activate() => Parent.ActiveSheet = this;

        /// <summary>
        /// Removes the sheet without a prompt, even when it is the last one, whereas Excel asks for
        /// confirmation when alerts are on and refuses to delete a workbook's only sheet.
        /// </summary>
        public void Delete() => Parent.Worksheets.Remove(this);

        internal void Read(ISheet sheet)
        {
            Name = sheet.SheetName;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                foreach (ICell cell in row.Cells)
                {
                    long key = Key(r + 1, cell.ColumnIndex + 1);
                    object value = ValueOf(cell, cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
                    if (value != null) Values[key] = value;
                    if (cell.CellComment != null) Comments[key] = new Comment(cell.CellComment.String.String);
                }
            }
        }

        static object ValueOf(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                default: return null;
            }
        }

        internal void Write(IWorkbook book)
        {
            ISheet sheet = book.CreateSheet(Name);
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy/mm/dd hh:mm");
            IDrawing drawing = null;
            foreach (long key in Values.Keys.Union(Comments.Keys))
            {
                int r = (int)(key >> 16) - 1, c = (int)(key & 0xFFFF) - 1;
                IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                ICell cell = row.GetCell(c) ?? row.CreateCell(c);
                if (Values.TryGetValue(key, out object v))
                {
                    if (v is DateTime d) { cell.SetCellValue(d); cell.CellStyle = dateStyle; }
                    else if (v is bool b) cell.SetCellValue(b);
                    else if (v is string s) cell.SetCellValue(s);
                    else if (v is IConvertible && !(v is char)) cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(Convert.ToString(v));
                }
                if (Comments.TryGetValue(key, out Comment comment))
                {
                    drawing = drawing ?? sheet.CreateDrawingPatriarch();
                    IClientAnchor anchor = book.GetCreationHelper().CreateClientAnchor();
                    anchor.Col1 = c; anchor.Row1 = r; anchor.Col2 = c + 3; anchor.Row2 = r + 3;
                    IComment note = drawing.CreateCellComment(anchor);
                    note.String = book.GetCreationHelper().CreateRichTextString(comment.Text());
                    cell.CellComment = note;
                }
            }
        }
    }

    /// <summary>A block of cells of one sheet (rows and columns from 1).</summary>
    public class Range : IEnumerable
    {
        readonly bool byColumns, byRows;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn, bool byColumns = false, bool byRows = false)
        {
            Worksheet = sheet; Row = row; Column = column;
            RowCount = lastRow - row + 1; ColumnCount = lastColumn - column + 1;
            this.byColumns = byColumns; this.byRows = byRows;
        }

        public Worksheet Worksheet { get; }
        public int Row { get; }
        public int Column { get; }
        internal int RowCount { get; }
        internal int ColumnCount { get; }

        public int Count => byColumns ? ColumnCount : byRows ? RowCount : RowCount * ColumnCount;
        public Range Cells => new Range(Worksheet, Row, Column, Row + RowCount - 1, Column + ColumnCount - 1);
        public Range Columns => new Range(Worksheet, Row, Column, Row + RowCount - 1, Column + ColumnCount - 1, byColumns: true);
        public Range Rows => new Range(Worksheet, Row, Column, Row + RowCount - 1, Column + ColumnCount - 1, byRows: true);

        /// <summary>One cell, counted from this range's first cell; setting it sets the cell's value.</summary>
        public dynamic this[object row, object column = null]
        {
            get
            {
                int r = Convert.ToInt32(row), c = Application.Given(column) ? Convert.ToInt32(column) : 1;
                if (!Application.Given(column) && byColumns)   // Columns[i]: the i-th column
                    return new Range(Worksheet, Row, Column + r - 1, Row + RowCount - 1, Column + r - 1);
                if (!Application.Given(column) && byRows)      // Rows[i]: the i-th row
                    return new Range(Worksheet, Row + r - 1, Column, Row + r - 1, Column + ColumnCount - 1);
                if (!Application.Given(column) && ColumnCount > 1)
                {   // a single index runs along the rows of the range
                    c = (r - 1) % ColumnCount + 1;
                    r = (r - 1) / ColumnCount + 1;
                }
                return new Range(Worksheet, Row + r - 1, Column + c - 1, Row + r - 1, Column + c - 1);
            }
            set
            {
                Range cell = (Range)this[row, column];
                cell.Value2 = value is Range other ? other.Value2 : value;
            }
        }

        /// <summary>The value of a single cell, or a [row, column] array (from 1) for a block; setting a
        /// single value fills every cell, an array fills the block.</summary>
        public object Value2
        {
            get
            {
                if (RowCount == 1 && ColumnCount == 1)
                    return Worksheet.Values.TryGetValue(Worksheet.Key(Row, Column), out object v) ? v : null;
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
                for (int r = 0; r < RowCount; r++)
                    for (int c = 0; c < ColumnCount; c++)
                        values[r + 1, c + 1] = Worksheet.Values.TryGetValue(Worksheet.Key(Row + r, Column + c), out object v) ? v : null;
                return values;
            }
            set
            {
                var array = value as Array;
                for (int r = 0; r < RowCount; r++)
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        object v = array == null ? value
                            : array.Rank == 2 ? array.GetValue(array.GetLowerBound(0) + r, array.GetLowerBound(1) + c)
                            : array.GetValue(array.GetLowerBound(0) + c);
                        long key = Worksheet.Key(Row + r, Column + c);
                        if (v == null || v is DBNull) Worksheet.Values.Remove(key);
                        else Worksheet.Values[key] = v;
                    }
            }
        }

        /// <summary>
        /// Value and Value2 are the same here, so dates come back as DateTime, whereas Excel's
        /// Value2 gives dates as serial numbers.
        /// </summary>
        public object Value { get => Value2; set => Value2 = value; }

        /// <summary>
        /// Gives the first cell's value as a plain string, whereas Excel's Text gives the cell's
        /// formatted display text.
        /// </summary>
        public string Text => Convert.ToString(((Range)this[1, 1]).Value2);

        public Comment Comment => Worksheet.Comments.TryGetValue(Worksheet.Key(Row, Column), out Comment c) ? c : null;

        public Comment AddComment(object Text = null)
        {
            var comment = new Comment(Application.Given(Text) ? Convert.ToString(Text) : "");
            Worksheet.Comments[Worksheet.Key(Row, Column)] = comment;
            return comment;
        }

        public void ClearContents() => Value2 = null;

        /// <summary>Column widths are not kept, so there is nothing to fit.</summary>
        public object AutoFit() => true;

        public IEnumerator GetEnumerator()
        {
            for (int r = 0; r < RowCount; r++)
                for (int c = 0; c < ColumnCount; c++)
                    yield return new Range(Worksheet, Row + r, Column + c, Row + r, Column + c);
        }
    }

    public class Comment
    {
        string text;

        internal Comment(string text) { this.text = text ?? ""; }

        /// <summary>Returns the comment's text; with Text given, sets it first (inserted at Start, a
        /// position from 1, replacing what follows when Overwrite is true).</summary>
        public string Text(object Text = null, object Start = null, object Overwrite = null)
        {
            if (Application.Given(Text))
            {
                string added = Convert.ToString(Text);
                if (Start is int start && start >= 1 && start <= text.Length + 1)
                {
                    bool overwrite = Application.Given(Overwrite) && Convert.ToBoolean(Overwrite);
                    string tail = text.Substring(start - 1);
                    text = text.Substring(0, start - 1) + added + (overwrite ? (tail.Length > added.Length ? tail.Substring(added.Length) : "") : tail);
                }
                else
                    text = added;
            }
            return text;
        }

        public bool Visible { get; set; }
    }
}
