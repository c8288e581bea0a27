#region Headers
using System;
using System.Linq;
#endregion

namespace Brivetia.SiteTech.Network {
    #region Helper Classes
    //==================================================================================================
    // Helper classes
    //==================================================================================================
    /// <summary>
    /// This structure is used to compile a list of register blocks to request from an ADM when reloading it's data.
    /// Some blocks have a tendency to change a lot and must be reloaded at a higher interval than the rest.
    /// Those blocks will have their ShouldAlwaysBeRead member set to true.
    /// </summary>
    internal struct ModbusBlock : IComparable<ModbusBlock> {
        #region Instance Variables
        // We can make assumptions about the size of these values b/c there are max register
        // numbers and data lengths allowed by Modbus anyway.
        private ushort _startingRegister;
        private readonly byte _length;
        private readonly bool _shouldAlwaysBeRead;
        #endregion

        #region Constructors
        public ModbusBlock(int startingRegister, int length) {
            _startingRegister = (ushort)startingRegister;
            _length = (byte)length;
            _shouldAlwaysBeRead = false;
        }

        public ModbusBlock(int startingRegister, int length, bool alwaysRead)
            : this(startingRegister, length) {
            _shouldAlwaysBeRead = alwaysRead;
        }
        #endregion

        #region Properties
        public int Register { get { return _startingRegister; } }
        public int Length { get { return _length; } }
        public bool ShouldAlwaysBeRead { get { return _shouldAlwaysBeRead; } }
        #endregion

        #region IComparable Members

        public int CompareTo(ModbusBlock obj) {
            return this.Register.CompareTo(obj.Register);
        }

        #endregion
    }

    /// <summary>
    /// This structure defines a block of memory to look at for unretrieved events.
    /// </summary>
    internal class ModbusEventLocation {
        #region Instance Variables
        public int Register { get; private set; }
        public int EventCount { get; private set; }
        public int EventLength { get; private set; }
        #endregion

        #region Constructors
        public ModbusEventLocation(int register, int count, int length) {
            Register = register;
            EventCount = count;
            EventLength = length;
        }
        #endregion
    }

    internal struct ModbusDeviceAction {
        #region Instance Variables
        private readonly ushort _register;
        private readonly ushort _data;
        #endregion

        #region Constructors
        public ModbusDeviceAction(ushort register, ushort data) {
            _register = register;
            _data = data;
        }
        #endregion

        #region Properties
        public ushort Register { get { return _register; } }
        public ushort Data { get { return _data; } }
        #endregion
    }
    #endregion
}
