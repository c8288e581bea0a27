// Stand-in for NModbus (not served here): the exception a master raises when the slave answers
// a request with a Modbus exception response, with just the members 002's ModbusDevice reads.
using System;

namespace Modbus
{
    public class SlaveException : Exception
    {
        public SlaveException(byte functionCode, byte slaveExceptionCode)
            : base(string.Format("Function code {0} refused by the slave: exception code {1}.", functionCode, slaveExceptionCode))
        {
            FunctionCode = functionCode;
            SlaveExceptionCode = slaveExceptionCode;
        }

        public byte FunctionCode { get; private set; }

        public byte SlaveExceptionCode { get; private set; }
    }
}
