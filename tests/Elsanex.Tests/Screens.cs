using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>
    /// What the tests do to the program's screens as a user does: open one from the main window's menu, read and
    /// call a screen's members, find its controls, and act on a dialog or message box once its loop shows it.
    /// The test classes take these with <c>using static Elsanex.Tests.Screens;</c>.
    /// </summary>
    public static class Screens
    {
        /// <summary>Clicks the item of that caption under a menu area and gives the newest screen of that type.</summary>
        public static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem area, string caption) where T : Form
        {
            main.Show();
            area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>A field of the object or of one of its base classes, public or not.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a method of the object, public or not, by name.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Every control under the parent, at any depth.</summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        /// <summary>The control of that name and type under the parent, at any depth.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>The values of a grid's column, new row left out.</summary>
        public static object[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[name].Value).ToArray();
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name.Contains("MessageBox");
        }

        /// <summary>
        /// Runs the action on the first shown form that matches (a dialog, a message box) once the message loop
        /// that shows it runs; the returned timer stops when disposed.
        /// </summary>
        public static Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Writes a one-sheet workbook whose first row names the columns.</summary>
        public static string Workbook(string folder, string[][] rows)
        {
            string path = Path.Combine(folder, "import.xlsx");
            var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + rows[r][c] + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString(),
            };
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var part in parts)
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
            return path;
        }
    

        /// <summary>Clicks the menu item (or runs the click given) while a timer answers the dialog it opens (of type D).</summary>
        public static void ClickAnswering<D>(ToolStripMenuItem area, string caption, Action<D> answer, Action click = null) where D : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<D>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            try { (click ?? (() => area.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick()))(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Presses the key on the form, as its key handling receives it.</summary>
        public static void PressKey(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
        }
    

        /// <summary>The grid of that name under the screen, at any depth.</summary>
        public static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        /// <summary>The text of the control of that name under the screen, at any depth.</summary>
        public static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        /// <summary>Types the text into the box and leaves it, as the user does.</summary>
        public static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>Clicks the button of that name on the first tab of the screen's bar (amin8BubbleBar1).</summary>
        public static void ClickBar(Form screen, string button)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button).PerformClick();
        }

        /// <summary>The button of that name on the shown tab of the screen's own bar.</summary>
        public static DevComponents.DotNetBar.BubbleButton BarButton(Form screen, string name)
        {
            return screen.Controls.OfType<Amin8BubbleBar>().Single().Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == name);
        }
    

        /// <summary>Clicks the button, closing each message it shows; the messages' texts.</summary>
        public static List<string> ClickClosingMessages(Form screen, string button)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var m in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        texts.Add(System.Convert.ToString(m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(m)));
                        m.Close();
                    }
                };
                timer.Start();
                Find<Button>(screen, button).PerformClick();
            }
            return texts;
        }
    

        /// <summary>Starts the program, clicks the menu item and checks the screen it opens.</summary>
        public static void Opens<T>(Func<frmMainDefualt, ToolStripMenuItem> area, string caption, Action<T> check = null) where T : Form
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                area(main).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<T>().Single();
                Assert.True(screen.Visible);
                if (check != null)
                    check(screen);
            }
            finally
            {
                main.Dispose();
            }
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>Runs the action on the first shown form of type T once the message loop that shows it runs.</summary>
        public static Timer WhenShown<T>(Action<T> action) where T : Form
        {
            return WhenShown(f => f is T, f => action((T)f));
        }

        /// <summary>Answers every message box shown (a question Yes, a message OK) and keeps its text, until disposed.</summary>
        public static Timer AnswerMessages(List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && IsMessageBox(f)).ToList())
                {
                    var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    texts.Add(field == null ? box.Text : Convert.ToString(field.GetValue(box)));
                    var yes = All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        box.DialogResult = DialogResult.OK;
                    if (box.Visible)
                        box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Presses the button of the answer's text on every modal dialog (questions, messages) as it shows, or
        /// closes it where it has none (or no answer is given); each is told to the action.</summary>
        public static Timer CloseDialogs(Action<Form> seen = null, string answer = "OK")
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    seen?.Invoke(form);
                    var ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    if (ok != null)
                        ok.PerformClick();
                    else
                        form.Close();
                }
            };
            timer.Start();
            return timer;
        }
    

        /// <summary>Runs the action, handing the modal window it opens to the fill and then, unless the fill closed it, accepting it
        /// (its OK, or Yes on a question).</summary>
        public static void Accepting(Action<Form> fill, Action action)
        {
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                fill(box);
                if (box.DialogResult == DialogResult.None)
                    (box.AcceptButton as Button ?? box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes")).PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }
    
    }
}
