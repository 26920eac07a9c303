/*
 * Main window of a single-drive motion test tool. It opens one shared drive session (_elmo) over
 * serial or Ethernet, polls the drive on a timer and shows the readings in a two-column grid. Its
 * buttons and menus send motion, mode, output and brake commands. Every connect runs ConnectCommon
 * (stream sync, identity reads, counts per revolution); the serial buttons then also apply
 * axis-specific defaults and run a list of configuration warnings. The counts per revolution read
 * at connect turn counts into degrees for the readouts and degrees into counts for goto and jog.
 * Most tool windows are built once in the constructor around the same session, and connection
 * settings persist in ElmoTester.cfg through ReadConfig and WriteConfig.
 */
using PWLib;
using PWLib.Datastruct;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using PWLibForms;
using PWLibForms.DataAnalyzer;
using PWLibForms.SystemTester;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;


namespace AlraDex.ElmoTester
{
    public partial class ElmoTesterForm : Form
    {
        /// <summary>
        /// Holds the connection settings under the keys ComPortAxis0, ComPortAxis1,
        /// AutoDetectSerialPorts, IpAddress, TcpPort and UseUdp. ReadConfig reads them once at
        /// startup and WriteConfig rewrites all of them together.
        /// </summary>
        PWLib.Config.Configuration _config = new PWLib.Config.Configuration("ElmoTester.cfg");

        /// <summary>
        /// The one drive session for the whole window. The constructor passes this same instance to
        /// most tool windows, so a connect or disconnect here changes what each of them talks to.
        /// </summary>
        PWLib.Hardware.Elmo.ElmoCommSession _elmo;
        /// <summary>
        /// Kept for the window's lifetime. ReadConfig seeds its address, port and protocol, and its
        /// ConnectClicked callback performs the Ethernet connect.
        /// </summary>
        ElmoEthernetConnectionForm _connectEthernetForm;
        ElmoTuningForm _tuningForm;
        ElmoWaveGeneratorForm _waveGeneratorForm;
        ElmoHomingForm _homingForm;

        /// <summary>
        /// Its available axes are set by the Ethernet callback and by the two
        /// UpdateSettingsForLMount methods. systemCheckToolStripMenuItem_Click can switch its
        /// default script folder.
        /// </summary>
        PWLibForms.SystemTester.SystemTesterForm _systemTesterForm;
        FrequencySweepForm _freqSweepForm;
        /// <summary>
        /// Owned by this window. ShowAnyWarnings writes its text and colour after each serial
        /// connect.
        /// </summary>
        ElmoWarningsForm _warningsForm;

        ElmoGraphicalTuningForm _graphicalTuningForm;
        ElmoUploadDownloadSettingsForm _uploadDownloadForm;
        CoggingCompensationForm _coggingCompensationForm;
        ElmoMotorFaultForm _motorFaultForm;
        PWLib.Forms.NotificationForm _notificationForm;
        IndexMarkCheckerForm _indexMarkCheckerForm;
        ElmoBitControlForm _bitControlForm;
        ElmoM3ControlForm _m3ControlForm;
        ElmoUnwindEncoderForm _unwindEncoderForm;
        ElmoFindNoWrapForm _findNoWrapForm;
        ElmoSetOffsetEncoderForm _setOffsetEncoderForm;
        ElmoOscillationDetectorForm _oscillationDetectorForm;
        EcamForm _ecamForm;
        AuxCommandForm _auxForm;
        /// <summary>
        /// Unlike the other tool windows, this one stays null until it is first opened, so every
        /// use of it in this class is null-checked.
        /// </summary>
        PointXPSlewForm _pxpForm;
        HallSensorOverrideForm _hallSensorOverrideForm;
        ElmoProgramControlForm _userProgramControlForm;
        ElmoEthernetSettingsForm _ethernetSettingsForm;
        ElmoLimitsProtectionsForm _limitsAndProtectionsForm;
        ElmoPwmParametersForm _pwmForm;

        /// <summary>
        /// Restarted by ConnectCommon on each successful connect; the timer shows its elapsed
        /// seconds in the connection-time row.
        /// </summary>
        Stopwatch _connectionDuration = new Stopwatch();
        /// <summary>
        /// Receives one position-error sample in arcseconds per timer tick, and its Rms feeds the
        /// RMS row.
        /// </summary>
        PWLib.Maths.RollingStatsCalculator _posErrorStats;

        /// <summary>
        /// Encoder counts per revolution, read from CA[18] by ConnectCommon. It is the divisor in
        /// every counts-to-degrees conversion and the multiplier in every degrees-to-counts one,
        /// and it stays 0 until the first connect.
        /// </summary>
        int _axisCountsPerRev = 0;
        /// <summary>
        /// The motor fault code last reported. The timer raises a notification only when the MF
        /// value differs from this, not on every tick.
        /// </summary>
        int _lastKnownMotorFault = 0;
        /// <summary>
        /// The last seen STO input states. They start at true, so an input that is already low at
        /// connect is reported on the first tick.
        /// </summary>
        bool _lastKnownSto1State = true;
        bool _lastKnownSto2State = true;
        /// <summary>
        /// The last OV[62] diagnostic value, so a given value triggers at most one STO-failure
        /// notification while the inputs stay low.
        /// </summary>
        int _lastKnownStoDiagnosticValue = 0;
        /// <summary>
        /// Set by the serial connect handlers. It chooses the expected TS value in ShowAnyWarnings
        /// and SetTSValueToolStripMenuItem_Click, and it is copied into the slewing window.
        /// </summary>
        bool _isAltAxis = false;


        /// <summary>
        /// Returns the edge-detection state above to its starting values before each connect, so
        /// faults and low STO inputs present on the new connection are announced again.
        /// </summary>
        private void ResetMotorFaults()
        {
            _lastKnownMotorFault = 0;
            _lastKnownSto1State = true;
            _lastKnownSto2State = true;
            _lastKnownStoDiagnosticValue = 0;
        }


        /// <summary>
        /// The Ethernet connect used by the connection form's callback. Only on success does it
        /// colour the Ethernet button lime, and it hands the Boolean result back to that form.
        /// </summary>
        private bool ConnectAndUpdate(string host, int port, bool useUdp)
        {
            bool retVal = Connect(host, port, useUdp);
            if (retVal)
            {
                buttonConnectIpAddress.BackColor = Color.Lime;
            }
            return retVal;
        }


        public ElmoTesterForm()
        {
            // Must run first, because every control used below, including the grid and the
            // selectors touched by ReadConfig and SetupDataGrid, is created here.
            InitializeComponent();
			
            // The session is created before anything reads IsConnected (EnableDisableControls) or
            // wraps it (the tool windows).
            this._elmo = new PWLib.Hardware.Elmo.ElmoCommSession();
            this._connectEthernetForm = new ElmoEthernetConnectionForm();
            _connectEthernetForm.Owner = this;
            // Runs when the connection form's connect is clicked, which is after the constructor
            // has finished, so _systemTesterForm is set by then. It saves settings, clears fault
            // tracking, offers both axes to the system tester and returns the connect result. It
            // does not run the axis setup or the warning checks that the serial buttons run, so
            // _isAltAxis keeps its previous value.
            _connectEthernetForm.ConnectClicked += () =>
            {
                WriteConfig();
                ResetMotorFaults();
                _systemTesterForm.SetAvailableAxes(PWLibForms.SystemTester.TestAxisId.Azimuth, PWLibForms.SystemTester.TestAxisId.Altitude);
                return ConnectAndUpdate(_connectEthernetForm.IpAddress, _connectEthernetForm.Port, _connectEthernetForm.UseUdp);
            };

            // Needs _connectEthernetForm to exist, because it writes the address, port and
            // protocol into it.
            this.ReadConfig();
            this.SetupDataGrid();
            this.EnableUpDownAdjustments();
            // Disables the motion panel and the Disconnect button at once, since no connection
            // exists yet; the timer re-evaluates this on every tick.
            this.EnableDisableControls();

            // Places the main window at the top-left corner of the screen.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);

            this._tuningForm = new ElmoTuningForm(_elmo);
            this._waveGeneratorForm = new ElmoWaveGeneratorForm(_elmo);
            this._homingForm = new ElmoHomingForm(_elmo);
            // This and most tool windows below share _elmo and are created once; their menu
            // handlers only call Show on these instances.
            this._systemTesterForm = new SystemTesterForm(_elmo);
            _systemTesterForm.DefaultFileDialogDir = SystemTesterForm.DefaultLMountScriptDir;
            this._graphicalTuningForm = new ElmoGraphicalTuningForm(_elmo);
            // The frequency sweep window is also given the graphical tuning window, so that window
            // must be built first.
            this._freqSweepForm = new FrequencySweepForm(_elmo, _graphicalTuningForm);
            this._uploadDownloadForm = new ElmoUploadDownloadSettingsForm(_elmo);
            this._coggingCompensationForm = new CoggingCompensationForm(_elmo);
            this._motorFaultForm = new ElmoMotorFaultForm(_elmo);
            this._notificationForm = new NotificationForm();
            this._indexMarkCheckerForm = new IndexMarkCheckerForm(this._elmo);
            this._bitControlForm = new ElmoBitControlForm(this._elmo);
            this._m3ControlForm = new ElmoM3ControlForm(this._elmo);
            this._unwindEncoderForm = new ElmoUnwindEncoderForm(this._elmo);
            this._findNoWrapForm = new ElmoFindNoWrapForm(this._elmo);
            // This constructor takes no session; the timer feeds the oscillation detector position
            // errors instead.
            this._oscillationDetectorForm = new ElmoOscillationDetectorForm();
            this._hallSensorOverrideForm = new HallSensorOverrideForm(this._elmo);
            this._userProgramControlForm = new ElmoProgramControlForm(this._elmo);
            this._ethernetSettingsForm = new ElmoEthernetSettingsForm(this._elmo);
            this._setOffsetEncoderForm = new ElmoSetOffsetEncoderForm(_elmo);
            this._ecamForm = new EcamForm(_elmo);
            this._limitsAndProtectionsForm = new ElmoLimitsProtectionsForm(_elmo);
            this._pwmForm = new ElmoPwmParametersForm(_elmo);
            this._auxForm = new AuxCommandForm();

            this._warningsForm = new ElmoWarningsForm();
            this._warningsForm.Owner = this;

            // Configured with MaxAgeSeconds = 1; the timer adds one sample per tick and shows Rms.
            this._posErrorStats = new RollingStatsCalculator();
            this._posErrorStats.MaxAgeSeconds = 1;
        }


