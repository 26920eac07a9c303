using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PWLib.Forms;
using PWLib.Hardware;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Keeps the position error of the last seconds, finds its spectrum peak and flags an
    /// oscillation whose amplitude is above the threshold and that swings about its mean at least
    /// twice (a steady error, or its step at the start or end of a move, does not).
    /// </summary>
    public partial class ElmoOscillationDetectorForm : SingleInstanceForm
    {
        private readonly List<SpectrumAnalyzer.DataSample> _samples = new List<SpectrumAnalyzer.DataSample>();

        public ElmoOscillationDetectorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while the last analysis found an oscillation above the threshold.
        /// </summary>
        public bool IsOscillating { get; private set; }

        /// <summary>
        /// Adds a sample taken now, then analyses the window.
        /// </summary>
        public void AddPositionErrorArcsec(double arcsec)
        {
            double seconds = (DateTime.Now - DateTime.Today).TotalSeconds;
            _samples.Add(new SpectrumAnalyzer.DataSample { TimeSeconds = seconds, Value = arcsec });
            _samples.RemoveAll(s => s.TimeSeconds < seconds - numericWindowSeconds.DoubleValue);
            Analyse();
        }

        /// <summary>
        /// The peak's amplitude is 2|X|/N at its bin (no window), the mean taken out first.
        /// </summary>
        private void Analyse()
        {
            if (_samples.Count < 8)
            {
                return;
            }
            double mean = _samples.Average(s => s.Value);
            var centred = _samples.Select(s => new SpectrumAnalyzer.DataSample { TimeSeconds = s.TimeSeconds, Value = s.Value - mean }).ToList();
            var spectrum = SpectrumAnalyzer.Fft(centred, 0, centred.Count, false);
            int peak = Enumerable.Range(1, spectrum.Length / 2).OrderByDescending(i => spectrum.Power[i]).First();
            double amplitude = 2 * Math.Pow(10, spectrum.Power[peak] / 20);
            int meanCrossings = Enumerable.Range(1, centred.Count - 1).Count(i => (centred[i].Value >= 0) != (centred[i - 1].Value >= 0));
            IsOscillating = amplitude > numericThresholdArcsec.DoubleValue && meanCrossings >= 4;
            labelPeak.Text = string.Format("Peak: {0:0.00} Hz, {1:0.00} arcsec", spectrum.IndexToFreq(peak), amplitude);
            labelVerdict.Text = IsOscillating ? "OSCILLATING" : "Quiet";
            labelVerdict.ForeColor = IsOscillating ? Color.Red : Color.Green;
        }
    }
}
