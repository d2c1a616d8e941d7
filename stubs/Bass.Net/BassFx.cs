// Stand-in for the BASS_FX add-on's .NET wrapper (Bass.Net.dll, namespace Un4seen.Bass.AddOn.Fx,
// with the native bass_fx.dll), which cannot be had here. Only the beat calls MainForm makes; the beats
// are found by BeatDetector over the samples the stream decodes.
using System;
using System.Collections.Generic;

namespace Un4seen.Bass.AddOn.Fx
{
    public delegate void BPMBEATPROC(int handle, double beatpos, IntPtr user);

    [Flags]
    public enum BASSFXBpm
    {
        BASS_FX_BPM_DEFAULT = 0,
        BASS_FX_BPM_BKGRND = 1,
    }

    public static class BassFx
    {
        public static bool LoadMe(string path)
        {
            return true;
        }

        public static bool FreeMe()
        {
            return true;
        }

        public static bool BASS_FX_BPM_BeatCallbackSet(int handle, BPMBEATPROC proc, IntPtr user)
        {
            DecodeStream stream = Bass.GetStream(handle);
            if (stream == null)
                return false;

            stream.BeatProc = proc;
            stream.BeatUser = user;
            return true;
        }

        /// <summary>
        /// maxBpm sets the shortest gap between two beats (60 / maxBpm seconds); minBpm only has to
        /// be positive and below it, since a pause between beats may be of any length. windowSeconds
        /// is the span the detector's threshold is taken over.
        /// </summary>
        public static bool BASS_FX_BPM_BeatSetParameters(int handle, float minBpm, float maxBpm, float windowSeconds)
        {
            DecodeStream stream = Bass.GetStream(handle);
            if (stream == null)
                return false;
            if (minBpm <= 0 || maxBpm <= minBpm || windowSeconds <= 0)
                return Bass.Result(false, BASSError.BASS_ERROR_ILLPARAM);

            stream.BeatMaxBpm = maxBpm;
            stream.BeatWindowSeconds = windowSeconds;
            return true;
        }

        /// <summary>
        /// Decodes the stream from startSec to endSec (an end past the file's end means to the end)
        /// and calls proc once per beat with its position in seconds from the start of the file;
        /// without proc, the callback of BASS_FX_BPM_BeatCallbackSet. It always runs to the end
        /// before returning, also when BASS_FX_BPM_BKGRND is given.
        /// </summary>
        public static bool BASS_FX_BPM_BeatDecodeGet(int handle, double startSec, double endSec, BASSFXBpm flags, BPMBEATPROC proc, IntPtr user)
        {
            DecodeStream stream = Bass.GetStream(handle);
            if (stream == null)
                return false;
            if (startSec < 0 || endSec <= startSec)
                return Bass.Result(false, BASSError.BASS_ERROR_ILLPARAM);

            if (proc == null)
            {
                proc = stream.BeatProc;
                user = stream.BeatUser;
            }

            List<double> beats = BeatDetector.Detect(stream, startSec, endSec, stream.BeatMaxBpm, stream.BeatWindowSeconds);
            if (proc != null)
            {
                foreach (double beat in beats)
                    proc(handle, beat, user);
            }
            return Bass.Result(true, BASSError.BASS_OK);
        }

        /// <summary>
        /// Drops the callback and BPM settings of the handle; the stream itself stays open.
        /// </summary>
        public static bool BASS_FX_BPM_BeatFree(int handle)
        {
            DecodeStream stream = Bass.GetStream(handle);
            if (stream == null)
                return false;

            stream.BeatProc = null;
            stream.BeatUser = IntPtr.Zero;
            stream.BeatMaxBpm = DecodeStream.DefaultMaxBpm;
            stream.BeatWindowSeconds = DecodeStream.DefaultWindowSeconds;
            return true;
        }
    }
}
