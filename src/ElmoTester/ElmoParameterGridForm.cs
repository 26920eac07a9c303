/*
 * Shows a fixed list of drive parameter names in a grid, reads their values from the session on
 * Read and writes back only the rows flagged as edited on Write. Editing a Value cell sets that
 * row's Edited flag through CellValueChanged, and a row's flag is cleared once that row is read or
 * written. The subclasses differ only in their title and their static name arrays, which the
 * upload/download form also concatenates. An exception stops Read or Write at that row, keeps the
 * changes to earlier rows, and is shown in a message box titled with the form text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// A grid of named drive parameters: Read fills every row from the drive, Write sends the rows
    /// edited since. The tuning, limits, PWM, Ethernet and hall override windows are this form with
    /// their own parameter lists.
    /// </summary>
    public partial class ElmoParameterGridForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;

        public ElmoParameterGridForm(ElmoCommSession elmo, string title, string[] parameters)
        {
            InitializeComponent();
            _elmo = elmo;
            Text = title;
            foreach (string name in parameters)
            {
                // Each row starts with an empty value and a false flag, so the bool cast in
                // buttonWrite_Click has a value to read.
                dataGrid.Rows.Add(name, "", false);
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    // Invariant culture gives the same "." decimal form that Write parses, so 0.5
                    // shows as "0.5" and never as "0,5".
                    row.Cells[columnValue.Index].Value = _elmo.GetDouble((string)row.Cells[columnName.Index].Value).ToString(CultureInfo.InvariantCulture);
                    // Setting the Value cell above raises CellValueChanged, which marks the row as
                    // edited, so the flag has to be cleared after that assignment or every row
                    // read would count as edited.
                    row.Cells[columnEdited.Index].Value = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGrid.Rows)
                {
                    if (!(bool)row.Cells[columnEdited.Index].Value)
                    {
                        continue;
                    }
                    string name = (string)row.Cells[columnName.Index].Value;
                    double value;
                    // Convert.ToString turns a null cell into an empty string, which fails to
                    // parse and aborts the write; NumberStyles.Float accepts signs, exponents and
                    // surrounding blanks, so "1e3" gives 1000, but a thousands separator as in
                    // "1,000" fails.
                    if (!double.TryParse(Convert.ToString(row.Cells[columnValue.Index].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        throw new FormatException($"{name}: not a number");
                    }
                    _elmo.SetValue(name, value);
                    // The flag is cleared only after SetValue returns, so a row whose write throws
                    // stays flagged for the next Write.
                    row.Cells[columnEdited.Index].Value = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header, and setting the Edited cell below raises this event
            // again with that cell's column, which fails this test and stops the recursion.
            if (e.RowIndex >= 0 && e.ColumnIndex == columnValue.Index)
            {
                dataGrid.Rows[e.RowIndex].Cells[columnEdited.Index].Value = true;
            }
        }
    }

    public class ElmoTuningForm : ElmoParameterGridForm
    {
        /// <summary>
        /// The array order sets both the row order here and the line order in the upload file.
        /// </summary>
        public static readonly string[] Parameters = { "KP[1]", "KI[1]", "KP[2]", "KI[2]", "KP[3]", "FF[1]", "FF[2]" };

        public ElmoTuningForm(ElmoCommSession elmo) : base(elmo, "Tuning", Parameters) { }
    }

    public class ElmoLimitsProtectionsForm : ElmoParameterGridForm
    {
        public static readonly string[] Parameters = { "ER[2]", "ER[3]", "CL[1]", "PL[1]", "PL[2]", "VH[2]", "VL[2]", "VH[3]", "VL[3]" };

        public ElmoLimitsProtectionsForm(ElmoCommSession elmo) : base(elmo, "Limits and protections", Parameters) { }
    }

    public class ElmoPwmParametersForm : ElmoParameterGridForm
    {
        public static readonly string[] Parameters = { "TS" };

        public ElmoPwmParametersForm(ElmoCommSession elmo) : base(elmo, "PWM parameters", Parameters) { }
    }

    /// <summary>
    /// EA[1] IP address, EA[2] subnet mask, EA[3] gateway (each as a 32-bit number), EA[4] port.
    /// </summary>
    public class ElmoEthernetSettingsForm : ElmoParameterGridForm
    {
        public static readonly string[] Parameters = { "EA[1]", "EA[2]", "EA[3]", "EA[4]" };

        public ElmoEthernetSettingsForm(ElmoCommSession elmo) : base(elmo, "Ethernet/IP settings", Parameters) { }
    }

    /// <summary>
    /// HO[1] 1 overrides the hall sensors, HO[2] the hall state (0 to 7) used instead.
    /// </summary>
    public class HallSensorOverrideForm : ElmoParameterGridForm
    {
        public static readonly string[] Parameters = { "HO[1]", "HO[2]" };

        public HallSensorOverrideForm(ElmoCommSession elmo) : base(elmo, "Hall sensor override", Parameters) { }
    }
}
