using System;
using DradaTo.Common.Fields;
using DradaTo.Common;
using DradaTo.Constants;

namespace DradaTo.v1x3beta.Tcp
{
    /// <summary>
    /// Six-byte progress report for the firmware update of one component.
    /// </summary>
    public class UpdateComponentFirmwareResponse : Message
    {
        public UInt16 ComponentId;
        public UpdateComponentFirmwareStatus FirmwareUpdateStatus;
        public UInt16 PercentComplete;

        public UpdateComponentFirmwareResponse()
        {
            Add(new FixedField(0, 1, "ComponentId", typeof(UInt16)));
            // Declared as UInt16 but assigned to a field of the enum type, which must also be two
            // bytes wide.
            Add(new FixedField(2, 3, "FirmwareUpdateStatus", typeof(UInt16)));
            Add(new FixedField(4, 5, "PercentComplete", typeof(UInt16)));
            InitFields();
        }
    }
}
