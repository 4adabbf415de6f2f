using System.Windows.Forms;

namespace Elsanex
{
    public partial class Amin8LevelAfloat
    {
        /// <summary>The titles of the three levels.</summary>
        public UserControls.UCLabel lbl_levelAfloat1 { get { return labLevel1; } }
        public UserControls.UCLabel lbl_levelAfloat2 { get { return labLevel2; } }
        public UserControls.UCLabel lbl_levelAfloat3 { get { return labLevel3; } }

        ComboBox comboLevel1, comboLevel2, comboLevel3;

        /// <summary>
        /// The chosen item of each level as a combo box: its text is the item's title, its Tag the item's code
        /// ("0" for none). Each stands in its level's row of the control's panel, after the level's caption.
        /// </summary>
        public ComboBox cBox_levelAfloat1 { get { return comboLevel1 ?? (comboLevel1 = LevelCombo(1)); } }
        public ComboBox cBox_levelAfloat2 { get { return comboLevel2 ?? (comboLevel2 = LevelCombo(2)); } }
        public ComboBox cBox_levelAfloat3 { get { return comboLevel3 ?? (comboLevel3 = LevelCombo(3)); } }

        ComboBox LevelCombo(int row)
        {
            var combo = new ComboBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes, Tag = "0" };
            tLPanelLevelAfloat.Controls.Add(combo, 1, row);
            return combo;
        }

        /// <summary>The codes chosen in the three combo boxes; null while none is chosen.</summary>
        public NIC SelectedNIC
        {
            get
            {
                var nic = new NIC { CodeNIC1 = Code(comboLevel1), CodeNIC2 = Code(comboLevel2), CodeNIC3 = Code(comboLevel3) };
                return nic.CodeNIC1 == 0 && nic.CodeNIC2 == 0 && nic.CodeNIC3 == 0 ? null : nic;
            }
        }

        static long Code(ComboBox combo)
        {
            long code;
            return combo != null && long.TryParse(combo.Tag + "", out code) ? code : 0;
        }

        public class NIC
        {
            public long CodeNIC1 { get; set; }
            public long CodeNIC2 { get; set; }
            public long CodeNIC3 { get; set; }
        }

        /// <summary>A key pressed on the form that holds the control, handled as the control's own.</summary>
        public void ucKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }
    }
}
