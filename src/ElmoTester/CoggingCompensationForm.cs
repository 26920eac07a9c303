/*
 * Lets the user switch cogging compensation on the drive on or off, read back its state and plot
 * its table, all through the ElmoCommSession passed in by the owner. Each button first checks
 * IsConnected and reports failures in a message box instead of letting them propagate. Enable
 * writes a bit mask to NF[3] and Read status decodes the same register, so the two must agree on
 * bit positions. Read table fetches 256 entries plus the WS[22] divisor and draws them on the
 * graph.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PWLib.Datastruct;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLibForms;
using ZedGraph;

namespace AlraDex.ElmoTester
{
    public partial class CoggingCompensationForm : SingleInstanceForm
    {
        public CoggingCompensationForm(ElmoCommSession elmo)
        {
            InitializeComponent();

            _elmo           = elmo;
            _statusTemplate = new LabelTemplate(labelStatus);
            // Unknown is shown until Read status has queried the drive.
            _statusTemplate.Set("Unknown");
            SetupGraph();
        }

        private ElmoCommSession     _elmo;
        
        private void SetupGraph()
        {
            GraphPane pane = graphCoggingTable.GraphPane;
            pane.Title.Text = "Cogging compensation table";
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.XAxis.Title.Text = "Bin";
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.YAxis.Title.Text = "Current offset (amps)";
        }

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            if (!_elmo.IsConnected)
                MessageBox.Show("Not connected");
            else {
                try {
                    // 4 | 2 is 6, setting positions 2 and 1, which Read status reports as "Enabled
                    // via cogging table"; position 0 is left clear.
                    _elmo.SetValue("NF[3]", 4 | 2);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void buttonDisable_Click(object sender, EventArgs e)
        {
            if (!_elmo.IsConnected) 
                MessageBox.Show("Not connected");
            else {
                try {
                    // Writing 0 clears every position, so Read status then shows "Disabled" with
                    // no suffix.
                    _elmo.SetValue("NF[3]", 0);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void buttonReadTable_Click(object sender, EventArgs e)
        {
            if (!_elmo.IsConnected)
                MessageBox.Show("Not connected");
            else {
                GraphPane pane = graphCoggingTable.GraphPane;
                // The old curve is removed first so repeated reads replace the plot rather than
                // overlay it.
                pane.CurveList.Clear();
                LineItem curve = pane.AddCurve(null, null, Color.Red, SymbolType.None);

                try {
                    // Every entry is divided by WS[22]; for example, a reading of 500 with WS[22]
                    // at 2000 plots as 0.25.
                    double scale = 1.0 / _elmo.GetDouble("WS[22]");
                    // Indices run 1 to 256 inclusive, giving 256 points whose bin numbers match
                    // the NT index.
                    for (int i = 1; i <= 256; ++i) {
                        double val = _elmo.GetDouble("NT[" + i + "]");
                        curve.AddPoint(i, val * scale);
                    }
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                    // Returning here skips the axis update, so points read before the failure stay
                    // in the curve without a rescale.
                    return;
                }

                graphCoggingTable.AxisChange();
                graphCoggingTable.Invalidate();
            }
        }

        private void buttonReadStatus_Click(object sender, EventArgs e)
        {
            if (!_elmo.IsConnected)
                MessageBox.Show("Not connected");
            else {
                try {
                    int 
                        nf3 = (int)_elmo.GetDouble("NF[3]");

                    string 
                        status = "";
                    
                    // Position 2 alone decides Enabled or Disabled. Positions 1 and 0 only append
                    // a source, and both suffixes can appear together.
                    if (BitfieldHelper.IsBitSet(2, nf3))
                        status = "Enabled";
                    else
                        status = "Disabled";
                    
                    if (BitfieldHelper.IsBitSet(1, nf3))
                        status += " via cogging table";
                    
                    if (BitfieldHelper.IsBitSet(0, nf3))
                        status += " via sinusoid";

                    _statusTemplate.Set(status);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
