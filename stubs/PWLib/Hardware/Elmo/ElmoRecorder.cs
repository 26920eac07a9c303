// Stand-in for the maker's PWLib Elmo recorder: records one or two drive variables with the drive's recorder
// (commands in stubs/DeviceSim/ElmoDriveRecorder.cs), and fits a sine to what was recorded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRecorder
    {
        private const int Chunk = 128;
        private readonly ElmoCommSession _elmo;
        private int _ts;
        private int _var1, _var2, _intervalTenthMsec, _gap;
        private ElmoRecorderResponse _last1, _last2;
        private double _sineFreqHz, _sin1A, _sin1B, _sin1C;

        public ElmoRecorder(ElmoCommSession elmo)
        {
            _elmo = elmo;
        }

        public double TriggerLevel { get; set; }
        public int PreTriggerPercent { get; set; }
        public int NumRequestedSamples { get; private set; }
        /// <summary>A recording was started and its data not yet read.</summary>
        public bool WaitingForData { get; private set; }

        /// <summary>
        ///   Reads the drive's control cycle (TS, microseconds) again; it sets the time between samples.
        /// </summary>
        public void ForceReadTS()
        {
            _ts = _elmo.GetInt("TS");
        }

        /// <summary>
        ///   Starts a recording of var1 (and var2, unless -1), triggered by trigVar (unless -1), a sample every
        ///   intervalTenthMsec tenths of a millisecond.
        /// </summary>
        public void BeginRecording(int var1, int var2, int trigVar, int intervalTenthMsec, int numSamples)
        {
            if (_ts == 0) { ForceReadTS(); }
            int gap = Math.Max(1, (int)Math.Round(intervalTenthMsec * 100.0 / _ts));
            _elmo.ClearRequests();
            _elmo.AddSetValueRequest("RR", 0);
            _elmo.AddSetValueRequest("RV[1]", var1);
            _elmo.AddSetValueRequest("RV[2]", Math.Max(0, var2));
            _elmo.AddSetValueRequest("RG", gap);
            _elmo.AddSetValueRequest("RL", numSamples);
            _elmo.AddSetValueRequest("RP[1]", Math.Max(0, trigVar));
            _elmo.AddSetValueRequest("RP[2]", TriggerLevel);
            _elmo.AddSetValueRequest("RP[3]", PreTriggerPercent);
            _elmo.AddSetValueRequest("RR", 1);
            _elmo.SendReceiveThrow();
            _var1 = var1;
            _var2 = var2;
            _intervalTenthMsec = Math.Max(1, intervalTenthMsec);
            _gap = gap;
            NumRequestedSamples = numSamples;
            WaitingForData = true;
        }

        /// <summary>
        ///   The recorder's status; with Waveforms, the recorded values (recorded2 null when one variable was recorded).
        /// </summary>
        public ElmoRecorderStatus GetRecordedData(out ElmoRecorderResponse recorded, out ElmoRecorderResponse recorded2)
        {
            recorded = recorded2 = null;
            var status = (ElmoRecorderStatus)_elmo.GetInt("RS");
            if (status != ElmoRecorderStatus.Waveforms) { return status; }
            recorded = Read(1, _var1);
            recorded2 = _var2 > 0 ? Read(2, _var2) : null;
            _last1 = recorded;
            _last2 = recorded2;
            WaitingForData = false;
            return status;
        }

        private ElmoRecorderResponse Read(int channel, int variable)
        {
            _elmo.ClearRequests();
            var chunks = new List<ElmoRequest>();
            for (int first = 0; first < NumRequestedSamples; first += Chunk) {
                _elmo.AddSetValueRequest("RI", first);
                chunks.Add(_elmo.AddRequest($"RD[{channel}]", ElmoRequest.ResponseType.Any));
            }
            _elmo.SendReceiveThrow();
            var values = chunks.SelectMany(c => c.ResponseAsString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new ElmoRecorderResponse(variable, _intervalTenthMsec)
            {
                Values = values,
                TimeSampleMultiplier = _gap * _ts / (100.0 * _intervalTenthMsec),
            };
        }

        public void Reset()
        {
            WaitingForData = false;
            if (_elmo.IsConnected) { _elmo.SetValue("RR", 0); }
        }

        public double Amplitude1 { get; private set; }
        public double PhaseShiftDegs1 { get; private set; }
        /// <summary>How well the sine fits: 1 is a perfect fit.</summary>
        public double Quality1 { get; private set; }
        public double Amplitude2 { get; private set; }
        public double PhaseShiftDegs2 { get; private set; }
        public double Quality2 { get; private set; }
        /// <summary>Amplitude of value 2 over that of value 1, in dB.</summary>
        public double GainDb { get; private set; }
        /// <summary>Phase of value 2 less that of value 1, within -180..180 degrees.</summary>
        public double RelativePhaseShiftDegs { get; private set; }

        /// <summary>
        ///   Fits a sine to the last recorded values, at the frequency that fits value 1 best, and one to value 2 at the
        ///   same frequency.
        /// </summary>
        public void GetSineWaveAnalysis()
        {
            if (_last1 == null || _last1.Values.Length < 4) { throw new InvalidOperationException("Nothing has been recorded"); }
            var t = Enumerable.Range(0, _last1.Values.Length).Select(i => _last1.TimeOfSampleIndexMsec(i) / 1000).ToArray();
            _sineFreqHz = BestFrequency(t, _last1.Values);

            var fit1 = FitSine(t, _last1.Values, _sineFreqHz);
            _sin1A = fit1[0];
            _sin1B = fit1[1];
            _sin1C = fit1[2];
            Amplitude1 = fit1[3];
            PhaseShiftDegs1 = fit1[4];
            Quality1 = fit1[5];

            Amplitude2 = PhaseShiftDegs2 = Quality2 = GainDb = RelativePhaseShiftDegs = double.NaN;
            if (_last2 != null) {
                var fit2 = FitSine(t, _last2.Values, _sineFreqHz);
                Amplitude2 = fit2[3];
                PhaseShiftDegs2 = fit2[4];
                Quality2 = fit2[5];
                GainDb = 20 * Math.Log10(Amplitude2 / Amplitude1);
                RelativePhaseShiftDegs = WrapDegs(PhaseShiftDegs2 - PhaseShiftDegs1);
            }
        }

        /// <summary>
        ///   Time (ms) and value of the fitted sine of value 1 at sample i.
        /// </summary>
        public void GetSin1Point(int i, out double x, out double y)
        {
            x = _last1.TimeOfSampleIndexMsec(i);
            double w = 2 * Math.PI * _sineFreqHz * x / 1000;
            y = _sin1A * Math.Sin(w) + _sin1B * Math.Cos(w) + _sin1C;
        }

        /// <summary>
        ///   The FFT peak (of the values less their mean, so that an offset cannot win), refined by a golden-section
        ///   search on the fit's residual.
        /// </summary>
        private static double BestFrequency(double[] t, double[] values)
        {
            double mean = values.Average();
            var samples = t.Select((time, i) => new SpectrumAnalyzer.DataSample { TimeSeconds = time, Value = values[i] - mean }).ToList();
            var spectrum = SpectrumAnalyzer.Fft(samples, 0, samples.Count, true);
            int peak = Enumerable.Range(1, spectrum.Length / 2).OrderByDescending(i => spectrum.Power[i]).First();
            double lo = spectrum.IndexToFreq(peak - 1), hi = spectrum.IndexToFreq(peak + 1);
            const double golden = 0.6180339887;
            for (int k = 0; k < 60; k++) {
                double a = hi - golden * (hi - lo), b = lo + golden * (hi - lo);
                if (FitSine(t, values, a)[5] > FitSine(t, values, b)[5]) { hi = b; } else { lo = a; }
            }
            return (lo + hi) / 2;
        }

        /// <summary>
        ///   Least squares of a·sin(wt) + b·cos(wt) + c; returns a, b, c, amplitude, phase (degs) and quality.
        /// </summary>
        private static double[] FitSine(double[] t, double[] y, double freqHz)
        {
            double w = 2 * Math.PI * freqHz;
            var m = new double[3, 4];
            for (int i = 0; i < t.Length; i++) {
                double[] row = { Math.Sin(w * t[i]), Math.Cos(w * t[i]), 1 };
                for (int r = 0; r < 3; r++) {
                    for (int c = 0; c < 3; c++) { m[r, c] += row[r] * row[c]; }
                    m[r, 3] += row[r] * y[i];
                }
            }
            var p = Solve(m);
            double mean = y.Average(), total = y.Sum(v => (v - mean) * (v - mean)), residual = 0;
            for (int i = 0; i < t.Length; i++) {
                double e = y[i] - (p[0] * Math.Sin(w * t[i]) + p[1] * Math.Cos(w * t[i]) + p[2]);
                residual += e * e;
            }
            return new[] { p[0], p[1], p[2], Math.Sqrt(p[0] * p[0] + p[1] * p[1]), Math.Atan2(p[1], p[0]) * 180 / Math.PI, total > 0 ? 1 - residual / total : 0 };
        }

        private static double[] Solve(double[,] m)
        {
            for (int col = 0; col < 3; col++) {
                int pivot = Enumerable.Range(col, 3 - col).OrderByDescending(r => Math.Abs(m[r, col])).First();
                for (int c = 0; c < 4; c++) { double tmp = m[col, c]; m[col, c] = m[pivot, c]; m[pivot, c] = tmp; }
                if (m[col, col] == 0) { return new double[3]; }
                for (int r = 0; r < 3; r++) {
                    if (r == col) { continue; }
                    double f = m[r, col] / m[col, col];
                    for (int c = col; c < 4; c++) { m[r, c] -= f * m[col, c]; }
                }
            }
            return new[] { m[0, 3] / m[0, 0], m[1, 3] / m[1, 1], m[2, 3] / m[2, 2] };
        }

        private static double WrapDegs(double degs)
        {
            return degs - 360 * Math.Floor((degs + 180) / 360);
        }
    }

    /// <summary>
    ///   The values of one recorded variable.
    /// </summary>
    public class ElmoRecorderResponse
    {
        public ElmoRecorderResponse(int variableNumber, int samplingIntervalTenthMsec)
        {
            VariableNumber = variableNumber;
            SamplingIntervalTenthMsec = samplingIntervalTenthMsec;
        }

        public int VariableNumber { get; }
        public int SamplingIntervalTenthMsec { get; }
        public double[] Values { get; set; } = new double[0];
        /// <summary>The real time between samples over the asked one.</summary>
        public double TimeSampleMultiplier { get; set; } = 1;

        public double TimeOfSampleIndexMsec(int index)
        {
            return index * SamplingIntervalTenthMsec / 10.0 * TimeSampleMultiplier;
        }

        public string HeaderToString()
        {
            var variable = ElmoRecorderVariable.GetByNumber(VariableNumber);
            return $"Variable {VariableNumber} ({variable?.Description}): {Values.Length} samples, {TimeOfSampleIndexMsec(1):0.###} ms apart{Environment.NewLine}";
        }
    }

    public class ElmoRecorderVariable
    {
        private ElmoRecorderVariable(int number, string description)
        {
            Number = number;
            Description = description;
        }

        public int Number { get; }
        public string Description { get; }

        public static IReadOnlyList<ElmoRecorderVariable> Variables { get; } = new[]
        {
            new ElmoRecorderVariable(1, "Active current (IQ)"),
            new ElmoRecorderVariable(2, "Reactive current (ID)"),
            new ElmoRecorderVariable(3, "Position command (DV[3])"),
            new ElmoRecorderVariable(5, "Velocity (VX)"),
            new ElmoRecorderVariable(6, "Position (PX)"),
            new ElmoRecorderVariable(10, "Position error (PE)"),
            new ElmoRecorderVariable(111, "Velocity command (DV[2])"),
            new ElmoRecorderVariable(112, "Digital inputs (IP)"),
            new ElmoRecorderVariable(113, "Status register (SR)"),
        };

        public static ElmoRecorderVariable GetByNumber(int number)
        {
            return Variables.FirstOrDefault(v => v.Number == number);
        }
    }
}
