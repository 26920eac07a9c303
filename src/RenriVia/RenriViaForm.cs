/*
 * Lets the user pick a serial or Ethernet link to a PWBus axis, connect and disconnect it, and
 * watch live readings. Every edit of the link controls saves the settings at once, and the
 * constructor's `_loading` flag keeps its own control setup from saving. Once connected, each
 * timer tick (100 ms, set in the designer) reads four axis values into a `DataSample`, scales
 * counts to degrees with the counts-per-rev box, and shows them. It also passes the raw position
 * to the encoder compare window when that window is open. A failed read disconnects the axis, so
 * later ticks stop polling until Connect is pressed again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PWLib.Hardware.Efa;

namespace AlraDex.RenriVia
{
    /// <summary>
    /// Reads a PWBus axis over serial or Ethernet and shows each sample; the Elmo encoder compare
    /// window gets each sample's position.
    /// </summary>
    public partial class RenriViaForm : Form
    {
        private readonly RenriViaSettings _settings = new RenriViaSettings();
        private readonly PWBusAxisClient _axis = new PWBusAxisClient();
        private ElmoEncoderCompareForm _compareForm;
        /// <summary>
        /// Set while the constructor copies stored settings into the controls. Each assignment
        /// there raises a change event, and without this flag `settings_Changed` would save a
        /// half-loaded set; for example, the IP text's event fires before the stored TCP port has
        /// been put in its box.
        /// </summary>
        private bool _loading;

        public RenriViaForm()
        {
            InitializeComponent();
            _settings.Load();
            _loading = true;
            comPortSelector.SelectedPort = _settings.ComPort.Value;
            textBoxIpAddress.Text = _settings.IpAddress.Value;
            numericTcpPort.Value = _settings.TcpPort.Value;
            radioButtonSerial.Checked = _settings.ConnectionMethod.Value == ConnectionMethodType.Serial;
            // The Ethernet button is set as the inverse of Serial, so any stored method other than
            // Serial selects Ethernet.
            radioButtonEthernet.Checked = !radioButtonSerial.Checked;
            _loading = false;
            EnableDisableControls();
        }

        private void settings_Changed(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }
            // All four settings are read back from the controls and saved on every change, not
            // only the one that changed.
            _settings.ComPort.Value = comPortSelector.SelectedPort;
            _settings.IpAddress.Value = textBoxIpAddress.Text.Trim();
            _settings.TcpPort.Value = (int)numericTcpPort.Value;
            _settings.ConnectionMethod.Value = radioButtonEthernet.Checked ? ConnectionMethodType.Ethernet : ConnectionMethodType.Serial;
            _settings.Save();
        }

        private void EnableDisableControls()
        {
            buttonConnect.Enabled = !_axis.IsConnected;
            buttonDisconnect.Enabled = _axis.IsConnected;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (radioButtonEthernet.Checked)
                {
                    _axis.ConnectTcp(textBoxIpAddress.Text.Trim(), (int)numericTcpPort.Value);
                }
                else
                {
                    _axis.ConnectSerial(comPortSelector.SelectedPort);
                }
                // Reading the firmware version is the first exchange with the axis. If it throws,
                // the catch disconnects, so a link that opens but does not answer is not left
                // connected.
                textBoxSample.Text = "Connected: " + _axis.GetFirmwareVersion();
            }
            catch (Exception ex)
            {
                _axis.Disconnect();
                PWLib.GuiUtil.ErrorDialog(ex);
            }
            // Runs after success and failure alike, so the buttons always match
            // `_axis.IsConnected`.
            EnableDisableControls();
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            _axis.Disconnect();
            EnableDisableControls();
        }

        private void buttonEncoderCompare_Click(object sender, EventArgs e)
        {
            // The compare window is created once and then only shown again, so it keeps its state
            // between openings.
            if (_compareForm == null)
            {
                _compareForm = new ElmoEncoderCompareForm();
            }
            _compareForm.Show();
        }

        /// <summary>
        /// Reads one sample; a failed read disconnects with its message.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!_axis.IsConnected)
            {
                return;
            }
            var sample = new DataSample(DateTime.Now);
            try
            {
                // One `GetValue` call per value; any failure drops the whole sample rather than
                // showing part of it.
                foreach (PWBusAxisValue value in new[] { PWBusAxisValue.Position, PWBusAxisValue.PositionError, PWBusAxisValue.Velocity, PWBusAxisValue.StatusWord })
                {
                    sample.SetValue(value, _axis.GetValue(value));
                }
            }
            catch (Exception ex)
            {
                // After this, `IsConnected` is false, so the early return above skips polling on
                // later ticks.
                _axis.Disconnect();
                EnableDisableControls();
                textBoxSample.Text = "Disconnected: " + ex.Message;
                return;
            }
            sample.ResponseReceivedTime = DateTime.Now;
            // Covers all four reads, from the sample's `RequestSentTime` to after the last reply.
            sample.RoundTripMsec = (sample.ResponseReceivedTime - sample.RequestSentTime).TotalMilliseconds;
            // With the default 3637248 counts per rev, a position of 909312 counts (a quarter of
            // that) gives 90 degrees. The box's minimum of 1 keeps the divisor above zero.
            double degsPerCount = 360.0 / numericCountsPerRev.DoubleValue;
            sample.ScaledPosition = sample.GetValue(PWBusAxisValue.Position) * degsPerCount;
            sample.ScaledPositionError = sample.GetValue(PWBusAxisValue.PositionError) * degsPerCount;
            sample.ScaledVelocity = sample.GetValue(PWBusAxisValue.Velocity) * degsPerCount;
            sample.Units = "degs";
            ShowSample(sample);
            if (_compareForm != null && _compareForm.Visible)
            {
                // The compare window gets raw counts, not degrees.
                _compareForm.UpdatePWBusPosition((int)sample.GetValue(PWBusAxisValue.Position));
            }
        }

        private void ShowSample(DataSample sample)
        {
            var text = new StringBuilder();
            text.AppendLine(string.Format("Position: {0} counts ({1:0.00000} {2})", sample.GetValue(PWBusAxisValue.Position), sample.ScaledPosition, sample.Units));
            text.AppendLine(string.Format("Position error: {0} counts ({1:0.00000} {2})", sample.GetValue(PWBusAxisValue.PositionError), sample.ScaledPositionError, sample.Units));
            text.AppendLine(string.Format("Velocity: {0} counts/s ({1:0.00000} {2}/s)", sample.GetValue(PWBusAxisValue.Velocity), sample.ScaledVelocity, sample.Units));
            text.AppendLine(string.Format("Motor enabled: {0}, input 1: {1}", sample.IsMotorEnabled, sample.Input1));
            text.AppendLine(string.Format("Motion: {0}, error: {1}", sample.MotionState, sample.ErrorCode));
            text.AppendLine(string.Format("Round trip: {0:0.0} ms", sample.RoundTripMsec));
            textBoxSample.Text = text.ToString();
        }
    }
}
