// Stand-in for the decoding behind a BASS decode stream handle (native bass.dll), which cannot be
// had here. Hands on to NAudio.Core (WaveFileReader, AiffFileReader) and NLayer (MpegFile).
using System;
using System.IO;
using System.Text;
using NAudio.Wave;
using NLayer;

namespace Un4seen.Bass
{
    internal sealed class DecodeStream : IDisposable
    {
        public int Channels;
        public int Frequency;
        public int BitsPerSample;

        // The BPM settings and callback that BassFx keeps for this handle.
        public const float DefaultMaxBpm = 200f;
        public const float DefaultWindowSeconds = 10f;
        public float BeatMaxBpm = DefaultMaxBpm;
        public float BeatWindowSeconds = DefaultWindowSeconds;
        public AddOn.Fx.BPMBEATPROC BeatProc;
        public IntPtr BeatUser;

        private WaveStream waveReader;
        private ISampleProvider samples;
        private MpegFile mpegFile;

        /// <summary>
        /// Picks the reader from the file's first bytes: RIFF/WAVE, FORM/AIFF or AIFC, or an mp3
        /// (ID3 tag or frame sync). Throws when the file is none of these or the reader rejects it.
        /// </summary>
        public static DecodeStream Open(string path)
        {
            byte[] header = new byte[12];
            int headerLength;
            using (FileStream file = File.OpenRead(path))
            {
                headerLength = file.Read(header, 0, header.Length);
            }
            string riff = Encoding.ASCII.GetString(header, 0, 4);
            string form = headerLength == 12 ? Encoding.ASCII.GetString(header, 8, 4) : "";

            DecodeStream stream = new DecodeStream();
            try
            {
                if (riff == "RIFF" && form == "WAVE")
                {
                    stream.OpenWave(new WaveFileReader(path));
                }
                else if (riff == "FORM" && (form == "AIFF" || form == "AIFC"))
                {
                    stream.OpenWave(new AiffFileReader(path));
                }
                else if (riff.StartsWith("ID3") || (headerLength >= 2 && header[0] == 0xFF && (header[1] & 0xE0) == 0xE0))
                {
                    stream.OpenMpeg(new MpegFile(path));
                }
                else
                {
                    throw new InvalidDataException("Not a wav, aiff or mp3 file: " + path);
                }
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            return stream;
        }

        private void OpenWave(WaveStream reader)
        {
            waveReader = reader;
            Channels = reader.WaveFormat.Channels;
            Frequency = reader.WaveFormat.SampleRate;
            BitsPerSample = reader.WaveFormat.BitsPerSample;
            // Throws for encodings other than PCM and IEEE float.
            samples = reader.ToSampleProvider();
        }

        private void OpenMpeg(MpegFile file)
        {
            mpegFile = file;
            Channels = file.Channels;
            Frequency = file.SampleRate;
            // mp3 has no sample size of its own; it decodes to 16-bit as a BASS stream does.
            BitsPerSample = 16;
            if (Channels <= 0 || Frequency <= 0)
                throw new InvalidDataException("No mp3 frames found");
        }

        /// <summary>
        /// Back to the first sample.
        /// </summary>
        public void Rewind()
        {
            if (waveReader != null)
                waveReader.Position = 0;
            if (mpegFile != null)
                mpegFile.Time = TimeSpan.Zero;
        }

        /// <summary>
        /// Reads interleaved samples (-1..1) into buffer; 0 at the end.
        /// </summary>
        public int Read(float[] buffer, int count)
        {
            if (mpegFile != null)
                return mpegFile.ReadSamples(buffer, 0, count);
            return samples.Read(buffer, 0, count);
        }

        public void Dispose()
        {
            if (waveReader != null)
                waveReader.Dispose();
            if (mpegFile != null)
                mpegFile.Dispose();
            waveReader = null;
            mpegFile = null;
            samples = null;
        }
    }
}
