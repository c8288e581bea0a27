/*
 * Carries a ushort object id at bytes 0–1 and a DeviceAction code at bytes 2–3; the enum's ushort
 * backing fills that two-byte slot exactly.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using DradaTo.Constants;

namespace DradaTo.v1x1.Messages
{
    public class DoActionRequest : Message
    {
        public ushort ObjectId;
        public DeviceAction ActionId;

        public DoActionRequest()
        {
            Add(new FixedField(0, 1, "ObjectId", typeof(ushort)));
            Add(new FixedField(2, 3, "ActionId", typeof(DeviceAction)));
            
            InitFields();
        }
    }
}
