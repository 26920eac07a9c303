/*
 * Sends the trimmed text of the command box as one request. It then appends the command and its
 * reply, or the error message, to a read-only log.
 */
using System;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Sends a typed command to the drive and logs its reply or its error.
    /// </summary>
    public partial class ElmoCommandForm : Form
    {
        private readonly ElmoCommSession _elmo;

        public ElmoCommandForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            string command = textBoxCommand.Text.Trim();
            // A blank or whitespace-only command is ignored and logs nothing.
            if (command.Length == 0)
            {
                return;
            }
            string reply;
            try
            {
                reply = _elmo.GetString(command);
            }
            catch (Exception ex)
            {
                reply = "ERROR: " + ex.Message;
            }
            textBoxLog.AppendText("> " + command + Environment.NewLine + reply + Environment.NewLine);
            // Selecting the sent text lets the next typed command replace it.
            textBoxCommand.SelectAll();
        }

        private void textBoxCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops Enter from also reaching the text box as a
                // character.
                e.SuppressKeyPress = true;
                buttonSend_Click(sender, e);
            }
        }
    }
}
