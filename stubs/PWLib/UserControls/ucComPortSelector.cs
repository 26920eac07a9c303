// Stand-in for the maker's PWLib serial port selector: a label, an editable list of the ports (a typed name is taken) and a refresh button.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucComPortSelector : UserControl
    {
        private readonly Label _label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 0, 2, 0) };
        private readonly ComboBox _combo = new ComboBox { Width = 62, DropDownStyle = ComboBoxStyle.DropDown, Margin = Padding.Empty };
        private readonly Button _refresh = new Button { Text = "...", Size = new Size(20, 21), Margin = Padding.Empty };

        public ucComPortSelector()
        {
            var flow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, Dock = DockStyle.Fill };
            flow.Controls.AddRange(new Control[] { _label, _combo, _refresh });
            Controls.Add(flow);
            _refresh.Click += (s, e) => RefreshPorts();
            _combo.TextChanged += (s, e) => SelectedPortChanged?.Invoke(this, EventArgs.Empty);
            RefreshPorts();
        }

        public event EventHandler SelectedPortChanged;

        public string LeftLabel
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public string SelectedPort
        {
            get { return _combo.Text.Trim(); }
            set { _combo.Text = value; }
        }

        public Color ButtonBackColor
        {
            get { return _refresh.BackColor; }
            set { _refresh.BackColor = value; }
        }

        public FlatStyle ButtonFlatStyle
        {
            get { return _refresh.FlatStyle; }
            set { _refresh.FlatStyle = value; }
        }

        private void RefreshPorts()
        {
            string text = _combo.Text;
            _combo.Items.Clear();
            _combo.Items.AddRange(SerialPort.GetPortNames());
            _combo.Text = text;
        }
    }
}
