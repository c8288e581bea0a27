/*
 * Pins down the rules of the bit, collection and string extension helpers: inclusive bit ranges,
 * argument checks, set comparison, merge and replace results, combined delegates, and the
 * behaviour of conversion on bad input.
 */
using System;
using System.Collections.Generic;
using Brivetia.SiteTech.Utilities;
using Xunit;

namespace BrivetiaSiteTech.Tests
{
    /// <summary>Rules of the helpers the device layer leans on.</summary>
    public class UtilitiesTests
    {
        [Fact]
        public void BitMath_ExtractsSetsAndCountsBits_AndRefusesBadIndices()
        {
            // The range is inclusive. Bits 4 to 11 of 0xABCD are 0xBC.
            Assert.Equal(0xBC, ((ushort)0xABCD).Bits(4, 11));
            // The full range of -1 returns -1, so the sign survives.
            Assert.Equal(-1, (-1).Bits(0, 31));
            // The top four bits of int.MinValue come back as 8, a plain positive field.
            Assert.Equal(8, int.MinValue.Bits(28, 31));
            Assert.Equal(0x80000000u, 0u.SetBit(31, true));
            Assert.Equal(0x7FFF, ((ushort)0xFFFF).SetBit(15, false));
            Assert.True(((byte)0x80).BitIsSet(7));
            Assert.True(int.MinValue.BitIsSet(31));
            Assert.False(((byte)0x7F).BitIsSet(7));
            Assert.Equal(64, ulong.MaxValue.NumBitsSet());
            Assert.Equal(2, 0x80000001u.NumBitsSet());
            // Each set bit comes out as its own value, lowest first.
            Assert.Equal(new[] { 1ul, 4ul, 1ul << 63 }, (5ul | 1ul << 63).ExpandBits());

            // A negative index and reversed bounds are refused with different exception types;
            // index 32 is out of range for a 32-bit value.
            var negative = Assert.Throws<ArgumentOutOfRangeException>(() => 1u.BitIsSet(-1));
            Assert.Contains("less than zero", negative.Message);
            var reversed = Assert.Throws<ArgumentException>(() => 1u.Bits(5, 3));
            Assert.Contains("greater than the high bit index", reversed.Message);
            Assert.Throws<ArgumentOutOfRangeException>(() => 1u.BitIsSet(32));
            Assert.Throws<ArgumentOutOfRangeException>(() => 1u.Bits(0, 32));
        }

        [Fact]
        public void Collections_CompareMergeReplaceAndDelegateRules()
        {
            // Two nulls count as equal. Arrays holding the same items in another order do not.
            Assert.True(((int[])null).IsEqualTo(null));
            Assert.False(new[] { 1 }.IsEqualTo(null));
            Assert.False(new[] { 1, 2 }.IsEqualTo(new[] { 2, 1 }));

            // Duplicates collapse: the two 2s give one entry in onlyA.
            new[] { 1, 2, 2, 3 }.Compare(new[] { 3, 4 }, out var onlyA, out var onlyB, out var both);
            Assert.Equal(new[] { 1, 2 }, onlyA);
            Assert.Equal(new[] { 4 }, onlyB);
            Assert.Equal(new[] { 3 }, both);

            var list = new List<string> { "a", "b", "c" };
            // Returns true only when an item matched and was replaced.
            Assert.True(list.Replace(s => s == "b", "x"));
            Assert.Equal(new[] { "a", "x", "c" }, list);
            Assert.False(list.Replace(s => s == "z", "y"));

            var target = new Dictionary<int, string> { [1] = "a" };
            // By default a key that is already present throws. With false the old value stays but
            // new keys are added; with true the old value is overwritten.
            var dup = Assert.Throws<ArgumentException>(() => target.Merge(new Dictionary<int, string> { [1] = "b" }));
            Assert.Contains("already exists", dup.Message);
            target.Merge(new Dictionary<int, string> { [1] = "b", [2] = "c" }, false);
            Assert.Equal("a", target[1]);
            target.Merge(new Dictionary<int, string> { [1] = "b" }, true);
            Assert.Equal("b", target[1]);
            Assert.Null(target.GetValueOrDefault(9));

            var handlers = new Dictionary<string, Action>();
            int calls = 0;
            Action inc = () => calls++;
            // A second add combines the delegates, so one call runs both. Removing each of them
            // drops the key.
            handlers.AddDelegate("k", inc);
            handlers.AddDelegate("k", inc);
            handlers["k"]();
            Assert.Equal(2, calls);
            handlers.RemoveDelegate("k", inc);
            handlers.RemoveDelegate("k", inc);
            Assert.False(handlers.ContainsKey("k"));
        }

        [Fact]
        public void Strings_VerifyAndConvertRules()
        {
            // Null throws ArgumentNullException and the empty string throws ArgumentException,
            // both naming the parameter. A single space passes this check but fails the whitespace
            // check.
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => ((string)null).VerifyParamNotNullOrEmpty("name")).ParamName);
            var empty = Assert.Throws<ArgumentException>(() => "".VerifyParamNotNullOrEmpty("name"));
            Assert.Equal("name", empty.ParamName);
            Assert.Contains("empty string", empty.Message);
            " ".VerifyParamNotNullOrEmpty("name");
            Assert.Throws<ArgumentException>(() => " \t".VerifyParamNotNullOrWhitespace("name"));

            // On null or non-numeric text ConvertTo returns false and sets the output to 0.
            Assert.True("42".ConvertTo(out int number));
            Assert.Equal(42, number);
            Assert.False(((string)null).ConvertTo(out number));
            Assert.Equal(0, number);
            Assert.False("abc".ConvertTo(out number));
            Assert.Equal(0, number);
        }
    }
}
