// Stand-in for a device that speaks DradaTo over TCP (a controller such as an MPAC-DM or a
// Dec3500, which RalvadexDevice reaches at ralvadex://127.0.0.1:PORT), and for the OnCue server's
// link for devices that RalvadexDevice.TestServerConnection tests (on port 5151 for that: a peer
// that sends a device's stream header gets a host's header back). A plain device, written with
// DradaTo's own messages: it keeps its parameter values as raw bytes by parameter id, checks the
// password hash of the host's stream header (echoing it when accepted), publishes all values to a
// subscription and then each change, writes parameters with a result for each, runs the actions
// DradaTo names, restarts on reset (as a bootloader in programming mode), and takes firmware and
// component firmware for its board. It listens on 127.0.0.1 only.
//
// Start: mono DradaToDevice.exe PORT [password=TEXT] [board=HEX] [v1] [bootloader] [dial=PORT]
//          [ID=HEX | ID:HEX]...
//   ID=HEX holds a writable parameter with the value bytes HEX, ID:HEX a read-only one; v1 leaves
//   out the Subscribe2 feature (protocol 1.1 forms); dial=PORT connects to a host that waits at
//   ralvadex-from://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DradaTo.Common;
using DradaTo.Constants;
using DradaTo.Messages.v1x0;
using DradaTo.v1x1.Messages;
using DradaTo.v1x1.Messages.v1x2;
using DradaTo.v1x1.Tcp;
using DradaTo.v1x3beta.Tcp;

namespace DradaToDevice
{
    public sealed class DradaToDevice : IDisposable
    {
        /// <summary>
        /// The parameters a device keeps about itself: its firmware version, which a firmware
        /// update changes, and the services it offers, which it publishes.
        /// </summary>
        public const short FirmwareVersionId = 1002, SupportedServicesId = 10001;

        /// <summary>
        /// SetParametersWithPassword, a service that DradaTo's ServiceId doesn't name.
        /// </summary>
        private const ServiceId SetParametersWithPasswordService = (ServiceId)15;
        private const int HeaderSize = 576, ComponentBlockSize = 256;

        private static readonly ServiceId[] Services =
        {
            ServiceId.Subscribe, ServiceId.Subscribe2, ServiceId.SetParameters, ServiceId.SetParameters2, SetParametersWithPasswordService,
            ServiceId.DoAction, ServiceId.Reset, ServiceId.UpdateFirmware, ServiceId.UpdateFirmwareUsingBootloader, ServiceId.UpdateComponentFirmware,
        };

        private readonly TcpListener _listener;
        private readonly object _lock = new object();
        private readonly SortedDictionary<short, byte[]> _values = new SortedDictionary<short, byte[]>();
        private readonly HashSet<short> _readOnly = new HashSet<short>();
        private readonly List<Connection> _connections = new List<Connection>();
        private string _password;

        public DradaToDevice(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            Set(SupportedServicesId, Services.SelectMany(s => BitConverter.GetBytes((ushort)s)).ToArray(), true);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The password a host must give; null takes any.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// The main board: firmware must be for it, and its bootloader names it.
        /// </summary>
        public ushort Board { get; set; }

        public bool Subscribe2 { get; set; } = true;

        public bool Bootloader { get; set; }

        /// <summary>
        /// The parameter set of the last Subscribe2, the services asked for and the actions run,
        /// for those who watch.
        /// </summary>
        public int SubscribedSet { get; private set; }

        public List<ServiceId> Requests { get; } = new List<ServiceId>();

        public List<DeviceAction> Actions { get; } = new List<DeviceAction>();

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Opens the connection itself, as a device that reaches its host (ralvadex-from://) does.
        /// </summary>
        public void Dial(int port)
        {
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, port);
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_lock)
            {
                foreach (var connection in _connections)
                    connection.Client.Close();
            }
        }

        /// <summary>
        /// Holds a value, as the device's own work would, and publishes it to subscribers.
        /// </summary>
        public void Set(short id, byte[] value, bool readOnly = false)
        {
            lock (_lock)
            {
                _values[id] = value;
                if (readOnly)
                    _readOnly.Add(id);
                Publish(new[] { id });
            }
        }

