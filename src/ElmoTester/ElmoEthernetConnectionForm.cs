/*
 * Collects the settings for one Ethernet connection (IP address, port, TCP or UDP, and TCP tuning
 * options) and leaves the actual connecting to whoever subscribes to ConnectClicked. The public
 * properties read and write the controls directly, so the controls hold all of the form's state.
 * Preset menu handlers write fixed addresses and ports into those controls. Each quick-connect
 * button runs one preset and then calls ConnectAndClose. Changing the TCP radio button re-runs
 * EnableDisableControls, which greys out the TCP-only options while UDP is selected.
 */
using PWLibForms;
using System;
using System.Windows.Forms;

namespace AlraDex.ElmoTester
{
    public partial class ElmoEthernetConnectionForm : PWLib.Forms.SingleInstanceForm
    {
        public ElmoEthernetConnectionForm()
        {
            InitializeComponent();
            // The designer checks radioButtonTcp before it attaches CheckedChanged, so that
            // handler never runs for the initial state. This call sets the enabled state of the
            // TCP-only controls to match.
            EnableDisableControls();
        }

        public string IpAddress
        {
            get { return textBoxIpAddress.Text; }
            set { textBoxIpAddress.Text = value; }
        }

        public int Port
        {
            get { return (int)numericPort.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, which
            // the designer sets to 0 to 99999.
            set { numericPort.Value = value; }
        }

        public bool UseUdp
        {
            get { return radioButtonUdp.Checked; }
            // Both radio buttons sit in the same group panel, so checking one unchecks the other.
            set { radioButtonUdp.Checked = value; }
        }

        public bool UseTcp
        {
            get { return radioButtonTcp.Checked; }
            set { radioButtonTcp.Checked = value; }
        }

        public int NumRequestsToBundle
        {
            get { return (int)numericNumRequestsToBundle.Value; }
            // The designer sets a minimum of 1 and leaves the default maximum of 100. A value
            // outside that range throws.
            set { numericNumRequestsToBundle.Value = value; }
        }

        public bool TcpDisableDelayedAck
        {
            get { return checkBoxDisableDelayedAck.Checked; }
            set { checkBoxDisableDelayedAck.Checked = value; }
        }

        public bool TcpNoDelay
        {
            get { return checkBoxDisableNaglesAlgorithm.Checked; }
            set { checkBoxDisableNaglesAlgorithm.Checked = value; }
        }

        /// <summary>
        /// The subscriber performs the connection and returns true on success. With several
        /// subscribers, Invoke returns only the last handler's result.
        /// </summary>
        public event Func<bool> ConnectClicked;

        private void buttonConnectAzimuthUdp_Click(object sender, EventArgs e)
        {
            // Passing null is harmless because the preset handlers ignore their arguments. The
            // preset must run before ConnectAndClose so the subscriber reads the new settings.
            udpAxis0MaestroGatewayToolStripMenuItem_Click(null, null);
            ConnectAndClose();
        }

        private void buttonConnectAltitudeUdp_Click(object sender, EventArgs e)
        {
            udpAxis1MaestroGatewayToolStripMenuItem_Click(null, null);
            ConnectAndClose();
        }

        private void buttonConnectAzimuthTcp_Click(object sender, EventArgs e)
        {
            tcpAxis0LMountFirmware19xxxToolStripMenuItem_Click(null, null);
            ConnectAndClose();
        }

        private void buttonConnectAltitudeTcp_Click(object sender, EventArgs e)
        {
            tcpAxis1LMountFirmware19xxxToolStripMenuItem_Click(null, null);
            ConnectAndClose();
        }

        private void buttonConnectCustom_Click(object sender, EventArgs e)
        {
            ConnectAndClose();
        }

        private void ConnectAndClose()
        {
            // Comparing with true also covers a null result when there are no subscribers. In that
            // case, or when the connection fails, the form stays open.
            if (ConnectClicked?.Invoke() == true)
            {
                Close();
            }
        }

        private void radioButtonTcp_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void EnableDisableControls()
        {
            bool tcp = radioButtonTcp.Checked;
            // Request bundling and the two socket options apply only to TCP.
            numericNumRequestsToBundle.Enabled = tcp;
            checkBoxDisableDelayedAck.Enabled = tcp;
            checkBoxDisableNaglesAlgorithm.Enabled = tcp;
        }

        private void tcpAxis0LMountFirmware17xxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both firmware presets use port 2242 for axis 0 and 2142 for axis 1. They differ only
            // in the host address.
            textBoxIpAddress.Text = "192.168.1.42";
            numericPort.Value = 2242;
            // This raises CheckedChanged only if the TCP button was not already checked, and that
            // handler re-enables the TCP-only controls.
            radioButtonTcp.Checked = true;
        }

        private void tcpAxis1LMountFirmware17xxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.1.42";
            numericPort.Value = 2142;
            radioButtonTcp.Checked = true;
        }

        private void tcpAxis0LMountFirmware19xxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.30.42";
            numericPort.Value = 2242;
            radioButtonTcp.Checked = true;
        }

        private void tcpAxis1LMountFirmware19xxxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.30.42";
            numericPort.Value = 2142;
            radioButtonTcp.Checked = true;
        }

        private void udpAxis0BassoonDirectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.41";
            numericPort.Value = 5001;
            // Every UDP preset uses port 5001 and differs only in host address. Checking UDP
            // unchecks TCP, whose CheckedChanged handler then disables the TCP-only controls.
            radioButtonUdp.Checked = true;
        }

        private void udpAxis1BassoonDirectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.42";
            numericPort.Value = 5001;
            radioButtonUdp.Checked = true;
        }

        private void udpAxis2BassoonDirectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.43";
            numericPort.Value = 5001;
            radioButtonUdp.Checked = true;
        }

        private void udpAxis0MaestroGatewayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.51";
            numericPort.Value = 5001;
            radioButtonUdp.Checked = true;
        }

        private void udpAxis1MaestroGatewayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.52";
            numericPort.Value = 5001;
            radioButtonUdp.Checked = true;
        }

        private void udpAxis2MaestroGatewayPiggybackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxIpAddress.Text = "192.168.10.53";
            numericPort.Value = 5001;
            radioButtonUdp.Checked = true;
        }
    }
}
