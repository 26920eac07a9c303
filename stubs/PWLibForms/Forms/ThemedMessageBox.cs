// Stand-in for the maker's PWLibForms message box: a message and buttons that the caller adds, each with its result.
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Forms
{
    public class ThemedMessageBox : Form
    {
        private readonly Label _message = new Label { AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(12) };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom };

        /// <param name="showWarningIcon">Shows the warning icon beside the message.</param>
        public ThemedMessageBox(bool showWarningIcon)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var body = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            if (showWarningIcon) {
                body.Controls.Add(new PictureBox { Image = SystemIcons.Warning.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(12) });
            }
            body.Controls.Add(_message);
            Controls.Add(body);
            Controls.Add(_buttons);
        }

        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }

        public void AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result, AutoSize = true };
            _buttons.Controls.Add(button);
            AcceptButton = AcceptButton ?? button;
        }

        public void AddCancelButton(string text, DialogResult result)
        {
            AddButton(text, result);
            CancelButton = (IButtonControl)_buttons.Controls[_buttons.Controls.Count - 1];
        }
    }
}
