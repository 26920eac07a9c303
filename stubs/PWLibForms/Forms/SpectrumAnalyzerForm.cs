// Stand-in for the maker's PWLibForms spectrum window: plots the power spectrum of the samples handed to it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PWLib.Hardware;
using ZedGraph;

namespace PWLibForms.Forms
{
    public class SpectrumAnalyzerForm : Form
    {
        private readonly List<SpectrumAnalyzer.DataSample> _samples = new List<SpectrumAnalyzer.DataSample>();
        private readonly ZedGraphControl _graph = new ZedGraphControl { Dock = DockStyle.Fill };
        private readonly LineItem _line;

        public SpectrumAnalyzerForm()
        {
            Text = "Spectrum analyzer";
            Size = new Size(700, 450);
            Controls.Add(_graph);
            var pane = _graph.GraphPane;
            pane.Title.Text = "Spectrum (sine window)";
            pane.XAxis.Title.Text = "Frequency (Hz)";
            pane.YAxis.Title.Text = "Power (dB)";
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
            _line = pane.AddCurve(null, new PointPairList(), Color.Blue, SymbolType.None);
        }

        public void ClearSamples()
        {
            _samples.Clear();
        }

        public void AddSamples(IEnumerable<SpectrumAnalyzer.DataSample> samples)
        {
            _samples.AddRange(samples);
        }

        public void Plot()
        {
            _line.Clear();
            if (_samples.Count > 1) {
                var spectrum = SpectrumAnalyzer.Fft(_samples, 0, _samples.Count, true);
                for (int i = 0; i <= spectrum.Length / 2; i++) {
                    _line.AddPoint(spectrum.IndexToFreq(i), spectrum.Power[i]);
                }
            }
            _graph.AxisChange();
            _graph.Invalidate();
        }
    }
}
