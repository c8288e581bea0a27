/*
 * Holds one variable-length field, a count-prefixed ParameterArray of
 * ComponentUpdateParameterValue elements, so the response's size follows the element count it
 * carries.
 */
using DradaTo.Common.Fields;
using DradaTo.Common;

namespace DradaTo.v1x1.Messages
{
    public class ComponentUpdateResponse : Message
    {
        public ParameterArray<ComponentUpdateParameterValue> ParameterValues;
        
        public ComponentUpdateResponse()
        {
            Add(new VariableLengthField("ParameterValues", typeof(ParameterArray<ComponentUpdateParameterValue>)));
            
            InitFields();
        }
    }
}
