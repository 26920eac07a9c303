/*
 * Provides a tester window that works out how many whole revolutions the encoder should be
 * shifted, shows that result every 200 ms, and applies it to the drive on request. PosDegs,
 * CcwSensor and CwSensor are public settable properties that nothing in this form assigns. The
 * timer and the Unwind button both feed them to the single AbsoluteEncoderUnwinder built in the
 * constructor. Offsets go through ElmoController.OffsetEncoderDegs, and the initialized flag lives
 * in the drive variable HF[2].
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using PWLib.MotionControl;
using PWLib.UserControls;

namespace AlraDex.ElmoTester
{
    public partial class ElmoUnwindEncoderForm : PWLib.Forms.SingleInstanceForm
    {
        private ElmoCommSession _elmo;
        private AbsoluteEncoderUnwinder _unwinder;
        /// <summary>
        /// _hf2 holds the last HF[2] value read, and _hasHf2 keeps it out of the status text until
        /// Get IsInitialized has been pressed once.
        /// </summary>
        private double _hf2 = 0;
        private bool _hasHf2 = false;

        public double PosDegs { get; set; }
        public bool CcwSensor { get; set; }
        public bool CwSensor { get; set; }

        public ElmoUnwindEncoderForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
            // Every limit below is shifted by nowrapCenter, so with 180 the allowed range is -174
            // to 534 degrees and the sensor-dependent bounds are 179, 186, 174 and 181.
            var nowrapCenter = 180.0;
            textBoxStatus.AppendText(
                string.Format(
                    "Note: using nowrapCenter = {0}",
                    nowrapCenter));
            _unwinder = new AbsoluteEncoderUnwinder
            {
                MinPosDegs = -354.0 + nowrapCenter,
                MaxPosDegs = +354.0 + nowrapCenter,
                MinPosDegsIfCcwLow = -1 + nowrapCenter,
                MaxPosDegsIfCcwHigh = +6 + nowrapCenter,
                MinPosDegsIfCwHigh = -6 + nowrapCenter,
                MaxPosDegsIfCwLow = +1 + nowrapCenter,
            };
        }

        private void buttonUnwind_Click(object sender, EventArgs e)
        {
            // The result is recomputed from the properties at click time rather than reusing the
            // last timer result, so the prompt matches the current inputs.
            var unwinderResult = _unwinder.Unwind(this.PosDegs, CcwSensor, CwSensor);
            var msgBoxResult = MessageBox.Show(
                string.Format(
                    "Unwinding encoder by {0} revs. Continue?",
                    unwinderResult.NumRevsToUnwind),
                "Unwind",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
            // Cancel or closing the box leaves both the encoder and HF[2] untouched.
            if (msgBoxResult != DialogResult.OK)
            {
                return;
            }

            // A zero count skips the drive offset, but confirming still marks the drive
            // initialized below.
            if (unwinderResult.NumRevsToUnwind != 0)
            {
                OffsetEncoderByRevs(unwinderResult.NumRevsToUnwind);
            }

            SetIsInitialized(true);
        }

        private void SetIsInitialized(bool isInitialized)
        {
            int isInitializedValue = 0;
            if (isInitialized)
            {
                isInitializedValue = 1;
            }
            // Sends the assignment as text, for example "HF[2]=1" for true and "HF[2]=0" for
            // false.
            _elmo.SendCommand(string.Format("HF[2]={0}", isInitializedValue));
        }

        private void OffsetEncoderByRevs(double numRevs)
        {
            // Converts revolutions back to degrees for the controller, so 2 revs becomes 720
            // degrees.
            ElmoController.OffsetEncoderDegs(_elmo, numRevs * 360.0);
        }

        private void OffsetEncoderByDegs(double numDegs)
        {
            // Degree offsets are turned into revolutions and back, so 360 degrees becomes 1 rev
            // and then 360.0 degrees again.
            OffsetEncoderByRevs(numDegs / 360.0);
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Skips rebuilding the status text while the form is hidden.
            if (!Visible)
            {
                return;
            }

            var unwindResult = _unwinder.Unwind(this.PosDegs, CcwSensor, CwSensor);
            var sb = new StringBuilder();
            sb.AppendLine(
                string.Format(
                    "{0:0.00000} -> {1:0.00000}",
                    unwindResult.InputPosDegs,
                    unwindResult.UnwoundPosDegs));
            sb.AppendLine(
                string.Format(
                    "Offset encoder by {0} revs",
                    unwindResult.NumRevsToUnwind));
            sb.AppendLine(
                string.Format("Passes constraints: {0}", unwindResult.PassesConstraints));
            // A null FailedConstraintInfo produces a blank line instead.
            sb.AppendLine(unwindResult.FailedConstraintInfo ?? "");
            sb.AppendLine(
                string.Format("HasSameValue: {0}", unwindResult.OutputMatchesInput));
            if (_hasHf2)
            {
                sb.AppendLine(string.Format("HF[2] (IsInitialized) = {0}", _hf2));
            }
            sb.AppendLine();
            sb.AppendLine(string.Format("CCW Sensor: {0}", CcwSensor));
            sb.AppendLine(string.Format("CW Sensor: {0}", CwSensor));
            sb.AppendLine();
            sb.AppendLine(string.Format("MinPosDegs: {0}", _unwinder.MinPosDegs));
            sb.AppendLine(string.Format("MaxPosDegs: {0}", _unwinder.MaxPosDegs));
            sb.AppendLine(
                string.Format("MinPosDegsIfCcwLow: {0}", _unwinder.MinPosDegsIfCcwLow));
            sb.AppendLine(
                string.Format("MaxPosDegsIfCcwHigh: {0}", _unwinder.MaxPosDegsIfCcwHigh));
            sb.AppendLine(
                string.Format("MinPosDegsIfCwHigh: {0}", _unwinder.MinPosDegsIfCwHigh));
            sb.AppendLine(
                string.Format("MaxPosDegsIfCwLow: {0}", _unwinder.MaxPosDegsIfCwLow));

            // Replacing Text on every tick overwrites the nowrapCenter note appended in the
            // constructor.
            textBoxStatus.Text = sb.ToString();
        }

        private void buttonGetInitialized_Click(object sender, EventArgs e)
        {
            // HF[2] is read only when this button is pressed; the timer never refreshes it, so the
            // shown value can go stale.
            _hf2 = _elmo.GetDouble("HF[2]");
            _hasHf2 = true;
        }

        private void buttonSetIsInitialized_Click(object sender, EventArgs e)
        {
            SetIsInitialized(true);
        }

        private void buttonClearIsInitialized_Click(object sender, EventArgs e)
        {
            SetIsInitialized(false);
        }

        private void buttonMinus360_Click(object sender, EventArgs e)
        {
            OffsetEncoderByDegs(-360);
        }

        private void buttonPlus360_Click(object sender, EventArgs e)
        {
            OffsetEncoderByDegs(360);
        }

        private void buttonPlusCustom_Click(object sender, EventArgs e)
        {
            OffsetEncoderByDegs(
                numericCustomOffsetDegs.DoubleValue);
        }

        private void buttonMinusCustom_Click(object sender, EventArgs e)
        {
            // Negates the spinner value, so with the default of 1 this offsets by -1 degree.
            OffsetEncoderByDegs(
                -numericCustomOffsetDegs.DoubleValue);
        }
    }
}
