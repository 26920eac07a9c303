/*
 * Saves the combined parameter lists of the grid windows to a text file and sends such a file back
 * to the drive, reporting outcomes in the log box instead of message boxes. Upload reads every
 * name before it writes the file. Download sends the file line by line, so a bad line stops the
 * lines after it while the earlier ones stay written. Flash is saved only when every line has
 * succeeded and the box is ticked.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Uploads the parameters of the tuning, limits, PWM, Ethernet and hall override windows to a
    /// text file (NAME=value a line), and downloads such a file to the drive.
    /// </summary>
    public partial class ElmoUploadDownloadSettingsForm : SingleInstanceForm
    {
        /// <summary>
        /// The concatenation holds 23 names (7+9+1+4+2), so a good upload logs "Uploaded 23
        /// parameters"; the names are not deduplicated.
        /// </summary>
        private static readonly string[] Parameters = ElmoTuningForm.Parameters
            .Concat(ElmoLimitsProtectionsForm.Parameters)
            .Concat(ElmoPwmParametersForm.Parameters)
            .Concat(ElmoEthernetSettingsForm.Parameters)
            .Concat(HallSensorOverrideForm.Parameters)
            .ToArray();

        private readonly ElmoCommSession _elmo;

        public ElmoUploadDownloadSettingsForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void Log(string line)
        {
            textBoxLog.AppendText(line + Environment.NewLine);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // With CheckFileExists false, the user can name a file that does not exist yet, for
            // Upload to create.
            using (var dlg = new OpenFileDialog { CheckFileExists = false, Filter = "Settings (*.txt)|*.txt|All files|*.*" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxFile.Text = dlg.FileName;
                }
            }
        }

        private bool HasFile()
        {
            // A path made only of blanks counts as empty; every later use trims the path.
            if (textBoxFile.Text.Trim().Length == 0)
            {
                MessageBox.Show("Choose a file first.", Text);
                return false;
            }
            return true;
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            if (!HasFile())
            {
                return;
            }
            try
            {
                // The "R" format round-trips, so parsing the text on download gives back the same
                // double. ToArray forces every read before the file is touched, so a failing read
                // leaves any existing file unchanged.
                var lines = Parameters.Select(name => name + "=" + _elmo.GetDouble(name).ToString("R", CultureInfo.InvariantCulture)).ToArray();
                // WriteAllLines replaces the contents of an existing file.
                File.WriteAllLines(textBoxFile.Text.Trim(), lines);
                Log($"Uploaded {lines.Length} parameters to {textBoxFile.Text.Trim()}");
            }
            catch (Exception ex)
            {
                Log("Upload failed: " + ex.Message);
            }
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            if (!HasFile())
            {
                return;
            }
            try
            {
                foreach (string line in File.ReadAllLines(textBoxFile.Text.Trim()).Where(l => l.Trim().Length > 0))
                {
                    // The line is split at every '=', so "KP[1]=2.5" gives two parts but "A=1=2"
                    // gives three and is rejected. Names are not checked against Parameters, so
                    // any name in the file is sent.
                    string[] parts = line.Split('=');
                    if (parts.Length != 2)
                    {
                        throw new FormatException("Not NAME=value: " + line);
                    }
                    // The name is trimmed, and Float allows blanks around the value, so "KP[1] =
                    // 2.5" sends 2.5 to KP[1]; a value that is not a number throws a
                    // FormatException, which is logged below.
                    _elmo.SetValue(parts[0].Trim(), double.Parse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture));
                    Log(line.Trim());
                }
                if (checkBoxSaveToFlash.Checked)
                {
                    ElmoController.SaveToFlash(_elmo);
                    Log("Saved to flash");
                }
                Log("Download done");
            }
            catch (Exception ex)
            {
                Log("Download failed: " + ex.Message);
            }
        }
    }
}
