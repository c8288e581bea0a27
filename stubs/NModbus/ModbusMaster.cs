// Stand-in for NModbus (not served here): the Modbus.Device masters with just the members 002's
// ModbusDevice calls. Each call sends one request and waits for its answer (function codes 3, 6
// and 16); the transport frames it for Modbus TCP or RTU.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using Modbus.IO;

namespace Modbus.Device
{
    public abstract class ModbusMaster : IDisposable
    {
        private const byte ReadHoldingRegistersCode = 3;
        private const byte WriteSingleRegisterCode = 6;
        private const byte WriteMultipleRegistersCode = 16;

        internal ModbusMaster(ModbusTransport transport)
        {
            Transport = transport;
        }

        public ModbusTransport Transport { get; private set; }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            var response = Transport.Request(slaveAddress, Words(ReadHoldingRegistersCode, 0, startAddress, numberOfPoints));
            if (response.Length != 2 + numberOfPoints * 2 || response[1] != numberOfPoints * 2)
                throw new IOException("Read holding registers: the response has the wrong length.");
            var registers = new ushort[numberOfPoints];
            for (var i = 0; i < numberOfPoints; i++)
                registers[i] = (ushort)((response[2 + i * 2] << 8) | response[3 + i * 2]);
            return registers;
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            var request = Words(WriteSingleRegisterCode, 0, registerAddress, value);
            CheckEcho(Transport.Request(slaveAddress, request), request, request.Length);
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            var request = Words(WriteMultipleRegistersCode, data.Length * 2 + 1, startAddress, (ushort)data.Length);
            request[5] = (byte)(data.Length * 2);
            for (var i = 0; i < data.Length; i++)
            {
                request[6 + i * 2] = (byte)(data[i] >> 8);
                request[7 + i * 2] = (byte)data[i];
            }
            CheckEcho(Transport.Request(slaveAddress, request), request, 5);
        }

        public void Dispose()
        {
            Transport.Dispose();
        }

        /// <summary>
        /// A request PDU: the function code, two big-endian words and room for extra bytes.
        /// </summary>
        private static byte[] Words(byte functionCode, int extra, ushort first, ushort second)
        {
            var pdu = new byte[5 + extra];
            pdu[0] = functionCode;
            pdu[1] = (byte)(first >> 8);
            pdu[2] = (byte)first;
            pdu[3] = (byte)(second >> 8);
            pdu[4] = (byte)second;
            return pdu;
        }

        /// <summary>
        /// A write is answered with the first bytes of its request (code, address, value or count).
        /// </summary>
        private static void CheckEcho(byte[] response, byte[] request, int length)
        {
            if (response.Length != length)
                throw new IOException("The write's response has the wrong length.");
            for (var i = 0; i < length; i++)
            {
                if (response[i] != request[i])
                    throw new IOException("The write's response doesn't match its request.");
            }
        }
    }

    public class ModbusIpMaster : ModbusMaster
    {
        private ModbusIpMaster(ModbusTransport transport)
            : base(transport)
        {
        }

        /// <summary>
        /// A Modbus TCP master on a connected client.
        /// </summary>
        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(new TcpTransport(tcpClient.GetStream()));
        }
    }

    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(ModbusTransport transport)
            : base(transport)
        {
        }

        /// <summary>
        /// A Modbus RTU master on an open serial port.
        /// </summary>
        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new RtuTransport(serialPort));
        }
    }
}
