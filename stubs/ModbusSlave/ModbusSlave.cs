// Stand-in for a generator controller reached over Modbus TCP (a DEC6000 at
// modbus://host[:port]/slave): a plain slave on 127.0.0.1 with a holding-register map. It answers
// read holding registers (3), write single register (6) and write multiple registers (16) for
// any unit id; a register outside the map gets exception 2 (illegal data address), another
// function code exception 1. Addresses are the PDU's zero-based ones (register 40001 is 0).
// Start it with `mono ModbusSlave.exe [port]` (default 5020) and add the device
// modbus://127.0.0.1:PORT/1 in the program; tests create it in-process with Start(0).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ModbusSlaveStandIn
{
    public sealed class ModbusSlave
    {
        /// <summary>
        /// The register that holds the product id (ProductId.Dec6000 = 41).
        /// </summary>
        public const int ProductIdRegister = 9998;

        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _listener;

        /// <summary>
        /// Holding registers by zero-based address; lock it to change it while the slave runs.
        /// Registers 40001-42999 (0-2998) exist, all 0 but those set below, and 9998.
        /// </summary>
        public readonly Dictionary<int, ushort> Registers = new Dictionary<int, ushort>();

        public ModbusSlave()
        {
            for (var register = 0; register < 2999; register++)
                Registers[register] = 0;
            Registers[ProductIdRegister] = 41;
            Registers[147] = 1;      // 40148 measurement system: metric
            Registers[1313] = 4800;  // 41314-41315 voltages A and B, tenths of a volt
            Registers[1314] = 4800;
            Registers[1315] = 60000; // 41316 frequency, thousandths of a hertz
            Registers[1317] = 85;    // 41318 coolant temperature
            Registers[1329] = 1800;  // 41330 engine speed
            Registers[1330] = 135;   // 41331 battery voltage, tenths
            Registers[1342] = 2;     // 41343 voltage/frequency scale factor: volts in tenths
            for (var register = 870; register < 1270; register++)
                Registers[register] = 0xFFFF; // 40871-41270 event history: 100 empty slots
        }

        public int Port { get; private set; }

        public static void Main(string[] args)
        {
            var slave = new ModbusSlave();
            slave.Start(args.Length > 0 ? int.Parse(args[0]) : 5020);
            Console.WriteLine("Modbus slave on 127.0.0.1:{0}; Enter stops it.", slave.Port);
            Console.ReadLine();
            slave.Stop();
        }

        /// <summary>
        /// Listens on 127.0.0.1 at the port (0: a free one, then read Port).
        /// </summary>
        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Stops listening and drops every connection, as a device that goes off the network.
        /// </summary>
        public void Stop()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (var client in _clients)
                    client.Close();
                _clients.Clear();
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    lock (_clients)
                        _clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                // stopped
            }
        }

        /// <summary>
        /// Answers each Modbus TCP frame (7-byte MBAP header, then the PDU) with the same header.
        /// </summary>
        private void Serve(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                while (true)
                {
                    var header = Read(stream, 7);
                    var request = Read(stream, ((header[4] << 8) | header[5]) - 1);
                    var response = Answer(request);
                    var frame = new byte[7 + response.Length];
                    header.CopyTo(frame, 0);
                    frame[4] = (byte)((response.Length + 1) >> 8);
                    frame[5] = (byte)(response.Length + 1);
                    response.CopyTo(frame, 7);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                client.Close();
            }
        }

        private byte[] Answer(byte[] request)
        {
            var function = request[0];
            var start = (request[1] << 8) | request[2];
            var value = (request[3] << 8) | request[4];
            lock (Registers)
            {
                switch (function)
                {
                    case 3:
                        if (value < 1 || value > 125)
                            return Exception(function, 3);
                        if (!AllExist(start, value))
                            return Exception(function, 2);
                        var response = new byte[2 + value * 2];
                        response[0] = function;
                        response[1] = (byte)(value * 2);
                        for (var i = 0; i < value; i++)
                        {
                            response[2 + i * 2] = (byte)(Registers[start + i] >> 8);
                            response[3 + i * 2] = (byte)Registers[start + i];
                        }
                        return response;

                    case 6:
                        if (!AllExist(start, 1))
                            return Exception(function, 2);
                        Registers[start] = (ushort)value;
                        return Copy(request, 5);

                    case 16:
                        if (value < 1 || value > 123 || request[5] != value * 2)
                            return Exception(function, 3);
                        if (!AllExist(start, value))
                            return Exception(function, 2);
                        for (var i = 0; i < value; i++)
                            Registers[start + i] = (ushort)((request[6 + i * 2] << 8) | request[7 + i * 2]);
                        return Copy(request, 5);

                    default:
                        return Exception(function, 1);
                }
            }
        }

        private bool AllExist(int start, int count)
        {
            for (var register = start; register < start + count; register++)
            {
                if (!Registers.ContainsKey(register))
                    return false;
            }
            return true;
        }

        private static byte[] Exception(byte function, byte code)
        {
            return new[] { (byte)(function | 0x80), code };
        }

        private static byte[] Copy(byte[] data, int count)
        {
            var copy = new byte[count];
            Array.Copy(data, copy, count);
            return copy;
        }

        private static byte[] Read(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("closed");
                read += n;
            }
            return buffer;
        }
    }
}
