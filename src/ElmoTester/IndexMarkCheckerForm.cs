using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Lists each index capture with its distance from the previous one, in counts and degrees.
    /// </summary>
    public partial class IndexMarkCheckerForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;
        private bool _wasActive;
        private int _armedValue;
        private int? _lastCapture;

        public IndexMarkCheckerForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        /// <summary>
        /// A capture is new when the capture stops being active and HM[7] changed from its value
        /// while armed (a capture cleared without crossing the index leaves it as it was).
        /// </summary>
        public void UpdateStatus(bool captureActive, int captureValue)
        {
            bool captured = _wasActive && !captureActive && captureValue != _armedValue;
            _wasActive = captureActive;
            if (captureActive)
            {
                _armedValue = captureValue;
            }
            if (!captured)
            {
                return;
            }
            // Read at each capture, so a later connection to another drive uses that drive's value.
            int countsPerRev = _elmo.GetInt("CA[18]");
            string line = "Capture at " + captureValue;
            if (_lastCapture.HasValue)
            {
                int difference = captureValue - _lastCapture.Value;
                line += string.Format(", {0} counts ({1:0.0000} degs) from the previous", difference, 360.0 * difference / countsPerRev);
            }
            _lastCapture = captureValue;
            textBoxCaptures.AppendText(line + Environment.NewLine);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxCaptures.Clear();
            _lastCapture = null;
        }
    }
}
