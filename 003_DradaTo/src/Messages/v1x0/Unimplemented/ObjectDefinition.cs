/*
 * Describes an 8-byte record of four Int16 values at consecutive two-byte offsets: object id,
 * module, sub-module and instance, each registered with Add before InitFields runs.
 */
using DradaTo.Common;
using DradaTo.Common.Fields;
using System;

namespace DradaTo.Messages.v1x0.Unimplemented
{
    /// <summary>
    /// Passing true to Obsolete makes any reference to this type a compile error, not just a
    /// warning.
    /// </summary>
    [Obsolete("This is not implemented anywhere.", true)]
    public class ObjectDefinition : Message
    {
        public Int16 ObjectId;
        public Int16 ModuleId;
        public Int16 SubModuleId;
        public Int16 Instance;
        
        public ObjectDefinition()
        {
            Add(new FixedField(0, 1, "ObjectId", typeof(Int16), "Identifies the object. Defined by the device."));
            Add(new FixedField(2, 3, "ModuleId", typeof(Int16), "Identifies the module."));
            Add(new FixedField(4, 5, "SubModuleId", typeof(Int16), "Identifies the sub-module."));
            Add(new FixedField(6, 7, "Instance", typeof(Int16), "Distinguishes between multiple objects with the same module and sub-module."));
            
            InitFields();
        }
    }
}
