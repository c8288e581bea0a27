/*
 * Supplies random test values for each numeric type from one shared seeded generator.
 */
using System;
using System.Collections.Generic;

namespace DradaTo.Common
{
    public class Fuzz
    {
        // A fixed seed to get consistent random numbers on every run
        public static Random Rand = new Random(36);
        public static Dictionary<Type, Func<object>> Fuzzers;

        static Fuzz()
        {
            Fuzzers = new Dictionary<Type, Func<object>>();
            // Next excludes its upper bound, so all types range from 0 to
            // 255, never negative. Because all fuzzers share Rand, each value depends on how many
            // calls came before it.
            Fuzzers.Add(typeof(byte), () => (byte)Rand.Next(0, 256));
            Fuzzers.Add(typeof(short), () => (short)Rand.Next(0, 256));
            Fuzzers.Add(typeof(ushort), () => (ushort)Rand.Next(0, 256));
            Fuzzers.Add(typeof(int), () => (int)Rand.Next(0, 256));
            Fuzzers.Add(typeof(uint), () => (uint)Rand.Next(0, 256));
            Fuzzers.Add(typeof(long), () => (long)Rand.Next(0, 256));
            Fuzzers.Add(typeof(ulong), () => (ulong)Rand.Next(0, 256));
        }
    }
}
