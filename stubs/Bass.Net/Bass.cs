// Stand-in for the BASS audio library's .NET wrapper (Bass.Net.dll, namespace Un4seen.Bass, with
// the native bass.dll), which cannot be had here. Only the members MainForm and PlaylistItem call.
// Streams are decoded for real by DecodeStream (NAudio.Core for wav and aiff, NLayer for mp3);
// loading, init and plugin calls succeed with nothing to load.
using System;
using System.Collections.Generic;
using System.IO;

namespace Un4seen.Bass
{
    public static class BassNet
    {
        /// <summary>
        /// Checks nothing and accepts nothing: there is no licence to register here.
        /// </summary>
        public static void Registration(string eMail, string registrationKey)
        {
        }
    }

    public static class Utils
    {
        public static bool Is64Bit
        {
            get { return IntPtr.Size == 8; }
        }
    }

    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0,
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0,
        BASS_STREAM_DECODE = 0x200000,
    }

    public enum BASSError
    {
        BASS_ERROR_UNKNOWN = -1,
        BASS_OK = 0,
        BASS_ERROR_FILEOPEN = 2,
        BASS_ERROR_HANDLE = 5,
        BASS_ERROR_ILLPARAM = 20,
        BASS_ERROR_FILEFORM = 41,
    }

    public sealed class BASS_CHANNELINFO
    {
        public int chans;
        public int freq;
        internal int bits;

        public bool Is8bit
        {
            get { return bits == 8; }
        }

        public bool Is32bit
        {
            get { return bits == 32; }
        }
    }

    public static class Bass
    {
        private static readonly object handleLock = new object();
        private static readonly Dictionary<int, DecodeStream> streams = new Dictionary<int, DecodeStream>();
        private static int lastHandle;

        [ThreadStatic]
        private static BASSError lastError;

        public static bool LoadMe(string path)
        {
            return true;
        }

        public static bool FreeMe()
        {
            return true;
        }

        public static Dictionary<int, string> BASS_PluginLoadDirectory(string dir)
        {
            return new Dictionary<int, string>();
        }

        /// <summary>
        /// No plugin is ever loaded, so only 0 (free them all) succeeds.
        /// </summary>
        public static bool BASS_PluginFree(int handle)
        {
            return Result(handle == 0, BASSError.BASS_ERROR_HANDLE);
        }

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            return Result(true, BASSError.BASS_OK);
        }

        public static bool BASS_Free()
        {
            return Result(true, BASSError.BASS_OK);
        }

        public static BASSError BASS_ErrorGetCode()
        {
            return lastError;
        }

        /// <summary>
        /// Opens the whole file (offset and length are not used) for decoding. Returns 0 when the
        /// file cannot be opened (BASS_ERROR_FILEOPEN) or is not wav, aiff or mp3 audio
        /// (BASS_ERROR_FILEFORM).
        /// </summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            try
            {
                using (FileStream probe = File.OpenRead(file))
                {
                }
            }
            catch (Exception)
            {
                lastError = BASSError.BASS_ERROR_FILEOPEN;
                return 0;
            }

            DecodeStream stream;
            try
            {
                stream = DecodeStream.Open(file);
            }
            catch (Exception)
            {
                lastError = BASSError.BASS_ERROR_FILEFORM;
                return 0;
            }

            int handle;
            lock (handleLock)
            {
                handle = ++lastHandle;
                streams.Add(handle, stream);
            }
            lastError = BASSError.BASS_OK;
            return handle;
        }

        public static BASS_CHANNELINFO BASS_ChannelGetInfo(int handle)
        {
            DecodeStream stream = GetStream(handle);
            if (stream == null)
                return null;

            BASS_CHANNELINFO info = new BASS_CHANNELINFO();
            info.chans = stream.Channels;
            info.freq = stream.Frequency;
            info.bits = stream.BitsPerSample;
            return info;
        }

        public static bool BASS_StreamFree(int handle)
        {
            DecodeStream stream;
            lock (handleLock)
            {
                if (streams.TryGetValue(handle, out stream))
                    streams.Remove(handle);
            }
            if (stream == null)
                return Result(false, BASSError.BASS_ERROR_HANDLE);

            stream.Dispose();
            return Result(true, BASSError.BASS_OK);
        }

        /// <summary>
        /// The open stream of a handle, or null with BASS_ERROR_HANDLE set.
        /// </summary>
        internal static DecodeStream GetStream(int handle)
        {
            DecodeStream stream;
            lock (handleLock)
            {
                streams.TryGetValue(handle, out stream);
            }
            lastError = stream == null ? BASSError.BASS_ERROR_HANDLE : BASSError.BASS_OK;
            return stream;
        }

        internal static bool Result(bool success, BASSError error)
        {
            lastError = success ? BASSError.BASS_OK : error;
            return success;
        }
    }
}
