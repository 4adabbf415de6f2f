/*
 * Edits a colour theme in which each colour is held as the BackColor of a named button on a tab
 * page. ColorButtons finds those buttons, and every save and load goes through it. CreateTheme
 * writes one "name=ARGB" line per button. LoadTheme reads such lines back by button name. On load
 * the form takes the colours of the kept theme; OK writes them to the theme file, while the save
 * and load buttons use any file the user chooses.
 */
namespace Elsanex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls;
    using Elsanex;

    public partial class FrmCreateTheme : Amin8Form
    {
        public FrmCreateTheme()
        {
            InitializeComponent();
        }

        /// <summary>A colour's button beside its caption on the tab page; a click picks the colour.</summary>
        private UCButton AddColorButton(TabPage page, UCLabel label, string name)
        {
            // Each page gets one flow panel; later calls reuse it as Controls[0].
            if (page.Controls.Count == 0)
                page.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true });
            var button = new UCButton { Name = name, Width = 60 };
            // The first three characters of the name are dropped for the caption, e.g. "btnHeader"
            // gives "Header"; a name shorter than three characters throws.
            label.Name = "lab" + name.Substring(3);
            label.Text = name.Substring(3);
            label.Width = 200;
            button.Click += new EventHandler(this.Color_Click);
            // The label goes in first so each caption sits just before its button in the flow.
            page.Controls[0].Controls.Add(label);
            page.Controls[0].Controls.Add(button);
            return button;
        }

        /// <summary>The colour buttons of every tab page.</summary>
        private System.Collections.Generic.IEnumerable<UCButton> ColorButtons()
        {
            // Only two levels are searched: the page's own controls and their direct children, so
            // a button placed directly on a page is not found.
            foreach (TabPage page in tabControl1.TabPages)
                foreach (Control panel in page.Controls)
                    foreach (Control c in panel.Controls)
                        if (c is UCButton)
                            yield return (UCButton)c;
        }

        private void DefineKey()
        {
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) { e.Handled = true; DoEscape(); }
            };
        }

        private void DoEscape()
        {
            Close();
        }

        private void SetColor(TextBox sender, Color DefaultColor)
        {
        }

        private void SetColor(UCButton sender, Color DefaultColor)
        {
            sender.BackColor = DefaultColor;
        }

        /// <summary>Writes each colour as a line "name=ARGB" into the theme file.</summary>
        private void CreateTheme(string FileName)
        {
            var lines = new System.Collections.Generic.List<string>();
            foreach (UCButton button in ColorButtons())
                lines.Add(button.Name + "=" + button.BackColor.ToArgb());
            // Any existing file of that name is overwritten.
            System.IO.File.WriteAllLines(FileName, lines.ToArray());
        }

        /// <summary>Reads the colours of a theme file back onto their buttons.</summary>
        private void LoadTheme(string FileName)
        {
            var buttons = new System.Collections.Generic.Dictionary<string, UCButton>();
            foreach (UCButton button in ColorButtons())
                buttons[button.Name] = button;
            foreach (string line in System.IO.File.ReadAllLines(FileName))
            {
                string[] parts = line.Split('=');
                int argb;
                // Lines without exactly one '=', with an unknown name or with a non-integer value
                // are skipped, and buttons missing from the file keep their colour; when a name
                // repeats, the later line wins.
                if (parts.Length == 2 && buttons.ContainsKey(parts[0]) && int.TryParse(parts[1], out argb))
                    SetColor(buttons[parts[0]], Color.FromArgb(argb));
            }
        }

        /// <summary>The colours become the program's kept theme, which the screens read.</summary>
        private void SaveData()
        {
            CreateTheme(Utilities.GlobalFields.ThemeFile);
        }

        /// <summary>The colours of the kept theme, the group panels' as the screens read it.</summary>
        private void LoadData()
        {
            foreach (UCButton button in ColorButtons())
                SetColor(button, Utilities.GlobalFields.ThemeColor(button.Name, button.BackColor));
            // The group panel colour is routed to the TextBox overload with style 0.
            SetColor(txtGroupBackColor, Utilities.GlobalFields.GroupBackColorStyle(0));
        }

        private void txtColorSet(object sender, KeyEventArgs e)
        {
        }

        private void txtColorSet(object sender, MouseEventArgs e)
        {
        }

        private void Color_Click(object sender, EventArgs e)
        {
            var button = (UCButton)sender;
            // The dialog opens on the button's present colour; cancelling leaves it unchanged.
            colorDialog1.Color = button.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                SetColor(button, colorDialog1.Color);
        }

        private void FrmCreateTheme_Load(object sender, EventArgs e)
        {
            DefineKey();
            LoadData();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The file is written before OK is set, so the caller sees OK only after the save.
            SaveData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoEscape();
        }

        private void btnSaveTheme_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                CreateTheme(saveFileDialog1.FileName);
        }

        private void btnLoadTheme_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                LoadTheme(openFileDialog1.FileName);
        }
    }
}
