/*
 * A Windows Forms test bench for an Elmo Maestro motion controller. It connects over RPC, creates
 * up to three single-axis objects, and lets the user power, move, stop and query whichever axis
 * the radio buttons select. Most button and menu handlers run their work through ReportOnError,
 * which logs any exception and the elapsed time instead of letting it escape. Connect must run
 * first: it sets the shared handle, the axis array, the bulk-status client and the
 * counts-per-revolution table that every degrees/counts conversion reads. A timer then polls
 * status and operation mode, fills the status grid, and passes each bulk sample to the graph and
 * PVT forms.
 */
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLibForms.Forms;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    public partial class MaestroTesterForm : Form
    {
        /// <summary>
        /// -1 means "not connected". EnableDisableControls, Disconnect and the timer all test for
        /// this value, so any other sentinel would break them.
        /// </summary>
        private int _maestroHandle = -1;
        /// <summary>
        /// Indexes are 0 = azimuth (a01), 1 = altitude (a02) and 2 = the third axis (a03). Entry 2
        /// stays null when the controller has no a03, and GetBulkStatus uses that null to decide
        /// whether to ask for two axes or three.
        /// </summary>
        private MMCSingleAxis[] _axis = new MMCSingleAxis[3];
        /// <summary>
        /// Set by Connect after the axes are created and cleared by Disconnect. GetBulkStatus calls
        /// it without a null check, so bulk polling only works while connected.
        /// </summary>
        private PWLibMaestro.MaestroClient _maestroClient;
        /// <summary>
        /// Encoder counts per revolution, one entry per axis index. It is zero until Connect fills
        /// it, and it is 1 for every axis if the user chooses to continue without encoder scaling.
        /// CountsToDegs, DegsToCounts, ReadMoveParams and UpdateMoveUnits all read it.
        /// </summary>
        private int[] _countsPerRev = new int[3];
        /// <summary>
        /// The graph, custom bulk get and PVT forms are created once in the constructor and only
        /// shown or hidden afterwards. This lets GetBulkStatus push data into the graph and PVT
        /// forms even while they are not visible.
        /// </summary>
        private MaestroGraphForm _graphForm;
        private CustomBulkGetForm _customBulkGetForm;
        private PvtForm _pvtForm;
        /// <summary>
        /// Created lazily on the first Modbus menu click, then reused.
        /// </summary>
        private ModbusForm _modbusForm;

        // Time since we last requested our op mode. On slower computers, the communication with the
        // motor can slow down or overload the computer, if this polling is done too frequently.
        private Stopwatch _timeSinceLastAutoGetMode = Stopwatch.StartNew();

        // Rows
        private int rowMotorState;
        /// <summary>
        /// Each row field holds the index that DataGridView.Rows.Add returned in SetupDataGrid.
        /// These fields are only valid after SetupDataGrid has run.
        /// </summary>
        private int rowCountsPerRev;
        private int rowPositionCounts;
        private int rowTargetPositionCounts;
        private int rowPositionDegs;
        private int rowTargetPositionDegs;
        private int rowHWPosition;
        private int rowFollowingErrorCounts;
        private int rowFollowingErrorArcsec;
        private int rowVelocityCounts;
        private int rowTargetVelocityCounts;
        private int rowVelocityDegs;
        private int rowTargetVelocityDegs;
        private int rowTorque;
        private int rowAxisStatusRaw;
        private int rowAxisStatusStr;
        private int rowInputs;
        private int rowInput1;
        private int rowInput2;
        private int rowEStop;
        private int rowOpMode;
        private int rowStatusReg;
        private int rowMcsLimit;
        private int rowEmergencyCode;
        private int rowControlWord;
        private int rowStatusWord;
        private int rowCommError;
        private int rowCommLoopTime;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls. SetupDataGrid must add the
        /// rows before anything writes to them. EnableDisableControls sees the -1 handle and
        /// enables only Connect.
        /// </summary>
        public MaestroTesterForm()
        {
            InitializeComponent();
            SetupDataGrid();
            EnableUpDownNumberAdjustment();
            EnableDisableControls();

            // These child forms are built here rather than on demand, because GetBulkStatus calls
            // AddData on _graphForm and _pvtForm on every poll and has no null check.
            _graphForm = new MaestroGraphForm();
            _customBulkGetForm = new CustomBulkGetForm(this);
            _pvtForm = new PvtForm(this);
        }

        /// <summary>
        /// Exposed, together with Axis, so that other classes holding this form can reach the live
        /// connection.
        /// </summary>
        public int MaestroHandle
        {
            get { return _maestroHandle; }
        }

        public MMCSingleAxis[] Axis
        {
            get { return _axis; }
        }

        /// <summary>
        /// Maps the axis radio buttons to an index into _axis and _countsPerRev. Azimuth is checked
        /// by default in the designer. The exception is only reached if none of the three buttons
        /// is checked.
        /// </summary>
        private int SelectedAxisIndex
        {
            get
            {
                if (radioAzimuth.Checked)
                {
                    return 0;
                }
                else if (radioAltitude.Checked)
                {
                    return 1;
                }
                else if (radioVirtualAxis.Checked)
                {
                    return 2;
                }
                else
                {
                    throw new InvalidOperationException("Unhandled axis selection");
                }
            }
        }

        /// <summary>
        /// It can be null when Virtual is selected but a03 was not found, or when nothing is
        /// connected. Callers then hit a NullReferenceException, and ReportOnError logs it.
        /// </summary>
        private MMCSingleAxis SelectedAxis
        {
            get { return _axis[SelectedAxisIndex]; }
        }

        /// <summary>
        /// The text is normalised to platform newlines first, so multi-line library messages
        /// display on separate lines in the log box. Each entry is prefixed with a millisecond
        /// timestamp.
        /// </summary>
        private void Log(string text)
        {
            string timestamp = DateTime.Now.ToString("HH:mm:ss.fff");
            text = PWLib.StringUtil.ConvertToPlatformNewlines(text);
            textBoxLog.AppendText(timestamp + " " + text + Environment.NewLine);
        }

        /// <summary>
        /// Runs an action and turns any exception into a log line. The "Exec time" line is written
        /// whether the action succeeded or failed, so every handler that uses this wrapper also
        /// reports its duration.
        /// </summary>
        private void ReportOnError(Action action)
        {
            Stopwatch s = Stopwatch.StartNew();
            try
            {
                action();
            }
            catch (MMCException mme)
            {
                // Drops everything from "StackTrace:" to the end of the message. Singleline mode
                // lets ".*" match across newlines. Trim then removes the leftover whitespace.
                string message = Regex.Replace(mme.Message, "StackTrace:.*$", "", RegexOptions.Singleline).Trim();
                // An MMCError of zero adds nothing. Any other code gets a text description looked
                // up from the error-code table.
                if ((int)mme.MMCError != 0)
                {
                    message = message + Environment.NewLine + PWLibMaestro.MaestroErrorCodes.GetString(mme.MMCError);
                }
                Log(mme.GetType().Name + ": " + message);
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
            s.Stop();
            Log(string.Format("Exec time: {0:0.00} msec", s.Elapsed.TotalMilliseconds));
        }

        /// <summary>
        /// Wires the same adjustment behaviour onto each numeric field that feeds a move.
        /// </summary>
        private void EnableUpDownNumberAdjustment()
        {
            foreach (NumericUpDown control in new NumericUpDown[] { numericAcceleration, numericVelocity, numericDeceleration, numericJerk, numericGotoPos })
            {
                PWLibForms.UpDownAdjust.EnableUpDownNumberAdjustment(control);
            }
        }

        private void SetupDataGrid()
        {
            // Rows.Add returns the new row's index, and that index is stored in the matching row
            // field. The rows therefore appear in the grid in the order of these calls.
            Func<string, int> addRow = (string name) => dataGridStatus.Rows.Add(new object[] { name });

            rowMotorState = addRow("Motor state");
            rowEmergencyCode = addRow("Emergency code");
            // Emergency-code cells can hold a second line with the description, which
            // GetBulkStatus adds. GetBulkStatus also calls AutoResizeRow on this row after each
            // update.
            dataGridStatus.Rows[rowEmergencyCode].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            rowCountsPerRev = addRow("Counts per rev");
            rowPositionCounts = addRow("Position (counts)");
            rowTargetPositionCounts = addRow("Target Position (counts)");
            rowPositionDegs = addRow("Position (degs)");
            rowTargetPositionDegs = addRow("Target Position (degs)");
            rowHWPosition = addRow("HW Pos");
            rowFollowingErrorCounts = addRow("Follow error (counts)");
            rowFollowingErrorArcsec = addRow("Follow error (arcsec)");
            rowVelocityCounts = addRow("Velocity (counts/sec)");
            rowTargetVelocityCounts = addRow("Target Velocity (counts/sec)");
            rowVelocityDegs = addRow("Velocity (degs/sec)");
            rowTargetVelocityDegs = addRow("Target Velocity (degs/sec)");
            rowTorque = addRow("Torque");
            rowAxisStatusRaw = addRow("Status (raw)");
            rowAxisStatusStr = addRow("Status");
            DataGridViewRow row = dataGridStatus.Rows[rowAxisStatusStr];
            row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Status text and the status word's flag list are long multi-line strings, so these
            // two rows get a fixed 150-pixel height and wrapped text.
            row.Height = 150;
            rowInputs = addRow("Inputs");
            rowInput1 = addRow("Input 1");
            rowInput2 = addRow("Input 2");
            rowEStop = addRow("E-Stop Button");
            rowOpMode = addRow("OpMode");
            rowStatusReg = addRow("Status Reg");
            rowMcsLimit = addRow("MCS Limit");
            rowControlWord = addRow("Control word");
            rowStatusWord = addRow("Status word");
            row = dataGridStatus.Rows[rowStatusWord];
            row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            row.Height = 150;
            rowCommError = addRow("Comm error");
            rowCommLoopTime = addRow("Comm loop time (ms)");
        }

        /// <summary>
        /// DataGridView's indexer takes the column first and the row second. This helper takes
        /// row-first arguments to match the row fields. Column 0 is the Name column, so axis
        /// columns start at 1.
        /// </summary>
        private void SetDataGrid(int row, int column, object value)
        {
            dataGridStatus[column, row].Value = value;
        }

        /// <summary>
        /// The back colour is set per cell, so it overrides the column default colour that the
        /// timer paints.
        /// </summary>
        private void SetDataGrid(int row, int column, object value, Color backColor)
        {
            SetDataGrid(row, column, value);
            dataGridStatus[column, row].Style.BackColor = backColor;
        }

        /// <summary>
        /// Only the Connect/Disconnect pair is toggled, based solely on whether a handle is held.
        /// Every other control stays enabled while disconnected.
        /// </summary>
        private void EnableDisableControls()
        {
            bool connected = _maestroHandle != -1;
            bool disconnected = !connected;
            buttonConnect.Enabled = disconnected;
            buttonDisconnect.Enabled = connected;
        }

        #region Events
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                Connect();
            });
        }

        /// <summary>
        /// The steps run in order: parse both IPs, open the RPC connection, create the axes and
        /// client, read the operation mode, then read counts per revolution. A failure at each
        /// stage either returns early (before a handle exists) or calls Disconnect (after one
        /// exists).
        /// </summary>
        private void Connect()
        {
            // Parse IP address
            bool parseSuccess;
            IPAddress ipAddressRemote;
            // On a parse failure nothing has been opened yet, so returning is enough.
            parseSuccess = IPAddress.TryParse(textBoxIP.Text, out ipAddressRemote);
            if (!parseSuccess)
            {
                MessageBox.Show("Error parsing remote IP address");
                return;
            }

            // Port
            int localPort = (int)numericLocalPort.Value;

            // Get local IP address
            IPAddress ipAddressLocalDetected = PWLib.Net.SocketUtils.GetLocalIPAddress(ipAddressRemote);
            Log("Local IP: " + ipAddressLocalDetected);
            IPAddress ipAddressLocal;
            if (checkBoxAutoLocalIP.Checked)
            {
                // With Auto checked, the local address detected for reaching the remote IP is used
                // and written back into the text box. Otherwise the typed address must parse.
                textBoxLocalIP.Text = ipAddressLocalDetected.ToString();
                ipAddressLocal = ipAddressLocalDetected;
            }
            else
            {
                parseSuccess = IPAddress.TryParse(textBoxLocalIP.Text, out ipAddressLocal);
                if (!parseSuccess)
                {
                    MessageBox.Show("Error parsing local IP address");
                    return;
                }
            }

            Log(string.Format("Connecting to remote IP {0}, using local IP {1}, local port {2}", ipAddressRemote, ipAddressLocal, localPort));

            const bool useRPCOver2Ports = false;
            int localHandle;
            // A non-zero result means no handle was issued. The method returns with _maestroHandle
            // still -1, so the UI stays in the disconnected state.
            int result = MMCConnection.ConnectRPC(ipAddressRemote, ipAddressLocal, localPort, out localHandle, useRPCOver2Ports, 3000, 1000);
            if (result != 0)
            {
                Log("Unable to connect. Error code: " + result);
                return;
            }

            Log(string.Format("Connected, handle = {0}", localHandle));
            // From here on a handle is open. Every failure path below calls Disconnect so that the
            // handle is not left open.
            _maestroHandle = localHandle;

            try
            {
                // The field-bus type is read through a global parameter call. Only EtherCAT and
                // CAN get names; any other code is logged as a number.
                uint protocolCode = MMCConnection.ReadGlobalBoolParameter(localHandle, MMC_BOOLEAN_PARAMETER_LIST_ENUM.MMC_PROTOCOL_TYPE_PARAM, 0, (byte)MMC_CONNECTION_ACCESS_ENUM.MMC_OWNER);
                string protocol;
                switch (protocolCode)
                {
                    case (uint)MC_FIELD_BUS.MC_ECAT: protocol = "EtherCAT";     break;
                    case (uint)MC_FIELD_BUS.MC_CAN:  protocol = "CAN";          break;
                    default:                         protocol = "UNKNOWN (" + protocolCode + ")";  break;
                }
                Log("Connection type: " + protocol);

                _axis[0] = new MMCSingleAxis("a01", _maestroHandle);
                _axis[1] = new MMCSingleAxis("a02", _maestroHandle);
                try
                {
                    // The third axis is optional. Only MMC error -9 is treated as "not present",
                    // leaving _axis[2] null. Any other MMC error is rethrown and caught by the
                    // outer handler, which then disconnects.
                    _axis[2] = new MMCSingleAxis("a03", _maestroHandle);
                }
                catch (MMCException mme)
                {
                    _axis[2] = null;
                    if ((int)mme.MMCError == -9)
                    {
                        // If axis03 isn't present, MMCSingleAxis throws an exception.
                        // This is no big deal, since we just don't use it.
                        Log("Note: Axis3 not found on system");
                    }
                    else
                    {
                        throw;
                    }
                }

                _maestroClient = new PWLibMaestro.MaestroClient(_maestroHandle);

                // This reads and logs the mode and colours the Pre-Op/Op buttons. Only after that
                // does EnableDisableControls switch the UI to connected.
                ReportOperationMode();
                EnableDisableControls();
            }
            catch (Exception ex)
            {
                // Defensive: if something goes wrong switching to OP mode, we don't want to leave a handle open.
                Log("Error completing connection: " + ex.Message);
                Disconnect();
                return;
            }

            try
            {
                // Counts per revolution are read in a separate try block, because this failure is
                // recoverable. The user may keep the connection without encoder scaling.
                GetCountsPerRev();
            }
            catch (Exception ex)
            {
                var themedMessageBox = new ThemedMessageBox(true);
                themedMessageBox.AddButton("Continue without encoder scaling", System.Windows.Forms.DialogResult.OK);
                themedMessageBox.AddCancelButton("Disconnect", System.Windows.Forms.DialogResult.Cancel);
                themedMessageBox.Message = "Unable to retrieve counts per revolution via SDO: " + ex.Message + Environment.NewLine + "Do you wish to continue?";
                bool keepGoing = (themedMessageBox.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                if (!keepGoing)
                {
                    Disconnect();
                    return;
                }
                else
                {
                    // Using 1 count per revolution makes CountsToDegs return counts × 360, and
                    // makes DegsToCounts(…, 1.0) round 1/360 to 0. The grid shows 1 in each axis
                    // column.
                    for(int i=0; i < _axis.Length; i++)
                    {
                        _countsPerRev[i] = 1;
                        SetDataGrid(rowCountsPerRev, i + 1, _countsPerRev[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills _countsPerRev and the "Counts per rev" grid row for all three indexes. It can
        /// throw on the first SDO that fails, leaving later entries untouched.
        /// </summary>
        private void GetCountsPerRev()
        {
            for (int i = 0; i < _axis.Length; i++)
            {
                Log(string.Format("Get counts per revolution on axis index {0}", i));

                // "CA[18]" = Position FeedBack Resolution: "The Position FeedBack Resolution is the product of Electronic Gear (CA[30]/CA[31]) and the Primary Encoder Resolution (CA[18])."
                // NOTE: I timed this command at 5 msec via Altitude GUI, so it should be safe to use this inside the control loop.
                if (i == 2)
                {
                    // The third index is never queried, so this loop works even when _axis[2] is
                    // null. With 360 counts per revolution, one count equals one degree:
                    // CountsToDegs(2, 45) = 45.
                    _countsPerRev[i] = 360;
                }
                else
                {
                    // Uses a 300 ms SDO timeout. A zero result is tolerated later, because
                    // CountsToDegs substitutes 1.
                    _countsPerRev[i] = _axis[i].SendIntCmdViaSDO("CA[18]", 300);   // we've even seen negative values in CA[18] (this is probably a bug in the firmware)
                }

                SetDataGrid(rowCountsPerRev, i + 1, _countsPerRev[i]);
            }
        }

        /// <summary>
        /// Converts by the fraction of a revolution. For example, with 4096 counts per rev, 1024
        /// counts gives 1024 / 4096 × 360 = 90 degrees.
        /// </summary>
        private double CountsToDegs(int axis, double counts)
        {
            int countsPerRev = _countsPerRev[axis];
            if (countsPerRev == 0)
            {
                countsPerRev = 1;  // defensive against divide by zero errors
            }
            return (counts / countsPerRev) * 360.0;
        }

        private int DegsToCounts(int axis, double degs)
        {
            // The result is rounded to a whole count. With 4096 counts per rev, DegsToCounts(axis,
            // 1.0) = round(11.377…) = 11. ReadMoveParams and UpdateMoveUnits use exactly this
            // rounded value as their degrees-to-counts factor.
            return PWLib.Maths.MathUtil.RoundInt(degs / 360.0 * _countsPerRev[axis]);
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Safe to call when already disconnected: the close and its log lines only run while a
        /// handle is held. The client reference is dropped in either case.
        /// </summary>
        private void Disconnect()
        {
            if (_maestroHandle != -1)
            {
                Log(string.Format("Disconnecting from handle {0}", _maestroHandle));

                // The handle is cleared before EnableDisableControls runs, so the buttons switch
                // back to the disconnected state.
                MMCConnection.CloseConnection(_maestroHandle);
                
                _maestroHandle = -1;
                
                Log("Disconnected");

                EnableDisableControls();
            }

            _maestroHandle = -1;
            _maestroClient = null;
        }

        private void buttonPreOp_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // The mode is re-read right away, so the button colours reflect the controller's
                // answer rather than the request.
                MMCConnection.EnablePreOPMode(_maestroHandle);
                ReportOperationMode();
            });
        }

        private void buttonOpMode_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // The switch completes asynchronously. The Op button is marked yellow, and a later
                // ReportOperationMode turns it lime once the controller reports the operational
                // state; the timer does this when "Auto get mode" is checked.
                MMCConnection.EnableOPMode(_maestroHandle);

                Log("Switching to operational mode");
                Log("This may take several seconds");
                buttonOpMode.BackColor = Color.Yellow;
            });
        }

        private void buttonGetOperationalMode_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                ReportOperationMode();
            });
        }

        /// <summary>
        /// Reads the mode once, timing only the controller round trip. Pre-Op and Op each colour
        /// their own button lime and reset the other. An unknown value leaves both colours as they
        /// were. The timer passes false to keep the log quiet.
        /// </summary>
        private void ReportOperationMode(bool showInLog = true)
        {
            Stopwatch s = Stopwatch.StartNew();
            byte opMode;
            MMCConnection.GetOperationMode(_maestroHandle, out opMode);
            s.Stop();

            string opModeString;
            if (opMode == (byte)MMC_OPERATION_STATE_ENUM.MMC_PREOP_STATE)
            {
                opModeString = "Pre-Op";
                buttonPreOp.BackColor = Color.Lime;
                buttonOpMode.BackColor = DefaultBackColor;
            }
            else if (opMode == (byte)MMC_OPERATION_STATE_ENUM.MMC_OP_STATE)
            {
                opModeString = "Operational";
                buttonPreOp.BackColor = DefaultBackColor;
                buttonOpMode.BackColor = Color.Lime;
            }
            else
            {
                opModeString = string.Format("UNKNOWN ({0})", opMode);
            }

            if (showInLog)
            {
                Log(string.Format("Current mode: {0} (round-trip: {1:0.0} ms)", opModeString, s.Elapsed.TotalMilliseconds));
            }
        }

        private void buttonMotorOn_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Acts on the selected axis only. The buffered mode is passed through to the
                // library unchanged.
                SelectedAxis.PowerOn(MC_BUFFERED_MODE_ENUM.MC_BUFFERED_MODE);
            });
        }

        private void buttonMotorOff_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Aborting mode is used for every power-off, stop and halt here.
                MC_BUFFERED_MODE_ENUM mode = MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE;
                SelectedAxis.PowerOff(mode);
            });
        }

        private void buttonGetStatus_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                GetStatus();
            });
        }

        /// <summary>
        /// Reads one axis with a series of separate library calls and prints them as text into the
        /// status box. The stopwatch covers only the reads up to s.Stop, not the property reads and
        /// formatting that follow.
        /// </summary>
        private void GetStatus()
        {
            Stopwatch s = Stopwatch.StartNew();

            double actualPosition             = SelectedAxis.GetActualPosition();
            double actualTorque               = SelectedAxis.GetActualTorque();
            double actualVelocity             = SelectedAxis.GetActualVelocity();
            uint axisMode                     = SelectedAxis.GetAxisMode();
            ushort emrError                   = 0;
            ushort axisError                  = SelectedAxis.GetAxisError(ref emrError);
            uint inputs                       = SelectedAxis.GetDigInputs();
            // Input 1 and input 2 are taken from bits 16 and 17 of the digital-input word. For
            // example, 0x00030000 gives In1 = true and In2 = true, and 0x00010000 gives only In1.
            bool in1                          = (inputs & (1 << 16)) != 0;
            bool in2                          = (inputs & (1 << 17)) != 0;
            OPM402 opMode                     = SelectedAxis.GetOpMode();
            uint statusReg                    = 0;
            uint mcsLimitReg                  = 0;
            byte endOfMotionReason            = 0;
            SelectedAxis.GetStatusRegister(ref statusReg, ref mcsLimitReg, ref endOfMotionReason);
            ushort axisErrorId                = 0;
            ushort statusWord                 = 0;
            // The returned state code is printed twice below: as hex and as a comma-separated list
            // of MC_STATE_SINGLE flags.
            uint stateCode                    = SelectedAxis.ReadStatus(ref axisErrorId, ref statusWord);

            // User units: A value reference to the number of DesiredPosition intervals per user defined unit of position measurement. For example if the application is measuring distance in centimeters and the resolution of DesiredPosition is 0.01mm, the value of this parameter will be 1000. This value must match the value in DR field, bit 7 of the pulse axis.
            double userUnits = SelectedAxis.GetParameter(MMC_PARAMETER_LIST_ENUM.MMC_USER_POSITION_UNIT_PARAM, 0);
            
            // Tracking error:  Selects the event of the following error in the position loop. This event will be activated when the error exceeds the programmed parameter. In the pulse DR drive mode, the following error is calculated by the number of pulses during communication cycle.  The range of error values is -2,147,483,648 through -2,147,483,647.The factory setting is 10,000 counts.   If you intend to set the error bit of the touch probe to zero in order to deactivate touch probe in the SyncPOS, then the tracking error must be set to a value that is greater than the value of the SyncPOS interpolation cycle.
            double trackError = SelectedAxis.GetParameter(MMC_PARAMETER_LIST_ENUM.MMC_TRACK_ERROR_PARAM, 0);

            s.Stop();

            // The builder is a reference, so every AppendLine call appends to this same one.
            var st = new StringHelper();
            st.sb = new StringBuilder();

            // Each call appends to the same StringBuilder, so the lines appear in this order in
            // the status box.
            AppendLine(string.Format("Pos: {0}", actualPosition), ref st);
            AppendLine(string.Format("User Units: {0}", userUnits), ref st);
            AppendLine(string.Format("Tracking error: {0}", trackError), ref st);
            AppendLine(string.Format("Vel: {0}", actualVelocity), ref st);
            AppendLine(string.Format("Torque: {0}", actualTorque), ref st);
            AppendLine(string.Format("Vel setting: {0}", SelectedAxis.Velocity), ref st);
            AppendLine(string.Format("Accel setting: {0}", SelectedAxis.Acceleration), ref st);
            AppendLine(string.Format("Decel setting: {0}", SelectedAxis.Deceleration), ref st);
            AppendLine(string.Format("Jerk setting: {0}", SelectedAxis.Jerk), ref st);
            AppendLine(string.Format("Direction setting: {0}", SelectedAxis.Direction), ref st);
            AppendLine(string.Format("Mode: {0}", axisMode), ref st);
            AppendLine(string.Format("Error code: {0}", axisError), ref st);
            AppendLine(string.Format("Emcy error: {0}", emrError), ref st);
            AppendLine(string.Format("Inputs: 0x{0:X8} (In1={1}, In2={2})", inputs, in1, in2), ref st);
            AppendLine(string.Format("Op mode: {0}", opMode), ref st);
            AppendLine(string.Format("Status register: {0}", statusReg), ref st);
            AppendLine(string.Format("MCS Limit register: {0}", mcsLimitReg), ref st);
            AppendLine(string.Format("End of motion reason: {0}", endOfMotionReason), ref st);
            AppendLine(string.Format("Axis error ID: {0}", axisErrorId), ref st);
            AppendLine(string.Format("Status word: 0x{0:X4}", statusWord), ref st);
            AppendLine(string.Format("State: 0x{0:X8}", stateCode), ref st);
            AppendLine("State: " + PWLib.EnumUtil.ToFlagString((MC_STATE_SINGLE)stateCode, ", "), ref st);

            AppendLine(string.Format("Read time: {0:0.0} ms", s.Elapsed.TotalMilliseconds), ref st);

            textBoxStatus.Text = st.sb.ToString();
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // ReadMoveParams must run first. It loads velocity, acceleration, deceleration,
                // direction and optional jerk onto the axis, then returns the target already
                // converted to counts if Degs is selected.
                double absolutePosition = ReadMoveParams();
                MC_BUFFERED_MODE_ENUM mode = MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE;
                try
                {
                    int errorId = SelectedAxis.MoveAbsolute(absolutePosition, mode);
                    Log(string.Format("MoveAbsolute: Goto {0}, errorId = {1}", absolutePosition, errorId));
                }
                catch (MMCException mme)
                {
                    // Only MMC error 1009 is swallowed. Every other MMC error is rethrown, so
                    // ReportOnError logs it.
                    if ((int)mme.MMCError == 1009)
                    {
                        Log("Ignoring benign error code 1009 (goto same position that we are already at)");
                    }
                    else
                    {
                        throw;
                    }
                }
            });
        }

        /// <summary>
        /// Copies the numeric fields onto SelectedAxis and returns the goto target. In Degs mode
        /// every value is multiplied by the rounded counts-per-degree factor. For example, with
        /// 4096 counts per rev the factor is 11, so 5 deg/s becomes 55 counts/s and a target of 90
        /// becomes 990. In Counts mode the factor is 1.
        /// </summary>
        private double ReadMoveParams()
        {
            double scale = 1.0;
            if (radioDegs.Checked)
            {
                scale = DegsToCounts(SelectedAxisIndex, 1.0);
            }

            // The SelectedAxis property is evaluated on each line. Changing the radio selection
            // between clicks therefore sends these settings to a different axis.
            SelectedAxis.Velocity     = scale * (double)numericVelocity.Value;
            SelectedAxis.Acceleration = scale * (double)numericAcceleration.Value;

            if (checkBoxUseDecel.Checked)
            {
                SelectedAxis.Deceleration = scale * (double)numericDeceleration.Value;
            }
            else
            {
                // When you move the motor with different acceleration and deceleration values from your application
                // it might cause the deceleration not to be completed and the overall motion would not be in
                // accordance with the parameters you set through the application
                // Therefore, it is suggested to use a single accel/decel value for motion.
                // (otherwise you can use the MC_SetOverride function to enable a deceleration stop)
                SelectedAxis.Deceleration = scale * (double)numericAcceleration.Value;
            }

            // Direction is always set to positive here. Jog handlers express direction through the
            // sign of the velocity instead.
            SelectedAxis.Direction = MC_DIRECTION_ENUM.MC_POSITIVE_DIRECTION;

            // When Jerk is unchecked this method does not assign Jerk at all, so the axis keeps
            // whatever Jerk value it already had.
            if (checkBoxUseJerk.Checked)
            {
                SelectedAxis.Jerk = scale * (double)numericJerk.Value;
            }

            return scale * (double)numericGotoPos.Value;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                Log("Stopping");
                MC_BUFFERED_MODE_ENUM mode = MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE;
                SelectedAxis.Stop(mode);
            });
        }

        /// <summary>
        /// Runs on the UI thread every timerAutoStatus.Interval milliseconds; the designer sets 50
        /// and the Interval link can change it. The column highlighting runs even while
        /// disconnected. Everything else needs a handle.
        /// </summary>
        private void timerAutoStatus_Tick(object sender, EventArgs e)
        {
            // Make sure the active mode has a white column background. If it's a different color, you can't see when
            // it's an error.
            for(int dataGridColIndex = 1; dataGridColIndex < dataGridStatus.Columns.Count; dataGridColIndex++)
            {
                var backColor = Color.White;
                // Axis index 0 maps to grid column 1 because column 0 holds the row names. The
                // selected axis's column gets a light blue default background, and the others get
                // white.
                if(SelectedAxisIndex + 1 == dataGridColIndex)
                {
                    backColor = Color.FromArgb(200, 200, 255);
                }
                dataGridStatus.Columns[dataGridColIndex].DefaultCellStyle.BackColor = backColor;
            }

            if (_maestroHandle < 0)
            {
                return;
            }

            try
            {
                if (checkBoxAutoStatus.Checked)
                {
                    GetStatus();
                }

                if (checkBoxAutoBulkStatus.Checked)
                {
                    GetBulkStatus();
                }
            }
            catch (Exception ex)
            {
                // Any failure turns off both status auto-refreshes, so a broken connection does
                // not keep raising the same error at the polling rate. Polling resumes only when
                // the user re-checks them.
                checkBoxAutoStatus.Checked = false;
                checkBoxAutoBulkStatus.Checked = false;
                Log(ex.Message);
                return;
            }

            // The operation-mode poll sits in its own try block, so a failure there only unchecks
            // its own box. It still runs after the status reads have succeeded.
            try
            {
                if (checkBoxAutoGetOpMode.Checked)
                {
                    ReportOperationMode(showInLog: false);
                }
            }
            catch (Exception ex)
            {
                checkBoxAutoGetOpMode.Checked = false;
                Log("Error getting operation mode: " + ex.Message);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                Log("Clearing axis errors");
                // Clears errors on the selected axis only.
                SelectedAxis.Reset();
            });
        }

        private void buttonJogNegative_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Velocity etc. is set in this function, so that it gets applied to our jog move
                ReadMoveParams();

                // The velocity just written by ReadMoveParams is read back and negated, so the jog
                // speed follows the velocity field and the Counts/Degs setting. The returned goto
                // target is not used.
                SelectedAxis.MoveVelocity(-(float)SelectedAxis.Velocity, MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE);
            });
        }

        private void buttonJogPositive_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Velocity etc. is set in this function, so that it gets applied to our jog move
                ReadMoveParams();

                SelectedAxis.MoveVelocity((float)SelectedAxis.Velocity, MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE);
            });
        }

        private void checkBoxUseDecel_CheckedChanged(object sender, EventArgs e)
        {
            // The field is enabled only when its box is checked. ReadMoveParams falls back to the
            // acceleration value when decel is unchecked.
            numericDeceleration.Enabled = checkBoxUseDecel.Checked;
        }

        private void checkBoxUseJerk_CheckedChanged(object sender, EventArgs e)
        {
            numericJerk.Enabled = checkBoxUseJerk.Checked;
        }

        /// <summary>
        /// Sends the text box string to the selected axis, either as an integer SDO command with a
        /// 1000 ms timeout or as a GetSync parameter request in ASCII bytes. Benchmark repeats the
        /// same call 100 times. Only the last result is logged, with the total time for all loops,
        /// not a per-loop average.
        /// </summary>
        private void buttonElmoGet_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                string sendString = textBoxSdoCommand.Text.Trim();
                int result = 0;

                var s = Stopwatch.StartNew();
                var benchmarkIterations = 1;
                if (checkBoxBenchmarkElmoGet.Checked)
                {
                    benchmarkIterations = 100;
                }

                for (int i = 0; i < benchmarkIterations; i++)
                {
                    if (radioElmoSdo.Checked)
                    {
                        // If the result is negative, it's often a sign that the command got ignored due to a message
                        // conflict, or you tried to get a command (like "HF[2]") instead of a set command (like "HF[2]=123").
                        result = SelectedAxis.SendIntCmdViaSDO(sendString, 1000);
                    }
                    else
                    {
                        // Apparently the GetSync call isn't really any faster.
                        byte[] ba = Encoding.ASCII.GetBytes(sendString);
                        SelectedAxis.ElmoGetSyncParam(ba, ref result);
                    }
                }
                s.Stop();

                Log(string.Format("Send: {0}, Result: {1}  ({2} ms for {3} loops)", sendString, result, s.Elapsed.TotalMilliseconds, benchmarkIterations));
            });
        }

        private void buttonBulkStatus_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                GetBulkStatus();
            });
        }

        /// <summary>
        /// Asks for three axes only when a03 was found at connect time. In benchmark mode the call
        /// repeats 100 times and only the last result is shown. msecPerLoop is the per-call average:
        /// 100 loops in 850 ms gives 8.5 ms/loop. The sample time is taken after the loop ends.
        /// </summary>
        private void GetBulkStatus()
        {
            // This count decides how many entries are requested and how many grid columns and
            // sample axes are filled. The "Virtual" column stays untouched when a03 was not found.
            int axisCount = 2;
            if (_axis[2] != null)
            {
                axisCount = 3;
            }

            int loopCount = 1;
            if (checkBoxBenchmarkBulk.Checked)
            {
                loopCount = 100;
            }

            // For benchmarking, get a bunch of data in a row
            PWLibMaestro.MaestroStatus bulkStatus = null;
            var s = Stopwatch.StartNew();
            for (int i = 0; i < loopCount; i++)
            {
                // Each iteration overwrites bulkStatus, so only the last response is displayed. If
                // _maestroClient is null this throws, and the timer then turns auto-refresh off.
                bulkStatus = _maestroClient.GetBulkStatus(axisCount);
            }
            s.Stop();

            var sampleTime = DateTime.Now;
            // Dividing by loopCount gives an average per call. With a single loop it is simply the
            // elapsed time.
            double msecPerLoop = s.Elapsed.TotalMilliseconds / loopCount;
            if (loopCount > 1)
            {
                Log(string.Format("{0} loops in {1} ms ({2:0.0} ms/loop)", loopCount, s.Elapsed.TotalMilliseconds, msecPerLoop));
            }

            var dataSample = new DataSample();
            dataSample.Time = sampleTime;

            for (int axisIndex = 0; axisIndex < axisCount; axisIndex++)
            {
                PWLibMaestro.MaestroAxisStatus axisStatus = bulkStatus.Axis[axisIndex];

                int posCounts = axisStatus.PosCounts;
                double posDegs = CountsToDegs(axisIndex, posCounts);

                int targetPosCounts = axisStatus.TargetPosCounts;
                double targetPosDegs = CountsToDegs(axisIndex, targetPosCounts);

                int followingErrorCounts = axisStatus.FollowingErrorCounts;
                // The error in degrees is multiplied by 3600 to get arcseconds. For example, with
                // 4096 counts per rev, 1 count = 0.087890625° = 316.40625 arcsec.
                double followingErrorArcsec = 3600.0 * CountsToDegs(axisIndex, followingErrorCounts);

                int velCounts = axisStatus.VelCountsPerSec;
                double velDegs = CountsToDegs(axisIndex, velCounts);

                int targetVelCounts = axisStatus.TargetVelCountsPerSec;
                double targetVelDegs = CountsToDegs(axisIndex, targetVelCounts);

                int torque = axisStatus.Torque;
                bool in1 = axisStatus.Input1;
                bool in2 = axisStatus.Input2;

                // The same converted values fill the DataSample handed to the graph and PVT forms,
                // keeping the grid and those forms consistent.
                dataSample.Axis[axisIndex].PosDegs = posDegs;
                dataSample.Axis[axisIndex].PosCounts = posCounts;
                dataSample.Axis[axisIndex].TargetPosCounts = targetPosCounts;
                dataSample.Axis[axisIndex].VelDegsPerSec = velDegs;
                dataSample.Axis[axisIndex].VelCountsPerSec = velCounts;
                dataSample.Axis[axisIndex].TargetVelCountsPerSec = targetVelCounts;
                dataSample.Axis[axisIndex].RawTorque = torque;
                dataSample.Axis[axisIndex].FollowingErrorCounts = followingErrorCounts;
                dataSample.Axis[axisIndex].FollowingErrorArcsec = followingErrorArcsec;
                dataSample.Axis[axisIndex].Input1 = in1;
                dataSample.Axis[axisIndex].Input2 = in2;

                int dataGridColumnIndex = axisIndex + 1;
                // An error always wins the colour: an enabled axis with an error shows "Enabled
                // (ERROR)" in red, and a disabled one shows "Disabled (ERROR)" in red.
                string state = "Disabled";
                Color stateColor = Color.LightGray;
                if (axisStatus.IsMotorEnabled)
                {
                    state = "Enabled";
                    stateColor = Color.Lime;
                }
                if (axisStatus.HasError)
                {
                    state = state + " (ERROR)";
                    stateColor = Color.Red;
                }
                SetDataGrid(rowMotorState, dataGridColumnIndex, state, stateColor);

                // Make the buttonEnable / buttonDisable show the current state of the active axis
                if( (radioAzimuth.Checked     && axisIndex == 0) || 
                    (radioAltitude.Checked    && axisIndex == 1))
                {
                    if (axisStatus.IsMotorEnabled)
                    {
                        buttonMotorOn.BackColor = Color.Lime;
                        buttonMotorOff.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        buttonMotorOn.BackColor = SystemColors.Control;
                        // When disabled, the Disable button is red if the axis reports an error
                        // and salmon otherwise. Enable is lime only while the motor is enabled.
                        if (axisStatus.HasError)
                        {
                            buttonMotorOff.BackColor = Color.Red;
                        }
                        else
                        {
                            buttonMotorOff.BackColor = Color.Salmon;
                        }
                    }
                }

                SetDataGrid(rowPositionCounts, dataGridColumnIndex, posCounts);
                SetDataGrid(rowTargetPositionCounts, dataGridColumnIndex, targetPosCounts);
                SetDataGrid(rowPositionDegs, dataGridColumnIndex, posDegs.ToString("0.00000"));
                SetDataGrid(rowTargetPositionDegs, dataGridColumnIndex, targetPosDegs.ToString("0.00000"));
                SetDataGrid(rowHWPosition, dataGridColumnIndex, "N/A");
                SetDataGrid(rowFollowingErrorCounts, dataGridColumnIndex, followingErrorCounts);
                SetDataGrid(rowFollowingErrorArcsec, dataGridColumnIndex, followingErrorArcsec.ToString("0.000"));
                SetDataGrid(rowVelocityCounts, dataGridColumnIndex, velCounts);
                SetDataGrid(rowVelocityDegs, dataGridColumnIndex, velDegs.ToString("0.00000"));
                SetDataGrid(rowTargetVelocityCounts, dataGridColumnIndex, targetVelCounts);
                SetDataGrid(rowTargetVelocityDegs, dataGridColumnIndex, targetVelDegs.ToString("0.00000"));
                SetDataGrid(rowTorque, dataGridColumnIndex, torque);
                SetDataGrid(rowAxisStatusRaw, dataGridColumnIndex, axisStatus.AxisStatus);
                SetDataGrid(rowAxisStatusStr, dataGridColumnIndex, axisStatus.AxisStatusString);
                // The input, status register and control word values are shown as binary strings
                // through the same helper with arguments 0 and 4.
                SetDataGrid(rowInputs, dataGridColumnIndex, PWLib.StringUtil.ToBinaryString(axisStatus.DigitalInputs, 0, 4));
                string in1Str = in1 ? "HIGH" : "Low";
                string in2Str = in2 ? "HIGH" : "Low";
                string eStopStr = axisStatus.EmergencyStopPressed ? "PRESSED" : "Released";
                var eStopColor = axisStatus.EmergencyStopPressed ? Color.Salmon : Color.Lime;
                SetDataGrid(rowInput1, dataGridColumnIndex, in1Str);
                SetDataGrid(rowInput2, dataGridColumnIndex, in2Str);
                SetDataGrid(rowEStop, dataGridColumnIndex, eStopStr, eStopColor);
                SetDataGrid(rowOpMode, dataGridColumnIndex, axisStatus.MotionMode);
                SetDataGrid(rowStatusReg, dataGridColumnIndex, PWLib.StringUtil.ToBinaryString(axisStatus.StatusRegister, 0, 4));
                SetDataGrid(rowMcsLimit, dataGridColumnIndex, axisStatus.McsLimitRegister);

                string emergencyStatus = axisStatus.LastEmergencyCode.ToString();
                // An emergency code of zero is shown as a bare "0". Any other code gets its
                // description on a second line, and the row is then resized to fit.
                if (axisStatus.LastEmergencyCode != 0)
                {
                    emergencyStatus += Environment.NewLine + axisStatus.EmergencyCodeDescription;
                }
                SetDataGrid(rowEmergencyCode, dataGridColumnIndex, emergencyStatus);
                dataGridStatus.AutoResizeRow(rowEmergencyCode);
                SetDataGrid(rowControlWord, dataGridColumnIndex, PWLib.StringUtil.ToBinaryString(axisStatus.ControlWord, 0, 4));
                string statusWordDesc = PWLib.StringUtil.ToBinaryString(axisStatus.StatusWord, 0, 4);
                // The status word is shown as binary, followed by one line per
                // MaestroStatusWordFlags flag that is set.
                statusWordDesc += Environment.NewLine + PWLib.EnumUtil.ToFlagString((PWLibMaestro.MaestroStatusWordFlags)axisStatus.StatusWord, Environment.NewLine);
                SetDataGrid(rowStatusWord, dataGridColumnIndex, statusWordDesc);
                SetDataGrid(rowCommError, dataGridColumnIndex, axisStatus.AxisCommError);
            }

            // The loop time is a single value for the whole request, so it only goes into the
            // first axis column.
            SetDataGrid(rowCommLoopTime, 1, msecPerLoop);

            dataSample.RoundTripMsec = msecPerLoop;
            // Both forms receive the sample even while hidden, because they were created in the
            // constructor and are never null here.
            _graphForm.AddData(dataSample);
            _pvtForm.AddData(dataSample);
        }

        private void benchmarkSingleCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Times 100 back-to-back GetOperationMode calls. The per-request figure uses whole
                // milliseconds, so 100 requests in 153 ms logs 1.53.
                int loopCount = 100;
                Log(string.Format("Running GetOperationMode() {0} times", loopCount));

                var s = Stopwatch.StartNew();
                for (int i = 0; i < loopCount; i++)
                {
                    byte opMode;
                    MMCConnection.GetOperationMode(_maestroHandle, out opMode);
                }
                s.Stop();

                double loopTime = (double)s.ElapsedMilliseconds / loopCount;
                Log(string.Format("{0} requests in {1} ms ({2})", loopCount, s.ElapsedMilliseconds, loopTime));
            });
        }

        private void getEndiannessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                var endianness = MMCConnection.GetGMASEndianness(_maestroHandle);
                Log(string.Format("Endianness: {0}", endianness));
            });
        }

        private void runCommandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is opened on every click, each given this form.
            var f = new MaestroExecForm(this);
            f.Show();
        }

        private void rebootMaestroControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            const string title = "Reboot";
            var message = "Are you sure you want to reboot the Maestro?";
            // Only an explicit OK sends the reset command. Cancel or closing the dialog returns
            // without touching the controller.
            var result = MessageBox.Show(message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            ReportOnError(() => { MMCConnection.ResetControl(_maestroHandle); });
        }

        private void getControllerTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                DateTime time;
                MMCConnection.GetMaestroTime(_maestroHandle, out time);
                Log(time.ToString());
            });
        }

        private void linkBulkStatusInterval_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Changes the interval of the one timer that drives status, bulk status and op-mode
            // polling, so all three speed up or slow down together. The dialog starts with the
            // current interval, and Cancel leaves it unchanged.
            using (var dlg = new PWLib.Forms.InputPromptDialog())
            {
                dlg.PromptText = "Refresh interval (msec)";
                dlg.ValidateInt = true;
                dlg.InputInt = timerAutoStatus.Interval;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                timerAutoStatus.Interval = dlg.InputInt;
            }
        }

        private void buttonOffsetAxis_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // Writes 1.0 to the user position offset parameter of the selected axis, passing 1
                // as the last argument. No field feeds this value.
                SelectedAxis.SetParameter(1.0, MMC_PARAMETER_LIST_ENUM.MMC_USER_POSITION_OFFSET_PARAM, 1);
            });
        }

        private void customBulkGetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _customBulkGetForm.Show();
        }

        private void pVTTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _pvtForm.Show();
        }

        private void buttonHalt_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                Log("Stopping");
                MC_BUFFERED_MODE_ENUM mode = MC_BUFFERED_MODE_ENUM.MC_ABORTING_MODE;
                SelectedAxis.Halt(mode);
            });
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _graphForm.Show();
        }

        /// <summary>
        /// Only the Counts button has this handler. The event fires both when it becomes checked
        /// and when it becomes unchecked, so each switch between Counts and Degs converts the
        /// fields exactly once.
        /// </summary>
        private void radioCounts_CheckedChanged(object sender, EventArgs e)
        {
            UpdateMoveUnits();
        }

        /// <summary>
        /// Rescales the move fields in place when the unit changes. The factor is the rounded
        /// counts per degree of the currently selected axis. For example, with 4096 counts per rev
        /// the factor is 11: switching to Counts turns 5 into 55 with no decimals, and switching
        /// back turns 55 into 5.0000.
        /// </summary>
        private void UpdateMoveUnits()
        {
            double convertUnitsScale = DegsToCounts(SelectedAxisIndex, 1.0);
            if (convertUnitsScale == 0)
            {
                convertUnitsScale = 1;  // no counts per degree known yet: the values are kept as they are
            }
            int decimalPlaces;
            if (radioCounts.Checked)
            {
                decimalPlaces = 0;
            }
            else
            {
                decimalPlaces = 4;
                convertUnitsScale = 1.0 / convertUnitsScale;
            }

            foreach (NumericUpDown numeric in new NumericUpDown[] { numericAcceleration, numericDeceleration, numericGotoPos, numericVelocity, numericJerk })
            {
                // Decimal places are set before the value, so in Counts mode the field shows the
                // converted value as a whole number.
                numeric.DecimalPlaces = decimalPlaces;
                numeric.Value = (decimal)(convertUnitsScale * (double)numeric.Value);
            }
        }

        private void buttonGetParams_Click(object sender, EventArgs e)
        {
            // A new parameter window is opened for whichever axis is selected at click time. It
            // can be null when Virtual is selected without a03.
            var f = new MaestroGetParameterForm(SelectedAxis);
            f.Show();
        }

        private void getSyncTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Not wrapped in ReportOnError. Failures log the full exception text, and no exec time
            // is written.
            try
            {
                ushort syncTime = SelectedAxis.GetSyncTime();
                Log("Selected axis Sync time: " + syncTime.ToString());
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
        }

        private void getCycleTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportOnError(() =>
            {
                // The cycle time is read through the same global parameter call that Connect uses
                // for the protocol type.
                uint cycleTime = MMCConnection.ReadGlobalBoolParameter(_maestroHandle, MMC_BOOLEAN_PARAMETER_LIST_ENUM.MMC_SYNCP_CYCLE_TIME, 0, (byte)MMC_CONNECTION_ACCESS_ENUM.MMC_OWNER);
                Log("Cycle time: " + cycleTime.ToString());
            });
        }

        private void sDOGetTimestampToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Note: SDO upload function is loading its indexes incorrectly - should be ushort as default.
            // ushort -> index	- object address
            // byte -> subIndex	- subobject address
            // timeoutMS -> timeOutMs	- maximun time to wait reply in milli seconds
            try
            {
                const int timeoutMS = 1000;
                uint timeStamp;
                // Reads object index 8257, sub-index 0, into an unsigned 32-bit value, with a 1000
                // ms timeout. The explicit casts select the ushort/byte overload described in the
                // note above.
                SelectedAxis.UploadSDO((ushort)8257, (byte)0, out timeStamp, timeoutMS);
                Log("Timestamp: " + timeStamp.ToString());
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
        }

        private void getParamsForTimeSyncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the parameter window for a node named "g04" rather than for one of the axes in
            // _axis. The node object is built fresh on every click.
            var axis = new MMCNode("g04", _maestroHandle);
            var f = new MaestroGetParameterForm(axis);
            f.Show();
        }


        private void modbusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the graph and PVT forms, this one is created only on first use and then kept
            // for later clicks.
            if(_modbusForm == null)
            {
                _modbusForm = new ModbusForm(this);
            }
            _modbusForm.Show();
        }

        private void readGMASPersonalityFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var f = new MaestroPersonalityForm();
            f.Show();
        }
        #endregion

        /// <summary>
        /// Takes the helper by ref. Since sb is a reference to one StringBuilder, every call
        /// appends to the same buffer either way.
        /// </summary>
        private static void AppendLine(string text, ref StringHelper helper)
        {
            helper.sb.AppendLine(text);
        }

        /// <summary>
        /// A one-field wrapper used only by GetStatus to pass its StringBuilder to AppendLine.
        /// </summary>
        private struct StringHelper
        {
            public StringBuilder sb;
        }
    }
}
