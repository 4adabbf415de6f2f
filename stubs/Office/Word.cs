// Stand-in for Word automation (Microsoft.Office.Interop.Word): the Word host program can't be had here.
// A document keeps the text and table cells it is given; SaveAs writes them to a file (.docx through the
// NPOI package, any other name as plain text), and Open reads the text of such a file back. Nothing is
// formatted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.XWPF.UserModel;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Holds documents in memory, each as one text string plus tables of cell texts. Content,
    /// Range(...) and every table cell use the same plain Range type, so InsertAfter and
    /// InsertParagraphAfter only append to a string, with \r as the paragraph break that SaveAs
    /// later splits on.
    /// </summary>
    public class Application
    {
        public Application() { Documents = new Documents(this); }

        public Documents Documents { get; }
        public bool Visible { get; set; }

        public void Quit(params object[] options) => Documents.Close();
    }

    public class Documents : IEnumerable
    {
        readonly List<Document> documents = new List<Document>();
        readonly Application app;

        internal Documents(Application app) { this.app = app; }

        public int Count => documents.Count;

        public Document Add(params object[] options)
        {
            var document = new Document(app);
            documents.Add(document);
            return document;
        }

        public Document Open(object FileName, params object[] options)
        {
            string path = Path.GetFullPath(Convert.ToString(FileName));
            var document = new Document(app) { FullName = path };
            if (Path.GetExtension(path).Equals(".docx", StringComparison.OrdinalIgnoreCase))
                using (var stream = File.OpenRead(path))
                    document.Content.Text = string.Join("\r", new XWPFDocument(stream).Paragraphs.Select(p => p.Text));
            else
                document.Content.Text = File.ReadAllText(path);
            documents.Add(document);
            return document;
        }

        public void Close(params object[] options) => documents.Clear();
        internal void Remove(Document document) => documents.Remove(document);
        public IEnumerator GetEnumerator() => documents.GetEnumerator();
    }

    public class Document
    {
        internal Document(Application app)
        {
            Application = app;
            Tables = new Tables();
        }

        public Application Application { get; }
        public string FullName { get; internal set; } = "";
        public Range Content { get; } = new Range();
        public Tables Tables { get; }

        /// <summary>The document's text (its whole content, whatever span is asked for).</summary>
        public Range Range(object Start = null, object End = null) => Content;

        /// <summary>
        /// Does nothing here, whereas Word's Document.Activate brings the document's window to the
        /// front.
        /// </summary>
        public void Activate() { }

        public void SaveAs(object FileName, params object[] options)
        {
            string path = Path.GetFullPath(Convert.ToString(FileName));
            string[] paragraphs = (Content.Text ?? "").Replace("\r\n", "\r").Split('\r', '\n');
            if (Path.GetExtension(path).Equals(".docx", StringComparison.OrdinalIgnoreCase))
            {
                var document = new XWPFDocument();
                foreach (string p in paragraphs)
                    document.CreateParagraph().CreateRun().SetText(p);
                foreach (Table t in Tables)
                {
                    XWPFTable table = document.CreateTable(t.RowCount, t.ColumnCount);
                    for (int r = 0; r < t.RowCount; r++)
                        for (int c = 0; c < t.ColumnCount; c++)
                            table.GetRow(r).GetCell(c).SetText(t.Cell(r + 1, c + 1).Range.Text ?? "");
                }
                using (var stream = File.Create(path))
                    document.Write(stream);
            }
            else
            {
                var text = new StringBuilder(string.Join(Environment.NewLine, paragraphs));
                foreach (Table t in Tables)
                {
                    text.AppendLine();
                    for (int r = 1; r <= t.RowCount; r++)
                        text.AppendLine(string.Join("\t", Enumerable.Range(1, t.ColumnCount).Select(c => t.Cell(r, c).Range.Text)));
                }
                File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
            }
            FullName = path;
        }

        public void SaveAs2(object FileName, params object[] options) => SaveAs(FileName, options);

        public void Close(params object[] options) => Application.Documents.Remove(this);
    }

    public class Range
    {
        public string Text { get; set; } = "";

        public void InsertAfter(string Text) => this.Text += Text;

        public void InsertParagraphAfter() => Text += "\r";
    }

    public class Tables : IEnumerable
    {
        readonly List<Table> tables = new List<Table>();

        public int Count => tables.Count;
        public Table this[int index] => tables[index - 1];

        /// <summary>A new table of empty cells; it is written after the document's text.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, params object[] options)
        {
            var table = new Table(NumRows, NumColumns);
            tables.Add(table);
            return table;
        }

        public IEnumerator GetEnumerator() => tables.GetEnumerator();
    }

    public class Table
    {
        readonly Cell[,] cells;

        internal Table(int rows, int columns)
        {
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell();
        }

        internal int RowCount => cells.GetLength(0);
        internal int ColumnCount => cells.GetLength(1);

        /// <summary>A cell by row and column (from 1).</summary>
        public Cell Cell(int Row, int Column) => cells[Row - 1, Column - 1];
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }
}