        private void ReadConfig()
        {
            // Loads the file before the Get calls. Each Get supplies the value used when a key is
            // absent: COM1 and COM2, auto-detect on, TCP port 5006 and UDP.
            _config.Load();
            string comPortAxis0 = _config.Get("ComPortAxis0", "COM1");
            string comPortAxis1 = _config.Get("ComPortAxis1", "COM2");
            bool autoDetectComPorts = _config.Get("AutoDetectSerialPorts", true);
            string ipAddress = _config.Get("IpAddress", "192.168.1.100");
            int tcpPort = _config.GetInt("TcpPort", 5006);
            bool useUdp = _config.Get("UseUdp", true);

            comPortSelectorAxis0.SelectedPort = comPortAxis0;
            comPortSelectorAxis1.SelectedPort = comPortAxis1;
            checkBoxAutoDetectSerialPorts.Checked = autoDetectComPorts;
            _connectEthernetForm.IpAddress = ipAddress;
            _connectEthernetForm.Port = tcpPort;
            // Only one of UseUdp or UseTcp is set to true here; the other protocol setter is not
            // called.
            if (useUdp)
            {
                _connectEthernetForm.UseUdp = true;
            }
            else
            {
                _connectEthernetForm.UseTcp = true;
            }
        }


        /// <summary>
        /// Saves the current selector, checkbox and Ethernet form values together. It is called
        /// when either port selector changes, when the auto-detect box is toggled, and before each
        /// Ethernet connect. Failures are shown in a message box and not rethrown, so a save error
        /// never stops a connect.
        /// </summary>
        private void WriteConfig()
        {
            try
            {
                _config.Set("ComPortAxis0", comPortSelectorAxis0.SelectedPort);
                _config.Set("ComPortAxis1", comPortSelectorAxis1.SelectedPort);
                _config.Set("AutoDetectSerialPorts", checkBoxAutoDetectSerialPorts.Checked);
                _config.Set("IpAddress", _connectEthernetForm.IpAddress);
                _config.Set("TcpPort", _connectEthernetForm.Port);
                _config.Set("UseUdp", _connectEthernetForm.UseUdp);

                _config.Save();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
		

        /// <summary>
        /// Row indices into dataGrid. SetupDataGrid fills them from the return value of Rows.Add,
        /// and the timer and ConnectCommon use them to address value cells.
        /// </summary>
        private int rowSerialNumber;
        private int rowFirmwareVersion;
        private int rowProgramChecksum;
        private int rowConnectionTimeSeconds;
        private int rowNumRequests;
        private int rowRoundTripTime;
        private int rowMotorEnabled;
        private int rowPositionCounts;
        private int rowPositionErrorCounts;
        private int rowCountsPerRev;
        private int rowPositionDegs;
        private int rowPositionErrorArcsec;
        private int rowPositionErrorRmsArcsec;
        private int rowMeasuredVelocityCountsPerSec;
        private int rowMeasuredVelocityDegsPerSec;
        private int rowMeasuredVelocityArcsecPerSec;
        private int rowInput1;
        private int rowInput2;
        private int rowOutputs;
        private int rowMotorCurrent;
        private int rowAmplifierStatus;
        private int rowFaultOccurred;
        private int rowIsHomeCaptureActive;
        private int rowCurrentProfilerMode;
        private int rowIsUserProgramRunning;
        private int rowIsCurrentLimited;
        private int rowIsSafetyInput1Ok;
        private int rowIsSafetyInput2Ok;
        private int rowRecorderStatus;
        private int rowTargetReached;
        private int rowHallAState;
        private int rowHallBState;
        private int rowHallCState;
        private int rowStoppedDueToSwitch;
        private int rowLastEncoderCapture;

        private void SetupDataGrid()
        {
            // Adds a row with only the name cell filled. Rows.Add returns the new row's index,
            // which is 0 for the first row and rises by one per call.
            Func<string, int> AddRow = (string name) =>
            {
                return dataGrid.Rows.Add(new object[] { name });
            };
            // The order of these calls is the on-screen order, which differs from the field order
            // above; for example, motor current appears before the inputs.
            rowSerialNumber = AddRow("Serial number");
            rowFirmwareVersion = AddRow("Firmware");
            rowProgramChecksum = AddRow("Program checksum");
            rowConnectionTimeSeconds = AddRow("Conn time (s)");
            rowNumRequests = AddRow("Num requests");
            rowRoundTripTime = AddRow("Round trip time (ms)");
            rowMotorEnabled = AddRow("Enabled");
            rowPositionCounts = AddRow("Position (counts)");
            rowPositionErrorCounts = AddRow("Pos error (counts)");
            rowCountsPerRev = AddRow("Counts per rev");
            rowPositionDegs = AddRow("Position (degs)");
            rowPositionErrorArcsec = AddRow("Pos error (arcsec)");
            rowPositionErrorRmsArcsec = AddRow("Pos RMS (arcsec)");
            rowMeasuredVelocityCountsPerSec = AddRow("Velocity (counts/sec)");
            rowMeasuredVelocityDegsPerSec = AddRow("Velocity (degs/sec)");
            rowMeasuredVelocityArcsecPerSec = AddRow("Velocity (arcsec/sec)");
            rowMotorCurrent = AddRow("Motor current");
            rowInput1 = AddRow("Input 1");
            rowInput2 = AddRow("Input 2");
            rowOutputs = AddRow("Outputs");
            rowAmplifierStatus = AddRow("Amp status");
            rowFaultOccurred = AddRow("Fault occurred");
            rowIsHomeCaptureActive = AddRow("Home capturing");
            rowCurrentProfilerMode = AddRow("Profiler mode");
            rowIsUserProgramRunning = AddRow("User program running");
            rowIsCurrentLimited = AddRow("Current limited");
            rowIsSafetyInput1Ok = AddRow("STO1 OK");
            rowIsSafetyInput2Ok = AddRow("STO2 OK");
            rowRecorderStatus = AddRow("Recorder status");
            rowTargetReached = AddRow("Target reached");
            rowHallAState = AddRow("Hall A");
            rowHallBState = AddRow("Hall B");
            rowHallCState = AddRow("Hall C");
            rowStoppedDueToSwitch = AddRow("Switch stop");
            rowLastEncoderCapture = AddRow("Last enc cap");
        }


        /// <summary>
        /// Attaches the library's up/down number adjustment to the three numeric entries used by
        /// goto and jog.
        /// </summary>
        private void EnableUpDownAdjustments()
        {
            var controls = new PWLib.UserControls.ucDoubleUpDown[]
            {
                this.numericGotoTargetDegs,
                this.numericJogAccelDegsPerSecSqr,
                this.numericJogVelocityDegsPerSec,
            };
            foreach (var control in controls)
            {
                PWLibForms.UpDownAdjust.EnableUpDownNumberAdjustment(control);
            }
        }


        /// <summary>
        /// Returns all three connect buttons to the default colour; a successful connect then
        /// colours only the one that was used.
        /// </summary>
        private void ResetConnectButtons()
        {
            buttonConnectAxis0.BackColor = Control.DefaultBackColor;
            buttonConnectAxis1.BackColor = Control.DefaultBackColor;
            buttonConnectIpAddress.BackColor = Control.DefaultBackColor;
        }


        /// <summary>
        /// Runs from the constructor and on every timer tick. While connected, the connect buttons
        /// and port selectors are disabled and the motion panel and Disconnect are enabled;
        /// otherwise the reverse. The port selectors also stay disabled while auto-detect is
        /// ticked, since detection overwrites them. When disconnected it also resets the
        /// connect-button colours, so a lost connection clears the lime highlight.
        /// </summary>
        private void EnableDisableControls()
        {
            bool axisConnected = _elmo.IsConnected;
            bool connectButtonsEnabled = !axisConnected;
            bool autoDetectPort = this.checkBoxAutoDetectSerialPorts.Checked;

            buttonConnectAxis0.Enabled = connectButtonsEnabled;
            buttonConnectAxis1.Enabled = connectButtonsEnabled;
            buttonConnectIpAddress.Enabled = connectButtonsEnabled;
            comPortSelectorAxis0.Enabled = connectButtonsEnabled && !autoDetectPort;
            comPortSelectorAxis1.Enabled = connectButtonsEnabled && !autoDetectPort;

            buttonDisconnect.Enabled = axisConnected;
            panelControls.Enabled = axisConnected;

            if (connectButtonsEnabled)
            {
                ResetConnectButtons();
            }
        }


        /// <summary>
        /// Serial connect. On any failure, whether opening the port or in ConnectCommon, it
        /// disconnects, shows the message and returns false so the caller stops.
        /// </summary>
        private bool Connect(string comPort)
        {
            try
            {
                // The Options menu item chooses which serial implementation ConnectSerial uses,
                // and it is read only at connect time.
                bool useNewSerialLibrary = this.useNewSerialLibraryToolStripMenuItem.Checked;
                _elmo.ConnectSerial(comPort, useNewSerialLibrary);
                ConnectCommon();
                // The menu check is overwritten on each serial connect from the drive's native-USB
                // detection, and SetRequestsToBundleFromMenu then reads it.
                fixNativeUSBPortCommunicationToolStripMenuItem.Checked = _elmo.HasNativeUsb();
                SetRequestsToBundleFromMenu();
                return true;
            }
            catch (Exception e)
            {
                _elmo.Disconnect();
                MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Sets MaxRequestsToBundle to 1 when the native-USB item is checked and to 99 otherwise;
        /// only the serial connect calls this.
        /// </summary>
        private void SetRequestsToBundleFromMenu()
        {
            if (fixNativeUSBPortCommunicationToolStripMenuItem.Checked)
            {
                _elmo.MaxRequestsToBundle = 1;
            }
            else
            {
                _elmo.MaxRequestsToBundle = 99;
            }
        }


        /// <returns>False if there was an error</returns>
        private bool Connect(string ipAddress, int tcpPort, bool useUdp)
        {
            try
            {
                // UDP gets a 1500 ms default timeout and TCP gets 500 ms. Both are set before the
                // connect call and before ConnectCommon's first exchange.
                if (useUdp)
                {
                    _elmo.DefaultTimeoutMsec = 1500;
                    _elmo.ConnectUdp(ipAddress, tcpPort);
                }
                else
                {
                    // The TCP options are read from the connection form's settings at the moment
                    // of connecting.
                    bool tcpDisableDelayedAck = _connectEthernetForm.TcpDisableDelayedAck;
                    bool tcpNoDelay = _connectEthernetForm.TcpNoDelay;
                    _elmo.DefaultTimeoutMsec = 500;
                    _elmo.ConnectTcp(ipAddress, tcpPort, tcpDisableDelayedAck, tcpNoDelay);
                }
                ConnectCommon();
                // For Ethernet, the bundle limit comes from the connection form rather than from
                // the native-USB menu item.
                _elmo.MaxRequestsToBundle = _connectEthernetForm.NumRequestsToBundle;
                return true;
            }
            catch (Exception e)
            {
                _elmo.Disconnect();
                MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// The shared end of the serial and Ethernet connects. Any exception here reaches the
        /// caller's catch, which disconnects, so a half-initialised session is not left open.
        /// </summary>
        private void ConnectCommon()
        {
            _elmo.SyncCommStream(); // <-- will throw if not syncronized

            // The connection-time row counts from this point, with a fresh stopwatch for each
            // connection.
            _connectionDuration = Stopwatch.StartNew(); // reset timestamp

            // The serial number, firmware version and program checksum are read once per
            // connection; the timer never refreshes these rows.
            string serialNumber = _elmo.GetString("SN[4]");
            SetDataGrid(rowSerialNumber, 1, serialNumber);

            string firmwareVersion = _elmo.GetString("VR");
            SetDataGrid(rowFirmwareVersion, 1, firmwareVersion);

            string programChecksum = _elmo.GetString("CC");
            SetDataGrid(rowProgramChecksum, 1, programChecksum);

            // Read during the connect, which runs on the UI thread like the timer, so no tick can
            // use the new connection before this value is in place.
            _axisCountsPerRev = _elmo.GetInt("CA[18]");
            SetDataGrid(rowCountsPerRev, 1, _axisCountsPerRev);
            // Keeps an already open slewing window in step with the new axis. A window that was
            // never opened picks the value up when it is created.
            if (_pxpForm != null)
            {
                _pxpForm.AxisCountsPerRev = _axisCountsPerRev;
            }
        }


        /// <summary>
        /// Only closes the session. The next timer tick re-evaluates IsConnected through
        /// EnableDisableControls and updates the panel and buttons.
        /// </summary>
        private void Disconnect()
        {
            _elmo.Disconnect();
        }


        /// <summary>
        /// Column 1 is the Value column; column 0 holds the row name written by SetupDataGrid.
        /// </summary>
        private void SetDataGrid(int row, int column, object value)
        {
            dataGrid[column, row].Value = value;
        }
		

        /// <summary>
        /// Turns a polled request into display text, checking in this order: no echo, then no
        /// response, then a drive error code, and only then the response text. For example, a
        /// request that echoed but got no reply shows "No Response" whatever HasError says.
        /// </summary>
        private void SetDataGrid(int row, int column, ElmoRequest elmoRequest)
        {
            string val = "";
            if (!elmoRequest.HasReceivedEchoBytes)
            {
                val = "No Echo";
            }
            else if (!elmoRequest.HasReceivedResponse)
            {
                val = "No Response";
            }
            else if (elmoRequest.HasError)
            {
                val = string.Format("ERROR {0}", elmoRequest.ErrorCode);
            }
            else
            {
                val = elmoRequest.ResponseAsString;
            }
            dataGrid[column, row].Value = val;
        }


        /// <summary>
        /// Used after a serial connect. Any exception while checking disconnects and shows the full
        /// exception text, so a drive that cannot answer the checks ends up disconnected.
        /// </summary>
        public void TryShowAnyWarnings()
        {
            try
            {
                ShowAnyWarnings();
            }
            catch (Exception e)
            {
                Disconnect();
                MessageBox.Show(e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Reads a fixed set of drive parameters and collects one message for each that is outside
        /// its expected value. It has one side effect: a nonzero FF[1] is written back to 0 on the
        /// drive. With no messages it only updates the warning window's text and colour; with any,
        /// it shows the window in red.
        /// </summary>
        private void ShowAnyWarnings()
        {
            List<string> warnings = new List<string>();

            // Matched with Contains, so any firmware string that includes this text passes.
            string expectedFirmwareVersion = "01.01.15.00";

            string actualFirmwareVersion = _elmo.GetString("VR");
            if (!actualFirmwareVersion.Contains(expectedFirmwareVersion))
            {
                warnings.Add("Wrong firmware. Needs " + expectedFirmwareVersion + ". Currently running " + actualFirmwareVersion);
            }

            // Check high error limits
            double speedErrorLimit = _elmo.GetDouble("ER[2]");
            // Both limits are compared against 3,000,000, and each one below that adds its own
            // message.
            double positionErrorLimit = _elmo.GetDouble("ER[3]");
            if (speedErrorLimit < 3000000)
            {
                warnings.Add($"Speed error limit (ER[2]) is low ({speedErrorLimit}). Consider increasing. This may be due to a previous frequency sweep getting interrupted.");
            }
            if (positionErrorLimit < 3000000)
            {
                warnings.Add($"Position error limit (ER[3]) is low ({positionErrorLimit}). Consider increasing. This may be due to a previous frequency sweep getting interrupted.");
            }

            // Check for zero accel FF
            double kaFactor = _elmo.GetDouble("FF[1]"); // Acceleration feed-forward
            // Multiplier. 0 means accel FF is off.  
            // 1 means accel FF is half. 
            // 10 means accel FF is 1 sec lead. 
            // < 0 means accel FF is a delay.
            if (kaFactor != 0)
            {
                warnings.Add($"Accel feed forward (FF[1]) should be set to 0. Was set to {kaFactor}. Resetting to 0 (need to save to flash to make permanent)");
                // The message tells the user that this write must be saved to flash to be kept.
                _elmo.SendCommand("FF[1]=0");
            }

            // Check for init program
            int checksum = _elmo.GetInt("CC");
            // The checksum must equal one of these exact values; any other adds a warning that
            // lists them.
            var acceptableChecksums = new int[]
            { 
                -926251, -922139,
            };
            if (!acceptableChecksums.Contains(checksum))
            {
                string acceptableList = string.Join(", ", acceptableChecksums.Select(x => x.ToString()).ToArray());
                warnings.Add($"Need to load on-board user program. Current checksum: {checksum}. Acceptable checksums: {acceptableList}");
            }

            // Check homing
            int homingStatus = _elmo.GetInt("HF[2]");
            // Only an HF[2] of 0 is treated as not homed; every other value passes.
            if (homingStatus == 0)
            {
                warnings.Add("Axis needs to be homed");
            }

            // Check TS parameter
            int tsParam = _elmo.GetInt("TS");
            // The serial connect handler sets _isAltAxis just before this runs, so the expected TS
            // depends on which connect button was used.
            if (_isAltAxis)
            {
                if (tsParam != 100) // 50Mhz / 100 = 500kHz
                {
                    warnings.Add($"PWM sampling time (TS) should be 100 for the Altitude axis, but it is currently {tsParam}. Go to Tools > Set TS Value to fix this.");
                }
            }
            else
            {
                if (tsParam != 101) // (50Mhz / 101) = 495.05kHz
                {
                    warnings.Add($"PWM sampling time (TS) should be 101 for the Azimuth axis, but it is currently {tsParam}. Go to Tools > Set TS Value to fix this.");
                }
            }

            // Check unit mode
            int unitMode = _elmo.GetInt("UM");
            // Only 5 passes. Values 1 and 2 are what the current and velocity buttons pass to
            // ChangeUnitMode, so using those buttons triggers this warning on the next check.
            if (unitMode != 5)
            {
                warnings.Add($"Drive is not in Position Mode (UM=5). Instead, UM={unitMode}. FIX THIS BEFORE SAVING TO FLASH AND SHIPPING!");
            }

            // Check filters
            var badFilters = new int[] { 25, 30, 45, 50, 55, 60 };
            // Each listed KV index is read in its own exchange. Any nonzero value adds a warning
            // naming the slot and filter type through ElmoFilterInfo.
            foreach (var filterNum in badFilters)
            {
                double kvVal = _elmo.GetDouble($"KV[{filterNum}]");
                if (kvVal != 0)
                {
                    string filterSlotName = ElmoFilterInfo.KVIndexToFilterSlotName(filterNum);
                    // The KV value is cast to int to look up the filter type name.
                    warnings.Add($"Filter KV[{filterNum}] ({filterSlotName}) set to {kvVal} ({ElmoFilterInfo.FilterTypeName((int)kvVal)}). This may not be reflected in the graphical tuning window.");
                }
            }

            // With no warnings the window is not shown, so a warning window that is still open
            // from earlier now reads "No issues detected".
            if (warnings.Count == 0)
            {
                _warningsForm.WarningText = "No issues detected";
                _warningsForm.WarningColor = Control.DefaultForeColor;
            }
            else
            {
                var warning = new System.Text.StringBuilder();
                warning.AppendLine("WARNINGS:");
                foreach (string msg in warnings)
                {
                    warning.AppendLine(msg);
                }
                _warningsForm.WarningText = warning.ToString();
                _warningsForm.WarningColor = Color.Red;
                _warningsForm.Show();
            }
        }


        /// <summary>
        /// Runs on every tick of the designer's timer, which is enabled from the start at the
        /// default interval. It first refreshes control enablement. Then, when connected and
        /// readout is ticked, it polls eight values in one exchange and spreads the results over
        /// the grid, buttons and tool windows. Fault and STO checks may add extra single reads in
        /// the same tick.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            EnableDisableControls();

            if (this._elmo.IsConnected && this.checkBoxEnableReadout.Checked)
            {
                // Clears any requests left in the shared queue before queuing this tick's eight.
                _elmo.ClearRequests();
                var EnPosCountsReq = _elmo.AddRequest("PX", ElmoRequest.ResponseType.NumberOnly);
                var EnPosErrCountsReq = _elmo.AddRequest("PE", ElmoRequest.ResponseType.NumberOnly);
                var VelCountsPerSecReq = _elmo.AddRequest("VX", ElmoRequest.ResponseType.NumberOnly);
                var InputReq = _elmo.AddRequest("IP", ElmoRequest.ResponseType.NumberOnly);
                var OutputStatus = _elmo.AddRequest("OP", ElmoRequest.ResponseType.NumberOnly);
                var MotorCurrentReq = _elmo.AddRequest("IQ", ElmoRequest.ResponseType.NumberOnly);
                var DriveAndHomingStatus = _elmo.AddRequest("SR", ElmoRequest.ResponseType.NumberOnly);
                var EncoderCaptureReq = _elmo.AddRequest("HM[7]", ElmoRequest.ResponseType.NumberOnly); // Z value at capture

                try
                {
                    // A failed exchange disconnects and returns before any display update, so the
                    // grid keeps the last good values. The next tick's EnableDisableControls then
                    // reflects the lost connection.
                    _elmo.SendReceiveThrow();
                }
                catch (Exception x)
                {
                    Disconnect();
                    MessageBox.Show("Communication error: " + x.Message);
                    return;
                }

                // Compute position error RMS
                double encPosErrCounts = EnPosErrCountsReq.ResponseAsDouble;
                // Example: 16 counts of error at 32,000,000 counts per rev is 16 / 32,000,000 *
                // 360 = 0.00018 degrees, times 3600 = 0.648 arcseconds.
                double encPosErrDegs = encPosErrCounts / _axisCountsPerRev * 360;
                double encPosErrArcsec = encPosErrDegs * 3600;
                // The same arcsecond value feeds the RMS calculator and the oscillation detector,
                // so both see one sample per tick.
                _posErrorStats.Add(encPosErrArcsec);
                _oscillationDetectorForm.AddPositionErrorArcsec(encPosErrArcsec);

                SetDataGrid(rowConnectionTimeSeconds, 1, _connectionDuration.Elapsed.TotalSeconds);
                SetDataGrid(rowNumRequests, 1, _elmo.NumRequests);
                SetDataGrid(rowRoundTripTime, 1, _elmo.LastRoundTripTimeMsec);
                // These two use the request overload, so no-echo, no-response and error states
                // show as text instead of a number.
                SetDataGrid(rowPositionCounts, 1, EnPosCountsReq);
                SetDataGrid(rowPositionErrorCounts, 1, EnPosErrCountsReq);
				
                if (_pxpForm != null)
                {
                    // Raw counts go to the slewing window only if it has been opened.
                    _pxpForm.PosTicks = EnPosCountsReq.ResponseAsInt;
                }

                // Example: a PX of 8,000,000 at 32,000,000 counts per rev is 90 degrees, shown as
                // 90.00000.
                double encPosDegrees = EnPosCountsReq.ResponseAsDouble / _axisCountsPerRev * 360;
                _unwindEncoderForm.PosDegs = encPosDegrees;
                SetDataGrid(rowPositionDegs, 1, string.Format("{0:0.00000}", encPosDegrees));
                SetDataGrid(rowPositionErrorArcsec, 1, string.Format("{0:0.00}", encPosErrArcsec));
                SetDataGrid(rowPositionErrorRmsArcsec, 1, string.Format("{0:0.00}", _posErrorStats.Rms));
                // Velocity uses the same scaling as position. For example, 1,777,778 counts/sec at
                // 32,000,000 counts per rev is about 20 degrees/sec, or about 72,000 arcsec/sec.
                double velCountsPerSec = VelCountsPerSecReq.ResponseAsDouble;
                double velDegsPerSec = velCountsPerSec / _axisCountsPerRev * 360;
                double velArcsecPerSec = velDegsPerSec * 3600;
                SetDataGrid(rowMeasuredVelocityCountsPerSec, 1, velCountsPerSec);
                SetDataGrid(rowMeasuredVelocityDegsPerSec, 1, string.Format("{0:0.00000}", velDegsPerSec));
                SetDataGrid(rowMeasuredVelocityArcsecPerSec, 1, string.Format("{0:0.000}", velArcsecPerSec));
                SetDataGrid(rowMotorCurrent, 1, MotorCurrentReq);

                // Only the response flag is checked here. A response that does not parse as an
                // integer lands in the catch, and both rows read "Bad response".
                if (InputReq.HasReceivedResponse)
                {
                    try
                    {
                        var inputVal = int.Parse(InputReq.ResponseAsString);
                        // Bit 16 is input 1 and bit 17 is input 2. For example, IP = 131072 sets
                        // only bit 17, so input 2 is true and input 1 is false.
                        bool input1High = BitfieldHelper.IsBitSet(16, inputVal);
                        bool input2High = BitfieldHelper.IsBitSet(17, inputVal);
                        dataGrid[1, rowInput1].Value = string.Format("{0} (CW/Below)", input1High);
                        dataGrid[1, rowInput2].Value = string.Format("{0} (CCW/N.A.)", input2High);
                        // The unwind and NoWrap windows get both sensor states each tick, with
                        // input 1 as the CW sensor and input 2 as the CCW sensor.
                        this._unwindEncoderForm.CcwSensor = input2High;
                        this._unwindEncoderForm.CwSensor = input1High;
                        this._findNoWrapForm.CcwSensor = input2High;
                        this._findNoWrapForm.CwSensor = input1High;
                    }
                    catch (Exception) // bad response value
                    {
                        dataGrid[1, rowInput1].Value = "Bad response";
                        dataGrid[1, rowInput2].Value = "Bad response";
                    }
                }
                else
                {
                    dataGrid[1, rowInput1].Value = "No response";
                    dataGrid[1, rowInput2].Value = "No response";
                }

                if (OutputStatus.HasReceivedResponse)
                {
                    try
                    {
                        var outputVal = int.Parse(OutputStatus.ResponseAsString);
                        // Shown as 8 binary digits, with interval 4 as passed in the call.
                        string outputBinaryStr = StringUtil.ToBinaryString(outputVal, numberOfBits: 8, interval: 4);
                        this.SetDataGrid(rowOutputs, 1, outputBinaryStr);

                        // Bit 0 drives the OB[1] buttons and bit 1 drives the OB[2] buttons: a set
                        // bit lights High in lime, a clear bit lights Low in salmon. For example,
                        // OP = 2 gives OB[1] Low salmon and OB[2] High lime.
                        if (BitfieldHelper.IsBitSet(0, outputVal))
                        {
                            buttonOb1High.BackColor = Color.Lime;
                            buttonOb1Low.BackColor = Control.DefaultBackColor;
                        }
                        else
                        {
                            buttonOb1High.BackColor = Control.DefaultBackColor;
                            buttonOb1Low.BackColor = Color.Salmon;
                        }

                        if (BitfieldHelper.IsBitSet(1, outputVal))
                        {
                            buttonOb2High.BackColor = Color.Lime;
                            buttonOb2Low.BackColor = Control.DefaultBackColor;
                        }
                        else
                        {
                            buttonOb2High.BackColor = Control.DefaultBackColor;
                            buttonOb2Low.BackColor = Color.Salmon;
                        }
                    }
                    catch (Exception) // bad response value
                    {
                        // The button colours stay as they were when the value cannot be parsed.
                        this.SetDataGrid(rowOutputs, 1, "Bad response");
                    }
                }
                else
                {
                    this.SetDataGrid(rowOutputs, 1, "No response");
                }

                // SR is decoded only when it arrived and carries no error. Otherwise every status
                // row, button colour, notification and the encoder-capture display keeps its
                // previous state for this tick.
                if (DriveAndHomingStatus.HasReceivedResponse && !DriveAndHomingStatus.HasError)
                {
                    int statusRegister = int.Parse(DriveAndHomingStatus.ResponseAsString);
                    // ElmoStatusRegister splits the register into named fields, and everything
                    // below reads those fields rather than raw bits.
                    ElmoStatusRegister parsedSr = new ElmoStatusRegister(statusRegister);

                    SetDataGrid(rowAmplifierStatus, 1, parsedSr.AmplifierStatus);
                    SetDataGrid(rowMotorEnabled, 1, parsedSr.MotorEnabled);
                    SetDataGrid(rowFaultOccurred, 1, parsedSr.FaultOccurred);
                    // The row background turns salmon while a fault is flagged and back to white
                    // once it clears.
                    if (parsedSr.FaultOccurred)
                    {
                        dataGrid.Rows[rowFaultOccurred].DefaultCellStyle.BackColor = Color.Salmon;
                    }
                    else
                    {
                        dataGrid.Rows[rowFaultOccurred].DefaultCellStyle.BackColor = Color.White;
                    }
                    SetDataGrid(rowIsHomeCaptureActive, 1, parsedSr.IsHomeCaptureActive);
                    SetDataGrid(rowCurrentProfilerMode, 1, parsedSr.CurrentProfilerMode);
                    SetDataGrid(rowIsUserProgramRunning, 1, parsedSr.IsUserProgramRunning);
                    SetDataGrid(rowIsCurrentLimited, 1, parsedSr.IsCurrentLimited);
                    SetDataGrid(rowIsSafetyInput1Ok, 1, parsedSr.IsSafetyInput1OK);
                    SetDataGrid(rowIsSafetyInput2Ok, 1, parsedSr.IsSafetyInput2OK);
                    SetDataGrid(rowRecorderStatus, 1, parsedSr.RecorderStatus);
                    SetDataGrid(rowTargetReached, 1, parsedSr.TargetReached);
                    SetDataGrid(rowHallAState, 1, parsedSr.HallAState);
                    SetDataGrid(rowHallBState, 1, parsedSr.HallBState);
                    SetDataGrid(rowHallCState, 1, parsedSr.HallCState);
                    SetDataGrid(rowStoppedDueToSwitch, 1, parsedSr.StoppedDueToSwitch);

                    // Yellow on the Arm button shows that a capture is active; the button returns
                    // to the default colour once capture ends.
                    if (parsedSr.IsHomeCaptureActive)
                    {
                        buttonArmIndexTrigger.BackColor = Color.Yellow;
                    }
                    else
                    {
                        buttonArmIndexTrigger.BackColor = Control.DefaultBackColor;
                    }

                    if (parsedSr.MotorEnabled)
                    {
                        this.buttonMotorOn.BackColor = Color.Lime;
                        this.buttonMotorOff.BackColor = System.Drawing.SystemColors.Control;
                    }
                    else
                    {
                        this.buttonMotorOn.BackColor = System.Drawing.SystemColors.Control;
                        this.buttonMotorOff.BackColor = Color.Salmon;
                    }


                    // All three mode buttons start at the control colour and at most one becomes
                    // lime. A profiler mode other than the three listed leaves all three
                    // uncoloured.
                    Color colCurrMode = SystemColors.Control;
                    Color colVelMode = SystemColors.Control;
                    Color colPosMode = SystemColors.Control;

                    if (parsedSr.CurrentProfilerMode == ElmoProfilerMode.Current)
                    {
                        colCurrMode = Color.Lime;
                    }
                    else if (parsedSr.CurrentProfilerMode == ElmoProfilerMode.Velocity)
                    {
                        colVelMode = Color.Lime;
                    }
                    else if (parsedSr.CurrentProfilerMode == ElmoProfilerMode.Position)
                    {
                        colPosMode = Color.Lime;
                    }

                    this.buttonCurrentMode.BackColor = colCurrMode;
                    this.buttonVelocityMode.BackColor = colVelMode;
                    this.buttonPositionMode.BackColor = colPosMode;

                    // The M3 window is told on each tick whether the user program is running.
                    _m3ControlForm.IsUserProgramRunning = parsedSr.IsUserProgramRunning;


                    // Various notifications
                    if (parsedSr.FaultOccurred)
                    {
                        // MF is read in a separate exchange, and only while a fault is flagged. A
                        // notification fires only when the code differs from the last one
                        // reported, so a steady fault is announced once. Clearing the fault resets
                        // the stored code to 0, so the same fault is announced again if it
                        // returns.
                        int motorFault = _elmo.GetInt("MF");
                        if (motorFault != _lastKnownMotorFault)
                        {
                            _lastKnownMotorFault = motorFault;
                            // MF is cast to uint before the description lookup, so a negative
                            // reading keeps all its bits.
                            string faultStr = string.Join(", " , ElmoDriveFault.GetDescriptions((uint)motorFault));
                            PWLib.Notification.Error("MOTOR FAULT: " + faultStr);
                        }
                    }
                    else
                    {
                        _lastKnownMotorFault = 0;
                    }

                    // Each STO message fires only on the tick an input goes from OK to low,
                    // because the state is compared with the previous tick's before being stored
                    // below.
                    if(parsedSr.IsSafetyInput1OK == false)
                    {
                        if (_lastKnownSto1State != parsedSr.IsSafetyInput1OK)
                        {
                            PWLib.Notification.Error("STO1 Input is low. Motor cannot be enabled. Check STO jumper on board, or check STO diagnostics.");
                        }
                    }
                        
                    if(parsedSr.IsSafetyInput2OK == false)
                    {
                        if (_lastKnownSto2State != parsedSr.IsSafetyInput2OK)
                        {
                            PWLib.Notification.Error("STO2 Input is low. Motor cannot be enabled. Check STO jumper on board, or check STO diagnostics.");
                        }
                    }

                    // Stored after both comparisons, whether or not the inputs are OK.
                    _lastKnownSto1State = parsedSr.IsSafetyInput1OK;
                    _lastKnownSto2State = parsedSr.IsSafetyInput2OK;

                    // With both inputs OK the stored diagnostic is cleared and OV[62] is not read,
                    // so no extra exchange happens.
                    if (parsedSr.IsSafetyInput1OK && parsedSr.IsSafetyInput2OK)
                    {
                        _lastKnownStoDiagnosticValue = 0;
                    }
                    else
                    {
                        // Read on every tick while either input is low. The failure notification
                        // needs both a changed diagnostic value and an ErrorState above 1.
                        int stoDiag = _elmo.GetInt("OV[62]");
                        var stoStatus = new ElmoStoDiagnostics(stoDiag);

                        if (_lastKnownStoDiagnosticValue != stoDiag)
                        {
                            if (stoStatus.ErrorState > 1) // See note 6 of section 6.2.5.3 of G-MAS M3 7.8-3 User Manual
                            {
                                PWLib.Notification.Error("STO FAILURE. THIS MAY BE A BAD ELMO DRIVE! Diagnostics: " + stoStatus);
                            }
                        }
                        _lastKnownStoDiagnosticValue = stoDiag;
                    }

                    // The grid row uses the request overload; the label and the index checker
                    // below update only when a response arrived.
                    SetDataGrid(rowLastEncoderCapture, 1, EncoderCaptureReq);
                    if (EncoderCaptureReq.HasReceivedResponse)
                    {
                        int captureVal = EncoderCaptureReq.ResponseAsInt;
                        // Example: a capture of 16,000,000 counts at 32,000,000 per rev shows as
                        // "16000000 (180.0000 degs)".
                        double captureDegs = 360.0 * captureVal / _axisCountsPerRev;
                        this.labelCapturedEncoderValue.Text = string.Format("{0} ({1:0.0000} degs)", captureVal, captureDegs);
                        // The index checker receives the capture-active flag and the captured
                        // count together on each tick.
                        _indexMarkCheckerForm.UpdateStatus(parsedSr.IsHomeCaptureActive, captureVal);
                    }
                }
            }
        }


        /// <summary>
        /// Saves every setting, not only the changed port.
        /// </summary>
        private void comPortSelectorAxis0_SelectedPortChanged(object sender, EventArgs e)
        {
            WriteConfig();
        }


        private void comPortSelectorAxis1_SelectedPortChanged(object sender, EventArgs e)
        {
            WriteConfig();
        }


        /// <summary>
        /// Returns true without doing anything when auto-detect is unticked. When ticked, it asks
        /// ElmoUsb.FindSerialPorts for the azimuth and altitude ports and writes them into the two
        /// selectors. A failure is shown and returns false, which stops the connect.
        /// </summary>
        private bool AutoDetectSerialPorts()
        {
            if (checkBoxAutoDetectSerialPorts.Checked)
            {
                try
                {
                    string azmPort, altPort;
                    ElmoUsb.FindSerialPorts(out azmPort, out altPort);
                    comPortSelectorAxis0.SelectedPort = azmPort;
                    comPortSelectorAxis1.SelectedPort = altPort;
                }
                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Connect sequence for the first port: clear button colours and fault memory, optionally
        /// auto-detect ports, connect, then apply azimuth settings and run the warning checks. Each
        /// failing step returns early, so a failed connect neither colours the button nor changes
        /// the axis settings.
        /// </summary>
        private void buttonConnectAxis0_Click(object sender, EventArgs e)
        {
            ResetConnectButtons();
            ResetMotorFaults();

            if (!AutoDetectSerialPorts())
            {
                return;
            }

            if (!Connect(comPortSelectorAxis0.SelectedPort))
            {
                return;
            }

            buttonConnectAxis0.BackColor = Color.Lime;

            // Must run before TryShowAnyWarnings, which reads _isAltAxis to decide the expected TS
            // value.
            UpdateSettingsForLMountAzimuth();
            TryShowAnyWarnings();
        }
        

        /// <summary>
        /// Same sequence as the first axis, but with the second selector, the altitude settings and
        /// the second button.
        /// </summary>
        private void buttonConnectAxis1_Click(object sender, EventArgs e)
        {
            ResetConnectButtons();
            ResetMotorFaults();

            if (!AutoDetectSerialPorts())
            {
                return;
            }

            if (!Connect(comPortSelectorAxis1.SelectedPort))
            {
                return;
            }

            buttonConnectAxis1.BackColor = Color.Lime;

            UpdateSettingsForLMountAltitude();
            TryShowAnyWarnings();
        }


        /// <summary>
        /// Picks homing defaults from the counts per revolution read at connect. One value is left
        /// as is, and any unlisted value raises a warning, though the connection stays open. It
        /// then marks the session as azimuth and limits the system tester to that axis.
        /// </summary>
        private void UpdateSettingsForLMountAzimuth()
        {
            if (_axisCountsPerRev == 32000000) // MLS-32000000-PP
            {
                _homingForm.SetAzmNewL600Defaults();
            }
            else if (_axisCountsPerRev == 18880000) // DM429E-18880000-BN
            {
                _homingForm.SetAzmDefaults();
            }
            else if (_axisCountsPerRev == 67108864) // Encoder value in Elmo documents 
            {
                // do nothing. special motor type used for product testing
            }
            else
            {
                Notification.Warning(string.Format("Unrecognized counts per revolution: {0}", _axisCountsPerRev));
            }
            if (_pxpForm != null) {
                _pxpForm.IsAltAxis = false;
            }
            _isAltAxis = false;

            _systemTesterForm.SetAvailableAxes(TestAxisId.Azimuth);
        }


        private void UpdateSettingsForLMountAltitude()
        {
            // Altitude defaults are applied whatever the counts per revolution are.
            this._homingForm.SetAltDefaults();
            if (_pxpForm != null) {
                _pxpForm.IsAltAxis = true;
            }
            _isAltAxis = true;

            _systemTesterForm.SetAvailableAxes(TestAxisId.Altitude);
        }


        /// <summary>
        /// Opens the connection form just below the Ethernet button. The actual connect happens
        /// later, through its ConnectClicked callback.
        /// </summary>
        private void buttonConnectIpAddress_Click(object sender, EventArgs e)
        {
            _connectEthernetForm.StartPosition = FormStartPosition.Manual;
            // PointToScreen turns the button's bottom-left corner into screen coordinates, which
            // the form's Location needs.
            Point p = buttonConnectIpAddress.PointToScreen(new Point(0, buttonConnectIpAddress.Height));
            _connectEthernetForm.Location = p;

            _connectEthernetForm.Show();
        }


        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }


        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Failures become error notifications rather than propagating out of the click
            // handler; the same pattern is used by the other command buttons below.
            try
            {
                _elmo.SendCommand("ST");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonMotorOn_Click(object sender, EventArgs e)
        {
            try
            {
                // The On and Off button colours follow on the next tick from SR, not from this
                // call.
                _elmo.SendCommand("MO=1");
            }
            catch (Exception x)
            {
                Notification.Error("Unable to enable motor: " + x.Message, exception: x);
            }
        }


        private void buttonMotorOff_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("MO=0");
            }
            catch (Exception x)
            {
                Notification.Error("Unable to disable motor: " + x.Message, exception: x);
            }
        }


        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ElmoGraphForm(_elmo).Show();
        }


        private void buttonOb1High_Click(object sender, EventArgs e)
        {
            // The four output buttons write 1 or 0 to OB[1] or OB[2]. Their colours come from the
            // OP poll, not from the click.
            try
            {
                _elmo.SendCommand("OB[1]=1");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonOb1Low_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[1]=0");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonOb2High_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[2]=1");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonOb2Low_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("OB[2]=0");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The four brake menu items write 0, 1, 2 and 3 to UI[1], in the menu order Auto,
                // Release, Engage, Manual bits.
                _elmo.SendCommand("UI[1]=0");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void releaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=1");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void engageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=2");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void manualBitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("UI[1]=3");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void startUserProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("XQ##main");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void positionVsHallsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Placed at (700, 0), so that together with the inputs graph at (700, 500) the two sit
            // one above the other when standardTestsToolStripMenuItem_Click opens both.
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("((SR>>24");
            form.SelectY2Item("((SR>>25");
            form.SelectY3Item("((SR>>26");
            form.ApplySelectedIndexes();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(700, 0);
            form.Show();
        }


        private void positionVsInputsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("IB[17]");
            form.SelectY2Item("IB[18]");
            form.SelectY3Item("HM[1]");
            form.ApplySelectedIndexes();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(700, 500);
            form.Show();
        }


        private void positionVsCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("IQ");
            form.ApplySelectedIndexes();
            form.Show();
        }


        private void followingErrorVsTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            // This graph and the motor-phase graph use "0" as the time axis and enable Last10Sec
            // before ApplySelectedIndexes.
            form.SelectXItem("0"); // Time
            form.SelectY1Item("PE*1.0/CA");
            form.ShowY1Rms = true;
            form.Last10Sec = true;
            form.ApplySelectedIndexes();
            form.Show();
        }


        private void eddyBrakeOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the shared queue first keeps leftover requests from going out with this
            // write; the same applies to the index-trigger handlers below.
            _elmo.ClearRequests();
            _elmo.AddRequest("VH[1]=99999999", ElmoRequest.ResponseType.NumberOnly);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }


        private void eddyBrakeOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _elmo.ClearRequests();
            _elmo.AddRequest("VH[1]=0", ElmoRequest.ResponseType.NumberOnly);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }


        private void buttonArmIndexTrigger_Click(object sender, EventArgs e)
        {
            // Four capture settings go out in one exchange, with HM[1]=1 queued after the edge
            // settings HM[3] to HM[5]. Later ticks show the result through the Arm button colour
            // and the captured-value label.
            _elmo.ClearRequests();
            _elmo.AddRequest("HM[3]=3", ElmoRequest.ResponseType.NumberOnly); // enable rising and faling capture of sw inputs 1 and 2
            _elmo.AddRequest("HM[4]=2", ElmoRequest.ResponseType.NumberOnly); // CAPABORT on rising edge (low to high), 2 means CAbOn (enable capture abort on rising edge of inpuit)
            _elmo.AddRequest("HM[5]=3", ElmoRequest.ResponseType.NumberOnly); // CAPABORT on falling edge (high to low), disable capture abort on falling edge of inpuit
            _elmo.AddRequest("HM[1]=1", ElmoRequest.ResponseType.NumberOnly); // set capture mode
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }


        private void buttonClearIndexTrigger_Click(object sender, EventArgs e)
        {
            _elmo.ClearRequests();
            // Writes only HM[1]; the edge settings written by Arm stay as they were.
            _elmo.AddRequest("HM[1]=0", ElmoRequest.ResponseType.NumberOnly);
            _elmo.SendRequests();
            _elmo.CheckResponses(200);
        }


        private void standardTestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the halls and inputs graphs together. Both handlers ignore their arguments, so
            // null is passed.
            positionVsHallsToolStripMenuItem_Click(null, null);
            positionVsInputsToolStripMenuItem_Click(null, null);
        }


