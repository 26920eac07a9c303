/*
 * Moves the axis to an absolute target angle by converting the typed degree values to drive counts
 * with the count supplied through AxisCountsPerRevGetter. The settings and the start command are
 * queued and sent in one exchange. A 200 ms timer reads the position back and shows it in degrees.
 * Both paths need the getter to return a nonzero count: Goto reports its lack in a message box,
 * while the timer just skips the refresh.
 */
using System;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Moves the axis to a target angle at a speed and acceleration given in degrees, and shows
    /// where it is.
    /// </summary>
    public partial class ElmoGotoForm : Form
    {
        private readonly ElmoCommSession _elmo;

        public ElmoGotoForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        /// <summary>
        /// Counts per revolution of the connected axis, asked for at each move.
        /// </summary>
        public Func<int> AxisCountsPerRevGetter { get; set; }

        private int CountsPerRev()
        {
            int countsPerRev = AxisCountsPerRevGetter?.Invoke() ?? 0;
            if (countsPerRev == 0)
            {
                // A null getter and a getter returning 0 both end here, so Goto never sends values
                // scaled by zero counts.
                throw new InvalidOperationException("The counts per revolution are not known: connect to the drive first.");
            }
            return countsPerRev;
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            try
            {
                int countsPerRev = CountsPerRev();
                // For example, 20 degs/s² at 3600 counts per revolution gives 20 / 360 * 3600 =
                // 200, and that one value is sent for AC, DC and SD.
                int accel = MathUtil.RoundInt(numericAccelDegsPerSecSqr.DoubleValue / 360.0 * countsPerRev);
                _elmo.ClearRequests();
                _elmo.AddSetValueRequest("AC", accel);
                _elmo.AddSetValueRequest("DC", accel);
                _elmo.AddSetValueRequest("SD", accel);
                _elmo.AddSetValueRequest("SP", MathUtil.RoundInt(numericSpeedDegsPerSec.DoubleValue / 360.0 * countsPerRev));
                // A target of 90 degs at 3600 counts per revolution gives 900 counts, and every
                // value is rounded to whole counts.
                _elmo.AddSetValueRequest("PA", MathUtil.RoundInt(numericTargetDegs.DoubleValue / 360.0 * countsPerRev));
                _elmo.AddCommandRequest("BG");
                _elmo.SendReceiveThrow();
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
            int countsPerRev = AxisCountsPerRevGetter?.Invoke() ?? 0;
            if (!_elmo.IsConnected || countsPerRev == 0)
            {
                return;
            }
            try
            {
                // A PX of 900 at 3600 counts per revolution shows as 90.0000 degs.
                labelPosition.Text = string.Format("Position: {0:0.0000} degs", _elmo.GetDouble("PX") / countsPerRev * 360);
            }
            catch (Exception ex)
            {
                labelPosition.Text = "Error: " + ex.Message;
            }
        }
    }
}
