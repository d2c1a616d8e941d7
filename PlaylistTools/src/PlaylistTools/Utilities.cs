/*
 * Standalone static helpers: keyboard queries through user32, a relative path between two
 * locations, a digit code for how a name sounds, list copying, and generic clamping. Apart from
 * strings read from EncodedStrings, they share no state. GetRelativePath, GetPhoneticValue,
 * CopyList and AppendList swallow exceptions and return or keep whatever was built before the
 * failure.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

namespace PlaylistTools
{
    internal sealed class Utilities
    {
        public static int Default_Singular = 1;

        public static int Default_Plural = 2;

        public static int Default_And = 3;

        public static int Default_Create = 8;

        public static int Default_Edit = 9;

        public static char GetKeyChar(KeyEventArgs e)
        {

            // Map type 2 asks for the character a virtual key produces; a key with no character
            // gives 0, which becomes the null character.
            int numChar = MapVirtualKey((uint)e.KeyData, 2);
            return Convert.ToChar(numChar);

        }
        public static bool IsKeyPressed(Keys key)
        {
            // Bit 0x8000 of the result is set while the key is down at the moment of the call,
            // regardless of message order.
            int val = GetAsyncKeyState((int)key) & 0x8000;
            return (0 != val);
        }
        /// <summary>
        /// Case-insensitive and splits on backslash and slash. Each parent segment past the common
        /// root adds one up-level step, each remaining target folder is appended with a separator.
        /// Paths with no common first segment yield an empty string, since the exception is caught.
        /// </summary>
        public static string GetRelativePath(string Parent, string Target)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Find common root folder
                string[] parentParts = Parent.ToLower().Split(new char[] { '\\', '/' });
                string[] tParts = Target.ToLower().Split(new char[] { '\\', '/' });
                // Only positions that both paths have can be common.
                int shortestLength = (parentParts.Length < tParts.Length) ? parentParts.Length : tParts.Length;
                // -1 means that not even the first segment, the drive in a Windows path, matched.
                int commonFolders = -1;
                for (int cnt = 0; cnt < shortestLength; cnt++)
                {
                    if (parentParts[cnt] != tParts[cnt])
                    {
                        break;
                    }
                    commonFolders = cnt;
                }

                if (commonFolders == -1)
                {
                    throw new ArgumentException(EncodedStrings.Get(12229));
                }
                // Each parent segment past the common part adds one up-level step; empty segments
                // from a trailing or doubled separator are skipped, so "c:\music\" behaves like
                // "c:\music".
                for (int cnt = commonFolders + 1; cnt < parentParts.Length; cnt++)
                {
                    if (parentParts[cnt].Length > 0) sb.Append(EncodedStrings.Get(12292));
                }
                // Example: parent c:\music\lists and target c:\music\songs\a.mp3 share two
                // segments, so the result is one up-level step, then "songs" with the separator,
                // then "a.mp3". Results come out in lower case because both inputs were lowered
                // before splitting.
                for (int cnt = commonFolders + 1; cnt < tParts.Length - 1; cnt++)
                {
                    sb.Append(tParts[cnt] + EncodedStrings.Get(8278));
                }
                // The last target segment is appended without a separator, as a file name would
                // be.
                sb.Append(tParts[tParts.Length - 1]);
            }
            catch
            {
                // Ignored
            }
            return sb.ToString();
        }
        #region // Computes a phonetic value from a String

        /// <summary>
        /// Computes a phonetic value for the characters in a string.
        /// </summary>
        /// <param name="word">the string to apply phonetic analysis to.</param>
        /// <returns>a string of numeric characters, padded with '0' to the counted word length.</returns>
        public static string GetPhoneticValue(string word)
        {

            // The target length starts at the character count; separators and bracketed text
            // shrink it, '&' grows it, and at the end the code is cut or padded to it.
            int wordLength = word.Length;

            string metaPhoned = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(word))
                {
                    // Words of zero or one character return an empty string.
                    if (word.Length > 1)
                    {

                        // Perform Phonetic comparison
                        word = word.ToUpper();
                        int oldPhoneticValue = 0;
                        int phoneticValue = 0;

                        for (int charPos = 0; charPos < word.Length; charPos++)
                        {

                            switch (word[charPos])
                            {
                                case ' ':
                                case '!':
                                case '$':
                                case '%':
                                case ')':
                                case '+':
                                case '-':
                                case '.':
                                case '=':
                                case ']':
                                case '^':
                                case '_':
                                    // Separators get no digit and do not count toward the length;
                                    // resetting the previous value lets the same digit repeat
                                    // across them.
                                    wordLength--;
                                    phoneticValue = 0;
                                    break;
                                case '&':
                                    phoneticValue = 0;
                                    // These digits match the coding of N and D below.
                                    metaPhoned = metaPhoned + 5;
                                    metaPhoned = metaPhoned + 3;  // Approximates " and "
                                    wordLength += 2;
                                    break;
                                case '[':
                                    // Skips to the matching ']' and removes the whole bracketed
                                    // span, brackets included, from the length; with no closing
                                    // ']' nothing is skipped or removed, and scanning goes on
                                    // after the '['.
                                    int skipPos = charPos;
                                    while (skipPos < word.Length)
                                    {
                                        if (word[skipPos] == ']')
                                        {
                                            wordLength -= (skipPos - charPos) + 1;
                                            charPos = skipPos;
                                            break;
                                        }
                                        skipPos++;
                                    }
                                    phoneticValue = 0;
                                    break;
                                // Parentheses are handled the same way. Example: "Ab (live)" has
                                // length 9; the space takes it to 8 and "(live)" removes 6 more,
                                // leaving 2, so the code "1" from B is padded to "10".
                                case '(':
                                    int skipCount = charPos;
                                    while (skipCount < word.Length)
                                    {
                                        if (word[skipCount] == ')')
                                        {
                                            wordLength -= (skipCount - charPos) + 1;
                                            charPos = skipCount;
                                            break;
                                        }
                                        skipCount++;
                                    }
                                    phoneticValue = 0;
                                    break;

                                case 'A':
                                case 'E':
                                case 'H':
                                case 'I':
                                case 'O':
                                case 'U':
                                case 'W':
                                case 'Y':
                                    // Vowels and H, W and Y write nothing but reset the previous
                                    // value, so equal digits on both sides of one of them are both
                                    // written.
                                    phoneticValue = 0;
                                    break;

                                case 'B':
                                case 'F':
                                case 'P':
                                case 'V':
                                    phoneticValue = 1;
                                    break;

                                case 'C':
                                case 'G':
                                case 'J':
                                case 'K':
                                case 'Q':
                                case 'S':
                                case 'X':
                                case 'Z':
                                    phoneticValue = 2;
                                    break;

                                case 'D':
                                case 'T':
                                    phoneticValue = 3;
                                    break;

                                case 'L':
                                    phoneticValue = 4;
                                    break;

                                case 'M':
                                case 'N':
                                    phoneticValue = 5;
                                    break;

                                case 'R':
                                    phoneticValue = 6;
                                    break;

                                default:
                                    phoneticValue = 0;
                                    break;

                            }

                            // Adjacent letters with the same digit write it only once. Example:
                            // "ROBERT" writes 6, 1, 6, 3 and is padded to length 6, giving
                            // "616300".
                            if (!(phoneticValue == oldPhoneticValue) && (phoneticValue > 0))
                            {
                                metaPhoned = metaPhoned + phoneticValue;
                            }
                            oldPhoneticValue = phoneticValue;

                            // Stops once the code reaches the target length, so long names are cut
                            // there.
                            if (metaPhoned.Length == wordLength)
                            {
                                break;
                            }
                        }
                        // Short codes are filled with '0' up to the adjusted length.
                        metaPhoned = metaPhoned.PadRight(wordLength, '0');
                    }
                }
            }
            catch
            {
                // Ignored
            }
            return metaPhoned;
        }
        #endregion
        #region // List - Clone content helper

        public static void CopyList<T>(List<T> Source, List<T> Target)
        {
            Action<T> addToTarget = delegate(T item)
            {
                Target.Add(item);
            };
            try
            {
                // Target is cleared first, so if Source is null or fails part-way, Target ends up
                // empty or partly filled. Passing the same list as both arguments empties it,
                // because clearing Target also clears Source.
                Target.Clear();
                Source.ForEach(addToTarget);
            }
            catch
            {
                // Ignored
            }
        }
        #endregion

        #region // List - AddRange Content Helper
        public static void AppendList<T>(List<T> Source, List<T> Target)
        {
            Action<T> addToTarget = delegate(T item)
            {
                Target.Add(item);
            };
            try
            {
                // Unlike CopyList, Target keeps its items and Source's items are added after them;
                // a null Source leaves Target unchanged.
                Source.ForEach(addToTarget);
            }
            catch
            {
                // Ignored
            }
        }
        #endregion

        #region clamp

        // Returns the minimum when the input is not above it, else the input.
        public static T AtLeast<T>(T i_Input, T i_Minimum)
        {
            if (Comparer<T>.Default.Compare(i_Input, i_Minimum) <= 0)
            {
                return i_Minimum;
            }
            return i_Input;
        }

        // Returns the maximum when it is not above the input, else the input.
        public static T AtMost<T>(T i_Input, T i_Maximum)
        {
            if (Comparer<T>.Default.Compare(i_Maximum, i_Input) <= 0)
            {
                return i_Maximum;
            }
            return i_Input;
        }

        // Function to confine a value to a range.
        // If the value is below minimum, return min. If the value is above max, return max.
        public static T Clamp<T>(T i_Min, T i_Input, T i_Max)
        {
            // Passing i_Min first still yields the larger of i_Min and i_Input, because AtLeast
            // returns whichever of its two arguments is greater. Example: Clamp(0, 15, 10) gives
            // 15 here and then 10; Clamp(0, -3, 10) gives 0. If i_Min exceeds i_Max, the result is
            // i_Max.
            T minAdjustedInput = Utilities.AtLeast<T>(i_Min, i_Input);
            return AtMost<T>(minAdjustedInput, i_Max);
        }
        #endregion
        #region WinAPI Entries

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hwnd, ref System.Drawing.Rectangle rectangle);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern UInt16 GetAsyncKeyState(int vKey);

        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern int MapVirtualKey(uint Ucode, uint uMapType);
        #endregion
    }
}
