/*
 * Opens a separate auxiliary serial session to one board and hands it to an embedded controller
 * user control, with buttons to enter and leave aux mode. Connect builds the session and then the
 * LMountAuxInterface wrapper around it; Disconnect drops both. A timer re-evaluates which controls
 * are enabled on every tick, so button state follows the session's IsConnected rather than being
 * set in the click handlers.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Efa;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    public partial class AuxCommandForm : SingleInstanceForm
    {
        public AuxCommandForm()
        {
            InitializeComponent();
        }

        private AuxCommSession      _auxComm;
        private LMountAuxInterface  _lMountBoard;

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            try {
                // With auto-detect on, the detected Elmo port overwrites the selector before
                // connecting, and the EFA port is discarded.
                if (checkBoxAutoDetectPort.Checked) {
                    string elmoPort;
                    string efaPort;

                    ElmoUsb.FindSerialPorts(out elmoPort, out efaPort);

                    comPortSelectorAxis0.SelectedPort = elmoPort;
                }

                _auxComm = new AuxCommSession(true, -1);

                _auxComm.Connect(comPortSelectorAxis0.SelectedPort);

                _lMountBoard = new LMountAuxInterface(_auxComm);

                ucPWBusBaseControllerInterface.Controller = _lMountBoard;
            } catch (Exception exp) {
                if (_auxComm != null)
                    _auxComm.Disconnect();

                _auxComm = null;

                MessageBox.Show(exp.ToString());
            }
        }

        private void ButtonDisconnect_Click(object sender, EventArgs e)
        {
            if (_auxComm != null)
                _auxComm.Disconnect();

            // All three references are cleared, so the user control no longer holds the closed
            // session.
            _auxComm    = null;
            _lMountBoard = null;
            ucPWBusBaseControllerInterface.Controller = null;
        }

        /// <summary>
        /// The timer keeps this button disabled unless the session reports it is connected.
        /// </summary>
        private void ButtonEnterAux_Click(object sender, EventArgs e)
        {
            _lMountBoard.EnterAuxMode();
        }

        private void ButtonExitAux_Click(object sender, EventArgs e)
        {
            _lMountBoard.ExitAuxMode();
        }

        private void EnableDisableControls()
        {
            bool connected = _auxComm != null && _auxComm.IsConnected;

            buttonDisconnect.Enabled = connected;
            buttonConnect.Enabled = !connected;
            buttonEnterAux.Enabled = connected;
            buttonExitAux.Enabled = connected;
            // The port can be edited only while disconnected and with auto-detect off, because
            // Connect would otherwise overwrite the choice.
            comPortSelectorAxis0.Enabled = !connected && !checkBoxAutoDetectPort.Checked;
        }

        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void ButtonDetectAuxMode_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not yet implemented");
        }
    }
}