        public byte[] Get(short id)
        {
            lock (_lock)
                return _values.ContainsKey(id) ? _values[id] : null;
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            var connection = new Connection { Client = client, Stream = client.GetStream() };
            try
            {
                var bytes = Read(connection.Stream, HeaderSize);
                var header = new TcpStreamHeader();
                header.Read(bytes);
                if (header.Signature == (ulong)RalvadexConstants.RalvadexDeviceSignature)
                {
                    // A device testing its link to the server: answer as the server.
                    Send(connection, new TcpStreamHeader { Signature = (ulong)RalvadexConstants.RalvadexHostSignature, ProtocolVersion = header.ProtocolVersion }.ToBytes());
                    return;
                }
                if (header.Signature != (ulong)RalvadexConstants.RalvadexHostSignature)
                    return;

                var accepted = _password == null || header.PasswordHash.SequenceEqual(Hash(_password));
                var answer = new TcpStreamHeader
                {
                    Signature = (ulong)RalvadexConstants.RalvadexDeviceSignature,
                    ProtocolVersion = header.ProtocolVersion,
                    SupportedFeatures = Subscribe2 ? RalvadexSupportedFeatures.Subscribe2 : RalvadexSupportedFeatures.None,
                    PasswordHash = accepted ? header.PasswordHash : new byte[20],
                };
                if (Bootloader)
                    answer.BootloaderInfo = new BootLoaderInfo { Version = new BootloaderVersion { Major = 1 }, MainboardId = (short)Board };
                Send(connection, answer.ToBytes());
                if (!accepted)
                    return;

                lock (_lock)
                    _connections.Add(connection);
                while (Handle(connection, ReadFrame(connection.Stream)))
                {
                }
            }
            catch (Exception)
            {
                // A link that fails, or a request it can't read, ends the connection.
            }
            finally
            {
                lock (_lock)
                    _connections.Remove(connection);
                client.Close();
            }
        }

        /// <summary>
        /// Answers one request; false when the device restarts.
        /// </summary>
        private bool Handle(Connection connection, byte[] frame)
        {
            var header = new ServiceRequestHeader();
            header.Read(frame);
            var id = header.TransactionId;
            Requests.Add(header.ServiceId);
            switch (header.ServiceId)
            {
                case ServiceId.Subscribe:
                    Request<SubscribeRequest>(frame);
                    Subscribe(connection, id, 1);
                    break;
                case ServiceId.Subscribe2:
                    SubscribedSet = Request<Subscribe2Request>(frame).Parameters;
                    Subscribe(connection, id, SubscribedSet);
                    break;
                case ServiceId.SetParameters:
                    var changes = Request<SetParametersRequest>(frame).Changes;
                    Respond(connection, id, new SetParametersResponse { ResultIds = Write(changes.Select(c => Tuple.Create((short)c.ParameterId, c.ParameterValue.Value)).ToArray()) });
                    break;
                case ServiceId.SetParameters2:
                    var changes2 = Request<SetParameters2>(frame).ParameterChanges;
                    Respond(connection, id, new SetParameters2Response { ServiceResults = Write(changes2.Select(c => Tuple.Create((short)c.ParameterId, c.Value.Value)).ToArray()) });
                    break;
                case SetParametersWithPasswordService:
                    var request = Request<SetParametersWithPassword>(frame);
                    var results = _password == null || request.Password == _password
                        ? Write(request.ParameterChanges.Select(c => Tuple.Create((short)c.ParameterId, c.Value.Value)).ToArray())
                        : request.ParameterChanges.Select(c => (short)ServiceResult.ParameterLocked).ToArray();
                    Respond(connection, id, new SetParameters2Response { ServiceResults = results });
                    break;
                case ServiceId.DoAction:
                    var action = Request<DoActionRequest>(frame).ActionId;
                    var known = Enum.IsDefined(typeof(DeviceAction), action);
                    if (known)
                        Actions.Add(action);
                    Respond(connection, id, new DoActionResponse(), known ? ServiceResult.OK : ServiceResult.FeatureNotSupportedByThisProduct);
                    break;
                case ServiceId.Reset:
                    var mode = (StartupMode)Request<ResetRequest>(frame).StartupMode;
                    if (mode != StartupMode.Normal && mode != StartupMode.Programming)
                    {
                        Respond(connection, id, new DoActionResponse(), ServiceResult.InvalidRequest);
                        break;
                    }
                    Bootloader = mode == StartupMode.Programming;
                    Respond(connection, id, new DoActionResponse());
                    return false;
                case ServiceId.UpdateFirmware:
                case ServiceId.UpdateFirmwareUsingBootloader:
                    Respond(connection, id, new DoActionResponse(), Flash(Request<UpgradeFirmwareRequest>(frame).FirmwareBytes));
                    break;
                case ServiceId.UpdateComponentFirmware:
                    UpdateComponent(connection, id, Request<UpdateComponentFirmware>(frame));
                    break;
                default:
                    Respond(connection, id, new DoActionResponse(), ServiceResult.InvalidRequest);
                    break;
            }
            return true;
        }

        private void Subscribe(Connection connection, ushort transactionId, int set)
        {
            lock (_lock)
            {
                connection.SubscriptionId = transactionId;
                connection.Set = set;
                Respond(connection, transactionId, Values(set == 0 ? new short[0] : _values.Keys.ToArray()), ServiceResult.InitialSubscribeComplete);
            }
        }

        /// <summary>
        /// Sends the values to every subscription but those to no set. Called under the lock.
        /// </summary>
        private void Publish(short[] ids)
        {
            foreach (var connection in _connections.Where(c => c.SubscriptionId != null && c.Set != 0))
                Respond(connection, connection.SubscriptionId.Value, Values(ids));
        }

        private SubscribeResponse Values(short[] ids)
        {
            var values = ids.Select(id => new ObjectParameterValue { ParameterId = id, Quality = 0xC0, Value = new ParameterValue<byte[]> { Value = _values[id] } });
            return new SubscribeResponse { ParameterValues = new ParameterArray<ObjectParameterValue> { Elements = values.ToArray() } };
        }

