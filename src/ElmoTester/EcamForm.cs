/*
 * Reads ET[1] to ET[n] into a grid in one batch, with n taken from the entries box, and writes
 * back only the rows the user has changed since the last read. A set of edited row indexes links
 * the grid's change event to the Write button. A flag stops the grid fill itself from marking rows
 * as edited.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Reads the ECAM table ET[1..n] into a grid and writes the edited entries back.
    /// </summary>
    public partial class EcamForm : SingleInstanceForm
    {
        private readonly ElmoCommSession _elmo;
        /// <summary>
        /// Zero-based grid row indexes; row r holds ET[r+1].
        /// </summary>
        private readonly HashSet<int> _editedRows = new HashSet<int>();
        private bool _filling;

        public EcamForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.ClearRequests();
                var requests = new List<ElmoRequest>();
                for (int i = 1; i <= numericCount.IntValue; i++)
                {
                    requests.Add(_elmo.AddRequest($"ET[{i}]", ElmoRequest.ResponseType.NumberOnly));
                }
                _elmo.SendReceiveThrow();
                // The flag is set only after the send succeeds, and finally clears it whichever
                // way the handler exits.
                _filling = true;
                dataGrid.Rows.Clear();
                for (int i = 0; i < requests.Count; i++)
                {
                    dataGrid.Rows.Add(i + 1, requests[i].ResponseAsString);
                }
                // Cleared after filling, so freshly read values count as unedited.
                _editedRows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
            finally
            {
                _filling = false;
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Iterates over a copy because entries are removed inside the loop. A row is
                // removed only after its write succeeds, so on a parse or write error that row and
                // any not yet reached stay marked for the next Write.
                foreach (int row in new List<int>(_editedRows))
                {
                    double value;
                    string text = Convert.ToString(dataGrid[columnValue.Index, row].Value);
                    // Invariant culture means "1.5" parses whatever the system locale.
                    if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        throw new FormatException($"ET[{row + 1}]: '{text}' is not a number");
                    }
                    _elmo.SetValue($"ET[{row + 1}]", value);
                    _editedRows.Remove(row);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_filling && e.RowIndex >= 0)
            {
                _editedRows.Add(e.RowIndex);
            }
        }
    }
}
