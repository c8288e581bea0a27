/*
 * Holds the parts of an address laid out as in the summary above, as separate values. The
 * constructor takes them already split out and does no bit decoding or range checks. Every setter
 * is private, so the values stay fixed once built.
 */
using System;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Describes following the format below:
    /// 
    ///        -------------------------------------------
    ///        |              ADDRESS                    |
    ///        |              (16 bits)                  |
    ///        -------------------------------------------
    ///        |     REGISTER     |  OFFSET  |   LENGTH  |
    ///        |     (12 bits)    | (2 bits) | (2 bits)  |
    ///        -------------------------------------------
    ///        |                  | 00 = 0o1 |00 = 1 reg |
    ///        |                  | 01 = 1o2 |01 = 2 reg |
    ///        |                  | 10 = 2o1 |10 = 3 reg |
    ///        |                  | 11 = 2o2 |11 = 4 reg |
    ///        -------------------------------------------
    ///        |  TYPECODE(Num)   | DIVIDER  |   PASSWD  |
    ///        |     (2 bits)     | (3 bits) |  (1 bit)  |
    ///        -------------------------------------------
    ///        |    SINT16 00     |   (/0)   |   0 - No  |
    ///        |    SINT32 01     |   (/2)   |   1 - Yes |
    ///        |    FLOAT  10     |   (/5)   |           |
    ///        |    CHAR   11     |   (/10)  |           |
    ///        |                  |   (/25)  |           |
    ///        |                  |   (/50)  |           |
    ///        |                  |   (/100) |           |
    ///        |                  |   (/1000)|           |
    ///        ------------------------------------------
    /// </summary>
    sealed class CustomModbusAddress
    {
        /// <summary>
        /// Kept as a float but read through the double Divider property, so whole values such as 2
        /// or 1000 widen exactly, while a fractional one keeps float rounding.
        /// </summary>
        private readonly float _divider;


        /// <summary>
        /// Internal, so only this assembly can build one. Arguments are stored as given, so a
        /// length outside 1 to 4 is not rejected here.
        /// </summary>
        internal CustomModbusAddress(int register, int offset, int length, TypeCode typeCode, float divider, bool hasPassword)
        {
            Register = register;
            Offset = offset;
            Length = length;
            TypeCode = typeCode;
            _divider = divider;
            HasPassword = hasPassword;
        }

        public int Register { get; private set; }

        public int Offset { get; private set; }

        public int Length { get; private set; }

        /// <summary>
        /// This is System.TypeCode, not the summary's two-bit code, which is not mapped here.
        /// </summary>
        public TypeCode TypeCode { get; private set; }

        public double Divider
        {
            get { return _divider; }
        }

        public bool HasPassword { get; private set; }
    }
}
