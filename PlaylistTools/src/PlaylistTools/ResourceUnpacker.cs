/*
 * Turns a packed resource stream into plain bytes. The stream starts with a three-byte header
 * whose first byte, bitwise inverted, says whether the rest is DES-encrypted, deflate-compressed,
 * both or neither. Decryption writes into one shared static buffer and decompression into another,
 * and the result is then copied out with ToArray, so calls must not overlap. Unpack serialises
 * them with a lock, while UnpackCore takes none itself. A stream marked for both steps is
 * decrypted first, and the deflate step reads the decrypted bytes.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;

namespace PlaylistTools
{
    internal sealed class ResourceUnpacker
    {
        /// <summary>
        /// Guards the two shared buffers across Unpack calls.
        /// </summary>
        static readonly object _SyncLock;
        private static readonly int _DecryptSize;
        private static readonly int _UncompressSize;
        private static readonly MemoryStream _DecryptBuffer = null;
        private static readonly MemoryStream _UncompressBuffer = null;

        static ResourceUnpacker()
        {
            _DecryptBuffer = null;
            _UncompressBuffer = null;
            _DecryptSize = int.MaxValue;
            _UncompressSize = int.MinValue;
            _DecryptBuffer = new MemoryStream();
            _UncompressBuffer = new MemoryStream();
            _SyncLock = new object();
        }

        private static string GetAssemblyName(Assembly assembly)
        {
            string fullName = assembly.FullName;
            int index = fullName.IndexOf(',');
            if (index >= 0) fullName = fullName.Substring(0, index);
            return fullName;
        }

        /// <summary>
        /// Returns the eight token bytes in the order they appear in the hex text, or null when the
        /// name has no token, the token is "null", or parsing fails. For example,
        /// "PublicKeyToken=0011223344556677" parses to a long whose bytes, reversed from
        /// BitConverter's little-endian order, come out 00 11 22 33 44 55 66 77.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string fullName = assembly.FullName;
                int index = fullName.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = fullName.IndexOf("publickeytoken=");
                }
                if (index < 0)
                {
                    return null;
                }
                index += 15;
                if (fullName[index] == 'n' || fullName[index] == 'N')
                {
                    return null;
                }
                string tmpToken = fullName.Substring(index, 16);
                long token = long.Parse(tmpToken, NumberStyles.HexNumber);
                byte[] buffer = BitConverter.GetBytes(token);
                Array.Reverse(buffer);
                return buffer;

            }
            catch { /* Ignored */ }
            return null;
        }

        internal static byte[] Unpack(Stream input)
        {
            byte[] ret;
            lock (_SyncLock)
            {
                ret = UnpackCore(0, input);
            }
            return ret;
        }

        /// <summary>
        /// If the locked path raises HostProtectionException, the unpack is retried once without
        /// the lock.
        /// </summary>
        internal static byte[] Unpack(sbyte unused, Stream input)
        {
            try
            {
                return Unpack(input);
            }
            catch (System.Security.HostProtectionException)
            {
                return UnpackCore(0, input);
            }
        }
        internal static byte[] UnpackCore(sbyte unused, Stream input)
        {
            Stream inputStream = input;
            MemoryStream outputStream = null;

            // ReadByte returns -1 at end of stream, which inverts to no flags, so an empty stream
            // yields an empty array. Example: a stored first byte of 0xF5 inverts to 0x0A in its
            // low byte, which sets bit 2 (decrypt) and bit 8 (decompress).
            ushort flags = (ushort)input.ReadByte();
            flags = (ushort)~flags;
            // The next two header bytes are read and discarded.
            for (int i = 1; i < 3; ++i)
            {
                int d = input.ReadByte();
            }
            if ((flags & (ushort)2) != 0)
            {
                DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
                byte[] vectorBytes = new byte[8];
                // The eight IV bytes and then the eight key bytes follow the header directly.
                int IVlength = input.Read(vectorBytes, 0, 8);
                provider.IV = vectorBytes;

                byte[] keyBytes = new byte[8];
                int keyLength = input.Read(keyBytes, 0, 8);

                bool allNull = true;
                foreach (byte value in keyBytes)
                {
                    if (value != 0)
                    {
                        allNull = false;
                        break;
                    }
                }
                // When the stored key bytes are all zero, the running assembly's public key token
                // is used as the key instead.
                if (allNull)
                {
                    keyBytes = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                provider.Key = keyBytes;

                if (_DecryptBuffer == null)
                {
                    if (_DecryptSize == int.MaxValue)
                    {
                        _DecryptBuffer.Capacity = (int)input.Length;
                    }
                    else
                    {
                        _DecryptBuffer.Capacity = _DecryptSize;
                    }
                }

                _DecryptBuffer.SetLength(0);
                _DecryptBuffer.Position = 0;
                ICryptoTransform transform = provider.CreateDecryptor();
                int blockSize = transform.InputBlockSize;
                int num3 = transform.OutputBlockSize;

                byte[] outputData = new byte[transform.OutputBlockSize];
                byte[] inputData = new byte[transform.InputBlockSize];
                int startIndex = (int)input.Position;
                int num6;
                // Whole blocks go through TransformBlock only while more data follows them, so the
                // last block, even a full one, always reaches TransformFinalBlock, which removes
                // the padding. Example with DES's 8-byte blocks: after a 19-byte header and 24
                // bytes of ciphertext (length 43), the loop handles offsets 19 and 27 and the
                // block at 35 is finalised.
                while ((startIndex + blockSize) < input.Length)
                {
                    input.Read(inputData, 0, blockSize);
                    num6 = transform.TransformBlock(inputData, 0, blockSize, outputData, 0);
                    _DecryptBuffer.Write(outputData, 0, num6);
                    startIndex += blockSize;
                }
                input.Read(inputData, 0, (int)(input.Length - startIndex));
                byte[] buffer7 = transform.TransformFinalBlock(inputData, 0, (int)(input.Length - startIndex));
                _DecryptBuffer.Write(buffer7, 0, buffer7.Length);
                // The decrypted bytes become the deflate input, and also the result when
                // decompression is not flagged or fails.
                inputStream = _DecryptBuffer;
                inputStream.Position = 0;
                outputStream = _DecryptBuffer;
            }
            int bytesRead;
            if ((flags & 8) != 0)
            {
                // A decompression error is swallowed; the result then falls back to the decrypted
                // bytes, or to a raw read of the input when the stream was not encrypted.
                try
                {
                    if (_UncompressBuffer == null)
                    {
                        if (_UncompressSize == int.MinValue)
                        {
                            _UncompressBuffer.Capacity = (int)inputStream.Length * 2;
                        }
                        else
                        {
                            _UncompressBuffer.Capacity = _UncompressSize;
                        }
                    }
                    _UncompressBuffer.SetLength(0);
                    _UncompressBuffer.Position = 0;
                    DeflateStream stream3 = new DeflateStream(inputStream, CompressionMode.Decompress);
                    // Copies in 1000-byte chunks until Read returns 0.
                    int count = 0x3e8;
                    byte[] buffer8 = new byte[count];
                    do
                    {
                        bytesRead = stream3.Read(buffer8, 0, count);
                        if (bytesRead > 0)
                        {
                            _UncompressBuffer.Write(buffer8, 0, bytesRead);
                        }
                    } while (bytesRead > 0);
                    outputStream = _UncompressBuffer;
                }
                catch (Exception)
                {
                }
            }

            if (outputStream != null)
            {
                return outputStream.ToArray();
            }

            // With no flags, everything after the three header bytes is returned as stored.
            byte[] buffer9 = new byte[input.Length - input.Position];
            bytesRead = input.Read(buffer9, 0, buffer9.Length);
            return buffer9;
            
        }
    }
}
