/*
 * Runs an index-based homing sequence on one axis and reports progress in a status text box.
 * FindHome reads the counts per revolution, queues the capture settings, the signed jog speed and
 * BG, and sends them as one batch; then it starts a timer. Each timer tick checks the status
 * register; once capture is no longer active, it stops the axis and reads the captured position.
 * Later ticks wait for zero velocity, then shift the encoder and set HF[2]. The Stop button or any
 * exception ends the sequence through Stop, which halts the timer.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Finds the index mark: arms the index capture, jogs until it is captured, stops, sets the
    /// encoder so that the index reads the home offset, and marks the axis homed (HF[2]=1).
    /// </summary>
    public partial class ElmoHomingForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;
        /// <summary>
        /// Read in FindHome and reused on every tick to convert the home offset from degrees to
        /// counts.
        /// </summary>
        private int _countsPerRev;
        private DateTime _giveUpTime;
        /// <summary>
        /// Null while the index is still being searched for; once set, later ticks skip the search
        /// branch and only wait for the axis to stand still.
        /// </summary>
        private int? _captured;

        public ElmoHomingForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void SetDefaults(double speedDegsPerSec, bool positive, double homeOffsetDegs)
        {
            numericSpeedDegsPerSec.DoubleValue = speedDegsPerSec;
            checkBoxPositiveDirection.Checked = positive;
            numericHomeOffsetDegs.DoubleValue = homeOffsetDegs;
        }

        /// <summary>
        /// Azimuth axis with the 32000000 counts encoder.
        /// </summary>
        public void SetAzmNewL600Defaults()
        {
            SetDefaults(5, true, 0);
        }

        /// <summary>
        /// Azimuth axis with the 18880000 counts encoder.
        /// </summary>
        public void SetAzmDefaults()
        {
            SetDefaults(3, true, 0);
        }

        public void SetAltDefaults()
        {
            SetDefaults(2, false, 0);
        }

        private void Status(string text)
        {
            textBoxStatus.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// Starts the search; the timer follows it to the end. It gives up after two turns' time.
        /// </summary>
        public void FindHome()
        {
            try
            {
                _countsPerRev = _elmo.GetInt("CA[18]");
                // The sign of the jog velocity gives the direction. For example, 5 deg/s at
                // 32000000 counts per revolution gives 444444 counts/s, or -444444 counts/s if the
                // positive checkbox is clear.
                int speed = MathUtil.RoundInt(numericSpeedDegsPerSec.DoubleValue / 360.0 * _countsPerRev) * (checkBoxPositiveDirection.Checked ? 1 : -1);
                // Clears queued requests so that nothing left over is sent with this batch.
                _elmo.ClearRequests();
                _elmo.AddSetValueRequest("HM[3]", 3);
                _elmo.AddSetValueRequest("HM[4]", 2);
                _elmo.AddSetValueRequest("HM[5]", 3);
                _elmo.AddSetValueRequest("HM[1]", 1);
                _elmo.AddSetValueRequest("JV", speed);
                _elmo.AddCommandRequest("BG");
                _elmo.SendReceiveThrow();
                // Allows two revolutions plus 2 s, so 5 deg/s gives 146 s. Math.Max keeps a zero
                // speed from dividing by zero.
                _giveUpTime = DateTime.Now.AddSeconds(2 * 360.0 / Math.Max(0.001, numericSpeedDegsPerSec.DoubleValue) + 2);
                Status("Searching for the index...");
                // Must be reset before the timer starts, or the first tick would skip the search.
                _captured = null;
                timerHoming.Start();
            }
            catch (Exception ex)
            {
                Status("Homing failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Once the index is captured the axis stops; the encoder is set when it stands still.
        /// </summary>
        private void timerHoming_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_captured == null)
                {
                    if (new ElmoStatusRegister(_elmo.GetInt("SR")).IsHomeCaptureActive)
                    {
                        if (DateTime.Now > _giveUpTime)
                        {
                            _elmo.SendCommand("ST");
                            Stop("No index found; stopped.");
                        }
                        return;
                    }
                    // Capture is no longer active, so the index was seen. The axis is stopped
                    // before its captured position is read.
                    _elmo.SendCommand("ST");
                    _captured = _elmo.GetInt("HM[7]");
                }
                // Setting the encoder while the axis still moves would shift a moving position, so
                // later ticks retry until the velocity is zero.
                if (_elmo.GetInt("VX") != 0)
                {
                    return;
                }
                int captured = _captured.Value;
                int offset = MathUtil.RoundInt(numericHomeOffsetDegs.DoubleValue / 360.0 * _countsPerRev);
                // Shifts the position by offset minus captured. For example, PX 1000500, captured
                // 1000000 and offset 0 give 500, so the index now reads 0.
                ElmoController.SetEncoderCounts(_elmo, _elmo.GetInt("PX") - captured + offset);
                _elmo.SendCommand("HF[2]=1");
                Stop($"Homed: the index (captured at {captured}) now reads {offset} counts.");
            }
            catch (Exception ex)
            {
                Stop("Homing failed: " + ex.Message);
            }
        }

        private void Stop(string status)
        {
            timerHoming.Stop();
            Status(status);
        }

        private void buttonFindHome_Click(object sender, EventArgs e)
        {
            FindHome();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("ST");
                // Clears HM[1], which FindHome set to 1.
                _elmo.SetValue("HM[1]", 0);
                Stop("Stopped.");
            }
            catch (Exception ex)
            {
                Stop(ex.Message);
            }
        }
    }
}
