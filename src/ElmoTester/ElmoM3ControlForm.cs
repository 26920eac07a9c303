using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using PWLib.UserControls;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Moves the M3 axis to one of its ports; the port angles can be edited.
    /// </summary>
    public partial class ElmoM3ControlForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoM3ControlForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        public bool IsUserProgramRunning
        {
            set { labelProgram.Text = "User program running: " + value; }
        }

        /// <summary>
        /// The button's name gives the port, e.g. buttonPort2 moves to numericPort2Degs.
        /// </summary>
        private void buttonPort_Click(object sender, EventArgs e)
        {
            string port = ((Button)sender).Name.Substring("buttonPort".Length);
            var degs = (ucDoubleUpDown)Controls["numericPort" + port + "Degs"];
            try
            {
                int countsPerRev = _elmo.GetInt("CA[18]");
                _elmo.ClearRequests();
                _elmo.AddSetValueRequest("PA", MathUtil.RoundInt(degs.DoubleValue / 360.0 * countsPerRev));
                _elmo.AddCommandRequest("BG");
                _elmo.SendReceiveThrow();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }
    }
}
