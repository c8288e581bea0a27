/*
 * Describes one parameter change for the base Message. The constructor registers field descriptors
 * in wire order, and each descriptor names the public field of the same name and type.
 */
namespace DradaTo.v1x1.Messages.v1x2
{
    using DradaTo.Common;
    using DradaTo.Common.Fields;

    public class ParameterChange2 : Message
    {
        public ushort ObjectId;
        public ushort ParameterId;
        public ParameterValue<byte[]> Value;

        public ParameterChange2()
        {
            // Offsets 0 to 1 and 2 to 3 hold the two ushort ids. The value has no fixed range and
            // comes after them.
            base.Add(new FixedField(0, 1, "ObjectId", typeof(ushort), ""));
            base.Add(new FixedField(2, 3, "ParameterId", typeof(ushort), ""));
            base.Add(new VariableLengthField("Value", typeof(ParameterValue<byte[]>), ""));
            base.InitFields();
        }
    }
}
