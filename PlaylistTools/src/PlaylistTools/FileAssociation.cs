/*
 * Asks the Shell's AssocQueryString which program is registered to open a given file extension.
 */
using System;
using System.Runtime.InteropServices;

namespace PlaylistTools
{
    public sealed class FileAssociation
    {
        // For native calls
        [Flags]
        public enum AssocFlags : int
        {
            InitNoRemapClsid = 1,
            InitByExeName = 2,
            /// <summary>
            /// Same value as InitByExeName, so both names set the same bit.
            /// </summary>
            OpenByExeName = 2,
            InitDefaultToStar = 4,
            InitDefaultToFolder = 8,
            NoUserSettings = 16,
            NoTruncate = 32,
            Verify = 64,
            RemapRunDll = 128,
            NoFixUps = 256,
            IgnoreBaseClass = 512,
        }
        public enum AssocString : int
        {
            Command = 1,
            Executable,
            FriendlyDocName,
            FriendlyAppName,
            NoOpen,
            ShellNewValue,
            DdeCommand,
            DdeIfExec,
            DdeApplication,
            DdeTopic,
        }

        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint AssocQueryString(AssocFlags flags, AssocString command, string value, string extra, [Out] System.Text.StringBuilder outBuffer, [In, Out] ref uint outBufferSize);

        public string GetExecutable(string fileExtension)
        {
            // Stays empty when the extension is unknown, the size query returns zero, or anything
            // throws, including a null extension failing at Trim; callers get an empty string
            // rather than an error.
            string result = "";
            try
            {
                uint pcchOut = 0;

                string trimmedFileExtension = fileExtension.Trim();
                // The first call passes no buffer and only learns the needed length in pcchOut;
                // the second call fills a buffer of that size.
                AssocQueryString(AssocFlags.Verify, AssocString.Executable, trimmedFileExtension, null, null, ref pcchOut);

                if ((int)pcchOut > 0)
                {
                    System.Text.StringBuilder buffer = new System.Text.StringBuilder((int)pcchOut);
                    AssocQueryString(AssocFlags.Verify, AssocString.Executable, trimmedFileExtension, null, buffer, ref pcchOut);
                    result = buffer.ToString();
                }
            }
            catch
            {
                // Ignored.
            }
            return result;
        }
    }
}
