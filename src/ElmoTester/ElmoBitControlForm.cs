using System;
using System.Linq;
using System.Windows.Forms;
using PWLib;
using PWLib.Datastruct;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Sets the outputs OB[1] to OB[4] high or low and shows the outputs and inputs while open.
    /// </summary>
    public partial class ElmoBitControlForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoBitControlForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        /// <summary>
        /// The button's name gives the output and the level, e.g. buttonOutput3High.
        /// </summary>
        private void buttonOutput_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            int output = name["buttonOutput".Length] - '0';
            try
            {
                _elmo.SetValue($"OB[{output}]", name.EndsWith("High") ? 1 : 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// IP bits 16 to 21 are the inputs 1 to 6.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!Visible || !_elmo.IsConnected)
            {
                return;
            }
            try
            {
                _elmo.ClearRequests();
                var op = _elmo.AddRequest("OP", ElmoRequest.ResponseType.NumberOnly);
                var ip = _elmo.AddRequest("IP", ElmoRequest.ResponseType.NumberOnly);
                _elmo.SendReceiveThrow();
                labelOutputs.Text = "Outputs: " + StringUtil.ToBinaryString(op.ResponseAsInt, 8, 4);
                labelInputs.Text = "Inputs 1-6: " + string.Join(" ", Enumerable.Range(16, 6).Select(bit => BitfieldHelper.IsBitSet(bit, ip.ResponseAsInt) ? "1" : "0"));
            }
            catch (Exception ex)
            {
                labelInputs.Text = "Error: " + ex.Message;
            }
        }
    }
}
