/*
 * Changes the encoder position through ElmoController helpers and then shows the drive's PX value.
 * Each button passes its work to Run, which reads PX only after that work succeeds; Refresh passes
 * an empty action, so it only reads PX.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Offsets the encoder reading by an angle, or sets it to a count.
    /// </summary>
    public partial class ElmoSetOffsetEncoderForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoSetOffsetEncoderForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void Run(Action action)
        {
            try
            {
                action();
                // If the action throws, PX is not read again and the label keeps its last value.
                labelPosition.Text = "PX: " + _elmo.GetInt("PX");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            Run(() => { });
        }

        private void buttonOffset_Click(object sender, EventArgs e)
        {
            // The designer limits this box to ±3600 with 5 decimals.
            Run(() => ElmoController.OffsetEncoderDegs(_elmo, numericOffsetDegs.DoubleValue));
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            Run(() => ElmoController.SetEncoderCounts(_elmo, numericSetCounts.IntValue));
        }
    }
}
