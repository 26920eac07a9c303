/*
 * On each timer tick, while the session is connected, queues DV[3] and PX as one batch, sends it,
 * and shows both values, their signed difference and the largest absolute difference seen so far.
 * The largest value is held only in this form and is set back to zero by the Reset button.
 */
using System;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Polls the position command (DV[3]) and the position (PX) and shows their difference and the
    /// largest difference seen.
    /// </summary>
    public partial class Dv3ErrorTestForm : Form
    {
        private readonly ElmoCommSession _elmo;
        private double _largest;

        public Dv3ErrorTestForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!_elmo.IsConnected)
            {
                return;
            }
            try
            {
                // Clearing first means this batch holds only the two requests added below.
                _elmo.ClearRequests();
                var dv3 = _elmo.AddRequest("DV[3]", ElmoRequest.ResponseType.NumberOnly);
                var px = _elmo.AddRequest("PX", ElmoRequest.ResponseType.NumberOnly);
                _elmo.SendReceiveThrow();
                // Example: DV[3] 1005 and PX 1000 give 5; a later reading of -8 raises the largest
                // to 8, because the absolute value is kept.
                double difference = dv3.ResponseAsDouble - px.ResponseAsDouble;
                _largest = Math.Max(_largest, Math.Abs(difference));
                labelDv3.Text = "DV[3]: " + dv3.ResponseAsString;
                labelPx.Text = "PX: " + px.ResponseAsString;
                labelDifference.Text = "Difference: " + difference;
                labelLargest.Text = "Largest difference: " + _largest;
            }
            catch (Exception ex)
            {
                // On failure the other labels keep their last values.
                labelDifference.Text = "Error: " + ex.Message;
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            _largest = 0;
        }
    }
}
