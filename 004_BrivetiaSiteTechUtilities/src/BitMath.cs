using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Brivetia.SiteTech.Utilities.Properties;

namespace Brivetia.SiteTech.Utilities {
    /// <summary>
    /// This class contains extension methods that provide methods for
    /// performing bit mathematics.
    /// </summary>
    public static class BitMath
    {
        // Constants to perform the right-shift and mask functions in
        // /NumBitsSet/.
        const uint msk1_32 = 0x55555555;
        /// <summary>
        /// Masks for the parallel bit count: 0x5 selects alternating single bits, 0x3 pairs of bits
        /// and 0x0F the low nibble of each byte.
        /// </summary>
        const uint msk2_32 = 0x33333333;
        const uint msk4_32 = 0x0F0F0F0F;
        const ulong msk1_64 = 0x5555555555555555;
        const ulong msk2_64 = 0x3333333333333333;
        const ulong msk4_64 = 0x0F0F0F0F0F0F0F0F;
        #region Bitwise Ops

        /// <summary>
        /// Perform a bitwise AND against the given bit mask.
        /// </summary>
        /// <returns>
        /// The result of the AND operation.
        /// </returns>
        public static byte And(this byte value1, byte value2) {
            return (byte)(value1 & value2);
        }

        /// <summary>
        /// Aggregates the given list of bit masks.
        /// </summary>
        /// <remarks>
        /// <para>
        /// For example:  Given the masks 1, 2, and 16, then result will be
        /// 1 OR 2 OR 16.  The result will be 19.
        /// </para>
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        /// Raised when /values/ is null.
        /// </exception>
        public static ulong Or(this IEnumerable<ulong> values) {
            if(values == null) {
                throw new ArgumentNullException("values");
            }

            var result = unchecked((ulong)0);
            foreach(var value in values) {
                result |= value;
            }

            return result;
        }
        #endregion
        #region Utility methods

        /// <summary>
        /// Copies the bits from /src/ to /dst/ such that only those bits
        /// identified by /mask/ are changed in /dst/.
        /// </summary>
        public static void MaskedCopy(ref byte dst, byte src, byte mask) {
            dst = (byte)((dst & ~mask) | (src & mask));
        }

        #region Extension methods

        /// <summary>
        /// Returns /true/ if the specified bit is set in the given 32-bit
        /// signed value.
        /// </summary>
        public static bool BitIsSet(this int src, int bitIndex) {
            ValidateBitIndex(bitIndex, 31);
            return((src & (1 << bitIndex)) != 0);
        }


        /// <summary>
        /// Returns /true/ if the specified bit is set in the given 32-bit
        /// unsigned value.
        /// </summary>
        public static bool BitIsSet(this uint src, int bitIndex) {
            ValidateBitIndex(bitIndex, 31);
            return ((src & (1u << bitIndex)) > 0);
        }


        /// <summary>
        /// Returns /true/ if the specified bit is set in the given 16-bit
        /// unsigned value.
        /// </summary>
        public static bool BitIsSet(this ushort src, int bitIndex) {
            ValidateBitIndex(bitIndex, 15);
            return ((src & (1u << bitIndex)) > 0);
        }


        /// <summary>
        /// Returns /true/ if the specified bit is set in the given 8-bit
        /// unsigned value.
        /// </summary>
        public static bool BitIsSet(this byte src, int bitIndex) {
            ValidateBitIndex(bitIndex, 7);
            return ((src & (1 << bitIndex)) > 0);
        }
        #endregion

        /// <summary>
        /// Returns /value/ with the specified bit set or cleared according
        /// to /bitValue/.
        /// </summary>
        public static int SetBit(this int value, int bitIndex, bool bitValue) {
            ValidateBitIndex(bitIndex, 31);
            return(bitValue ? value | (1 << bitIndex) : value & ~(1 << bitIndex));
        }


        /// <summary>
        /// Returns /value/ with the specified bit set or cleared according
        /// to /bitValue/.
        /// </summary>
        public static uint SetBit(this uint value, int bitIndex, bool bitValue) {
            ValidateBitIndex(bitIndex, 31);
            return(bitValue ? value | (1u << bitIndex) : value & ~(1u << bitIndex));
        }


        /// <summary>
        /// Returns /value/ with the specified bit set or cleared according
        /// to /bitValue/.
        /// </summary>
        public static ushort SetBit(this ushort value, int bitIndex, bool bitValue) {
            ValidateBitIndex(bitIndex, 15);
            // The shift and complement are done on int, so the result carries high bits that the
            // unchecked cast to ushort discards.
            return(unchecked((ushort)(bitValue ? value | (1 << bitIndex) : value & ~(1 << bitIndex))));
        }


