/*
 * Describes a batch message. Its Count field, at offsets 0 to 3, is tied by name to the
 * ParameterChanges array, and each element of that array is laid out as a ParameterChange2.
 */
namespace DradaTo.v1x1.Messages.v1x2
{
    using DradaTo.Common;
    using DradaTo.Common.Fields;

    public class SetParameters2 : Message
    {
        public uint Count;
        public ParameterChange2[] ParameterChanges;

        public SetParameters2()
        {
            base.Add(new FieldCountField(0, 3, "Count", "ParameterChanges", typeof(uint), ""));
            base.Add(new VariableLengthField("ParameterChanges", typeof(ParameterChange2[]), ""));
            // Runs after both descriptors are added, so the count and the array it names are both
            // registered.
            base.InitFields();
        }
    }
}
