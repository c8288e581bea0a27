/*
 * Firmware upload made of a processor id, a length and the image bytes. Length is an ordinary
 * fixed field, so ToBytes writes whatever the caller set, and Read gives FirmwareBytes every byte
 * after it without consulting Length.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x3beta.Tcp
{
    public class UpgradeFirmwareRequest : Message
    {
        public UInt32 ProcessorId;
        public UInt32 Length;
        public byte[] FirmwareBytes;

        public UpgradeFirmwareRequest()
        {
             Add(new FixedField(0, 3, "ProcessorId", typeof(UInt32)));
             Add(new FixedField(4, 7, "Length", typeof(UInt32)));
             Add(new VariableLengthField("FirmwareBytes", typeof (byte[])));
             InitFields();
        }

        
    }
}
