/*
 * Holds a table of length-prefixed UTF-16 strings, unpacked once from a manifest resource, and
 * hands out interned strings by their byte offset in it.
 */
using System;
using System.Reflection;
using System.IO;

namespace PlaylistTools
{
    internal sealed class EncodedStrings
    {
        internal static readonly byte[] _Strings;
        static EncodedStrings()
        {
            if (_Strings == null)
            {
                string name = "UGxheWxpc3RUb29scyQ=";
                name = System.Text.Encoding.UTF8.GetString(
                    Convert.FromBase64String(name));
                Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    name);
                _Strings = ResourceUnpacker.Unpack(0, stream);
            }

        }

        internal static string Get(int num)
        {
            int length = 0;
            // The length prefix takes 1, 2 or 4 bytes, chosen by the top bits of the first byte:
            // top bit clear gives 0 to 127 in one byte, bits 10 give 14 bits over two bytes, bits
            // 11 give 30 bits over four. The length counts bytes, so a prefix of 0x0A yields five
            // UTF-16 characters.
            if ((_Strings[num] & 0x80) == 0)
            {
                length = _Strings[num];
                num++;
            }
            else if ((_Strings[num] & 0x40) == 0)
            {
                length = ((_Strings[num] & ~0x80) << 8);
                length |= _Strings[num + 1];
                num += 2;
            }
            else
            {
                length = ((_Strings[num] & ~0xC0) << 24);
                length |= (_Strings[num + 1] << 16);
                length |= (_Strings[num + 2] << 8);
                length |= _Strings[num + 3];
                num += 4;
            }

            if (length < 1) return string.Empty;

            string temp = System.Text.Encoding.Unicode.GetString(
                _Strings,
                num,
                length
                );
            return string.Intern(temp);

        }
    }
}
