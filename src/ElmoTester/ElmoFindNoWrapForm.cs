/*
 * Jogs the axis at a signed speed typed in degrees per second and logs the angle in degrees each
 * time a sensor flag changes. A 100 ms timer compares the sensor flags pushed into CwSensor and
 * CcwSensor with their values at the previous tick. Start reads the counts per revolution from the
 * drive and keeps them in _countsPerRev. Until Start has read a nonzero value, the timer only
 * refreshes the sensor label, so changes are logged only after a jog has been started.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Jogs slowly and logs the angles at which the CW and CCW sensors change.
    /// </summary>
    public partial class ElmoFindNoWrapForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;
        /// <summary>
        /// These are null until the first tick that passes the connection check, so that tick only
        /// records a starting state and logs nothing.
        /// </summary>
        private bool? _lastCw, _lastCcw;
        private int _countsPerRev;

        public ElmoFindNoWrapForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        /// <summary>
        /// Set by the tester's refresh from the drive's inputs.
        /// </summary>
        public bool CcwSensor { get; set; }
        public bool CwSensor { get; set; }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                _countsPerRev = _elmo.GetInt("CA[18]");
                _elmo.ClearRequests();
                // Degrees per second become counts per second: 1 degs/s at 360000 counts per
                // revolution gives 1 / 360 * 360000 = 1000, and a negative speed gives a negative
                // count.
                _elmo.AddSetValueRequest("JV", MathUtil.RoundInt(numericSpeedDegsPerSec.DoubleValue / 360.0 * _countsPerRev));
                _elmo.AddCommandRequest("BG");
                _elmo.SendReceiveThrow();
                textBoxLog.AppendText("Jogging..." + Environment.NewLine);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("ST");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            labelSensors.Text = $"CW: {CwSensor}  CCW: {CcwSensor}";
            if (_countsPerRev == 0 || !_elmo.IsConnected)
            {
                return;
            }
            if ((_lastCw.HasValue && _lastCw != CwSensor) || (_lastCcw.HasValue && _lastCcw != CcwSensor))
            {
                try
                {
                    double degs = _elmo.GetDouble("PX") / _countsPerRev * 360;
                    // When both sensors change in the same tick, only the CW change is reported.
                    string sensor = _lastCw != CwSensor ? "CW" : "CCW";
                    bool high = _lastCw != CwSensor ? CwSensor : CcwSensor;
                    textBoxLog.AppendText($"{sensor} sensor went {(high ? "high" : "low")} at {degs:0.000} degs{Environment.NewLine}");
                }
                catch (Exception ex)
                {
                    textBoxLog.AppendText(ex.Message + Environment.NewLine);
                }
            }
            // The previous values are updated only on ticks that got past the early return.
            _lastCw = CwSensor;
            _lastCcw = CcwSensor;
        }
    }
}
