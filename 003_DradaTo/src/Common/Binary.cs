/*
 * Turns raw message bytes into typed values and back through three tables keyed by Type. Readers
 * take a buffer, a start offset and a byte count; Emitters turn a boxed value into bytes; and
 * Sizes give integer widths. The static constructor fills all three once before first use, and
 * fields look up Readers by their type when parsing. The other helpers slice, join and search byte
 * arrays and render bytes as hex or bit text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using DradaTo.Common.Fields;

namespace DradaTo.Common
{
    public class DateTimeString
    {
        public DateTime Value;

        public DateTimeString(DateTime value)
        {
            Value = value;
        }
    }

    public static class Binary
    {
        /// <summary>
        /// Fixed-width readers ignore count and read their own width through BitConverter, in host
        /// byte order.
        /// </summary>
        public static Dictionary<Type, Func<byte[], int, int, object>> Readers;
        /// <summary>
        /// Apart from int, emitters unbox with a direct cast, so the boxed value must be exactly
        /// the key type or InvalidCastException is thrown.
        /// </summary>
        public static Dictionary<Type, Func<object, byte[]>> Emitters;
        public static Dictionary<Type, int> Sizes;

        static Binary()
        {
            InitReaders();
            InitEmitters();
            InitSizes();
        }

        private static void InitReaders()
        {
            Readers = new Dictionary<Type, Func<byte[], int, int, object>>();
            Readers.Add(typeof(byte), (bytes, start, count) => bytes[start]);
            Readers.Add(typeof(bool), (bytes, start, count) => BitConverter.ToBoolean(bytes, start));
            Readers.Add(typeof(ulong), (bytes, start, count) => BitConverter.ToUInt64(bytes, start));
            Readers.Add(typeof(long), (bytes, start, count) => BitConverter.ToInt64(bytes, start));
            Readers.Add(typeof(uint), (bytes, start, count) => BitConverter.ToUInt32(bytes, start));
            Readers.Add(typeof(int), (bytes, start, count) => BitConverter.ToInt32(bytes, start));
            Readers.Add(typeof(ushort), (bytes, start, count) => BitConverter.ToUInt16(bytes, start));
            Readers.Add(typeof(short), (bytes, start, count) => BitConverter.ToInt16(bytes, start));
            // The string reader is looked up at call time, so registering it further down is fine;
            // text that DateTime.Parse rejects throws FormatException.
            Readers.Add(typeof(DateTimeString),(bytes, start, count) => new DateTimeString(DateTime.Parse((string)Readers[typeof(string)](bytes, start, count))));
            Readers.Add(typeof(byte[]), GetRange);
            Readers.Add(typeof(ushort[]), (bytes, start, count) =>
            {
                // count is in bytes, so 6 bytes give 3 elements; an odd count throws because
                // BlockCopy would copy past the end of the array.
                var newArray = new ushort[count / 2];
                Buffer.BlockCopy(bytes, start, newArray, 0, count);
                return newArray;
            });
            Readers.Add(typeof(short[]), (bytes, start, count) =>
            {
                var newArray = new short[count / 2];
                Buffer.BlockCopy(bytes, start, newArray, 0, count);
                return newArray;
            }); 
            Readers.Add(typeof(string), (bytes, start, count) => Encoding.ASCII.GetString(bytes, start, count));
            // Always reads four bytes from start whatever count is, so only IPv4 addresses result.
            Readers.Add(typeof(IPAddress), (bytes, start, count) => new IPAddress(GetRange(bytes, start, 4)));
            Readers.Add(typeof (DateTime), (bytes, start, count) =>
            {
                var value = BitConverter.ToInt64(bytes, start); // get the bytes as a DateTime long
                var dateBytes = value & 0x3FFFFFFFFFFFFFFF; // Get just the bytes that represent the date

                // this total sucks, but the bouy is supposed to be encoded this way
                // if you're using a fallback layer, then we can't know if it's going to be
                // a DateTime or a Unix timestamp to be parsed, but we kinda need it to 
                // parse properly.  So if it's small enough to be a Unix time stamp,
                // then we think it likely is one.
                if (value > 0 && value < 0xFFFFFFFF)
                {
                    // Values strictly between 0 and 0xFFFFFFFF are taken as Unix seconds, so 86400
                    // gives one day after the epoch; all others, negatives included, are read as
                    // ticks after the mask.
                    var epoch = new DateTime(1970, 01, 01, 0, 0, 0, 0);
                    return epoch.AddSeconds(Convert.ToDouble(dateBytes));
                }

                return new DateTime(dateBytes, DateTimeKind.Unspecified);
            });
            Readers.Add(typeof(Version), (bytes, start, count) => GetVersion(bytes,start,count));
        }

        /// <summary>
        /// Reads four bytes at start and ignores count; the total array length, not the slice,
        /// picks the layout. A four-byte array holding 0x00001203 gives 1.2.3 from bits 12-15, 8-11
        /// and 0-7. Otherwise bytes 01 02 03 00 give 1.2.3, read as byte, byte and little-endian
        /// ushort.
        /// </summary>
        public static Version GetVersion(byte[] bytes, int start, int count)
        {
            if (bytes.Length == 4)
            {
                var versionBytes = BitConverter.ToInt32(bytes, start);
                var versionMajor = (versionBytes >> 12) & 0xF;
                var versionMinor = (versionBytes >> 8) & 0xF;
                var versionBuild = (versionBytes) & 0xFF;

                return new Version(versionMajor, versionMinor, versionBuild);
            }
            // Fewer than four bytes after start make BinaryReader throw EndOfStreamException.
            var bytesReader = new BinaryReader(new MemoryStream(bytes, start, bytes.Length - start));
            var major = bytesReader.ReadByte();
            var minor = bytesReader.ReadByte();
            var build = bytesReader.ReadUInt16();

            return new Version(major, minor, build);
        }

        private static void InitEmitters()
        {
            Emitters = new Dictionary<Type, Func<object, byte[]>>();
            Emitters.Add(typeof(byte[]), (obj) => (byte[]) obj);
            Emitters.Add(typeof(byte), (obj) => new byte[] {(byte) obj});
            Emitters.Add(typeof(long), (obj) => BitConverter.GetBytes((long) obj));
            Emitters.Add(typeof(ulong), (obj) => BitConverter.GetBytes((ulong) obj));
            // Convert.ToInt32 also accepts boxed enums and other integer types, and throws
            // OverflowException outside int range.
            Emitters.Add(typeof(int), (obj) => BitConverter.GetBytes(Convert.ToInt32(obj)));
            Emitters.Add(typeof(uint), (obj) => BitConverter.GetBytes((uint) obj));
            Emitters.Add(typeof(short), (obj) => BitConverter.GetBytes((short) obj));
            Emitters.Add(typeof(ushort), (obj) => BitConverter.GetBytes((ushort) obj));
            // Encodes as UTF-8 while the string reader decodes ASCII, so only ASCII text reads
            // back unchanged.
            Emitters.Add(typeof(string), (obj) => Encoding.UTF8.GetBytes((string) obj));
            Emitters.Add(typeof(ushort[]), (obj) =>
            {
                var startArray = (ushort[])obj;
                var newArray = new byte[startArray.Length * 2];
                Buffer.BlockCopy(startArray, 0, newArray, 0, newArray.Length);
                return newArray;
            });
            Emitters.Add(typeof(short[]), (obj) =>
            {
                var startArray = (short[]) obj;
                var newArray = new byte[startArray.Length * 2];
                Buffer.BlockCopy(startArray, 0, newArray, 0, newArray.Length);
                return newArray;
            });
        }

        private static void InitSizes()
        {
            Sizes = new Dictionary<Type, int>();
            Sizes[typeof (byte)] = 1;
            Sizes[typeof (short)] = 2;
            Sizes[typeof (ushort)] = 2;
            Sizes[typeof (int)] = 4;
            Sizes[typeof (uint)] = 4;
            Sizes[typeof (long)] = 8;
            Sizes[typeof (ulong)] = 8;
        }

        /// <summary>
        /// Expects digit pairs with no separators, so "0AFF" gives [0x0A, 0xFF]; the dashed output
        /// of ToHex and odd lengths both throw.
        /// </summary>
        public static byte[] FromHex(string hex)
        {
            byte[] raw = new byte[hex.Length/2];
            for (int i = 0; i < hex.Length; i += 2)
            {
                raw[i/2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return raw;
        }

        public static string ToHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes);
        }

        // convert bytes to a bit sequence; i.e [255] -> 11111111
        public static string ToBitString(byte[] bytes)
        {
            var builder = new StringBuilder();
            foreach (var b in bytes)
            {
                // PadLeft restores the leading zeros, so 5 becomes 00000101 rather than 101.
                builder.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            }
            return builder.ToString();
        }
        
        /// <summary>
        /// A range running past the end of bytes makes BlockCopy throw ArgumentException.
        /// </summary>
        public static byte[] GetRange(byte[] bytes, int start, int count)
        {
            var newBytes = new byte[count];
            Buffer.BlockCopy(bytes, start, newBytes, 0, count);
            return newBytes;
        }

        /// <summary>
        /// Returns a new array with the first buffer followed by the second, e.g. [1,2] then [3]
        /// gives [1,2,3].
        /// </summary>
        public static byte[] Combine(byte[] firstBuffer, byte[] secondBuffer)
        {
            var newBuffer = new byte[firstBuffer.Length + secondBuffer.Length];
            Buffer.BlockCopy(firstBuffer, 0, newBuffer, 0, firstBuffer.Length);
            Buffer.BlockCopy(secondBuffer, 0, newBuffer, firstBuffer.Length, secondBuffer.Length);
            return newBuffer;
        }

        // Easy way to implement search.
        public static int IndexOfBytePattern(byte[] pattern, byte[] haystack)
        {
            // On a mismatch, i steps back by matchedBytes, and the loop increment resumes one past
            // the failed start. With pattern [1,2] in [1,1,2], index 1 fails, the scan resumes at
            // 1, and it returns 1; -1 means no match.
            var matchedBytes = 0;
            for (int i = 0; i < haystack.Length; i++)
            {
                if (haystack[i] == pattern[matchedBytes])
                {
                    if (matchedBytes == pattern.Length - 1) return i - matchedBytes;
                    matchedBytes++;
                }
                else
                {
                    i -= matchedBytes;
                    matchedBytes = 0;
                }
            }
            return -1;
        }
    }
}
