using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace AlraDex
{
    /// <summary>
    ///   Starts the launcher, or the tool named on the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        ///   The tools that this build holds, by the name that the launcher uses.
        /// </summary>
        private static readonly Dictionary<string, Func<Form>> _tools = new Dictionary<string, Func<Form>>
        {
            ["dataanalyzer"] = () => new PWLibForms.DataAnalyzer.DataAnalysisForm(),
            ["elmotester"] = () => new ElmoTester.ElmoTesterForm(),
            ["renrivia"] = () => new RenriVia.RenriViaForm(),
            ["maestrotester"] = () => new MaestroTester.MaestroTesterForm(),
        };

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length == 0) {
                Application.Run(new ZenbeTroToolsMainForm());
                return;
            }

            Func<Form> createForm = FindTool(args[0]);
            if (createForm != null) {
                Application.Run(createForm());
            }
        }

        /// <summary>
        ///   Opens the tool's form in this process, or starts this program again with the tool's name.
        /// </summary>
        public static void RunProg(string name, bool createNewWindow)
        {
            Func<Form> createForm = FindTool(name);
            if (createForm == null) {
                return;
            }

            if (createNewWindow) {
                Process.Start(new ProcessStartInfo(Assembly.GetExecutingAssembly().Location, name) { UseShellExecute = false });
            }
            else {
                createForm().Show();
            }
        }

        private static Func<Form> FindTool(string name)
        {
            Func<Form> createForm;
            if (!_tools.TryGetValue(name.ToLowerInvariant(), out createForm)) {
                MessageBox.Show(name + " is not part of this build.", "AlraDex");
            }
            return createForm;
        }
    }
}
