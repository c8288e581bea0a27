/*
 * MpacLoggedEvent is five UInt16 values given only sizes, so they take consecutive offsets and
 * make a 10-byte record. MpacLoggedEventArray puts a UInt32 count at bytes 0–3, tied by name to
 * Events, then that many records, so three events take 4 + 30 = 34 bytes.
 */
using System;
using DradaTo.Common.Fields;
using DradaTo.Common;

namespace DradaTo.v1x3.MpacSpecific
{
    public class MpacLoggedEvent : Message
    {
        public UInt16 Time;
        public UInt16 Date;
        public UInt16 EventDescriptionCode;
        public UInt16 Parameter1;
        public UInt16 Parameter2;

        public MpacLoggedEvent()
        {
            Add(new FixedField(2, "Time", typeof(UInt16)));
            Add(new FixedField(2, "Date", typeof(UInt16)));
            Add(new FixedField(2, "EventDescriptionCode", typeof(UInt16)));
            Add(new FixedField(2, "Parameter1", typeof(UInt16)));
            Add(new FixedField(2, "Parameter2", typeof(UInt16)));
            
            InitFields();
        }
    }

    public class MpacLoggedEventArray : Message
    {
        public UInt32 Count;
        public MpacLoggedEvent[] Events;

        public MpacLoggedEventArray()
        {
            Add(new FieldCountField(0, 3, "Count", "Events", typeof(UInt32)));
            Add(new VariableLengthField("Events", typeof(MpacLoggedEvent[])));
            
            InitFields();
        }
    }
}
