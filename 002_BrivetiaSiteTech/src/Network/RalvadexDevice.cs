/*
 * A device that speaks DradaTo (003): over TCP at ralvadex://host[:port], over WinUSB at
 * ralvadex://@usb/PATH, or over a TCP connection that the device opens to this host at
 * ralvadex-from://host:port (this host listens there). Every step above the stream is the same.
 * Each side first sends its stream header: signature, protocol version, bootloader info (zeroes
 * unless a bootloader speaks), supported features and, over TCP, the password hash, which the
 * device echoes when it accepts it. Then every request carries a transaction id that its responses
 * repeat. The subscription's transaction stays open: the device answers it with its values, marks
 * the end of the first answer with InitialSubscribeComplete, and then sends each change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using Brivetia.SiteTech.Network.Properties;
using DradaTo.Common;
using DradaTo.v1x1.Messages;
using DradaTo.v1x1.Messages.v1x2;
using DradaTo.v1x1.Tcp;
using DradaTo.v1x1.Usb;
using DradaTo.v1x3beta.Tcp;
using DradaTo.Messages.v1x0;
using Wire = DradaTo.Constants;

namespace Brivetia.SiteTech.Network
{
    internal sealed class RalvadexDevice : Device
    {
        /// <summary>
        /// The TCP port of a device, and of the OnCue server's link for devices, where an address
        /// names none.
        /// </summary>
        internal const int DefaultPort = 5151;

        /// <summary>
        /// 1.3, the newest message set of DradaTo: major in the high byte, minor in the low one.
        /// </summary>
        private const uint ProtocolVersion = 0x0103;

        private const string UsbPrefix = "ralvadex://@usb/";
        private const int TcpHeaderSize = 576;
        private const int UsbHeaderSize = 64;
        private const int ChunkSize = 4096;

        /// <summary>
        /// ComponentUpdateStatus for each UpdateComponentFirmwareStatus: sending, rebooting,
        /// waiting for the reboot, success, failure.
        /// </summary>
        private static readonly ComponentUpdateStatus[] ComponentStatuses =
        {
            ComponentUpdateStatus.SendingToComponent, ComponentUpdateStatus.ComponentUpdating,
            ComponentUpdateStatus.ComponentUpdating, ComponentUpdateStatus.Success, ComponentUpdateStatus.Error,
        };

        private readonly byte[] _chunk = new byte[16 * ChunkSize];
        private readonly Dictionary<ushort, Func<byte[], bool>> _pending = new Dictionary<ushort, Func<byte[], bool>>();
        private readonly Queue<Tuple<byte[], Action>> _writes = new Queue<Tuple<byte[], Action>>();

        /// <summary>
        /// Stands for the connection in progress; completions of an earlier one find it changed.
        /// </summary>
        private object _link;
        private Stream _stream;
        private TcpClient _client;
        private TcpListener _listener;
        private byte[] _received = new byte[0];
        private bool _headerReceived;
        private bool _writing;
        private Wire.RalvadexSupportedFeatures _features;
        private ushort _lastTransactionId;
        private ushort _subscriptionId;

        private bool IsUsb
        {
            get { return Address.IsUsbAddress(); }
        }

        /// <summary>
        /// A TCP link carries a password hash; over USB the device is at hand.
        /// </summary>
        public override bool UsesPassword
        {
            get { return !IsUsb; }
        }

        #region Connection

        protected override void ConnectInitiallyAsync()
        {
            _link = new object();
            if (IsUsb)
            {
                Open(new UsbStream(Uri.UnescapeDataString(Address.Substring(UsbPrefix.Length))));
                return;
            }

            if (PasswordHash == null)
                throw new InvalidCredentialException(Resources.InvalidPassword);
            var uri = new Uri(Address);
            var port = uri.Port < 0 ? DefaultPort : uri.Port;
            if (Address.IsRalvadexFromAddress())
            {
                var listener = _listener = new TcpListener(Dns.GetHostAddresses(uri.DnsSafeHost)[0], port);
                listener.Start();
                listener.BeginAcceptTcpClient(Completion(ar =>
                {
                    _client = listener.EndAcceptTcpClient(ar);
                    listener.Stop();
                    Open(_client.GetStream());
                }), null);
            }
            else
            {
                var client = _client = new TcpClient();
                client.BeginConnect(uri.DnsSafeHost, port, Completion(ar =>
                {
                    client.EndConnect(ar);
                    Open(client.GetStream());
                }), null);
            }
        }

        /// <summary>
        /// Sends this host's stream header and starts reading the device's.
        /// </summary>
        private void Open(Stream stream)
        {
            _stream = stream;
            var signature = (ulong)Wire.RalvadexConstants.RalvadexHostSignature;
            var features = Wire.RalvadexSupportedFeatures.Subscribe2;
            Write(IsUsb
                ? new UsbStreamHeader { Signature = signature, ProtocolVersion = ProtocolVersion, SupportedFeatures = features }.ToBytes()
                : new TcpStreamHeader { Signature = signature, ProtocolVersion = ProtocolVersion, SupportedFeatures = features, PasswordHash = PasswordHash }.ToBytes());
            Receive();
        }

        /// <summary>
        /// Wraps a completion of the connection in progress: it runs on the network dispatcher,
        /// is dropped once that connection has ended, and disconnects on an error.
        /// </summary>
        private AsyncCallback Completion(Action<IAsyncResult> action)
        {
            var link = _link;
            return Dispatch(ar =>
            {
                if (link != _link)
                    return;
                try
                {
                    action(ar);
                }
                catch (Exception ex)
                {
                    Disconnect(ex);
                }
            });
        }

        private void Receive()
        {
            var link = _link;
            var stream = _stream;
            stream.BeginRead(_chunk, 0, _chunk.Length, Completion(ar =>
            {
                var count = stream.EndRead(ar);
                if (count == 0)
                    throw new EndOfStreamException();
                var bytes = Binary.GetRange(_chunk, 0, count);
                if (Tracing)
                    TraceDirectedText('<', Binary.ToHex(bytes));
                _received = Binary.Combine(_received, bytes);
                while (link == _link && TakeFrame())
                {
                }
                if (link == _link)
                    Receive();
            }), null);
        }

        /// <summary>
        /// Handles the first whole frame received, if any: the device's stream header, whose first
        /// twelve bytes must carry the device signature, then responses, each led by its total
        /// length.
        /// </summary>
        private bool TakeFrame()
        {
            int size;
            if (!_headerReceived)
            {
                if (_received.Length >= 12)
                {
                    var preamble = new TcpStreamHeaderPreamble();
                    preamble.Read(_received, 0, 12);
                    if (preamble.Signature != (ulong)Wire.RalvadexConstants.RalvadexDeviceSignature)
                        throw new InvalidDataException("The peer is not a Ralvadex device.");
                }
                size = IsUsb ? UsbHeaderSize : TcpHeaderSize;
            }
            else
            {
                size = _received.Length >= 4 ? (int)BitConverter.ToUInt32(_received, 0) : int.MaxValue;
            }
            if (_received.Length < size)
                return false;

            var frame = Binary.GetRange(_received, 0, size);
            _received = Binary.GetRange(_received, size, _received.Length - size);
            if (_headerReceived)
            {
                OnResponse(frame);
            }
            else
            {
                _headerReceived = true;
                OnHeader(frame);
            }
            return true;
        }

        /// <summary>
        /// A refused password ends the connection for good. A bootloader names its board, which
        /// gives the product, and its version; it offers only firmware updates and reset. An
        /// application is subscribed to.
        /// </summary>
        private void OnHeader(byte[] frame)
        {
            BootLoaderInfo bootloader;
            if (IsUsb)
            {
                var header = new UsbStreamHeader();
                header.Read(frame);
                bootloader = header.BootloaderInfo;
                _features = header.SupportedFeatures;
            }
            else
            {
                var header = new TcpStreamHeader();
                header.Read(frame);
                if (!header.PasswordHash.SequenceEqual(PasswordHash))
                {
                    Disconnect(new InvalidCredentialException(Resources.InvalidPassword), true);
                    return;
                }
                bootloader = header.BootloaderInfo;
                _features = header.SupportedFeatures;
            }

            IsBootloader = bootloader.MainboardId != 0;
            if (!IsBootloader)
            {
                ConnectionState = DeviceConnectionState.ReadingInitialData;
                Subscribe();
                return;
            }

            var version = new Version(bootloader.Version.Major, bootloader.Version.Minor, bootloader.Version.BuildNumber);
            MainBoardId = (MainBoardId)(ushort)bootloader.MainboardId;
            SetProduct(MainBoardId.GetProductIdFromMainBoardId(), version);
            if (HasParameter(ParameterId.FirmwareVersion))
                UpdateParameterValue(ParameterId.FirmwareVersion, version);
            SupportedServices = new[] { ServiceId.UpdateFirmwareUsingBootloader, ServiceId.Reset };
            OnInitialReadComplete();
        }

        /// <summary>
        /// A new subscription replaces the last: Subscribe2, with the set the open view needs, where
        /// the device supports it, else Subscribe to everything.
        /// </summary>
        private void Subscribe()
        {
            _pending.Remove(_subscriptionId);
            var options = (int)(Wire.SubscribeOptions.PublishAllParameters | Wire.SubscribeOptions.PublishAllAlerts);
            var interval = (int)ParameterPollInterval.TotalMilliseconds;
            _subscriptionId = (_features & Wire.RalvadexSupportedFeatures.Subscribe2) != 0
                ? Send(ServiceId.Subscribe2, new Subscribe2Request
                {
                    Options = options,
                    MinimumInterval = interval,
                    MovingAveragePeriodCount = DebugSettings.Instance.MovingAveragePeriodCount,
                    DeadbandFactor = DebugSettings.Instance.DeadbandFactor,
                    Parameters = (int)DeviceSubscribedParameterSet,
                }, OnPublished)
                : Send(ServiceId.Subscribe, new SubscribeRequest { Options = options, MinimumInterval = interval }, OnPublished);
        }

        /// <summary>
        /// Values the subscription brings. The first answer names the product (and its firmware
        /// version); special parameters go to the product's data, the rest to the store.
        /// </summary>
        private bool OnPublished(byte[] frame)
        {
            var response = Parse<SubscribeResponse>(frame);
            if (response.ResultId < 0)
                throw new InvalidOperationException(ResultText(response.ResultId));
            var values = response.ResponseBody.ParameterValues.Elements;
            var product = values.FirstOrDefault(v => v.ParameterId == (short)ParameterId.Product);
            if (!(product is null) && ConnectionState == DeviceConnectionState.ReadingInitialData)
            {
                var firmware = values.FirstOrDefault(v => v.ParameterId == (short)ParameterId.FirmwareVersion);
                SetProduct((ProductId)ToInteger(product.Value.Value, true), firmware is null ? null : ToVersion(firmware.Value.Value));
            }

            foreach (var value in values)
            {
                var id = (ParameterId)value.ParameterId;
                var bytes = value.Value.Value;
                if (id == ParameterId.SupportedServices)
                    SupportedServices = ((ushort[])Binary.Readers[typeof(ushort[])](bytes, 0, bytes.Length)).Select(s => (ServiceId)s).ToArray();
                else if (ProductData != null && ProductData.SpecialParameters.Contains(id))
                    ProductData.StoreParameter(id, bytes);
                else
                {
                    var context = GetParameterUpdateContext(id);
                    if (context.Definition != null)
                        UpdateParameterValue(context, Decode(context.Definition, bytes));
                }
            }

            if (response.ResultId == Wire.ServiceResult.InitialSubscribeComplete && ConnectionState == DeviceConnectionState.ReadingInitialData)
                OnInitialReadComplete();
            return false;
        }

        /// <summary>
        /// A change of the subscribed set or of the exclusive device renews the subscription; any
        /// other change of authentication connects again.
        /// </summary>
        protected override void UpdateAuthentication(bool subscriptionContextChanged)
        {
            if (subscriptionContextChanged && _headerReceived && !IsBootloader)
            {
                Subscribe();
                return;
            }
            Disconnect(null);
            ConnectAsync();
        }

        public override void Disconnect(Exception error, bool final = false)
        {
            _link = null;
            if (_stream != null)
                _stream.Dispose();
            if (_client != null)
                _client.Close();
            if (_listener != null)
                _listener.Stop();
            _stream = null;
            _client = null;
            _listener = null;
            _received = new byte[0];
            _headerReceived = false;
            _pending.Clear();
            _writes.Clear();
            _writing = false;
            base.Disconnect(error, final);
        }

        /// <summary>
        /// Tests the link that devices open to the OnCue server, as a device would: connects to
        /// the server host of DebugSettings on DefaultPort (a port in that setting is the one of
        /// HostedDevice's service), sends a device's TCP stream header and expects the 576-byte
        /// header of a host (RalvadexHostSignature) back. Throws on failure.
        /// </summary>
        internal static void TestServerConnection()
        {
            var host = new Uri("tcp://" + DebugSettings.Instance.OnCueServerHostName).DnsSafeHost;
            using (var client = new TcpClient { ReceiveTimeout = 10000, SendTimeout = 10000 })
            {
                client.Connect(host, DefaultPort);
                var stream = client.GetStream();
                var header = new TcpStreamHeader { Signature = (ulong)Wire.RalvadexConstants.RalvadexDeviceSignature, ProtocolVersion = ProtocolVersion }.ToBytes();
                stream.Write(header, 0, header.Length);
                var answer = new byte[TcpHeaderSize];
                for (int read = 0, count; read < answer.Length; read += count)
                {
                    if ((count = stream.Read(answer, read, answer.Length - read)) == 0)
                        throw new EndOfStreamException();
                }
                var preamble = new TcpStreamHeaderPreamble();
                preamble.Read(answer, 0, 12);
                if (preamble.Signature != (ulong)Wire.RalvadexConstants.RalvadexHostSignature)
                    throw new InvalidDataException("The server did not answer as a Ralvadex host.");
            }
        }

        #endregion

        #region Requests

        /// <summary>
        /// Sends a request under a new transaction id; its responses go to onResponse until it
        /// returns true. Large requests go out in chunks, after each of which progress gets the
        /// percentage sent.
        /// </summary>
        private ushort Send<T>(ServiceId service, T body, Func<byte[], bool> onResponse, Action<double> progress = null) where T : Message
        {
            var id = ++_lastTransactionId;
            _pending[id] = onResponse;
            Write(new ServiceRequest<T> { TransactionId = id, ServiceId = (Wire.ServiceId)service, RequestBody = body }.ToBytes(), progress);
            return id;
        }

        private void OnResponse(byte[] frame)
        {
            var header = new ServiceResponseHeader();
            header.Read(frame);
            Func<byte[], bool> onResponse;
            if (_pending.TryGetValue(header.TransactionId, out onResponse) && onResponse(frame))
                _pending.Remove(header.TransactionId);
        }

        private void Write(byte[] bytes, Action<double> progress = null)
        {
            if (Tracing)
                TraceDirectedText('>', Binary.ToHex(bytes));
            for (var offset = 0; offset < bytes.Length; offset += ChunkSize)
            {
                var chunk = Binary.GetRange(bytes, offset, Math.Min(ChunkSize, bytes.Length - offset));
                var sent = offset + chunk.Length;
                _writes.Enqueue(Tuple.Create(chunk, progress == null ? null : (Action)(() => progress(100.0 * sent / bytes.Length))));
            }
            WriteNext();
        }

        /// <summary>
        /// One write at a time, from offset 0 as UsbStream needs, so requests never interleave.
        /// </summary>
        private void WriteNext()
        {
            if (_writing || _writes.Count == 0)
                return;
            _writing = true;
            var stream = _stream;
            var item = _writes.Peek();
            stream.BeginWrite(item.Item1, 0, item.Item1.Length, Completion(ar =>
            {
                stream.EndWrite(ar);
                _writes.Dequeue();
                _writing = false;
                if (item.Item2 != null)
                    item.Item2();
                WriteNext();
            }), null);
        }

        private static ServiceResponse<T> Parse<T>(byte[] frame) where T : Message
        {
            var response = new ServiceResponse<T>();
            response.Read(frame);
            return response;
        }

        /// <summary>
        /// The result of a response whose body is not read; it follows the body.
        /// </summary>
        private static Wire.ServiceResult ResultOf(byte[] frame)
        {
            return (Wire.ServiceResult)BitConverter.ToInt16(frame, frame.Length - 2);
        }

        private static string ResultText(Wire.ServiceResult result)
        {
            return NetworkEngine.GetResourceString((ServiceResult)(short)result);
        }

        /// <summary>
        /// Sends the request of the operation just initialized; without a connection, or when the
        /// request can't be built, the operation ends with the error.
        /// </summary>
        private ICancelableAsyncResult Start(Action<DeviceOperation> send)
        {
            var operation = Operation;
            try
            {
                if (!_headerReceived)
                    throw new InvalidOperationException(NetworkEngine.GetResourceString(ServiceResult.InvalidInCurrentState));
                send(operation);
            }
            catch (Exception ex)
            {
                operation.Error = ex;
                return CloseOperation();
            }
            return operation;
        }

        /// <summary>
        /// Ends the operation with the device's result, unless it has already ended.
        /// </summary>
        private bool Finish(DeviceOperation operation, Wire.ServiceResult result)
        {
            if (Operation == operation)
            {
                if (result != Wire.ServiceResult.OK)
                    operation.Error = new InvalidOperationException(ResultText(result));
                CloseOperation();
            }
            return true;
        }

        /// <summary>
        /// Writes through SetParametersWithPassword for the products that take it, SetParameters2
        /// for devices of protocol 1.2 (Subscribe2), else SetParameters; the device answers with a
        /// result per change.
        /// </summary>
        public override ICancelableAsyncResult SetParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            return SetParameters(changes, callback, state, null);
        }

        public override ICancelableAsyncResult SetParameters2Async(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            return SetParameters(changes, callback, state, ServiceId.SetParameters2);
        }

        public override ICancelableAsyncResult SetParametersWithPasswordAsync(List<ParameterChange> value, CancelableAsyncCallback callback, List<ParameterChange> parameterChanges)
        {
            return SetParameters(value, callback, parameterChanges, ServiceId.SetParametersWithPassword);
        }

        private ICancelableAsyncResult SetParameters(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state, ServiceId? service)
        {
            var all = changes.ToList();
            if (!InitializeSetParametersOperation(all, callback, state))
                return CloseOperation();
            var sent = all.Where(c => c.Error == null).ToList();
            return Start(operation =>
            {
                service = service ?? (DeviceSpecifics.SupportsSetParametersWithPassword(this) ? ServiceId.SetParametersWithPassword
                    : (_features & Wire.RalvadexSupportedFeatures.Subscribe2) != 0 ? ServiceId.SetParameters2 : ServiceId.SetParameters);
                Func<byte[], bool> onResponse = frame =>
                {
                    short[] results;
                    Wire.ServiceResult result;
                    if (service == ServiceId.SetParameters)
                    {
                        var response = Parse<SetParametersResponse>(frame);
                        results = response.ResponseBody.ResultIds;
                        result = response.ResultId;
                    }
                    else
                    {
                        var response = Parse<SetParameters2Response>(frame);
                        results = response.ResponseBody.ServiceResults;
                        result = response.ResultId;
                    }
                    for (var i = 0; i < sent.Count && i < results.Length; i++)
                    {
                        if (results[i] != 0)
                            sent[i].Error = ResultText((Wire.ServiceResult)results[i]);
                    }
                    if (sent.Any(c => c.Error == null && DeviceSpecifics.AffectsOtherParameters(c.Definition)))
                        Subscribe();
                    return Finish(operation, result);
                };

                var changes2 = sent.Select(c => new ParameterChange2
                {
                    ObjectId = (ushort)c.Definition.ObjectId,
                    ParameterId = (ushort)c.Definition.Id,
                    Value = new ParameterValue<byte[]> { Value = Encode(c.Definition, c.Value) },
                }).ToArray();
                if (service == ServiceId.SetParameters)
                    Send(service.Value, new SetParametersRequest { Changes = changes2.Select(c => new DradaTo.v1x1.Messages.ParameterChange { ParameterId = c.ParameterId, ParameterValue = c.Value }).ToArray() }, onResponse);
                else if (service == ServiceId.SetParameters2)
                    Send(service.Value, new SetParameters2 { ParameterChanges = changes2 }, onResponse);
                else
                    Send(service.Value, new SetParametersWithPassword { Password = (ProductData as IHasPassword)?.Password ?? string.Empty, ParameterChanges = changes2 }, onResponse);
            });
        }

        public override ICancelableAsyncResult DoActionAsync(DeviceAction action, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            return Start(operation => Send(ServiceId.DoAction,
                new DoActionRequest { ActionId = (Wire.DeviceAction)DeviceSpecifics.ConvertDeviceAction(ActualProductId, action) },
                frame => Finish(operation, Parse<DoActionResponse>(frame).ResultId)));
        }

        /// <summary>
        /// The device restarts in the startup mode that the option names (Normal or Programming,
        /// whose values StartupMode shares) and drops the link; this host connects again.
        /// </summary>
        public override ICancelableAsyncResult ResetAsync(ResetOption resetOption, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            return Start(operation => Send(ServiceId.Reset, new ResetRequest { StartupMode = (short)resetOption }, frame =>
            {
                var result = ResultOf(frame);
                Finish(operation, result);
                if (result == Wire.ServiceResult.OK)
                {
                    Disconnect(null);
                    ConnectAsync();
                }
                return true;
            }));
        }

        /// <summary>
        /// Sends the image (led by the BootLoaderInfo of the board it is for) to the application or,
        /// when a bootloader speaks, to the bootloader; the progress is the share sent.
        /// </summary>
        public override ICancelableAsyncResult UpdateFirmwareAsync(Stream firmware, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            return Start(operation =>
            {
                var image = new MemoryStream();
                firmware.CopyTo(image);
                var info = new BootLoaderInfo();
                info.Read(image.ToArray(), 0, 8);
                Send(IsBootloader ? ServiceId.UpdateFirmwareUsingBootloader : ServiceId.UpdateFirmware,
                    new UpgradeFirmwareRequest { ProcessorId = (ushort)info.MainboardId, Length = (uint)image.Length, FirmwareBytes = image.ToArray() },
                    frame => Finish(operation, ResultOf(frame)),
                    percent => operation.Progress = percent);
            });
        }

        /// <summary>
        /// The device answers with the component's status and percentage until the update ends:
        /// when statusHandler says so, or without one at success or failure.
        /// </summary>
        public override ICancelableAsyncResult UpdateComponentFirmware(ushort componentId, byte[] firmwareBytes, CancelableAsyncCallback callback, Func<ComponentUpdateStatus, bool> statusHandler = null, Action<double> percentCompleteHandler = null, object state = null)
        {
            InitializeOperation(callback, state);
            return Start(operation => Send(ServiceId.UpdateComponentFirmware, new UpdateComponentFirmware { ComponentId = componentId, FirmwareBytes = firmwareBytes }, frame =>
            {
                var response = Parse<UpdateComponentFirmwareResponse>(frame);
                if (response.ResultId != Wire.ServiceResult.OK)
                    return Finish(operation, response.ResultId);
                var status = ComponentStatuses[(int)response.ResponseBody.FirmwareUpdateStatus];
                operation.Progress = response.ResponseBody.PercentComplete;
                if (percentCompleteHandler != null)
                    percentCompleteHandler(response.ResponseBody.PercentComplete);
                var ended = statusHandler != null ? statusHandler(status) : status == ComponentUpdateStatus.Success || status == ComponentUpdateStatus.Error;
                return ended && Finish(operation, status == ComponentUpdateStatus.Error ? Wire.ServiceResult.FirmwareWriteFailure : Wire.ServiceResult.OK);
            }));
        }

        #endregion

        #region Values

        /// <summary>
        /// How values travel: integers little-endian in the width of the definition's type, scaled
        /// by its divider unless it is an enumeration; IEEE floats; ASCII text; DateTime ticks;
        /// versions packed as DradaTo's four-byte Version reader reads them (major in bits 12-15,
        /// minor 8-11, build 0-7); IPv4 addresses in four bytes. An empty value is none.
        /// </summary>
        private static object Decode(ParameterDefinition definition, byte[] bytes)
        {
            if (bytes.Length == 0)
                return null;
            switch (definition.TypeCode)
            {
                case TypeCode.Boolean:
                    return bytes[0] != 0;
                case TypeCode.Single:
                    return (double)BitConverter.ToSingle(bytes, 0);
                case TypeCode.Double:
                    return BitConverter.ToDouble(bytes, 0);
                case TypeCode.String:
                case ExtendedTypeCode.DateTimeString:
                case ExtendedTypeCode.DateString:
                case ExtendedTypeCode.TimeString:
                    return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
                case TypeCode.DateTime:
                    return Binary.Readers[typeof(DateTime)](bytes, 0, bytes.Length);
                case ExtendedTypeCode.Version:
                case ExtendedTypeCode.Version16:
                    return ToVersion(bytes);
                case ExtendedTypeCode.IPv4Address:
                    return new IPAddress(bytes);
                case ExtendedTypeCode.Int16Array:
                    return Binary.Readers[typeof(short[])](bytes, 0, bytes.Length);
            }
            var signed = definition.TypeCode == TypeCode.SByte || definition.TypeCode == TypeCode.Int16
                || definition.TypeCode == TypeCode.Int32 || definition.TypeCode == TypeCode.Int64;
            var raw = ToInteger(bytes, signed);
            return definition.ParameterEnum != null ? (object)raw : raw / definition.Divider;
        }

        private static byte[] Encode(ParameterDefinition definition, object value)
        {
            var typeCode = definition.TypeCode;
            switch (typeCode)
            {
                case TypeCode.Boolean:
                    return new[] { (byte)(Convert.ToBoolean(value) ? 1 : 0) };
                case TypeCode.Single:
                    return BitConverter.GetBytes(Convert.ToSingle(value));
                case TypeCode.Double:
                    return BitConverter.GetBytes(Convert.ToDouble(value));
                case TypeCode.String:
                case ExtendedTypeCode.DateTimeString:
                case ExtendedTypeCode.DateString:
                case ExtendedTypeCode.TimeString:
                    return Encoding.ASCII.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                case TypeCode.DateTime:
                    return BitConverter.GetBytes(((DateTime)value).Ticks);
                case ExtendedTypeCode.Version:
                case ExtendedTypeCode.Version16:
                    var version = (Version)value;
                    var packed = BitConverter.GetBytes((version.Major << 12) | (version.Minor << 8) | Math.Max(0, version.Build));
                    return Binary.GetRange(packed, 0, typeCode == ExtendedTypeCode.Version16 ? 2 : 4);
                case ExtendedTypeCode.IPv4Address:
                    return ((IPAddress)value).GetAddressBytes();
                case ExtendedTypeCode.Int16Array:
                    return Binary.Emitters[typeof(short[])](value);
            }
            var raw = definition.ParameterEnum != null ? Convert.ToInt64(value) : (long)Math.Round(Convert.ToDouble(value) * definition.Divider);
            var width = typeCode <= TypeCode.Byte ? 1 : typeCode <= TypeCode.UInt16 ? 2 : typeCode <= TypeCode.UInt32 ? 4 : 8;
            return Binary.GetRange(BitConverter.GetBytes(raw), 0, width);
        }

        /// <summary>
        /// A little-endian integer of one to eight bytes.
        /// </summary>
        private static long ToInteger(byte[] bytes, bool signed)
        {
            var count = Math.Min(8, bytes.Length);
            var padded = new byte[8];
            Buffer.BlockCopy(bytes, 0, padded, 0, count);
            var value = BitConverter.ToInt64(padded, 0);
            return signed && count < 8 && (value & (1L << (8 * count - 1))) != 0 ? value - (1L << (8 * count)) : value;
        }

        private static Version ToVersion(byte[] bytes)
        {
            var packed = new byte[4];
            Buffer.BlockCopy(bytes, 0, packed, 0, Math.Min(4, bytes.Length));
            return Binary.GetVersion(packed, 0, 4);
        }

        #endregion
    }
}
