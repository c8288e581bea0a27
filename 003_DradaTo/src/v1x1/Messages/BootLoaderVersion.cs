using System;
using System.Collections.Generic;
using DradaTo.Common.Fields;
using DradaTo.Common;

namespace DradaTo.v1x1.Messages
{
    /// <summary>
    /// Used in the BootLoaderInfo to specfy the version of the bootloader
    /// firmware
    /// </summary>
    public class BootloaderVersion : Message
    {
        /// <summary>
        /// Major and Minor are one byte each and BuildNumber takes two, filling the four bytes
        /// BootLoaderInfo sets aside for this field.
        /// </summary>
        public Byte Major;
        public Byte Minor;
        public UInt16 BuildNumber;

        static List<Common.Fields.MessageField> fields = new List<MessageField>
        {
            new FixedField(1, "Major", typeof(Byte)),
            new FixedField(1, "Minor", typeof(Byte)),
            new FixedField(2, "BuildNumber", typeof(UInt16))
        };


        public BootloaderVersion() : base(fields)
        {
        }
    }
}
