using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>The stock selector of the report parameter screens: which stock to show (all, negative, positive, zero).</summary>
    public class UCMojodi : UserControl
    {
        public UCMojodi()
        {
            ComboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, RightToLeft = RightToLeft.Yes };
            ComboBox.Items.AddRange(new object[] { "همه موجودی ها", "موجودی منفی", "موجودی مثبت", "موجودی صفر" });
            ComboBox.SelectedIndex = 0;
            var label = new UserControls.UCLabel { Text = "موجودی", Dock = DockStyle.Right, Width = 60 };
            Controls.Add(ComboBox);
            Controls.Add(label);
            Height = 26;
        }

        public ComboBox ComboBox { get; private set; }

        /// <summary>The chosen entry (the condition of clsMojodi).</summary>
        public int Mojodi1
        {
            get { return ComboBox.SelectedIndex; }
            set { ComboBox.SelectedIndex = value; }
        }

        /// <summary>A stock selection with the chosen condition.</summary>
        public clsMojodi GetobjMojodi()
        {
            return new clsMojodi { Condition = Mojodi1 };
        }
    }
}