        /// <summary>
        /// Returns /value/ with the specified bit set or cleared according
        /// to /bitValue/.
        /// </summary>
        public static byte SetBit(this byte value, int bitIndex, bool bitValue) {
            ValidateBitIndex(bitIndex, 7);
            return(unchecked((byte)(bitValue ? value | (1 << bitIndex) : value & ~(1 << bitIndex))));
        }


        /// <summary>
        /// This method returns a subset of bits from the source value.
        /// </summary>
        /// <param name="src">
        /// The source value from which to extract bits.
        /// </param>
        /// <param name="lowBitIndex">
        /// The lowest (right-most) bit index to include in the mask.
        /// </param>
        /// <param name="highBitIndex">
        /// The highest (left-most) bit index to include in the mask.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown if /lowBitIndex/ is greater than /highBitIndex/.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if /lowIndex/ is less than 0 or /highBitIndex/ is greater
        /// than 31.
        /// </exception>
        public static int Bits(this int src, int lowBitIndex, int highBitIndex) {
            ValidateBitIndices(lowBitIndex, highBitIndex, 31);

            var bitCount = highBitIndex - lowBitIndex + 1;
            // Shifting a 32-bit value by 32 leaves it unchanged in C#, so a full-width request
            // needs an explicit all-ones mask; for example 0..31 gives 32 bits.
            var mask = bitCount >= 32 ? uint.MaxValue : ~(uint.MaxValue << bitCount);

            // The shift on int is arithmetic, so for a negative source the sign bits moved in are
            // cut off by the mask only when fewer than 32 bits are taken.
            return unchecked((int)((src >> lowBitIndex) & mask));
        }


        /// <summary>
        /// This method returns a subset of bits from the source value.
        /// </summary>
        /// <param name="src">
        /// The source value from which to extract bits.
        /// </param>
        /// <param name="lowBitIndex">
        /// The lowest (right-most) bit index to include in the mask.
        /// </param>
        /// <param name="highBitIndex">
        /// The highest (left-most) bit index to include in the mask.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown if /lowBitIndex/ is greater than /highBitIndex/.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if /lowIndex/ is less than 0 or /highBitIndex/ is greater
        /// than 31.
        /// </exception>
        public static uint Bits(this uint src, int lowBitIndex, int highBitIndex) {
            ValidateBitIndices(lowBitIndex, highBitIndex, 31);

            var bitCount = highBitIndex - lowBitIndex + 1;
            var mask = bitCount >= 32 ? uint.MaxValue : ~(uint.MaxValue << bitCount);

            return unchecked((src >> lowBitIndex) & mask);
        }


        /// <summary>
        /// This method returns a subset of bits from the source value.
        /// </summary>
        /// <param name="src">
        /// The source value from which to extract bits.
        /// </param>
        /// <param name="lowBitIndex">
        /// The lowest (right-most) bit index to include in the mask.
        /// </param>
        /// <param name="highBitIndex">
        /// The highest (left-most) bit index to include in the mask.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown if /lowBitIndex/ is greater than /highBitIndex/.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if /lowIndex/ is less than 0 or /highBitIndex/ is greater
        /// than 15.
        /// </exception>
        public static ushort Bits(this ushort src, int lowBitIndex, int highBitIndex) {
            ValidateBitIndices(lowBitIndex, highBitIndex, 15);

            var bitCount = highBitIndex - lowBitIndex + 1;
            // The bit count here is at most 16, so the shift never reaches 32 and no special case
            // is needed.
            var mask = ~(uint.MaxValue << bitCount);

            return unchecked((ushort)((src >> lowBitIndex) & mask));
        }


        /// <summary>
        /// This method returns a subset of bits from the source value.
        /// </summary>
        /// <param name="src">
        /// The source value from which to extract bits.
        /// </param>
        /// <param name="lowBitIndex">
        /// The lowest (right-most) bit index to include in the mask.
        /// </param>
        /// <param name="highBitIndex">
        /// The highest (left-most) bit index to include in the mask.
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown if /lowBitIndex/ is greater than /highBitIndex/.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if /lowIndex/ is less than 0 or /highBitIndex/ is greater
        /// than 15.
        /// </exception>
        public static byte Bits(this byte src, int lowBitIndex, int highBitIndex) {
            // The upper index is checked against 15 even though a byte has 8 bits; indices 8 to 15
            // read zeros from the promoted value.
            ValidateBitIndices(lowBitIndex, highBitIndex, 15);

            var bitCount = highBitIndex - lowBitIndex + 1;
            var mask = ~(uint.MaxValue << bitCount);

            return unchecked((byte)((src >> lowBitIndex) & mask));
        }

