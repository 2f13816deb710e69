// Stand-in for the EchoNest fingerprint code generator: the real one cannot be had. It computes a
// code from decoded mono audio, so that the same audio always gives the same code: for each tenth
// of a second, the loudness (one hex digit) and the zero crossings (two hex digits).
using System;
using System.Text;

namespace EchoNest
{
    public static class Codegen
    {
        public static string Generate(float[] samples, int sampleRate)
        {
            var code = new StringBuilder();
            int frame = Math.Max(1, sampleRate / 10);
            for (int start = 0; start + frame <= samples.Length; start += frame)
            {
                double energy = 0;
                int crossings = 0;
                for (int i = start; i < start + frame; i++)
                {
                    energy += samples[i] * samples[i];
                    if (i > start && (samples[i] >= 0) != (samples[i - 1] >= 0))
                        crossings++;
                }
                double rms = Math.Sqrt(energy / frame);
                // Loudness in 3 dB steps down from full scale; crossings in pairs (one per period of
                // a tone), whatever the sample rate.
                int loudness = rms <= 0 ? 15 : Math.Min(15, (int)(-20 * Math.Log10(rms) / 3));
                int periods = Math.Min(255, crossings / 2);
                code.Append(loudness.ToString("x")).Append(periods.ToString("x2"));
            }
            return code.ToString();
        }
    }
}
