/*
 * Checks the tool launcher's main window. Its auto-launch checkbox must be saved to AlraDex.cfg in
 * the home directory and loaded again by the next window. Its log window and log file must receive
 * NLog output, and its build-time label must report the framework versions. Each test creates its
 * own form and disposes it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NLog;
using PWLib;
using PWLib.Forms;
using Xunit;

namespace AlraDex.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void AutoLaunchSettingSurvivesANewFormAndStartsTheToolWhenShown()
        {
            using (var form = new ZenbeTroToolsMainForm()) {
                // The setting is expected in AlraDex.cfg once this first form is gone, and a new
                // form must load it back.
                Ui.Get<CheckBox>(form, "checkBoxAutoLaunchAmcTester").Checked = true;
            }
            Assert.Contains("AutoLaunchAmcTester=True", File.ReadAllLines(Path.Combine(Paths.ZenbeTroHomeDir, "AlraDex.cfg")));

            using (var form = new ZenbeTroToolsMainForm()) {
                Assert.True(Ui.Get<CheckBox>(form, "checkBoxAutoLaunchAmcTester").Checked);
                // Showing a form with the box checked starts the tool. Pump gives the shown
                // handlers time to run, and in this build the launch ends in a message box.
                string shown = Ui.AnswerMessageBoxes(() => { form.Show(); Ui.Pump(300); });
                Assert.Contains("amctester is not part of this build", shown);
                // Unchecked again so the saved setting does not make later windows auto-launch.
                Ui.Get<CheckBox>(form, "checkBoxAutoLaunchAmcTester").Checked = false;
            }
        }

        [Fact]
        public void LogWindowShowsWhatIsLoggedFromThenOn()
        {
            using (var form = new ZenbeTroToolsMainForm()) {
                Ui.Call(form, "buttonShowLogWindow_Click");
                // Last picks the window this click just opened, since OpenForms may also hold
                // others.
                var logForm = Application.OpenForms.OfType<NLogForm>().Last();
                LogManager.GetLogger("Test").Info("seen in the window");
                // Pumping lets the window take in the logged line before its text box is read.
                Ui.Pump(200);
                Assert.Contains("seen in the window", logForm.Controls.OfType<TextBox>().Single().Text);
                logForm.Close();
            }
        }

        [Fact]
        public void EnableLoggingWritesEverythingToTheLogFileAndSaysWhere()
        {
            using (var form = new ZenbeTroToolsMainForm()) {
                string shown = Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonEnableLogging_Click"));
                string path = Path.Combine(Paths.ZenbeTroHomeDir, "AlraDex.log");
                Assert.Contains("Logging everything to " + path, shown);
                LogManager.GetLogger("Test").Warn("reaches the file");
                // Flushing and then disposing the file target puts the warning on disk before the
                // file is read.
                LogManager.Flush();
                LogManager.Configuration.FindTargetByName("AlraDex.log").Dispose();
                Assert.Contains("reaches the file", File.ReadAllText(path));
            }
        }

        [Fact]
        public void BuildTimeLabelShowsTheDotNetVersions()
        {
            using (var form = new ZenbeTroToolsMainForm()) {
                string shown = Ui.AnswerMessageBoxes(() => Ui.Call(form, "labelBuildTime_Click"));
                Assert.Contains("Running framework version:4.0", shown);
                Assert.Contains("Target framework:.NETFramework,Version=v4.8", shown);
            }
        }
    }
}
