/*
 * Reads and writes a range of registers through MMCConnection, using the handle held by the tester
 * form and fetched at each click. Results and errors go to the log box instead of being thrown.
 */
using System;
using System.Globalization;
using System.Linq;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Reads and writes the Maestro's Modbus holding registers.
    /// </summary>
    public partial class ModbusForm : SingleInstanceForm
    {
        private readonly MaestroTesterForm _tester;

        public ModbusForm(MaestroTesterForm tester)
        {
            InitializeComponent();
            _tester = tester;
        }

        private void Log(string line)
        {
            textBoxLog.AppendText(line + Environment.NewLine);
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            try
            {
                int start = (int)numericStart.Value;
                var values = MMCConnection.ModbusReadRegisters(_tester.MaestroHandle, start, (int)numericCount.Value);
                // Each value is tagged with its register number, e.g. a start of 10 gives lines
                // beginning 10: and 11: for the first two values.
                Log(string.Join(Environment.NewLine, values.Select((v, i) => $"{start + i}: {v}")));
            }
            catch (Exception ex)
            {
                Log("Read failed: " + ex.Message);
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Spaces and commas both separate values and empty pieces are dropped, so "1,
                // -2,300" gives 1, -2 and 300; any piece that is not a 16-bit integer throws
                // before anything is written.
                var values = textBoxValues.Text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(v => short.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                MMCConnection.ModbusWriteRegisters(_tester.MaestroHandle, (int)numericStart.Value, values);
                Log($"Wrote {values.Length} registers from {numericStart.Value}");
            }
            catch (Exception ex)
            {
                Log("Write failed: " + ex.Message);
            }
        }
    }
}
