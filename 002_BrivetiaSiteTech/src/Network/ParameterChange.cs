/*
 * Serializable record of one parameter update: the device it applies to, the definition, the value
 * and an optional error text.
 */
using System;

namespace Brivetia.SiteTech.Network
{
    // The only purpose of providing the Device is to identify to which Device this change applies.
    [Serializable]
    public sealed class ParameterChange
        {
        #region Constructor

        public ParameterChange(Device device, ParameterDefinition definition, object value)
            {
            Device = device;
            Definition = definition;
            Value = value;
            }

        /// <summary>
        /// Adds error text to an otherwise ordinary change. Error stays null when the
        /// three-argument constructor is used.
        /// </summary>
        public ParameterChange(Device device, ParameterDefinition definition, object value, string error)
            : this( device, definition, value )
            {
            Error = error;
            }

        #endregion

        #region Properties

        public Device Device { get; private set; }
        public ParameterDefinition Definition { get; private set; }
        /// <summary>
        /// Value and Error stay settable after construction, unlike Device and Definition.
        /// </summary>
        public object Value { get; set; }
        public string Error { get; set; }

        #endregion
        }
}
