/*
 * Reports a component firmware update in six fixed bytes: a UInt16 component id at 0–1, an
 * UpdateComponentFirmwareStatus at 2–3 and a UInt16 percent complete at 4–5, so the message length
 * never varies.
 */
using System;
using DradaTo.Common.Fields;
using DradaTo.Common;
using DradaTo.Constants;

namespace DradaTo.v1x3beta.Tcp
{
    public class UpdateComponentFirmwareResponse : Message
    {
        public UInt16 ComponentId;
        public UpdateComponentFirmwareStatus FirmwareUpdateStatus;
        public UInt16 PercentComplete;

        public UpdateComponentFirmwareResponse()
        {
            Add(new FixedField(0, 1, "ComponentId", typeof(UInt16)));
            // The enum's underlying UInt16 fills the two bytes.
            Add(new FixedField(2, 3, "FirmwareUpdateStatus", typeof(UpdateComponentFirmwareStatus)));
            Add(new FixedField(4, 5, "PercentComplete", typeof(UInt16)));
            InitFields();
        }
    }
}
