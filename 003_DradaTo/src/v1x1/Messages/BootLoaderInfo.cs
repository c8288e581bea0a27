/*
 * Describes a bootloader in eight bytes: a four-byte BootloaderVersion at 0–3, then an Int16
 * vendor at 4–5 and an Int16 mainboard id at 6–7, which matches the 12–19 slot that the stream
 * headers give it.
 */
using System;
using System.Collections.Generic;
using DradaTo.Common.Fields;
using DradaTo.Common;

namespace DradaTo.v1x1.Messages
{
    public class BootLoaderInfo : Message
    {
        public BootloaderVersion Version;
        public Int16 Vendor;
        public Int16 MainboardId;
        
        private static List<MessageField> fields = new List<MessageField>
        { 
            new FixedField(0, 3, "Version", typeof(BootloaderVersion), "The version of the bootloader code."),
            new FixedField(4, 5, "Vendor", typeof(Int16), "The product vendor."),
            new FixedField(6, 7, "MainboardId", typeof(Int16), "Identifies the circuit board that holds the firmware")
        };

        public BootLoaderInfo() : base(fields) { }
    }
}