        /// <summary>
        /// Stores the values it holds and may write; the changed ones are published.
        /// </summary>
        private short[] Write(Tuple<short, byte[]>[] changes)
        {
            lock (_lock)
            {
                var results = changes.Select(c => !_values.ContainsKey(c.Item1) ? ServiceResult.ParameterUnknown
                    : _readOnly.Contains(c.Item1) ? ServiceResult.ParameterReadOnly : ServiceResult.OK).ToArray();
                var written = changes.Where((c, i) => results[i] == ServiceResult.OK).ToArray();
                foreach (var change in written)
                    _values[change.Item1] = change.Item2;
                Publish(written.Select(c => c.Item1).ToArray());
                return results.Select(r => (short)r).ToArray();
            }
        }

        /// <summary>
        /// Takes an image led by the BootLoaderInfo of its board; its version becomes the firmware
        /// version, in the packed form of DradaTo's four-byte Version reader.
        /// </summary>
        private ServiceResult Flash(byte[] image)
        {
            if (image.Length < 8)
                return ServiceResult.InvalidRequest;
            var info = new BootLoaderInfo();
            info.Read(image, 0, 8);
            if ((ushort)info.MainboardId != Board)
                return ServiceResult.FirmwareNotCompatible;
            var version = (info.Version.Major << 12) | (info.Version.Minor << 8) | info.Version.BuildNumber;
            Set(FirmwareVersionId, BitConverter.GetBytes(version), true);
            return ServiceResult.OK;
        }

        /// <summary>
        /// Passes the image to the component in blocks of ComponentBlockSize bytes, reporting the
        /// share of the image sent after each, then the component's reboot and the outcome; an
        /// empty image fails.
        /// </summary>
        private void UpdateComponent(Connection connection, ushort transactionId, UpdateComponentFirmware request)
        {
            Action<UpdateComponentFirmwareStatus, ushort> report = (status, percent) => Respond(connection, transactionId,
                new UpdateComponentFirmwareResponse { ComponentId = request.ComponentId, FirmwareUpdateStatus = status, PercentComplete = percent });
            if (request.FirmwareBytes.Length == 0)
            {
                report(UpdateComponentFirmwareStatus.Failure, 0);
                return;
            }
            for (var sent = 0; sent < request.FirmwareBytes.Length; )
            {
                sent = Math.Min(sent + ComponentBlockSize, request.FirmwareBytes.Length);
                report(UpdateComponentFirmwareStatus.SendingToComponent, (ushort)(sent * 100 / request.FirmwareBytes.Length));
            }
            report(UpdateComponentFirmwareStatus.RebootingComponent, 100);
            report(UpdateComponentFirmwareStatus.Success, 100);
        }

        private static T Request<T>(byte[] frame) where T : Message
        {
            var request = new ServiceRequest<T>();
            request.Read(frame);
            return request.RequestBody;
        }

        private static void Respond<T>(Connection connection, ushort transactionId, T body, ServiceResult result = ServiceResult.OK) where T : Message
        {
            Send(connection, new ServiceResponse<T> { TransactionId = transactionId, ResponseBody = body, ResultId = result }.ToBytes());
        }

        private static void Send(Connection connection, byte[] bytes)
        {
            lock (connection)
                connection.Stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] ReadFrame(Stream stream)
        {
            var length = Read(stream, 4);
            return Binary.Combine(length, Read(stream, (int)BitConverter.ToUInt32(length, 0) - 4));
        }

        private static byte[] Read(Stream stream, int count)
        {
            var bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(bytes, read, count - read)) == 0)
                    throw new IOException("The host closed the connection.");
            }
            return bytes;
        }

        private static byte[] Hash(string password)
        {
            using (var sha1 = SHA1.Create())
                return sha1.ComputeHash(Encoding.UTF8.GetBytes(password));
        }

        private sealed class Connection
        {
            public TcpClient Client;
            public Stream Stream;
            public ushort? SubscriptionId;
            public int Set;
        }

        public static void Main(string[] args)
        {
            var device = new DradaToDevice(int.Parse(args[0]));
            foreach (var arg in args.Skip(1))
            {
                var pair = arg.Split(new[] { '=', ':' }, 2);
                if (pair[0] == "password")
                    device.Password = pair[1];
                else if (pair[0] == "board")
                    device.Board = Convert.ToUInt16(pair[1], 16);
                else if (arg == "v1")
                    device.Subscribe2 = false;
                else if (arg == "bootloader")
                    device.Bootloader = true;
                else if (pair[0] != "dial")
                    device.Set(short.Parse(pair[0]), Binary.FromHex(pair[1]), arg.Contains(':'));
            }
            device.Start();
            foreach (var arg in args.Where(a => a.StartsWith("dial=", StringComparison.Ordinal)))
                device.Dial(int.Parse(arg.Substring(5)));
            Console.WriteLine("DradaTo device stand-in on 127.0.0.1:" + device.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
