using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Miscellaneous
{
    /// <summary>
    /// Shows the messages of a step of an import: the messages of a viewMessage (its Text as the title, one line
    /// a message), or the program's text of a message key.
    /// </summary>
    public class frmShowMessage : Amin8Form
    {
        private readonly ListBox lines = new ListBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes, IntegralHeight = false };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };

        public frmShowMessage(EnSetrr pESetrr) : base(pESetrr)
        {
            Text = "پیغام ها";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 220);
            Controls.Add(lines);
            Controls.Add(buttons);
            Load += (s, e) => Fill();
        }

        /// <summary>The messages to show.</summary>
        public viewMessage ParamviewMessage { get; set; }

        /// <summary>The key of the program's text to show.</summary>
        public string ShowMessageKey { get; set; }

        public EnShowType ShowType { get; set; }

        public MessageBoxButtons ShowButton { get; set; } = MessageBoxButtons.OK;

        private void Fill()
        {
            if (ParamviewMessage != null)
            {
                Text = ParamviewMessage.Text ?? Text;
                foreach (viewMessage m in ParamviewMessage.ListValidation ?? Enumerable.Empty<viewMessage>())
                    lines.Items.Add((m.Index > 0 ? m.Index + ": " : "") + m.Message);
            }
            if (!string.IsNullOrEmpty(ShowMessageKey))
                lines.Items.Add(GlobalRes.GetResourceWordDefault(ShowMessageKey, ShowMessageKey));
            AddButton("تایید", DialogResult.OK);
            if (ShowButton == MessageBoxButtons.OKCancel || ShowButton == MessageBoxButtons.YesNo)
                AddButton("انصراف", DialogResult.Cancel);
        }

        private void AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result };
            buttons.Controls.Add(button);
            if (result == DialogResult.OK)
                AcceptButton = button;
        }
    }
}
