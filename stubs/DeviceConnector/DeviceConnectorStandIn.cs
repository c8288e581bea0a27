// Stand-in for the device-connector server (OnCue Server), which HostedDevice reaches at
// net.tcp://{DebugSettings.OnCueServerHostName}/OnCue. That server commands real generators and is
// not rebuilt: this plain stand-in serves IDeviceConnector (002 Network/IDeviceConnector.cs) over
// the binding HostedDevice makes when DebugSettings.OnCueServerCertificateRequired is false
// (NetTcpBinding, SecurityMode.None), on 127.0.0.1 only, for simulated devices held by serial number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.Network.Exceptions;

namespace DeviceConnector
{
    /// <summary>
    /// A generator controller as the server knows it.
    /// </summary>
    public sealed class SimulatedDevice
    {
        /// <param name="activationCode">The code that activates the device; null for one already active.</param>
        public SimulatedDevice(string serialNumber, byte[] passwordHash, ProductId product, string activationCode = null)
        {
            SerialNumber = serialNumber;
            PasswordHash = passwordHash;
            Product = product;
            ActivationCode = activationCode;
            Activated = activationCode == null;
        }

        public string SerialNumber { get; }
        public ProductId Product { get; }
        public byte[] PasswordHash { get; set; }
        public string ActivationCode { get; }
        public bool Activated { get; set; }
        public EmailSettings EmailSettings { get; set; }

        /// <summary>
        /// The device's other parameters; a write keeps the type of the value held.
        /// </summary>
        public Dictionary<ParameterId, object> Values { get; } = new Dictionary<ParameterId, object>();

        /// <summary>
        /// The actions the device has run, oldest first.
        /// </summary>
        public List<DeviceAction> Actions { get; } = new List<DeviceAction>();

        /// <summary>
        /// All values, the serial number and the product first (HostedDevice takes the product from
        /// the second value of the first report).
        /// </summary>
        internal ParameterValueWcf[] Report()
        {
            return new[] { new ParameterValueWcf((int)ParameterId.GensetSerialNumber, SerialNumber), new ParameterValueWcf((int)ParameterId.Product, (int)Product) }
                .Concat(Values.Select(v => new ParameterValueWcf((int)v.Key, v.Value))).ToArray();
        }
    }

    public sealed class DeviceConnectorStandIn
    {
        ServiceHost _host;

        public Dictionary<string, SimulatedDevice> Devices { get; } = new Dictionary<string, SimulatedDevice>();

        public void Add(SimulatedDevice device)
        {
            Devices.Add(device.SerialNumber, device);
        }

