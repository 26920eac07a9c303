/*
 * Start turns the amplitude in degrees into encoder counts, queues it and the frequency into UF[1]
 * and UF[2] with the program start, and sends all three in one exchange; Stop sends KL; each
 * failure goes to a message box.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Moves the axis in a sine about where it is, with the drive's sine program (XQ##sine: UF[1]
    /// amplitude in counts, UF[2] frequency in Hz); Stop kills the program.
    /// </summary>
    public partial class ElmoWaveGeneratorForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoWaveGeneratorForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                int countsPerRev = _elmo.GetInt("CA[18]");
                // Empties the queue so that only the three requests below go out together.
                _elmo.ClearRequests();
                // For example, 10 degs with CA[18] at 4096 gives 10 / 360 × 4096 ≈ 113.8 counts,
                // rounded to an integer.
                _elmo.AddSetValueRequest("UF[1]", MathUtil.RoundInt(numericAmplitudeDegs.DoubleValue / 360.0 * countsPerRev));
                _elmo.AddSetValueRequest("UF[2]", numericFrequencyHz.DoubleValue);
                _elmo.AddCommandRequest("XQ##sine");
                _elmo.SendReceiveThrow();
                labelStatus.Text = "Running";
            }
            catch (Exception ex)
            {
                // A failed start leaves the status blank rather than Running.
                labelStatus.Text = "";
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SendCommand("KL");
                labelStatus.Text = "Stopped";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }
    }
}
