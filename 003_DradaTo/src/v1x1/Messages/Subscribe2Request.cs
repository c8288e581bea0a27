/*
 * Seven Int32 fields at consecutive four-byte offsets fill bytes 0–27, so the body is always 28
 * bytes; Parameters is a single Int32 here, not an array.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;
using System.Collections.Generic;

namespace DradaTo.v1x1.Messages
{
    public class Subscribe2Request : Message
    {
        public Int32 Options;
        public Int32 MinimumInterval;
        public Int32 DeadbandInterval;
        public Int32 MaximumInterval;
        public Int32 MovingAveragePeriodCount;
        public Int32 DeadbandFactor;
        public Int32 Parameters;

        public Subscribe2Request() : base(fields) 
        { 
        }

        /// <summary>
        /// This list is declared after the constructor, yet static initializers run before any
        /// instance is built, so base(fields) never receives null.
        /// </summary>
        private static List<MessageField> fields = new List<MessageField>
        {
            new FixedField(0, 3, "Options", typeof(Int32)),
            new FixedField(4, 7, "MinimumInterval", typeof(Int32)),
            new FixedField(8, 11, "DeadbandInterval", typeof(Int32)),
            new FixedField(12, 15, "MaximumInterval", typeof(Int32)),
            new FixedField(16, 19, "MovingAveragePeriodCount", typeof(Int32)),
            new FixedField(20, 23, "DeadbandFactor", typeof(Int32)),
            new FixedField(24, 27, "Parameters", typeof(Int32))
        };
    }
}