        /// <summary>
        /// Listens on 127.0.0.1 at the port, or at a free one for 0; returns the port.
        /// </summary>
        public int Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _host = new Host(this);
            _host.AddServiceEndpoint(typeof(IDeviceConnector), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 500000 },
                "net.tcp://127.0.0.1:" + port + "/OnCue");
            _host.Open();
            return port;
        }

        /// <summary>
        /// Stops listening and serving; clients are not told. (Close, as Mono's ServiceHost.Abort
        /// ends the process from its listener thread.)
        /// </summary>
        public void Stop()
        {
            _host.Close();
        }

        /// <summary>
        /// DeviceConnector.exe PORT SERIAL:PASSWORD:PRODUCT[:ACTIVATIONCODE]... (PRODUCT a ProductId name
        /// of the catalogue); Enter ends it.
        /// </summary>
        public static void Main(string[] args)
        {
            var standIn = new DeviceConnectorStandIn();
            foreach (var parts in args.Skip(1).Select(a => a.Split(':')))
            {
                var device = new SimulatedDevice(parts[0], Device.CreatePasswordHash(parts[1]),
                    (ProductId)Enum.Parse(typeof(ProductId), parts[2]), parts.Length > 3 ? parts[3] : null);
                // The product's plain parameters start at zero (text empty).
                foreach (var definition in Product.SupportedProducts[device.Product].ParameterDefinitions.Values
                    .Where(d => d.TypeCode >= TypeCode.Boolean && d.TypeCode <= TypeCode.Decimal || d.TypeCode == TypeCode.String))
                    device.Values[definition.Id] = definition.TypeCode == TypeCode.String ? (object)string.Empty : Convert.ChangeType(0, definition.TypeCode);
                device.Values.Remove(ParameterId.GensetSerialNumber);
                device.Values.Remove(ParameterId.Product);
                standIn.Add(device);
            }
            var port = standIn.Start(int.Parse(args[0]));
            Console.WriteLine("Device connector stand-in on net.tcp://127.0.0.1:{0}/OnCue; set DebugSettings OnCueServerHostName to 127.0.0.1:{0}"
                + " and OnCueServerCertificateRequired to false. Enter ends it.", port);
            Console.ReadLine();
            standIn.Stop();
        }

        sealed class Host : ServiceHost
        {
            public Host(DeviceConnectorStandIn owner) : base(typeof(Session))
            {
                Owner = owner;
            }

            public DeviceConnectorStandIn Owner { get; }
        }

        /// <summary>
        /// One client's session: the device it connected to and its callback.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single)]
        sealed class Session : IDeviceConnector
        {
            SimulatedDevice _device;

            static IDeviceConnectorCallback Callback
            {
                get { return OperationContext.Current.GetCallbackChannel<IDeviceConnectorCallback>(); }
            }

            static string Text(ServiceResult result)
            {
                return NetworkEngine.GetResourceString(result);
            }

            /// <summary>
            /// Checks the password, then the activation; serial number "*" means the first device
            /// with this password.
            /// </summary>
            public void ConnectAsync(string serialNumber, byte[] password, string activationCode)
            {
                var devices = ((Host)OperationContext.Current.Host).Owner.Devices;
                var device = devices.Values.FirstOrDefault(d => (serialNumber == "*" || d.SerialNumber == serialNumber)
                    && password != null && d.PasswordHash.SequenceEqual(password));
                if (device == null)
                {
                    Callback.OnFatalError(true, "Invalid serial number or password.", null);
                    return;
                }
                if (!device.Activated)
                {
                    var reason = string.IsNullOrEmpty(activationCode) ? ActivationFailureReason.NoCodeSpecified
                        : activationCode != device.ActivationCode ? ActivationFailureReason.CodeNotValid : ActivationFailureReason.None;
                    if (reason != ActivationFailureReason.None)
                    {
                        var error = new DeviceNotActivatedException(device.SerialNumber, reason);
                        Callback.OnFatalError(false, error.Message, new ExceptionWrapper(error));
                        return;
                    }
                    device.Activated = true;
                }

                _device = device;
                Callback.OnConnectionStateChanged(DeviceConnectionState.ReadingInitialData);
                Callback.OnParametersChanged(device.Report());
                if (device.EmailSettings != null)
                    Callback.OnEmailSettingsChanged(device.EmailSettings);
                Callback.OnConnectionStateChanged(DeviceConnectionState.ConnectedNormally);
            }

            /// <summary>
            /// Writes each value the device holds, converted to the type held; reports the new
            /// values, then an error (or null) per change.
            /// </summary>
            public void SetParameterValuesAsync(ParameterChangeWcf[] changes)
            {
                var errors = new string[changes.Length];
                var written = new List<ParameterValueWcf>();
                for (var i = 0; i < changes.Length; i++)
                {
                    var id = (ParameterId)changes[i].ParameterId;
                    object held;
                    if (!_device.Values.TryGetValue(id, out held))
                    {
                        errors[i] = Text(ServiceResult.ParameterUnknown);
                        continue;
                    }
                    try
                    {
                        _device.Values[id] = Convert.ChangeType(changes[i].Value, held.GetType(), CultureInfo.InvariantCulture);
                        written.Add(new ParameterValueWcf((int)id, _device.Values[id]));
                    }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                    {
                        errors[i] = Text(ServiceResult.ParameterValueInvalid);
                    }
                }
                if (written.Count > 0)
                    Callback.OnParametersChanged(written.ToArray());
                Callback.OnSetParameterValuesComplete(errors);
            }

            /// <summary>
            /// Runs the action and reports what it does as a device event: a start starts the
            /// engine, a stop or an exercise's end stops it.
            /// </summary>
            public void DoActionAsync(DeviceAction action)
            {
                _device.Actions.Add(action);
                var started = action == DeviceAction.Start || action == DeviceAction.StartLoadedExercise
                    || action == DeviceAction.StartUnloadedFullSpeedExercise || action == DeviceAction.StartVariableSpeedExercise;
                if (started || action == DeviceAction.Stop || action == DeviceAction.EndExercise)
                {
                    var deviceEvent = new DeviceEvent(started ? DeviceEventId.EngineStarted : DeviceEventId.EngineStopped,
                        DeviceEventLevel.Status, Fmi.NotApplicable, ParameterId.None) { DateTime = DateTime.Now };
                    Callback.OnDeviceEvents(new[] { new DeviceEventWcf(deviceEvent) }, null);
                }
                Callback.OnOperationComplete(null);
            }

            public void SetPasswordAsync(byte[] passwordHash)
            {
                _device.PasswordHash = passwordHash;
                Callback.OnOperationComplete(null);
            }

            public void SetEmailSettingsAsync(EmailSettings settings)
            {
                _device.EmailSettings = settings;
                Callback.OnEmailSettingsChanged(settings);
                Callback.OnOperationComplete(null);
            }

            public Version GetServerVersion()
            {
                return typeof(Session).Assembly.GetName().Version;
            }

            /// <summary>
            /// The client's address; Mono's WCF gives no RemoteEndpointMessageProperty, only the
            /// channel's remote address.
            /// </summary>
            public string GetClientIPAddress()
            {
                object endpoint;
                return OperationContext.Current.IncomingMessageProperties.TryGetValue(RemoteEndpointMessageProperty.Name, out endpoint)
                    ? ((RemoteEndpointMessageProperty)endpoint).Address
                    : OperationContext.Current.Channel.RemoteAddress.Uri.Host;
            }
        }
    }
}
