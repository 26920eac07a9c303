/*
 * Reads the motor fault register once per button click, shows it in decimal and as 8-digit hex,
 * and lists the description of each fault bit. Errors are shown in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Reads the motor fault register (MF) and lists what each set bit means.
    /// </summary>
    public partial class ElmoMotorFaultForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoMotorFaultForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            try
            {
                int mf = _elmo.GetInt("MF");
                labelFault.Text = string.Format("MF = {0} (0x{0:X8})", mf);
                // The cast keeps the bit pattern, so a negative reading such as -1 is decoded as
                // 0xFFFFFFFF.
                var descriptions = ElmoDriveFault.GetDescriptions((uint)mf);
                textBoxFaults.Text = descriptions.Any() ? string.Join(Environment.NewLine, descriptions) : "No fault";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }
    }
}
