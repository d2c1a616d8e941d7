// Stand-in for the beat detection of the BASS_FX add-on (native bass_fx.dll), which cannot be had
// here. A plain energy-onset detector: the decoded samples are mixed to mono, their energy taken
// every 5 ms, and a beat is a rise in energy that stands out from its surroundings.
using System;
using System.Collections.Generic;

namespace Un4seen.Bass
{
    internal static class BeatDetector
    {
        private const int StepsPerSecond = 200;

        // How far above the mean of the window, in standard deviations, a rise must reach.
        private const double Sensitivity = 1.5;

        /// <summary>
        /// Beat positions in seconds from the start of the file, in order. A beat is a step whose
        /// energy rise is a peak above the window's threshold. No two beats are closer than
        /// 60 / maxBpm seconds: of two peaks closer than that, the larger one stays.
        /// </summary>
        public static List<double> Detect(DecodeStream stream, double startSec, double endSec, float maxBpm, float windowSeconds)
        {
            int step = Math.Max(1, stream.Frequency / StepsPerSecond);
            double stepSeconds = (double)step / stream.Frequency;
            long startFrame = (long)(startSec * stream.Frequency);
            long endFrame = endSec * stream.Frequency >= long.MaxValue ? long.MaxValue : (long)(endSec * stream.Frequency);

            List<double> energy = ReadEnergy(stream, step, startFrame, endFrame);
            int count = energy.Count;

            // Onset strength: how much the energy rose since the previous step.
            double[] rise = new double[count + 1];
            double previous = 0;
            for (int i = 0; i < count; i++)
            {
                rise[i] = Math.Max(0, energy[i] - previous);
                previous = energy[i];
            }

            // Running sums give the mean and deviation over any window.
            double[] sum = new double[count + 1];
            double[] sumSquares = new double[count + 1];
            for (int i = 0; i < count; i++)
            {
                sum[i + 1] = sum[i] + rise[i];
                sumSquares[i + 1] = sumSquares[i] + rise[i] * rise[i];
            }

            int halfWindow = Math.Max(1, (int)(windowSeconds / 2 / stepSeconds));
            int minGap = Math.Max(1, (int)(60.0 / maxBpm / stepSeconds));
            List<int> beatSteps = new List<int>();

            for (int i = 0; i < count; i++)
            {
                // Only the top of a rise: not lower than the step before, higher than the one after.
                if (rise[i] <= 0 || rise[i] <= rise[i + 1] || (i > 0 && rise[i] < rise[i - 1]))
                    continue;

                int from = Math.Max(0, i - halfWindow);
                int to = Math.Min(count, i + halfWindow + 1);
                int n = to - from;
                double mean = (sum[to] - sum[from]) / n;
                double variance = Math.Max(0, (sumSquares[to] - sumSquares[from]) / n - mean * mean);
                if (rise[i] <= mean + Sensitivity * Math.Sqrt(variance))
                    continue;

                int last = beatSteps.Count - 1;
                if (last < 0 || i - beatSteps[last] >= minGap)
                    beatSteps.Add(i);
                else if (rise[i] > rise[beatSteps[last]])
                    beatSteps[last] = i;
            }

            List<double> beats = new List<double>();
            foreach (int i in beatSteps)
                beats.Add(startFrame / (double)stream.Frequency + i * stepSeconds);
            return beats;
        }

        /// <summary>
        /// Mean energy of the mono mix for each step of frames in [startFrame, endFrame).
        /// </summary>
        private static List<double> ReadEnergy(DecodeStream stream, int step, long startFrame, long endFrame)
        {
            List<double> energy = new List<double>();
            int channels = stream.Channels;
            float[] buffer = new float[step * channels * 16];
            long frame = 0;
            int channel = 0;
            double mono = 0;
            double stepSum = 0;
            int stepFrames = 0;

            stream.Rewind();
            int read;
            while (frame < endFrame && (read = stream.Read(buffer, buffer.Length)) > 0)
            {
                for (int i = 0; i < read && frame < endFrame; i++)
                {
                    mono += buffer[i];
                    channel++;
                    if (channel < channels)
                        continue;

                    if (frame >= startFrame)
                    {
                        mono /= channels;
                        stepSum += mono * mono;
                        stepFrames++;
                        if (stepFrames == step)
                        {
                            energy.Add(stepSum / step);
                            stepSum = 0;
                            stepFrames = 0;
                        }
                    }
                    mono = 0;
                    channel = 0;
                    frame++;
                }
            }
            if (stepFrames > 0)
                energy.Add(stepSum / stepFrames);
            return energy;
        }
    }
}
