// Stand-in for the maker's PWLib input dialog: one or more prompts with a text box each, OK and Cancel.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class InputPromptDialog : Form
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
        private Label[] _labels;
        private TextBox[] _boxes;
        private Type[] _types;

        public InputPromptDialog()
            : this(new[] { "" }, new object[] { "" })
        {
        }

        private InputPromptDialog(string[] prompts, object[] defaults)
        {
            Text = "Input";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            MinimizeBox = MaximizeBox = false;
            _labels = prompts.Select(p => new Label { Text = p, AutoSize = true, Anchor = AnchorStyles.Left }).ToArray();
            _boxes = defaults.Select(d => new TextBox { Text = Convert.ToString(d, CultureInfo.InvariantCulture), Width = 160 }).ToArray();
            _types = defaults.Select(d => d?.GetType() ?? typeof(string)).ToArray();
            for (int i = 0; i < prompts.Length; i++) {
                _table.Controls.Add(_labels[i], 0, i);
                _table.Controls.Add(_boxes[i], 1, i);
            }
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Accept();
            var buttons = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            _table.Controls.Add(buttons, 1, prompts.Length);
            Controls.Add(_table);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string PromptText
        {
            get { return _labels[0].Text; }
            set { _labels[0].Text = value; }
        }

        /// <summary>
        ///   OK accepts only a whole number.
        /// </summary>
        public bool ValidateInt
        {
            get { return _types[0] == typeof(int); }
            set { _types[0] = value ? typeof(int) : typeof(string); }
        }

        public int InputInt
        {
            get { return int.Parse(_boxes[0].Text.Trim(), CultureInfo.InvariantCulture); }
            set { _boxes[0].Text = value.ToString(CultureInfo.InvariantCulture); }
        }

        private object[] Values => _boxes.Select((box, i) => Convert.ChangeType(box.Text.Trim(), _types[i], CultureInfo.InvariantCulture)).ToArray();

        private void Accept()
        {
            try {
                var unused = Values;
                DialogResult = DialogResult.OK;
            }
            catch (Exception) {
                MessageBox.Show("Please enter a valid value.", Text);
            }
        }

        /// <summary>
        ///   Asks for one value of type T; valueOnCancel when cancelled.
        /// </summary>
        public static T GetSingleInput<T>(string prompt, T defaultValue, T valueOnCancel)
        {
            using (var dlg = new InputPromptDialog(new[] { prompt }, new object[] { defaultValue })) {
                return dlg.ShowDialog() == DialogResult.OK ? (T)dlg.Values[0] : valueOnCancel;
            }
        }

        /// <summary>
        ///   Asks for several values, each typed like its default; null when cancelled.
        /// </summary>
        public static object[] GetMultipleInputs(string[] prompts, object[] defaults)
        {
            using (var dlg = new InputPromptDialog(prompts, defaults)) {
                return dlg.ShowDialog() == DialogResult.OK ? dlg.Values : null;
            }
        }
    }
}
