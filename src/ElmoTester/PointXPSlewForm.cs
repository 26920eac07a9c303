/*
 * Runs a back-and-forth slew test. Start works out a speed in counts per second and a target in
 * counts from the degree boxes and AxisCountsPerRev, then sends SP, PA and BG together as one
 * batch. A 100 ms timer turns PosTicks, which is set from outside, into degrees. While running,
 * when that position is within ArrivedDegs of the current target, the timer counts a slew, flips
 * the target and sends the next move. AxisCountsPerRev must be non-zero before Start will run or
 * the timer will act.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Slews back and forth between two targets and counts the slews.
    /// </summary>
    public partial class PointXPSlewForm : SingleInstanceForm
    {
        /// <summary>
        /// A slew ends when the position is this close to its target.
        /// </summary>
        private const double ArrivedDegs = 0.01;

        private readonly ElmoCommSession _elmo;
        private bool _running;
        private bool _towardsB;
        private int _slews;
        private bool _isAltAxis;

        public PointXPSlewForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        /// <summary>
        /// Set by the tester's refresh.
        /// </summary>
        public int PosTicks { get; set; }

        public int AxisCountsPerRev { get; set; }

        /// <summary>
        /// Altitude slews between 10 and 80 degrees, azimuth between 0 and 180.
        /// </summary>
        public bool IsAltAxis
        {
            get { return _isAltAxis; }
            set
            {
                _isAltAxis = value;
                // Setting this overwrites both target boxes, replacing any targets typed in
                // before.
                numericTargetADegs.DoubleValue = value ? 10 : 0;
                numericTargetBDegs.DoubleValue = value ? 80 : 180;
            }
        }

        private double Target
        {
            // _towardsB false means target A, so each run starts by heading to A.
            get { return _towardsB ? numericTargetBDegs.DoubleValue : numericTargetADegs.DoubleValue; }
        }

        private void MoveToTarget()
        {
            // For example, 10 degs/s at 4096 counts per revolution gives 10 / 360 * 4096 = 113.78,
            // which is rounded to an int.
            int speed = MathUtil.RoundInt(numericSpeedDegsPerSec.DoubleValue / 360.0 * AxisCountsPerRev);
            // BG is queued after SP and PA so the motion begins with the new speed and target
            // already set.
            _elmo.ClearRequests();
            _elmo.AddSetValueRequest("SP", speed);
            // For example, 180 degs at 4096 counts per revolution gives 2048 counts.
            _elmo.AddSetValueRequest("PA", MathUtil.RoundInt(Target / 360.0 * AxisCountsPerRev));
            _elmo.AddCommandRequest("BG");
            _elmo.SendReceiveThrow();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                // With zero counts the speed and target would both work out to 0.
                if (AxisCountsPerRev == 0)
                {
                    throw new InvalidOperationException("The counts per revolution are not known: connect to the drive first.");
                }
                _slews = 0;
                _towardsB = false;
                MoveToTarget();
                // This is set only after the first move was sent, so a failed send leaves the
                // timer idle.
                _running = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // This is cleared before ST is sent, so the timer starts no further slew even if the
            // send throws.
            _running = false;
            try
            {
                _elmo.SendCommand("ST");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// On arrival at a target the slew is counted and the next one, to the other target, begins.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (AxisCountsPerRev == 0)
            {
                return;
            }
            // For example, 2048 ticks at 4096 counts per revolution gives 180.000 degs.
            double degs = 360.0 * PosTicks / AxisCountsPerRev;
            labelPosition.Text = string.Format("Position: {0:0.000} degs", degs);
            // One count at 4096 counts per revolution is about 0.088 degs, so a 0.01 tolerance
            // there needs the exact target count.
            if (!_running || Math.Abs(degs - Target) > ArrivedDegs)
            {
                return;
            }
            _slews++;
            labelSlews.Text = "Slews: " + _slews;
            _towardsB = !_towardsB;
            try
            {
                MoveToTarget();
            }
            catch (Exception ex)
            {
                // If a move fails, slewing ends and the error is added after the count.
                _running = false;
                labelSlews.Text += " (stopped: " + ex.Message + ")";
            }
        }
    }
}
