/*
 * Compares a position reported over PWBus with the encoder count an Elmo controller reports
 * through a monitor thread, turning both into angles with the counts-per-rev values entered on the
 * form. Each call to UpdatePWBusPosition stores the PWBus count and rebuilds the report. The
 * report reads the monitor thread's last Elmo count, adds the user offset to the PWBus angle and
 * takes the difference in arcseconds. That difference is shown as text, optionally plotted against
 * Elmo position, and optionally appended to a timestamped CSV file that is opened on first use and
 * closed once writing is switched off. The refresh timer only updates the Connect and Disconnect
 * buttons, so the report changes only when UpdatePWBusPosition is called while connected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Astro;
using PWLib.Maths;
using PWLibZed;
using PWLib;
using PWLib.Drawing;
using ZedGraph;

namespace AlraDex.RenriVia
{
    public partial class ElmoEncoderCompareForm : PWLib.Forms.SingleInstanceForm
    {
        /// <summary>
        /// Supplies a fresh colour for each line added to the graph, both at setup and from the New
        /// line button.
        /// </summary>
        GraphColors _graphColors = new GraphColors();
        private ElmoEncoderMonitorThread _elmoThread;
        private LineItemWithCursor _line;
        /// <summary>
        /// Set by the offset button and consumed once by the next report made while connected;
        /// until then the request stays pending.
        /// </summary>
        private bool _doZeroError = false;
        private CsvWriter _csvWriter;
        /// <summary>
        /// Folder for the CSV logs, also opened by the link label.
        /// </summary>
        private string CsvFileDir = System.IO.Path.Combine(PWLib.Paths.ZenbeTroHomeDir, "ElmoEncoderCompare");

        public ElmoEncoderCompareForm()
        {
            InitializeComponent();
            SetupGraph();

            // Created once for the form's lifetime; Connect and Disconnect act on this same
            // instance.
            _elmoThread = new ElmoEncoderMonitorThread();

            EnableDisableControls();
        }

        /// <summary>
        /// Latest PWBus count; stays 0 until the first call to UpdatePWBusPosition.
        /// </summary>
        int _efaCounts = 0;
        /// <summary>
        /// The only shown path into the report, so plotting and CSV logging happen at the rate this
        /// is called, not at the timer's rate.
        /// </summary>
        public void UpdatePWBusPosition(int encoderCounts)
        {
            _efaCounts = encoderCounts;
            UpdateEncoderReport();
        }

        #region New plots

        void SetupGraph()
        {
            // Tweak some context menu behaviour
            ContextMenuAdditions.AddToGraph(graph); 

            // Setup the line/cursor
            GraphPane graphPane = graph.GraphPane;

            // The line that reports append to; the New line button replaces this reference and
            // Clear and Export act only on it.
            _line = LineItemWithCursor.Add(graphPane, null, null, _graphColors.NextColor());

            // Format graph
            graphPane.Title.IsVisible = false;

            graphPane.XAxis.Title.Text = "Position (degs)";
            graphPane.XAxis.MajorGrid.IsVisible = true;

            graphPane.YAxis.Title.Text = "Delta pos (arcsec)";
            graphPane.YAxis.MajorGrid.IsVisible = true;
        }

        #endregion

        #region Conversions Between Positions and Encoder Counts
        
        /// <summary>
        /// Example with the default 3637248 counts/rev: 1818624 counts gives 0.5 rev, which is 180
        /// degs.
        /// </summary>
        Angle EfaCountsToAngle(double counts)
        {
            // Convert to an angle. Basically just counts to revs, but use the Angle class since it handles full scale.
            return Angle.FromRevs(counts / numericEfaCountsPerRev.DoubleValue);
        }

        /// <summary>
        /// Example with the default 32000000 counts/rev: 8000000 counts gives 0.25 rev, which is 90
        /// degs.
        /// </summary>
        Angle ElmoCountsToAngle(double counts)
        {
            // Convert to angle
            return Angle.FromRevs(counts / numericElmoCountsPerRev.DoubleValue);
        }

        /// <summary>
        /// Inverse of EfaCountsToAngle, rounding to the nearest whole count.
        /// </summary>
        int EfaAngleToCounts(Angle angle)
        {
            return MathUtil.RoundInt(angle.Revs * numericEfaCountsPerRev.DoubleValue);
        }

        int ElmoAngleToCounts(Angle angle)
        {
            return MathUtil.RoundInt(angle.Revs * numericElmoCountsPerRev.DoubleValue);
        }


        #endregion

        #region Logging

        void Log(string text)
        {
            textBoxLog.AppendText(text + Environment.NewLine);
        }

        #endregion Logging

        #region Connect/Disconnect

        /// <summary>
        /// A failed connect is reported in a dialog instead of escaping the click handler; the
        /// buttons catch up on the next timer tick.
        /// </summary>
        void Connect()
        {
            try
            {
                _elmoThread.Connect(comPortSelectorElmo.SelectedPort);
            }
            catch (Exception ex)
            {
                PWLib.GuiUtil.ErrorDialog(ex);
            }
        }

        void Disconnect()
        {
            _elmoThread.Disconnect();
        }

        #endregion Connect/Disconnect

        void UpdateEncoderReport()
        {
            // Returning here skips the status text, plot and CSV, and leaves any pending offset
            // request for a later update.
            if (! _elmoThread.IsConnected)
                return;

            int elmoCountsNew = _elmoThread.LastEncoderValue;

            // Convert to angles
            Angle posEfa = EfaCountsToAngle(_efaCounts); 
            Angle posElmo = ElmoCountsToAngle(elmoCountsNew);

            // Record zero error
            if (_doZeroError)
            {
                // Cleared first so the offset is captured once. The offset is set to Elmo minus
                // PWBus, so after it is added below the difference for this sample is zero; for
                // example Elmo 90.00000 and PWBus 89.99000 degs give an offset of 0.01 degs.
                _doZeroError = false;
                Angle delta = posElmo - posEfa;
                numericEfaOffsetDegs.DoubleValue = delta.Degs;
            }

            // Apply calibration offset
            posEfa += Angle.FromDegs(numericEfaOffsetDegs.DoubleValue);

            // Compute delta
            double deltaArcsec = (posElmo - posEfa).TotalArcsec;
            // Same difference as the arcsec value, at 3600 arcsec per degree.
            double deltaDegs = (posElmo - posEfa).Degs;

            // Update static info
            var report = new StringBuilder();
            report.AppendLine("PWBus Pos:");
            report.AppendLine(string.Format("  {0} counts", _efaCounts));
            report.AppendLine(string.Format("  {0:0.00000} degs", posEfa.Degs));
            report.AppendLine(string.Format("  {0:0.00000} revs", posEfa.Revs));

            report.AppendLine("Elmo Pos:");
            report.AppendLine(string.Format("  {0} counts", elmoCountsNew));
            report.AppendLine(string.Format("  {0:0.00000} degs", posElmo.Degs));
            report.AppendLine(string.Format("  {0:0.00000} revs", posElmo.Revs));

            report.AppendLine("Delta:");
            report.AppendLine(string.Format("  {0:0.00} arcsec", deltaArcsec));
            report.AppendLine(string.Format("  {0:0.0000} degs", deltaDegs));

            textBoxStatus.Text = report.ToString();

            // Update plots
            if (checkBoxUpdatePlot.Checked)
            {
                // X is the Elmo angle in degrees and Y the difference in arcsec; AxisChange
                // rescales the axes before the repaint.
                _line.AddPoint(posElmo.Degs, deltaArcsec);
                graph.AxisChange();
                graph.Invalidate();
            }

            // Write to CSV
            if (checkBoxWriteToCsv.Checked)
            {
                try
                {
                    // The file is created on the first checked update, so each time writing is
                    // switched on a new file is started, named by the time to the second.
                    if (_csvWriter == null)
                    {
                        _csvWriter = new CsvWriter();

                        string filename = "EncoderCompare " + Timestamp.Now.YearToSecond_FilenameSafe() + ".csv";
                        string fullPath = System.IO.Path.Combine(CsvFileDir, filename);

                        PathUtil.EnsureDirectoryExistsForFile(fullPath);

                        _csvWriter.Open(fullPath, false);
                        _csvWriter.WriteHeader(
                            "Local time",
                            "PWBus counts",
                            "PWBus degs",

                            "Elmo counts",
                            "Elmo degs",

                            "Delta arcsec",
                            "Delta degs");
                    }

                    _csvWriter.WriteLine(
                            Timestamp.Now.YearToMillisecond(),
                        _efaCounts,
                        posEfa.Degs,

                        elmoCountsNew,
                        posElmo.Degs,

                        deltaArcsec,
                        deltaDegs);
                }
                catch (Exception ex)
                {
                    // On any failure the writer is closed and the box unchecked, so later updates
                    // stop writing until the user checks it again, which starts a new file.
                    if (_csvWriter != null)
                        _csvWriter.Close();

                    _csvWriter = null;

                    checkBoxWriteToCsv.Checked = false;
                    Log("Error writing to CSV: " + ex.Message);
                }
            }
            else
            {
                // Unchecking the box closes the file only at the next report, not at the moment of
                // the click.
                if (_csvWriter != null)
                    _csvWriter.Close();

                _csvWriter = null;
            }
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        /// <summary>
        /// Buttons follow the thread's connection state, so a connect failure or drop shows without
        /// extra handling.
        /// </summary>
        private void EnableDisableControls()
        {
            bool connected = _elmoThread.IsConnected;

            buttonConnect.Enabled = ! connected;
            buttonDisconnect.Enabled = connected;
        }

        /// <summary>
        /// Polls the connection state so the buttons stay in step with the monitor thread.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void buttonZeroError_Click(object sender, EventArgs e)
        {
            _doZeroError = true;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            _line.Clear();

            graph.AxisChange();
            graph.Invalidate();
        }

        /// <summary>
        /// Writes only the points of the current line; lines started earlier are not included.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "csv";
                dlg.Filter = "CSV files|*.csv";

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                using (var fs = System.IO.File.Create(dlg.FileName))
                {
                    using (var sw = new System.IO.StreamWriter(fs))
                    {
                        sw.WriteLine("# index, X, Y");

                        for (int i=0; i<_line.Points.Count; i++)
                        {
                            var pt = _line.Points[i];

                            sw.WriteLine(string.Format("{0}, {1}, {2}", i, pt.X, pt.Y));
                        }
                    }
                }
            }
        }

        private void buttonNewLine_Click(object sender, EventArgs e)
        {
            // The old line stays on the graph but no longer receives points.
            _line = LineItemWithCursor.Add(graph.GraphPane, null, null, _graphColors.NextColor());
        }

        private void buttonSetElmoEncoder_Click(object sender, EventArgs e)
        {
            // Queued to the monitor thread, so serial access to the controller stays on that one
            // thread. The value is read here, on the UI thread.
            int counts = numericSetElmoEncoderValue.IntValue;
            _elmoThread.RunOnThread((elmo) =>
            {
                ElmoController.SetEncoderCounts(elmo, counts);
            });
        }

        /// <summary>
        /// Any failure to open the folder is shown in a dialog.
        /// </summary>
        private void linkLabelCsvPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                PWLib.ProcessUtils.NavigateTo(CsvFileDir);
            }
            catch (Exception ex)
            {
                PWLib.GuiUtil.ErrorDialog(ex);
            }
        }   
    }
}
