// Stand-in for the maker's PWLib spectrum analyzer: the power spectrum of evenly spaced samples.
using System;
using System.Collections.Generic;
using System.Numerics;

namespace PWLib.Hardware
{
    public static class SpectrumAnalyzer
    {
        public class DataSample
        {
            public double TimeSeconds { get; set; }
            public double Value { get; set; }
        }

        public class Spectrum
        {
            /// <summary>The FFT length: the sample count rounded up to a power of two.</summary>
            public int Length { get; internal set; }
            /// <summary>Power of each bin, in dB.</summary>
            public double[] Power { get; internal set; }
            internal double SampleIntervalSeconds;

            public double IndexToFreq(int index)
            {
                return index / (Length * SampleIntervalSeconds);
            }
        }

        /// <summary>
        ///   The spectrum of count samples from start, zero-padded to a power of two; the sine window tapers both ends.
        /// </summary>
        public static Spectrum Fft(List<DataSample> samples, int start, int count, bool applySineWindow)
        {
            int n = 1;
            while (n < count) { n *= 2; }
            var data = new Complex[n];
            for (int i = 0; i < count; i++) {
                double window = applySineWindow ? Math.Sin(Math.PI * (i + 0.5) / count) : 1;
                data[i] = samples[start + i].Value * window;
            }
            Transform(data);
            var power = new double[n];
            for (int i = 0; i < n; i++) {
                double magnitude = data[i].Magnitude / Math.Max(1, count);
                power[i] = 10 * Math.Log10(magnitude * magnitude + 1e-30);
            }
            double interval = count > 1 ? (samples[start + count - 1].TimeSeconds - samples[start].TimeSeconds) / (count - 1) : 1;
            return new Spectrum { Length = n, Power = power, SampleIntervalSeconds = interval > 0 ? interval : 1 };
        }

        /// <summary>
        ///   In-place radix-2 FFT.
        /// </summary>
        private static void Transform(Complex[] data)
        {
            int n = data.Length;
            for (int i = 1, j = 0; i < n; i++) {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) { j ^= bit; }
                j ^= bit;
                if (i < j) { var tmp = data[i]; data[i] = data[j]; data[j] = tmp; }
            }
            for (int len = 2; len <= n; len <<= 1) {
                var step = Complex.FromPolarCoordinates(1, -2 * Math.PI / len);
                for (int i = 0; i < n; i += len) {
                    Complex w = 1;
                    for (int k = 0; k < len / 2; k++) {
                        var u = data[i + k];
                        var v = data[i + k + len / 2] * w;
                        data[i + k] = u + v;
                        data[i + k + len / 2] = u - v;
                        w *= step;
                    }
                }
            }
        }
    }
}
