// Stand-in for the maker's system tester: runs a text script of drive commands line by line against the session,
// logging each reply and stopping at the first error ('#' starts a comment).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace PWLibForms.SystemTester
{
    public enum TestAxisId
    {
        Azimuth,
        Altitude,
    }

    public class SystemTesterForm : SingleInstanceForm
    {
        public static readonly string DefaultRootScriptDir = Path.Combine(Paths.ZenbeTroHomeDir, "Scripts");
        public static readonly string DefaultLMountScriptDir = Path.Combine(DefaultRootScriptDir, "LMount");

        private readonly ElmoCommSession _elmo;
        private readonly ComboBox _axis = new ComboBox { Location = new Point(44, 8), Size = new Size(100, 21), DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _script = new TextBox { Location = new Point(150, 8), Size = new Size(300, 20) };
        private readonly Button _browse = new Button { Location = new Point(456, 6), Size = new Size(75, 23), Text = "Browse..." };
        private readonly Button _run = new Button { Location = new Point(537, 6), Size = new Size(75, 23), Text = "Run" };
        private readonly TextBox _log = new TextBox
        {
            Location = new Point(8, 36), Size = new Size(604, 320), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both,
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        };

        public SystemTesterForm(ElmoCommSession elmo)
        {
            _elmo = elmo;
            Text = "System tester";
            ClientSize = new Size(620, 364);
            Controls.AddRange(new Control[] { new Label { Text = "Axis:", Location = new Point(8, 11), AutoSize = true }, _axis, _script, _browse, _run, _log });
            _browse.Click += (s, e) => Browse();
            _run.Click += (s, e) => RunScript();
        }

        public string DefaultFileDialogDir { get; set; } = DefaultRootScriptDir;

        public void SetAvailableAxes(params TestAxisId[] axes)
        {
            _axis.Items.Clear();
            _axis.Items.AddRange(axes.Cast<object>().ToArray());
            if (axes.Length > 0) { _axis.SelectedIndex = 0; }
        }

        private void Browse()
        {
            using (var dlg = new OpenFileDialog { InitialDirectory = DefaultFileDialogDir, Filter = "Scripts (*.txt)|*.txt|All files|*.*" }) {
                if (dlg.ShowDialog() == DialogResult.OK) { _script.Text = dlg.FileName; }
            }
        }

        private void Log(string line)
        {
            _log.AppendText(line + Environment.NewLine);
        }

        private void RunScript()
        {
            string[] lines;
            try {
                lines = File.ReadAllLines(_script.Text.Trim());
            }
            catch (Exception ex) {
                Log("Cannot read the script: " + ex.Message);
                return;
            }
            Log($"Running {Path.GetFileName(_script.Text.Trim())} on {_axis.SelectedItem}");
            for (int i = 0; i < lines.Length; i++) {
                string command = lines[i].Split('#')[0].Trim();
                if (command.Length == 0) { continue; }
                try {
                    Log($"{command} -> {_elmo.GetString(command)}");
                }
                catch (Exception ex) {
                    Log($"{command} -> {ex.Message}");
                    Log($"Stopped at line {i + 1}");
                    return;
                }
            }
            Log("Script done");
        }
    }
}
