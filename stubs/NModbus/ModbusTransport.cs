// Stand-in for NModbus (not served here): the transports under the masters. A request PDU goes
// out framed for Modbus TCP (MBAP header) or RTU (slave address and CRC-16); the answer is read
// back, an exception response becomes a SlaveException, and a failed or timed-out exchange is
// tried again up to Retries more times.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.IO
{
    public abstract class ModbusTransport : IDisposable
    {
        private readonly Stream _stream;

        internal ModbusTransport(Stream stream)
        {
            _stream = stream;
            ReadTimeout = WriteTimeout = 1000;
        }

        public int Retries { get; set; } = 3;

        /// <summary>
        /// The wait for an answer, in milliseconds.
        /// </summary>
        public int ReadTimeout
        {
            get { return _stream.ReadTimeout; }
            set { _stream.ReadTimeout = value; }
        }

        public int WriteTimeout
        {
            get { return _stream.WriteTimeout; }
            set { _stream.WriteTimeout = value; }
        }

        protected Stream Stream
        {
            get { return _stream; }
        }

        /// <summary>
        /// Sends the request PDU to the slave and returns the PDU it answered with.
        /// </summary>
        internal byte[] Request(byte slaveAddress, byte[] pdu)
        {
            for (var attempt = 0; ; attempt++)
            {
                byte[] response;
                try
                {
                    Send(slaveAddress, pdu);
                    response = Receive(slaveAddress, pdu[0]);
                }
                catch (Exception ex) when ((ex is IOException || ex is TimeoutException) && attempt < Retries)
                {
                    continue;
                }

                if (response[0] == (pdu[0] | 0x80))
                    throw new SlaveException(pdu[0], response[1]);
                if (response[0] != pdu[0])
                    throw new IOException("The response is for another function code.");
                return response;
            }
        }

        protected abstract void Send(byte slaveAddress, byte[] pdu);

        protected abstract byte[] Receive(byte slaveAddress, byte functionCode);

        protected byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("The connection was closed.");
                read += n;
            }
            return buffer;
        }

        public virtual void Dispose()
        {
            _stream.Dispose();
        }
    }

    /// <summary>
    /// Modbus TCP: each PDU follows a 7-byte MBAP header (transaction id, protocol 0, length of
    /// what follows, unit id). An answer to an earlier, timed-out transaction is skipped.
    /// </summary>
    internal sealed class TcpTransport : ModbusTransport
    {
        private ushort _transactionId;

        public TcpTransport(Stream stream)
            : base(stream)
        {
        }

        protected override void Send(byte slaveAddress, byte[] pdu)
        {
            _transactionId++;
            var frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(_transactionId >> 8);
            frame[1] = (byte)_transactionId;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = slaveAddress;
            pdu.CopyTo(frame, 7);
            Stream.Write(frame, 0, frame.Length);
        }

        protected override byte[] Receive(byte slaveAddress, byte functionCode)
        {
            while (true)
            {
                var header = ReadExactly(7);
                var length = (header[4] << 8) | header[5];
                if (header[2] != 0 || header[3] != 0 || length < 3 || length > 254)
                    throw new IOException("Not a Modbus TCP frame.");
                var pdu = ReadExactly(length - 1);
                if (((header[0] << 8) | header[1]) != _transactionId)
                    continue;
                if (header[6] != slaveAddress)
                    throw new IOException("The response is from another unit.");
                return pdu;
            }
        }
    }

    /// <summary>
    /// Modbus RTU: slave address, PDU, CRC-16 (low byte first). The answer's length follows from
    /// its function code; a bad CRC fails the exchange.
    /// </summary>
    internal sealed class RtuTransport : ModbusTransport
    {
        private readonly SerialPort _serialPort;

        public RtuTransport(SerialPort serialPort)
            : base(serialPort.BaseStream)
        {
            _serialPort = serialPort;
        }

        protected override void Send(byte slaveAddress, byte[] pdu)
        {
            _serialPort.DiscardInBuffer();
            var frame = new byte[pdu.Length + 3];
            frame[0] = slaveAddress;
            pdu.CopyTo(frame, 1);
            var crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            Stream.Write(frame, 0, frame.Length);
        }

        protected override byte[] Receive(byte slaveAddress, byte functionCode)
        {
            var head = ReadExactly(2);
            int rest;
            if (head[1] == (functionCode | 0x80))
                rest = 1;
            else if (head[1] == 3)
                rest = 1 + ReadExactly(1)[0];
            else if (head[1] == 6 || head[1] == 16)
                rest = 4;
            else
                throw new IOException("The response has an unknown function code.");

            var frame = new byte[2 + rest + 2];
            head.CopyTo(frame, 0);
            if (head[1] == 3)
                frame[2] = (byte)(rest - 1);
            var start = head[1] == 3 ? 3 : 2;
            ReadExactly(frame.Length - start).CopyTo(frame, start);

            var crc = Crc16(frame, frame.Length - 2);
            if (frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != (byte)(crc >> 8))
                throw new IOException("The response's CRC is wrong.");
            if (frame[0] != slaveAddress)
                throw new IOException("The response is from another slave.");

            var pdu = new byte[frame.Length - 3];
            Array.Copy(frame, 1, pdu, 0, pdu.Length);
            return pdu;
        }

        /// <summary>
        /// Modbus CRC-16: start 0xFFFF, reflected polynomial 0xA001.
        /// </summary>
        private static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (var i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
