/*
 * Message with no fields; it encodes to an empty array, and Read consumes nothing.
 */
using DradaTo.Common;

namespace DradaTo.v1x1.Messages
{
    public class DoActionResponse : Message
    {
        public DoActionResponse()
        {
            InitFields();
        }
    }


}