        #endregion // Bitwise Ops
        #region Bit counting

        /// <summary>
        /// Counts the number of bits set in the given 32-bit value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The max value returned by this method is obviously 32.
        /// </para>
        /// </remarks>
        public static int NumBitsSet(this uint src)
        {
            // Each 2-bit field now holds the count of its two bits; for 0b11 that is 3 minus 1,
            // giving 2.
            src -= (src >> 1) & msk1_32;
            src = (src & msk2_32) + ((src >> 2) & msk2_32);
            // Byte sums fit in 4 bits (at most 8), so adding neighbouring nibbles before masking
            // cannot carry into the next byte.
            src = (src + (src >> 4)) & msk4_32;

            src += src >>  8;
            src += src >> 16;

            // The total sits in the low byte after the folds; 0x7F keeps values up to 127, enough
            // for a maximum of 32.
            return (int)src & 0x7F;
        }

        /// <summary>
        /// Counts the number of bits set in the given 64-bit value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The max value returned by this method is obviously 64.
        /// </para>
        /// </remarks>
        public static int NumBitsSet(this ulong src)
        {
            src -= (src >> 1) & msk1_64;
            src = (src & msk2_64) + ((src >> 2) & msk2_64);
            src = (src + (src >> 4)) & msk4_64;

            src += src >>  8;
            src += src >> 16;
            // The extra fold gathers the upper 32 bits; the total is at most 64, so 0x7F keeps it
            // whole.
            src += src >> 32;

            return (int)(src & 0x7F);
        }

        #endregion // Bit counting
        #region Bit expansion

        /// <summary>
        /// Returns an array of the individual bits set in the given value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method returns an array containing each bit set in the given
        /// bit mask.  For example, if the mask is 5 (00000000 00000000
        /// 00000000 00000101) then this method will return an array of two
        /// items, one and four.
        /// </para>
        /// <para>
        /// If the mask is 0 (e.g., value not set) then the array will be
        /// empty, i.e. array length is 0.
        /// </para>
        /// </remarks>
        public static ulong[] ExpandBits(this ulong src)
        {
            var bits = new List<ulong>();
            for(int i = 0; i < 64; i++) {
                var curBitVal = 1ul << i;
                // A greater-than-zero test is correct here because the operands are unsigned; the
                // result lists set bits in ascending order.
                if((src & curBitVal) > 0) {
                    bits.Add(curBitVal);
                }
            }

            return bits.ToArray();
        }

        #endregion // Bit expansion
        #region Parameter validation

        /// <summary>
        /// Validates the given bit index ensuring that the index is not
        /// negative and is not greater than the maximum allowed for the
        /// given bit size.
        /// </summary>
        private static void ValidateBitIndex(int bitIndex, int maxBitIndex) {
            if(bitIndex < 0) {
                throw new ArgumentOutOfRangeException(Resources.ErrorLowBitIndexLtZero);
            }
            if(bitIndex > maxBitIndex) {
                throw new ArgumentOutOfRangeException(
                    String.Format(Resources.ErrorBitIndexTooLarge, bitIndex, maxBitIndex));
            }
        }

        /// <summary>
        /// Validates the given bit indices.
        /// </summary>
        /// <param name="lowBitIndex">
        /// The low bit index.
        /// </param>
        /// <param name="highBitIndex">
        /// The high bit index.
        /// </param>
        /// <param name="maxHighBitIndex">
        /// The maximum high bit index allowed for the given value.  For
        /// example, if the value is an 8-bit value, then the
        /// maxHighBitIndex must be 7.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if /lowBitIndex/ is less than zero or /highBitIndex/ is greater
        /// than the /maxHighBitIndex/.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Thrown if /lowBitIndex/ is greater than /highBitIndex/.
        /// </exception>
        private static void ValidateBitIndices(int lowBitIndex, int highBitIndex, int maxHighBitIndex) {
            // The order of checks decides which exception is thrown when several arguments are out
            // of range at once.
            if(lowBitIndex > highBitIndex) {
                throw new ArgumentException(Resources.ErrorLowBitIndexGtHigh);
            }

            if(lowBitIndex < 0) {
                throw new ArgumentOutOfRangeException(Resources.ErrorLowBitIndexLtZero);
            }
            if(highBitIndex > maxHighBitIndex) {
                throw new ArgumentOutOfRangeException(
                    String.Format(Resources.ErrorHighBitIndexTooLarge, highBitIndex, maxHighBitIndex + 1));
            }
        }
        #endregion // Parameter validation
    }
}
