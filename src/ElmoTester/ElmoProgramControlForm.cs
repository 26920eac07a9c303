/*
 * Sends run and kill commands for the user program through the session, then refreshes the labels.
 * Refresh reads SR, decodes it with ElmoStatusRegister and reads CC as a string; a failure in any
 * step is shown in a message box titled with the form text.
 */
using System;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Runs and kills the drive's user program, and shows whether it runs and its checksum.
    /// </summary>
    public partial class ElmoProgramControlForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoProgramControlForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void Send(string command)
        {
            try
            {
                _elmo.SendCommand(command);
                // Refresh runs only if SendCommand did not throw, and it catches its own errors,
                // so each failure gives a single message.
                buttonRefresh_Click(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            Send("XQ##main");
        }

        private void buttonKill_Click(object sender, EventArgs e)
        {
            Send("KL");
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                var sr = new ElmoStatusRegister(_elmo.GetInt("SR"));
                labelStatus.Text = "Program running: " + sr.IsUserProgramRunning;
                labelChecksum.Text = "Checksum (CC): " + _elmo.GetString("CC");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }
    }
}