        private void tuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Handlers like this one only call Show on an instance built in the constructor, so
            // each menu item reopens the same window.
            _tuningForm.Show();
        }


        private void recorderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The recorder, graph and command windows are new instances on every click, so several
            // can be open at once.
            new ElmoRecorderForm(_elmo).Show();
        }


        private void signalGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._waveGeneratorForm.Show();
        }


        private void motorPhasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("0"); // Time
            form.SelectY1Item("AN[3]");
            form.SelectY2Item("AN[4]");
            form.SelectY3Item("AN[5]");
            form.ShowY1Rms = false;
            form.Last10Sec = true;
            form.ApplySelectedIndexes();
            form.Show();
        }


        private void commandWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ElmoCommandForm(_elmo).Show();
        }


        private void homingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._homingForm.Show();
        }


        private void systemCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the root script folder only for the counts value also singled out in
            // UpdateSettingsForLMountAzimuth. Nothing in this class switches it back, so it stays
            // there for the rest of the session.
            if (_axisCountsPerRev == 67108864) // Encoder value in Elmo documents 
            {
                _systemTesterForm.DefaultFileDialogDir = SystemTesterForm.DefaultRootScriptDir;
            }
            _systemTesterForm.Show();
        }


        private void positionVsFollowingErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ElmoGraphForm(_elmo);
            form.SelectXItem("PX*1.0/CA");
            form.SelectY1Item("PE*1.0/CA");
            form.ApplySelectedIndexes();
            form.Show();
        }


        private void dataAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new DataAnalysisForm().Show();
        }


        private void frequencySweepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _freqSweepForm.Show();
        }


        private void graphicalTuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._graphicalTuningForm.Show();
        }


        private void buttonFindHome_Click(object sender, EventArgs e)
        {
            // Shows the homing window first, then starts its home search.
            _homingForm.Show();
            _homingForm.FindHome();
        }


        private void uploadDownloadDriveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _uploadDownloadForm.Show();
        }


        private void coggingCompensationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _coggingCompensationForm.Show();
        }


        private void motorFaultInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _motorFaultForm.Show();
        }


        private void indexMarkMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _indexMarkCheckerForm.Show();
        }


        private void ioControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _bitControlForm.Show();
        }

        private void unwindAbsoluteEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _unwindEncoderForm.Show();
        }


        private void m3ControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._m3ControlForm.Show();
        }


        private void oscillationDetectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._oscillationDetectorForm.Show();
        }


        private void EcamUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ecamForm.Show();
        }


        private void AuxCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _auxForm.Show();
        }


        private void BundleAllRequestsInSingleWriteToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the menu check straight to the session; with CheckOnClick set, this runs on
            // every toggle.
            _elmo.DoSingleWriteForRequests = bundleAllRequestsInSingleWriteToolStripMenuItem.Checked;
        }


        /// <summary>
        /// Offers the TS value expected for the current axis as the default (100 for altitude, 101
        /// for azimuth). It writes the entered value, with the motor briefly disabled if SO reports
        /// it on, and then asks whether to save to flash.
        /// </summary>
        private void SetTSValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int expectedTsValue;
            if (_isAltAxis) 
            {
                expectedTsValue = 100;
            }
            else
            {
                expectedTsValue = 101;
            }

            int currentValue;
            try
            {
                // A failed read aborts before the prompt is shown.
                currentValue = _elmo.GetInt("TS");
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
                return;
            }
            string axisStr = (_isAltAxis) ? "altitude" : "azimuth"; 
            string strPrompt = $"Currently TS={currentValue}. For {axisStr} it should be {expectedTsValue}. New value:";

            using PWLib.Forms.InputPromptDialog dlg = new PWLib.Forms.InputPromptDialog();
            dlg.PromptText = strPrompt;
            // The dialog accepts only an integer entry.
            dlg.ValidateInt = true;
            dlg.InputInt = expectedTsValue;
            // Cancelling leaves the drive untouched.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A nonzero SO means the motor is on; it is turned off for the TS write and back on
            // afterwards.
            bool turnMotorOn = _elmo.GetInt("SO") != 0;
            if (turnMotorOn)
            {
                _elmo.SetValue("MO", 0);
            }

            try
            {
                _elmo.SetValue("TS", dlg.InputInt);
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
                return;
            }
            finally
            {
                // The finally block re-enables the motor even when the TS write fails. The failure
                // path then returns without offering to save.
                if (turnMotorOn)
                {
                    _elmo.SetValue("MO", 1);
                }
            }

            var result = MessageBox.Show("Save all settings to flash?", "Save to flash", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Saving is optional; answering No leaves the change unsaved in flash.
                ElmoController.SaveToFlash(_elmo);
            }
        }


        private void checkDV3ErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Dv3ErrorTestForm(_elmo).Show();
        }


        /// <summary>
        /// Created on first use and then reused. AxisCountsPerRev and IsAltAxis are copied in at
        /// creation; afterwards ConnectCommon updates AxisCountsPerRev and the connect handlers
        /// IsAltAxis.
        /// </summary>
        private void pointXPSlewingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_pxpForm == null)
            {
                _pxpForm = new PointXPSlewForm(_elmo);
                _pxpForm.AxisCountsPerRev = _axisCountsPerRev;
                _pxpForm.IsAltAxis = _isAltAxis;
            }
            _pxpForm.Show();
        }


        private void setAbsoluteEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void findNoWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._findNoWrapForm.Show();
        }


        private void hallSensorOverrideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _hallSensorOverrideForm.Show();
        }


        private void buttonNewMoveControlWindow_Click(object sender, EventArgs e)
        {
            // Each click opens a new goto window. It gets a getter rather than a value, so it
            // always reads the current counts per revolution, even after a reconnect to another
            // axis.
            var frm = new ElmoGotoForm(_elmo);
            frm.AxisCountsPerRevGetter = () => { return _axisCountsPerRev; };
            frm.Show();
        }


        private void userProgramControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._userProgramControlForm.Show();
        }


        private void ethernetIPSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._ethernetSettingsForm.Show();
        }


        private void setNumberOfRetriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dlg = new PWLib.Forms.InputPromptDialog())
            {
                dlg.PromptText = "Number of communication attempts before failing";
                // Prefilled with the current attempt count. The entered value is applied as given,
                // and cancelling keeps the old one.
                dlg.InputInt = _elmo.NumAttempts;
                var response = dlg.ShowDialog();
                if (response != DialogResult.OK)
                {
                    return;
                }

                _elmo.NumAttempts = dlg.InputInt;
            }
        }


        private void setOffsetEncoderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._setOffsetEncoderForm.Show();
        }


        private void setTimeoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog returns 0 on cancel, and that or any value below 1 leaves the timeout
            // unchanged. A later Ethernet connect resets this timeout to 1500 or 500 ms.
            int rawVal = PWLib.Forms.InputPromptDialog.GetSingleInput<int>("Timeout (msec):", _elmo.DefaultTimeoutMsec, 0 /* on cancel */);
            if (rawVal < 1)
            {
                return;
            }

            _elmo.DefaultTimeoutMsec = rawVal;
        }


        private void limitsAndProtectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _limitsAndProtectionsForm.Show();
        }


        /// <summary>
        /// Absolute move to the entered target in degrees, at the jog velocity times
        /// velScaleFactor. Degrees become counts as value / 360 * counts per rev. With 32,000,000
        /// counts per rev, 45 degrees gives PA = 4,000,000, and 20 degrees/sec at scale 0.1 gives
        /// SP of about 177,778.
        /// </summary>
        private void GotoGuiPosition(double velScaleFactor = 1.0)
        {
            var vel = MathUtil.RoundInt(velScaleFactor * numericJogVelocityDegsPerSec.DoubleValue / 360.0 * _axisCountsPerRev);
            // Acceleration is not scaled, so the slower goto variants slow only the cruise speed.
            var accel = MathUtil.RoundInt(numericJogAccelDegsPerSecSqr.DoubleValue / 360.0 * _axisCountsPerRev);
            var pos = MathUtil.RoundInt(numericGotoTargetDegs.DoubleValue / 360.0 * _axisCountsPerRev);

            _elmo.ClearRequests();

            // AC, DC and SD all get the same value. BG is queued last, after every parameter in
            // the same exchange.
            _elmo.AddSetValueRequest("AC", accel);
            _elmo.AddSetValueRequest("DC", accel);
            _elmo.AddSetValueRequest("SD", accel);
            _elmo.AddSetValueRequest("SP", vel);
            _elmo.AddSetValueRequest("PA", pos);
            _elmo.AddCommandRequest("BG");
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // The goto handlers differ only in the velocity scale: 1, 0.1, 0.01 and 0.001,
            // matching Goto and the 10%, 1% and 0.1% menu items.
            GotoGuiPosition(1);
        }


        private void gotoAt10SpeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GotoGuiPosition(0.1);
        }


        private void gotoAt1SpeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GotoGuiPosition(0.01);
        }


        private void gotoAt01SpeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GotoGuiPosition(0.001);
        }


        /// <summary>
        /// Starts a jog at velScaleFactor times the entered velocity, and the sign of the factor
        /// sets the sign of JP. Example: 20 degrees/sec at 18,880,000 counts per rev with factor
        /// -0.01 gives a JP of about -10,489.
        /// </summary>
        private void Jog(double velScaleFactor)
        {
            int vel = MathUtil.RoundInt(velScaleFactor * numericJogVelocityDegsPerSec.DoubleValue / 360.0 * _axisCountsPerRev);
            // As with goto, acceleration is unscaled and is written to AC, DC and SD alike.
            int accel = MathUtil.RoundInt(numericJogAccelDegsPerSecSqr.DoubleValue / 360.0 * _axisCountsPerRev);

            _elmo.ClearRequests();
            // Must set ac as well as dc, when in Position Mode
            _elmo.AddRequest($"AC={accel}", ElmoRequest.ResponseType.NumberOnly);
            _elmo.AddRequest($"DC={accel}", ElmoRequest.ResponseType.NumberOnly);
            _elmo.AddRequest($"SD={accel}", ElmoRequest.ResponseType.NumberOnly);
            _elmo.AddRequest($"JP={vel}", ElmoRequest.ResponseType.NumberOnly);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.NumberOnly);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        /// <summary>
        /// Mouse-up handler for every jog button. When the stop-on-release box is unticked it
        /// returns at once and no stop is sent, so the jog continues. Otherwise it sends JP=0
        /// followed by BG.
        /// </summary>
        private void JogButtonReleased()
        {
            if (!this.checkBoxStopWhenJogReleased.Checked)
            {
                return;
            }
            _elmo.ClearRequests();
            _elmo.AddRequest("JP=0", ElmoRequest.ResponseType.NumberOnly);
            _elmo.AddRequest("BG", ElmoRequest.ResponseType.NumberOnly);
            try
            {
                _elmo.SendReceiveThrow();
            }
            catch (Exception x)
            {
                Notification.Error(x.Message, exception: x);
            }
        }


        private void buttonJogPositiveFast_MouseDown(object sender, MouseEventArgs e)
        {
            // In each jog button pair, MouseDown starts the jog and MouseUp calls
            // JogButtonReleased. Fast uses ±1.0, medium ±0.1 and slow ±0.01 of the entered
            // velocity.
            this.Jog(1.0);
        }


        private void buttonJogPositiveFast_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void buttonJogNegativeFast_MouseDown(object sender, MouseEventArgs e)
        {
            this.Jog(-1.0);
        }


        private void buttonJogNegativeFast_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void buttonJogNegativeMedium_MouseDown(object sender, MouseEventArgs e)
        {
            this.Jog(-0.1);
        }


        private void buttonJogNegativeMedium_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void buttonJogNegativeSlow_MouseDown(object sender, MouseEventArgs e)
        {
            this.Jog(-0.01);
        }


        private void buttonJogNegativeSlow_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void buttonJogPositiveSlow_MouseDown(object sender, MouseEventArgs e)
        {
            this.Jog(0.01);
        }


        private void buttonJogPositiveSlow_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void buttonJogPositiveMedium_MouseDown(object sender, MouseEventArgs e)
        {
            this.Jog(0.1);
        }


        private void buttonJogPositiveMedium_MouseUp(object sender, MouseEventArgs e)
        {
            this.JogButtonReleased();
        }


        private void pWMParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._pwmForm.Show();
        }


        private void buttonCurrentMode_Click(object sender, EventArgs e)
        {
            // The mode buttons pass UM values 1, 2 and 5; only 5 is what ShowAnyWarnings accepts.
            ChangeUnitMode(1);
        }


        private void buttonVelocityMode_Click(object sender, EventArgs e)
        {
            ChangeUnitMode(2);
        }


        private void buttonPositionMode_Click(object sender, EventArgs e)
        {
            ChangeUnitMode(5);
        }


        /// <summary>
        /// Turns the motor off if SO reports it on, writes UM, then turns the motor back on. A
        /// failure at any step jumps to the notification and skips the rest, so if the UM write
        /// fails the motor stays off.
        /// </summary>
        private void ChangeUnitMode(int mode)
        {
            try
            {
                bool turnMotorOn = _elmo.GetInt("SO") != 0;
                if (turnMotorOn)
                {
                    _elmo.SetValue("MO", 0);
                }

                _elmo.SetValue("UM", mode);

                if (turnMotorOn)
                {
                    _elmo.SetValue("MO", 1);
                }
            }
            catch(Exception x)
            {
                Notification.Error($"Unable to change unit mode to {mode}: {x.Message}", exception: x);
            }
        }


        private void checkBoxAutoDetectSerialPorts_CheckedChanged(object sender, EventArgs e)
        {
            // Saves settings on toggle. The selector enablement follows on the next tick through
            // EnableDisableControls.
            WriteConfig();
        }


        private void setSleepbeforereceiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // -99999 marks cancel. Any other returned value is applied, including 0, which the
            // prompt says disables the sleep, and other negatives. An entry of exactly -99999 is
            // treated as cancel.
            int badVal = -99999;
            int val = PWLib.Forms.InputPromptDialog.GetSingleInput<int>("Sleep before receive (msec, 0 to disable):", _elmo.SleepBeforeReceiveMsec, badVal);
            if (val != badVal)
            {
                _elmo.SleepBeforeReceiveMsec = val;
            }
        }
    }
}
