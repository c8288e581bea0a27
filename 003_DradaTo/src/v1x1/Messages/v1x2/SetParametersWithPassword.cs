/*
 * Request carrying a length-prefixed password, then parameter changes behind a UInt32 count.
 * Fields are built per instance with Add, which sets each Parent. InitFields then links
 * PasswordLength to Password and Count to ParameterChanges, so ToBytes writes both.
 */
using System;
using DradaTo.Common;
using DradaTo.Common.Fields;

namespace DradaTo.v1x1.Messages.v1x2
{
    public class SetParametersWithPassword : Message
    {
        public UInt32 PasswordLength;        
        public string Password;        
        public UInt32 Count;        
        public ParameterChange2[] ParameterChanges;           
        
        public SetParametersWithPassword()
        {
            Add(new FieldLengthField(0, 3, "PasswordLength", "Password", typeof(UInt32)));
            Add(new VariableLengthField("Password", typeof(string)));
            Add(new FieldCountField(0, 3, "Count", "ParameterChanges", typeof (UInt32)));
            Add(new VariableLengthField("ParameterChanges", typeof (ParameterChange2[])));
            InitFields();
        }
    }
}
