// Stand-in for the maker's PWLibForms PWBus controller panel: the controller's firmware version and a raw command (hex bytes: the command, then its payload) with its reply.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PWLib.Hardware.Efa;

namespace PWLibForms.Controls
{
    public class ucPWBusBaseControllerInterface : UserControl
    {
        private readonly Label _version = new Label { AutoSize = true, Location = new Point(3, 8), Text = "Firmware: (not connected)" };
        private readonly Button _readVersion = new Button { Location = new Point(300, 3), Size = new Size(110, 23), Text = "Read version" };
        private readonly TextBox _command = new TextBox { Location = new Point(3, 34), Size = new Size(291, 20) };
        private readonly Button _send = new Button { Location = new Point(300, 32), Size = new Size(110, 23), Text = "Send raw (hex)" };
        private readonly TextBox _log = new TextBox
        {
            Location = new Point(3, 62), Size = new Size(407, 300), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        };
        private PWBusBaseController _controller;

        public ucPWBusBaseControllerInterface()
        {
            Controls.AddRange(new Control[] { _version, _readVersion, _command, _send, _log });
            _readVersion.Click += (s, e) => ShowVersion();
            _send.Click += (s, e) => SendRaw();
        }

        public PWBusBaseController Controller
        {
            get { return _controller; }
            set
            {
                _controller = value;
                ShowVersion();
            }
        }

        private void ShowVersion()
        {
            if (_controller == null) {
                _version.Text = "Firmware: (not connected)";
                return;
            }
            try {
                _version.Text = "Firmware: " + _controller.GetFirmwareVersion();
            }
            catch (Exception ex) {
                _version.Text = "Firmware: " + ex.Message;
            }
        }

        private void SendRaw()
        {
            try {
                var bytes = _command.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray();
                if (bytes.Length == 0 || _controller == null) { return; }
                var reply = _controller.SendRawCommand(bytes[0], bytes.Skip(1).ToArray());
                _log.AppendText($"> {_command.Text.Trim()}{Environment.NewLine}< {BitConverter.ToString(reply).Replace('-', ' ')}  \"{new string(reply.Select(b => b >= 32 && b < 127 ? (char)b : '.').ToArray())}\"{Environment.NewLine}");
            }
            catch (Exception ex) {
                _log.AppendText("Error: " + ex.Message + Environment.NewLine);
            }
        }
    }
}
