/*
 * Places a UInt16 component id at bytes 0–1 and a UInt32 length at 2–5, tied by name to
 * FirmwareBytes, then the image from byte 6, so a 1000-byte image makes a 1006-byte message.
 */
using System;
using DradaTo.Common.Fields;
using DradaTo.Common;
using DradaTo.Constants;

namespace DradaTo.v1x3beta.Tcp
{
    public class UpdateComponentFirmware : Message
    {
        public UInt16 ComponentId;
        public UInt32 Length;
        public byte[] FirmwareBytes;
        
        public UpdateComponentFirmware() 
        {
            Add(new FixedField(0, 1, "ComponentId", typeof(UInt16)));
            Add(new FieldLengthField(2, 5, "Length", "FirmwareBytes", typeof(UInt32)));
            Add(new VariableLengthField("FirmwareBytes", typeof(byte[])));

            InitFields();
        }
    }
}
