using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Versioning;
using PWLib.Config;
using PWLib.Forms;

using PWLib;

namespace AlraDex
{
    public partial class ZenbeTroToolsMainForm : Form
    {
        private Configuration _config;
        private bool _allowCheckChangedEvents = true;
        private bool _hasLaunchedOneTool = false;

        /// <summary>
        ///   Ctor.
        /// </summary>
        public ZenbeTroToolsMainForm()
        {
            InitializeComponent();
            labelBuildTime.Text += " " + AppVersion.BuildDateTimeString;

            ReadConfig();
        }

        private void ReadConfig()
        {
            _config = new Configuration("AlraDex.cfg");
            _config.Load();

            _allowCheckChangedEvents = false;
            checkBoxAutoLaunchEfaTester.Checked = _config.Get("AutoLaunchEfaTester", false);
            checkBoxAutoLaunchDeltaTTester.Checked = _config.Get("AutoLaunchDeltaTTester", false);
            checkBoxAutoLaunchComTerminal.Checked = _config.Get("AutoLaunchComTerminal", false);
            checkBoxAutoLaunchAmcTester.Checked = _config.Get("AutoLaunchAmcTester", false);
            checkBoxAutoLaunchSerialInterceptor.Checked = _config.Get("AutoLaunchSerialInterceptor", false);
            checkBoxAutoLaunchElmoTester.Checked = _config.Get("AutoLaunchElmoTester", false);
            checkBoxAutoLaunchRenriVia.Checked = _config.Get("AutoLaunchRenriVia", false);
            checkBoxAutoLaunchDataAnalyzer.Checked = _config.Get("AutoLaunchDataAnalyzer", false);
            checkBoxAutoLaunchMaestroTester.Checked = _config.Get("AutoLaunchMaestroTester", false);
            _allowCheckChangedEvents = true;
        }

        private void WriteConfig()
        {
            _config.Set("AutoLaunchEfaTester", checkBoxAutoLaunchEfaTester.Checked);
            _config.Set("AutoLaunchDeltaTTester", checkBoxAutoLaunchDeltaTTester.Checked);
            _config.Set("AutoLaunchComTerminal", checkBoxAutoLaunchComTerminal.Checked);
            _config.Set("AutoLaunchAmcTester", checkBoxAutoLaunchAmcTester.Checked);
            _config.Set("AutoLaunchSerialInterceptor", checkBoxAutoLaunchSerialInterceptor.Checked);
            _config.Set("AutoLaunchElmoTester", checkBoxAutoLaunchElmoTester.Checked);
            _config.Set("AutoLaunchRenriVia", checkBoxAutoLaunchRenriVia.Checked);
            _config.Set("AutoLaunchDataAnalyzer", checkBoxAutoLaunchDataAnalyzer.Checked);
            _config.Set("AutoLaunchMaestroTester", checkBoxAutoLaunchMaestroTester.Checked);
            _config.TrySave();
        }

        private void AutoLaunch()
        {
            if (checkBoxAutoLaunchEfaTester.Checked) {
                buttonStartEfaTester_Click(null, null);
            }

            if (checkBoxAutoLaunchDeltaTTester.Checked) {
                buttonStartDeltaTTester_Click(null, null);
            }

            if (checkBoxAutoLaunchComTerminal.Checked) {
                buttonStartComTerminal_Click(null, null);
            }

            if (checkBoxAutoLaunchAmcTester.Checked) {
                buttonStartAmcTester_Click(null, null);
            }

            if (checkBoxAutoLaunchSerialInterceptor.Checked) {
                buttonStartSerialInterceptor_Click(null, null);
            }

            if (checkBoxAutoLaunchElmoTester.Checked) {
                buttonStartElmoTester_Click(null, null);
            }

            if (checkBoxAutoLaunchRenriVia.Checked) {
                buttonStartRenriVia_Click(null, null);
            }

            if (checkBoxAutoLaunchDataAnalyzer.Checked) {
                buttonStartDataAnalyzer_Click(null, null);
            }

            if (checkBoxAutoLaunchMaestroTester.Checked) {
                buttonStartMaestroTester_Click(null, null);
            }
        }

