/*
 * Serves as the control panel for an auto-tuning run. The owner subscribes to StartClicked, then
 * reads the option properties and NumIterationsToRun, writes Progress, and polls StopRequested
 * while the run goes on. Both start buttons clear StopRequested and raise the same event,
 * differing only in OnlyAcceptImprovements. Stop only sets a flag, so stopping depends on the
 * owner checking it.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;

namespace AlraDex.ElmoTester
{
    public partial class AutoTuningSettingsForm : SingleInstanceForm
    {
        public AutoTuningSettingsForm()
        {
            InitializeComponent();
        }

        public bool                 StopRequested { get; private set; }
        /// <summary>
        /// Writes straight to the label, so callers must set it on the UI thread, as with any
        /// WinForms control.
        /// </summary>
        public string               Progress
        {
            get { return labelProgress.Text; }
            set { labelProgress.Text = value; }
        }
        /// <summary>
        /// The getter truncates the decimal to int. The setter throws ArgumentOutOfRangeException
        /// outside 0 to 999999999, the range NumericUpDown enforces with these designer settings.
        /// </summary>
        public int                  NumIterationsToRun
        {
            get { return (int)numericIterations.Value; }
            set { numericIterations.Value = value; }
        }
        public bool                 OnlyAcceptImprovements { get; private set; }
        public bool                 OptimizePositionGain
        {
            get { return checkBoxOptimizePositionGain.Checked; }
        }
        public bool                 UseSelectedFilters
        {
            get { return checkBoxUseSelectedFilters.Checked; }
        }
        public bool                 IncreasePhaseMarginBeforeSolving
        {
            get { return checkBoxIncreasePhaseMargin.Checked; }
        }
        public bool                 OptimizeIntegral
        {
            get { return checkBoxOptimizeIntegral.Checked; }
        }
        public bool                 OptimizePositionFiltersOnly
        {
            get { return checkBoxOptimizePositionFiltersOnly.Checked; }
        }
        public bool                 UseSameRandomNumberGeneratorSeed
        {
            get { return checkBoxUseSameRandomNumberGeneratorSeed.Checked; }
        }
        public bool                 OptimizeLowFreqSensitivity
        {
            get { return checkBoxOptimizeLowFreqSensitivity.Checked; }
        }
        public event Action         StartClicked;

        /// <summary>
        /// Flags are reset before the event is raised so the handler sees a fresh run that accepts
        /// any result. With no subscriber, the click only resets them.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            StopRequested = false;
            OnlyAcceptImprovements = false;
            if (StartClicked != null)
                StartClicked();
        }

        /// <summary>
        /// Same as Start except OnlyAcceptImprovements is true, which is the only way the two runs
        /// differ to the owner.
        /// </summary>
        private void buttonFindBetterSolution_Click(object sender, EventArgs e)
        {
            StopRequested = false;
            OnlyAcceptImprovements = true;
            if (StartClicked != null)
                StartClicked();
        }

        /// <summary>
        /// Nothing is interrupted here; the running loop must notice the flag itself.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopRequested = true;
        }
    }
}
