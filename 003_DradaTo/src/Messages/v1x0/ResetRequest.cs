/*
 * Reset message holding a single fixed Int16 StartupMode. Its descriptor list is static, so every
 * instance passes the same list to the base constructor, which initializes the fields but assigns
 * no Parent.
 */
using System;
using System.Collections.Generic;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.Messages.v1x0
{
    public class ResetRequest : Message
    {
        private static List<MessageField> fields = new List<MessageField>
                                                   {
                                                       new FixedField(0, 1, "StartupMode", typeof (short))
                                                   };

        public Int16 StartupMode;

        public ResetRequest() : base(fields)
        {
        }
    }
}