        private void RunTool(string name)
        {
            bool createNewWindow = _hasLaunchedOneTool && checkBoxNewProcess.Checked;
            _hasLaunchedOneTool = true;
            Program.RunProg(name, createNewWindow);
        }


#region GUI stuff ............................................................ GUI stuff ....
        private void ZenbeTroToolsMainForm_Shown(object sender, EventArgs e)
        {
            AutoLaunch();
        }

        private void buttonStartDeltaTTester_Click(object sender, EventArgs e)
        {
            RunTool("deltat");
        }

        private void buttonStartComTerminal_Click(object sender, EventArgs e)
        {
            RunTool("comterminal");
        }

        private void buttonStartEfaTester_Click(object sender, EventArgs e)
        {
            RunTool("efatester");
        }


        private void buttonShowLogWindow_Click(object sender, EventArgs e)
        {
            LogUtil.UseAccurateLocalTime();
            var form = new NLogForm();
            form.Show();
        }

        private void buttonEnableLogging_Click(object sender, EventArgs e)
        {
            LogUtil.UseAccurateLocalTime();
            string logFilePath = LogUtil.LogEverythingToFile("AlraDex.log");
            MessageBox.Show("Logging everything to " + logFilePath);
            ProcessUtils.ShowExplorerWindowAndSelect(logFilePath);
        }


        private void buttonStartSerialLineListener_Click(object sender, EventArgs e)
        {
            RunTool("seriallinelistener");
        }

        private void buttonStartCompax3Tester_Click(object sender, EventArgs e)
        {
            RunTool("compax3tester");
        }

        private void buttonStartAmcTester_Click(object sender, EventArgs e)
        {
            RunTool("amctester");
        }

        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (!_allowCheckChangedEvents) { return; }
            WriteConfig();
        }

        private void buttonStartSerialInterceptor_Click(object sender, EventArgs e)
        {
            RunTool("serialinterceptor");
        }

        private void buttonStartElmoTester_Click(object sender, EventArgs e)
        {
            RunTool("elmotester");
        }

        private void buttonStartCommPinger_Click(object sender, EventArgs e)
        {
            RunTool("commpinger");
        }

        private void buttonStartDataAnalyzer_Click(object sender, EventArgs e)
        {
            RunTool("dataanalyzer");
        }

        private void buttonStartClockTester_Click(object sender, EventArgs e)
        {
            RunTool("clocktester");
        }

        private void buttonStartMaestroTester_Click(object sender, EventArgs e)
        {
            RunTool("maestrotester");
        }

        private void buttonStartRenriVia_Click(object sender, EventArgs e)
        {
            RunTool("renrivia");
        }

        private void buttonStartDataBlasterClient_Click(object sender, EventArgs e)
        {
            RunTool("datablasterclient");
        }

        private void buttonStartCodeRunner_Click(object sender, EventArgs e)
        {
            RunTool("coderunner");
        }

        private void labelBuildTime_Click(object sender, EventArgs e)
        {
            // Figure out with which .NET version we have been built.
            var attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(TargetFrameworkAttribute), false);
            var attr = attrs.SingleOrDefault() as TargetFrameworkAttribute;

            var lines = new[] {
                "OS Version:" + Environment.OSVersion,
                "Running framework version:" + DotNetVersions.GetRunningFrameworkVersion(),
                "Framework location:",
                DotNetVersions.GetRuntimeLocation(),
                "Target framework:" + attr?.FrameworkName,
                "",
                "Installed .NET versions:",
                DotNetVersions.GetInstalledVersions(),
            };

            string s = StringUtil.Multiline(lines);
            MessageBox.Show(s, ".NET versions");
        }
#endregion
    }
}
