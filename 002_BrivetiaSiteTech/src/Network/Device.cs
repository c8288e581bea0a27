/*
 * The base of every device the program talks to: the static registry of known devices and their
 * events, the connection lifecycle, the parameter store, the asynchronous operations and the
 * product a device reports. Subclasses supply the transport (ConnectInitiallyAsync) and the
 * services the device offers; a service a device can't do ends in the operation's error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Threading;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Products.ProductSpecificData;
using Brivetia.SiteTech.Network.Properties;
using Brivetia.SiteTech.UI.DeviceSpecific;
using Brivetia.SiteTech.Utilities;
using DradaTo.v1x1.Messages;

namespace Brivetia.SiteTech.Network
{
    public abstract class Device : INotifyPropertyChanged
    {
        #region Constants

        public const string MockPrefix = "urn:mock:";
        public const string HostedPrefix = "urn:hosted:";
        public const string DemoSerialNumberPrefix = "DEMO";
        public const string ActiveAlertsPropertyName = "ActiveAlerts";
        public const string EmailSettingsPropertyName = "EmailSettings";

        /// <summary>
        /// The wait before a device whose connection failed is connected again.
        /// </summary>
        private static readonly TimeSpan ReconnectDelay = TimeSpan.FromSeconds(5);

        #endregion

        #region Registry

        public static readonly ObservableCollection<Device> KnownDevices = new ObservableCollection<Device>();
        public static readonly ObservableCollection<DeviceEvent> KnownEvents = new ObservableCollection<DeviceEvent>();
        public static readonly ObservableCollection<ConfigIoRec> CfgIoRecords = new ObservableCollection<ConfigIoRec>();
        public static readonly TimeSpan DefaultUpdateInterval = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Raised when a device leaves KnownDevices; the device is disconnected for good.
        /// </summary>
        public static event Action<Device> DeviceRemoved;

        public static event EventHandler ExclusiveDeviceChanged;

        public static TimeSpan ParameterPollInterval { get; set; } = DefaultUpdateInterval;
        public static bool IsHighScalabilityEnabled { get; set; }
        public static int KnownActiveAlertCount { get; set; }
        public static int Mpacloggedalert { get; set; }
        public static int Mpacactivealert { get; set; }

        private static Device _exclusiveDevice;
        private static SubscribedParameterSet _subscribedParameterSet = SubscribedParameterSet.All;

        static Device()
        {
            KnownDevices.CollectionChanged += OnKnownDevicesChanged;
        }

        /// <summary>
        /// The one device whose values the open view needs most; the others keep the default set.
        /// Raises ExclusiveDeviceChanged with the device that gained or lost the role as sender.
        /// </summary>
        public static Device ExclusiveDevice
        {
            get { return _exclusiveDevice; }
            set
            {
                if (_exclusiveDevice == value)
                    return;
                var previous = _exclusiveDevice;
                _exclusiveDevice = value;
                EventHandler handler = ExclusiveDeviceChanged;
                if (handler != null)
                    handler(value ?? previous, EventArgs.Empty);
                OnSubscriptionContextChanged();
            }
        }

        /// <summary>
        /// The parameters the open view shows; devices renew their subscription when it changes.
        /// </summary>
        public static SubscribedParameterSet SubscribedParameterSet
        {
            get { return _subscribedParameterSet; }
            set
            {
                if (_subscribedParameterSet == value)
                    return;
                _subscribedParameterSet = value;
                OnSubscriptionContextChanged();
            }
        }

        /// <summary>
        /// Creates the device that serves the address, adds it to KnownDevices and returns it; the
        /// caller then connects it. A demo device gets the product it simulates.
        /// </summary>
        public static Device AddDevice(string address, ProductId productId)
        {
            if (!DebugSettings.Instance.AllowDuplicateDevices && !address.EndsWith("*", StringComparison.Ordinal)
                && KnownDevices.Any(d => d.Address == address))
            {
                throw new InvalidOperationException(string.Format(Resources.DeviceAlreadyAdded, address));
            }

            Device device;
            if (address.IsMockAddress())
            {
                device = new MockDevice();
                device.SetProduct(productId);
            }
            else if (address.IsRalvadexAddress() || address.IsRalvadexFromAddress())
            {
                device = new RalvadexDevice();
            }
            else if (address.IsHostedAddress())
            {
                device = new HostedDevice();
            }
            else if (address.IsModbusAddress())
            {
                device = new ModbusDevice();
            }
            else
            {
                throw new ArgumentException(string.Format(Resources.DeviceAddressNotSupported, address), "address");
            }

            device.Address = address;
            KnownDevices.Add(device);
            return device;
        }

        public static byte[] CreatePasswordHash(string password)
        {
            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                return sha1.ComputeHash(new UTF8Encoding().GetBytes(password));
            }
        }

        /// <summary>
        /// Sends each device its own changes and completes once all of them have answered, with
        /// the first error any of them reported; a device's error goes to each of its changes that
        /// has none of its own, so that they stay pending.
        /// </summary>
        public static ICancelableAsyncResult SetDevicesParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            var groups = changes.GroupBy(c => c.Device).ToList();
            var result = new DeviceOperation(callback, state);
            var pending = groups.Count;
            if (pending == 0)
                result.Complete();
            foreach (var group in groups)
            {
                var deviceChanges = group.ToList();
                group.Key.SetParametersAsync(deviceChanges, ar =>
                {
                    result.Error = result.Error ?? ar.Error;
                    if (ar.Error != null)
                        foreach (var change in deviceChanges)
                            change.Error = change.Error ?? ar.Error.Message;
                    if (--pending == 0)
                        result.Complete();
                }, null);
            }
            return result;
        }

        /// <summary>
        /// Wraps an I/O completion so that it runs on the network dispatcher.
        /// </summary>
        protected static AsyncCallback Dispatch(AsyncCallback callback)
        {
            return ar => Invoke(() => callback(ar));
        }

        protected static TimerCallback Dispatch(TimerCallback callback)
        {
            return state => Invoke(() => callback(state));
        }

        /// <summary>
        /// Runs the action on the network dispatcher: at once when called there (or before
        /// NetworkEngine.Initialize), else queued.
        /// </summary>
        internal static void Invoke(Action action)
        {
            var dispatcher = NetworkEngine.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }

        private static void OnKnownDevicesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems == null)
                return;
            foreach (Device device in e.OldItems)
            {
                device.Disconnect(null, true);
                var handler = DeviceRemoved;
                if (handler != null)
                    handler(device);
            }
        }

        private static void OnSubscriptionContextChanged()
        {
            foreach (var device in KnownDevices.ToArray())
            {
                if (device.ConnectionState == DeviceConnectionState.ConnectedNormally
                    && device._subscribedSet != device.DeviceSubscribedParameterSet)
                {
                    device._subscribedSet = device.DeviceSubscribedParameterSet;
                    device.UpdateAuthentication(true);
                }
            }
        }

        #endregion

        #region Data

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<ParameterId, Action> _callbacks = new Dictionary<ParameterId, Action>();
        private DeviceConnectionState _connectionState;
        private Product _product;
        private string _name;
        private SubscribedParameterSet _subscribedSet;
        private DispatcherTimer _reconnectTimer;

        #endregion

        #region Identity

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the events a device has just reported and its active alerts.
        /// </summary>
        public event DeviceEventsChangedHandler DeviceEventsChanged;

        public string Address { get; protected set; }

        public string Name
        {
            get { return _name ?? Address; }
        }

        public DeviceConnectionState ConnectionState
        {
            get { return _connectionState; }
            protected set
            {
                if (_connectionState == value)
                    return;
                _connectionState = value;
                OnPropertyChanged("ConnectionState");
            }
        }

        /// <summary>
        /// The product whose definitions the device's parameters follow, or null until known.
        /// </summary>
        public Product Product
        {
            get { return _product; }
            private set
            {
                _product = value;
                OnPropertyChanged("Product");
            }
        }

        /// <summary>
        /// The product the device reports, valid even when Product is an equivalent or null.
        /// </summary>
        public ProductId ActualProductId { get; protected set; }

        public IProductSpecificData ProductData { get; private set; }

        public SortedList<ParameterId, ParameterDefinition> SupportedParameters
        {
            get { return Product != null ? Product.ParameterDefinitions : new SortedList<ParameterId, ParameterDefinition>(); }
        }

        public ServiceId[] SupportedServices { get; protected set; } = new ServiceId[0];

        public bool IsBootloader { get; protected set; }

        /// <summary>
        /// The main board this device's bootloader last reported, or None.
        /// </summary>
        public MainBoardId MainBoardId { get; protected set; }

        /// <summary>
        /// The hash of the password the device is connected with, or null for none.
        /// </summary>
        public byte[] PasswordHash { get; protected set; }

        /// <summary>
        /// True when the device takes a password; false when it is authenticated by certificate.
        /// </summary>
        public virtual bool UsesPassword
        {
            get { return false; }
        }

        public virtual string ActivationCode { get; set; }

        public virtual EmailSettings EmailSettings
        {
            get { return null; }
        }

        public virtual bool IsFirmwareUpdateSupported
        {
            get
            {
                return Product != null
                    && DeviceSpecifics.IsFirmwareUpdateSupported(ActualProductId, GetParameterValue(0, ParameterId.FirmwareVersion) as Version);
            }
        }

        /// <summary>
        /// The set this device subscribes to: the open view's set when no other device holds the
        /// exclusive role, else the full set.
        /// </summary>
        protected SubscribedParameterSet DeviceSubscribedParameterSet
        {
            get { return ExclusiveDevice == null || ExclusiveDevice == this ? SubscribedParameterSet : SubscribedParameterSet.All; }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The name is the description the owner gave in the email settings, else the genset serial
        /// number, else the address.
        /// </summary>
        protected void UpdateName()
        {
            var description = EmailSettings != null ? EmailSettings.Description : null;
            var name = !string.IsNullOrEmpty(description) ? description : GetParameterValue(0, ParameterId.GensetSerialNumber) as string;
            _name = string.IsNullOrEmpty(name) ? null : name;
            OnPropertyChanged("Name");
        }

        /// <summary>
        /// Replaces the '*' of a placeholder demo address with the least number no other device uses.
        /// </summary>
        protected void AssignUniqueAddress()
        {
            if (!Address.EndsWith("*", StringComparison.Ordinal))
                return;
            var prefix = Address.Substring(0, Address.Length - 1);
            var number = 1;
            while (KnownDevices.Any(d => d != this && d.Address == prefix + number))
                number++;
            Address = prefix + number;
        }

        protected void SetProduct(ProductId productId)
        {
            SetProduct(productId, null);
        }

        /// <summary>
        /// Sets the product the device reports; its definitions come from the product it is
        /// equivalent to, if any, and its name from its own entry among the equivalents. A product
        /// outside the catalogue is refused unless DebugSettings allows unsupported devices, which
        /// then run without definitions.
        /// </summary>
        protected void SetProduct(ProductId productId, Version firmwareVersion)
        {
            ActualProductId = productId;
            var equivalent = productId.GetEquivalent();
            var definitionsId = equivalent != ProductId.Invalid ? equivalent : productId;
            if (!Product.SupportedProducts.ContainsKey(definitionsId))
            {
                if (!DebugSettings.Instance.AllowUnsupportedDevices)
                    throw new NotSupportedException(Resources.UnsupportedProduct);
                Product = null;
                return;
            }

            Product = new Product(definitionsId, firmwareVersion);
            if (equivalent != ProductId.Invalid)
                Product.Name = productId.GetNameOfProductWithEquivalent();
            ProductData = MpacProducts.Contains(definitionsId) ? new MpacSpecificData(Product) { MpacDevice = this } : (IProductSpecificData)new LegacyProductData(productId);
            if (Product.ParameterDefinitions.ContainsKey(ParameterId.Product))
                UpdateParameterValue(ParameterId.Product, productId);
        }

        private static readonly ProductId[] MpacProducts =
        {
            ProductId.Mpac1000, ProductId.Mpac1200, ProductId.Mpac1500, ProductId.Mpac500, ProductId.Mpac550, ProductId.Mpac750,
            ProductId.MpacDm750, ProductId.MpacDm1200, ProductId.MpacDm1500, ProductId.MpacDm1200V2, ProductId.MpacDm1500V2,
        };

        #endregion

        #region Connection

        /// <summary>
        /// Starts connecting with the password hash the device already holds.
        /// </summary>
        public void ConnectAsync()
        {
            if (_reconnectTimer != null)
                _reconnectTimer.Stop();
            ConnectionState = DeviceConnectionState.Connecting;
            try
            {
                ConnectInitiallyAsync();
            }
            catch (Exception ex)
            {
                Disconnect(ex);
            }
        }

        /// <summary>
        /// Starts connecting with the given password hash. The two flags are kept for callers
        /// written against the form that took them; they change nothing here.
        /// </summary>
        public void ConnectAsync(byte[] passwordHash, bool exclusive, bool monitorOnly)
        {
            PasswordHash = passwordHash;
            ConnectAsync();
        }

        /// <summary>
        /// The transport's start of a connection; it ends with OnInitialReadComplete or Disconnect.
        /// </summary>
        protected abstract void ConnectInitiallyAsync();

        /// <summary>
        /// Ends the initial read: the device is connected and its values are in place.
        /// </summary>
        protected void OnInitialReadComplete()
        {
            _subscribedSet = DeviceSubscribedParameterSet;
            UpdateName();
            ConnectionState = DeviceConnectionState.ConnectedNormally;
        }

        /// <summary>
        /// Re-authenticates the connection, for example when the subscription context changed.
        /// </summary>
        protected virtual void UpdateAuthentication(bool subscriptionContextChanged)
        {
        }

        /// <summary>
        /// Drops the connection: a pending operation ends with the error, values other than the
        /// identity ones are forgotten, and after an error the device reconnects when DebugSettings
        /// allows it, unless the error is final.
        /// </summary>
        public virtual void Disconnect(Exception error, bool final = false)
        {
            if (_reconnectTimer != null)
                _reconnectTimer.Stop();
            LastError = error;

            if (Operation != null)
            {
                Operation.Error = error ?? new OperationCanceledException();
                CloseOperation();
            }

            lock (_values)
            {
                foreach (var key in _values.Keys.ToArray())
                {
                    if (!DeviceSpecifics.PostDisconnectParameters.Any(id => key == ObjectParameterDictionary.GetKey(id)))
                        _values.Remove(key);
                }
            }
            IndicateActiveDeviceEvents(new DeviceEvent[0]);

            var reconnect = error != null && !final && DebugSettings.Instance.AutoReconnectEnabled && KnownDevices.Contains(this);
            ConnectionState = reconnect ? DeviceConnectionState.ConnectionLost : DeviceConnectionState.Disconnected;
            if (ExclusiveDevice == this)
                ExclusiveDevice = null;

            if (reconnect && NetworkEngine.Dispatcher != null)
            {
                _reconnectTimer = new DispatcherTimer(ReconnectDelay, DispatcherPriority.Background, (sender, args) => ConnectAsync(), NetworkEngine.Dispatcher);
                _reconnectTimer.Start();
            }
        }

        /// <summary>
        /// Why the device last disconnected, or null.
        /// </summary>
        public Exception LastError { get; private set; }

        #endregion

        #region Parameter store

        public object GetParameterValue(ParameterDefinition definition)
        {
            return GetParameterValue(definition.ObjectId, definition.Id);
        }

        public object GetParameterValue(int objectId, ParameterId id)
        {
            object value;
            lock (_values)
            {
                _values.TryGetValue(ObjectParameterDictionary.GetKey(id, objectId), out value);
            }
            return value;
        }

        public object GetParameterValue(ParameterId id, int objectId = 0)
        {
            return GetParameterValue(objectId, id);
        }

        public T? GetNullableParameterValue<T>(ParameterId id, int objectId = 0) where T : struct
        {
            var value = GetParameterValue(objectId, id);
            return value != null ? value.ToType<T>() : (T?)null;
        }

        public bool HasParameter(ParameterId id)
        {
            return Product != null && Product.ParameterDefinitions.ContainsKey(id);
        }

        /// <summary>
        /// The normal bands of the UI's gauges: engine speed as the device reports it, voltage and
        /// frequency within 10% and 5% of the genset's system voltage and frequency. 0 while the
        /// device has not reported the value (the UI draws no band then).
        /// </summary>
        public double EngineSpeedLowerRange => ParameterOrZero(ParameterId.OptEngineSpeedLowerRange);
        public double EngineSpeedUpperRange => ParameterOrZero(ParameterId.OptEngineSpeedUpperRange);
        public double GensetVoltageLowerRange => ParameterOrZero(ParameterId.GensetSystemVoltage) * 0.9;
        public double GensetVoltageUpperRange => ParameterOrZero(ParameterId.GensetSystemVoltage) * 1.1;
        public double GensetFrequencyLowerRange => ParameterOrZero(ParameterId.GensetSystemFrequency) * 0.95;
        public double GensetFrequencyUpperRange => ParameterOrZero(ParameterId.GensetSystemFrequency) * 1.05;

        double ParameterOrZero(ParameterId id)
        {
            object value = GetParameterValue(0, id);
            return value != null ? Convert.ToDouble(value) : 0;
        }

        /// <summary>
        /// The first of the ids that the product defines, or ParameterId.None.
        /// </summary>
        public ParameterId FirstSupportedOf(params ParameterId[] ids)
        {
            return ids.FirstOrDefault(HasParameter);
        }

        public string GetParameterDisplayValue(ParameterId id)
        {
            return GetParameterDisplayValue(id, 0);
        }

        public string GetParameterDisplayValue(ParameterId id, int objectId)
        {
            ParameterDefinition definition;
            if (Product == null || !Product.SupportedParameters(Product.Id).TryGetValue(id, objectId, out definition))
                return null;
            return GetParameterDisplayValue(definition);
        }

        public string GetParameterDisplayValue(ParameterDefinition definition)
        {
            string value, units;
            GetParameterDisplayValue(definition, out value, out units);
            return string.IsNullOrEmpty(units) || value == null ? value : value + " " + units;
        }

        public void GetParameterDisplayValue(ParameterDefinition definition, out string value, out string units)
        {
            ConvertParameterValueToDisplayValue(definition, GetParameterValue(definition), out value, out units);
        }

        public string ConvertParameterValueToDisplayValue(ParameterDefinition definition, object value)
        {
            string text, units;
            ConvertParameterValueToDisplayValue(definition, value, out text, out units);
            return string.IsNullOrEmpty(units) || text == null ? text : text + " " + units;
        }

        /// <summary>
        /// Values are kept in metric units; a device set to English units shows them converted.
        /// </summary>
        public void ConvertParameterValueToDisplayValue(ParameterDefinition definition, object value, out string text, out string units)
        {
            units = GetMetricUnits(definition);
            if (IsEnglish && value != null && definition.ParameterEnum == null && units.HasConversion() && definition.TypeCode.IsArithmetic())
            {
                double english;
                MeasurementConverter.ToEnglish(Convert.ToDouble(value), units, out english, out units);
                value = english;
            }
            text = ConvertParameterValueToDisplayValueNoUnits(definition, value);
        }

        public virtual string ConvertParameterValueToDisplayValueNoUnits(ParameterDefinition definition, object value)
        {
            return definition.GetDisplayValueNoUnits(value);
        }

        /// <summary>
        /// Parses text as the user typed it, in the units the device shows; null when it isn't valid.
        /// </summary>
        public object ParseDisplayValue(ParameterDefinition definition, string text)
        {
            var metricUnits = GetMetricUnits(definition);
            var shownUnits = metricUnits;
            if (IsEnglish && metricUnits.HasConversion())
            {
                double ignored;
                MeasurementConverter.ToEnglish(0, metricUnits, out ignored, out shownUnits);
            }
            try
            {
                return definition.ParseDisplayValue(text, metricUnits, shownUnits, Product);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string GetMetricUnits(ParameterDefinition definition)
        {
            return DeviceSpecifics.GetCustomUnitOfMeasure(this, definition) ?? definition.UnitOfMeasure ?? string.Empty;
        }

        private bool IsEnglish
        {
            get
            {
                var system = GetParameterValue(0, ParameterId.MeasurementSystem);
                return system != null && Convert.ToInt64(system) == (long)MeasurementSystem.English;
            }
        }

        public WriteAccess GetParameterWriteAccess(ParameterDefinition definition)
        {
            WriteAccess writeAccess;
            if (DeviceSpecifics.GetCustomWriteAccess(this, definition.Id, out writeAccess))
                return writeAccess;
            return Product != null ? Product.GetParameterWriteAccess(definition) : definition.WriteAccess;
        }

        public virtual void AddParameterChangeCallback(ParameterId parameterId, Action callback)
        {
            Action callbacks;
            _callbacks.TryGetValue(parameterId, out callbacks);
            _callbacks[parameterId] = callbacks + callback;
        }

        public virtual void RemoveParameterChangeCallback(ParameterId parameterId, Action callback)
        {
            Action callbacks;
            if (!_callbacks.TryGetValue(parameterId, out callbacks))
                return;
            callbacks -= callback;
            if (callbacks == null)
                _callbacks.Remove(parameterId);
            else
                _callbacks[parameterId] = callbacks;
        }

        protected IDictionary<ParameterId, Action> ParameterStateChangeCallbacks
        {
            get { return _callbacks; }
        }

        /// <summary>
        /// Where a value of one parameter is stored; Definition is null when the product lacks it.
        /// </summary>
        public sealed class ParameterUpdateContext
        {
            internal ParameterUpdateContext(ParameterDefinition definition)
            {
                Definition = definition;
            }

            public ParameterDefinition Definition { get; private set; }
        }

        protected ParameterUpdateContext GetParameterUpdateContext(ParameterId id)
        {
            ParameterDefinition definition = null;
            if (Product != null)
                Product.ParameterDefinitions.TryGetValue(id, out definition);
            return new ParameterUpdateContext(definition);
        }

        protected IEnumerable<ParameterUpdateContext> GetParameterUpdateContexts()
        {
            return Product != null
                ? Product.ParameterDefinitions.Values.Select(d => new ParameterUpdateContext(d)).ToList()
                : new List<ParameterUpdateContext>();
        }

        /// <summary>
        /// Stores a value; those who watch the parameter are told when it changed.
        /// </summary>
        protected void UpdateParameterValue(ParameterUpdateContext context, object value)
        {
            var definition = context.Definition;
            var key = ObjectParameterDictionary.GetKey(definition.Id, definition.ObjectId);
            lock (_values)
            {
                object old;
                if (_values.TryGetValue(key, out old) && Equals(old, value))
                    return;
                _values[key] = value;
            }
            NotifyParameterChanged(definition.Id);
            if (definition.Id == ParameterId.GensetSerialNumber)
                UpdateName();
        }

        /// <summary>
        /// Stores a value of a parameter the product defines; an undefined one throws.
        /// </summary>
        protected void UpdateParameterValue(ParameterId id, object value)
        {
            var context = GetParameterUpdateContext(id);
            if (context.Definition == null)
                throw new KeyNotFoundException(id.ToString());
            UpdateParameterValue(context, value);
        }

        /// <summary>
        /// Tells those who watch the parameters that their values changed.
        /// </summary>
        protected void OnParametersChanged(IEnumerable<ParameterDefinition> definitions)
        {
            foreach (var definition in definitions)
                NotifyParameterChanged(definition.Id);
        }

        private void NotifyParameterChanged(ParameterId id)
        {
            Action callbacks;
            if (_callbacks.TryGetValue(id, out callbacks))
                Invoke(callbacks);
        }

        #endregion

        #region Operations

        /// <summary>
        /// The operation in progress, or null when the device is idle.
        /// </summary>
        protected DeviceOperation Operation { get; private set; }

        protected void InitializeOperation(CancelableAsyncCallback callback, object state)
        {
            Operation = new DeviceOperation(callback, state) { Device = this };
        }

        /// <summary>
        /// Starts an operation that writes the changes, after giving an error to each change that
        /// can't be written: another device's, one the product lacks, a read-only or locked one, or
        /// one without a value. False when no change is left to write.
        /// </summary>
        protected bool InitializeSetParametersOperation(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            var any = false;
            foreach (var change in changes)
            {
                if (change.Error != null)
                    continue;
                ServiceResult? refusal = null;
                if (change.Device != this || Product == null || !Product.ParameterDefinitions.ContainsKey(change.Definition.Id))
                    refusal = ServiceResult.ParameterUnknown;
                else if (GetParameterWriteAccess(change.Definition) == WriteAccess.None)
                    refusal = ServiceResult.ParameterReadOnly;
                else if (GetParameterWriteAccess(change.Definition) == WriteAccess.Locked)
                    refusal = ServiceResult.ParameterLocked;
                else if (change.Value == null)
                    refusal = ServiceResult.ParameterValueInvalid;

                if (refusal != null)
                    change.Error = NetworkEngine.GetResourceString(refusal.Value);
                else
                    any = true;
            }
            return any;
        }

        /// <summary>
        /// Completes the operation in progress; its callback runs on the network dispatcher.
        /// </summary>
        protected DeviceOperation CloseOperation()
        {
            var operation = Operation;
            if (operation == null)
                return null;
            Operation = null;
            operation.Complete();
            return operation;
        }

        internal void AbandonOperation(DeviceOperation operation)
        {
            if (Operation == operation)
                Operation = null;
        }

        /// <summary>
        /// Ends a new operation at once with the error that the device doesn't offer the service.
        /// </summary>
        protected ICancelableAsyncResult NotSupported(CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            Operation.Error = new NotSupportedException(Resources.ActionNotSupported);
            return CloseOperation();
        }

        public abstract ICancelableAsyncResult SetParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state);

        /// <summary>
        /// Writes values given by id; the changes travel as the operation's state.
        /// </summary>
        public ICancelableAsyncResult SetParametersAsync(CancelableAsyncCallback callback, params Tuple<ParameterId, object>[] values)
        {
            var changes = values.Select(v => new ParameterChange(this, Product.ParameterDefinitions[v.Item1], v.Item2)).ToList();
            return SetParametersAsync(changes, callback, changes);
        }

        public virtual ICancelableAsyncResult SetParameters2Async(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            return SetParametersAsync(changes, callback, state);
        }

        public virtual ICancelableAsyncResult SetParametersWithPasswordAsync(List<ParameterChange> value, CancelableAsyncCallback callback, List<ParameterChange> parameterChanges)
        {
            return SetParametersAsync(value, callback, parameterChanges);
        }

        public virtual ICancelableAsyncResult ImportSingleDeviceProfile(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            return SetParametersAsync(changes, callback, state);
        }

        public abstract ICancelableAsyncResult DoActionAsync(DeviceAction action, CancelableAsyncCallback callback, object state);

        public virtual void DoActionWithArgsRequest(int objectId, DoActionWithArguments doActionArg, byte[] args)
        {
            throw new NotSupportedException(Resources.ActionNotSupported);
        }

        /// <summary>
        /// Stores a value the device doesn't let users write, for devices that keep it themselves.
        /// </summary>
        public virtual ICancelableAsyncResult AdjustNonWritableAction(int objectId, ParameterId paramId, int accesscode, ParameterChange paramValue)
        {
            InitializeOperation(null, paramValue);
            UpdateParameterValue(paramId, paramValue.Value);
            return CloseOperation();
        }

        public virtual ICancelableAsyncResult ResetAsync(ResetOption resetOption, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult SetPasswordAsync(byte[] passwordHash, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult SetEmailSettingsAsync(EmailSettings settings, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult Import(Stream file, CancelableAsyncCallback callback, object state, Import importType)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult Export(string fileName, CancelableAsyncCallback callback, object state, Export exportType)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult UpdateFirmwareAsync(Stream firmware, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult UpdateFirmware2Async(Stream firmware, CancelableAsyncCallback callback, object state)
        {
            return UpdateFirmwareAsync(firmware, callback, state);
        }

        public virtual ICancelableAsyncResult UpdateComponentFirmware(ushort componentId, byte[] firmwareBytes, CancelableAsyncCallback callback, Func<ComponentUpdateStatus, bool> statusHandler = null, Action<double> percentCompleteHandler = null, object state = null)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult ValidateFirmwareRequest(int firmwareVersion, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult LockDeviceRequest(bool lockDevice, CancelableAsyncCallback callback, object state)
        {
            return NotSupported(callback, state);
        }

        public virtual ICancelableAsyncResult UnlockDeviceAction(int unlockCode)
        {
            return NotSupported(null, null);
        }

        /// <summary>
        /// Schedules setting the device's clock from this computer's; a device that keeps its own
        /// clock does nothing.
        /// </summary>
        protected virtual void ScheduleTimeSync()
        {
        }

        public void SynchronizeTime()
        {
            ScheduleTimeSync();
        }

        /// <summary>
        /// Reads the header of a firmware image (a DradaTo BootLoaderInfo block: the image's
        /// version and the main board it is built for) and returns its version; an image for
        /// another product (the board's product as DeviceSpecifics.GetFirmwareProductId maps it to
        /// this device's) throws. The stream is left where it was.
        /// </summary>
        public Version VerifyFirmwareCompatibility(Stream firmware)
        {
            var position = firmware.Position;
            var header = new byte[8];
            var read = firmware.Read(header, 0, header.Length);
            firmware.Position = position;
            var info = new BootLoaderInfo();
            if (read == header.Length)
                info.Read(header);
            var version = new Version(info.Version.Major, info.Version.Minor, info.Version.BuildNumber);
            var target = DeviceSpecifics.GetFirmwareProductId(((MainBoardId)(ushort)info.MainboardId).GetProductIdFromMainBoardId(), ActualProductId, version);
            if (read < header.Length || target == ProductId.Invalid || (target != ActualProductId && (Product == null || target != Product.Id)))
                throw new InvalidDataException(NetworkEngine.GetResourceString(ServiceResult.FirmwareNotCompatible));
            return version;
        }

        #endregion

        #region Events

        /// <summary>
        /// The device's active alerts, never null.
        /// </summary>
        public DeviceEvent[] ActiveAlerts { get; protected set; } = new DeviceEvent[0];

        /// <summary>
        /// Marks these events active and this device's other known events inactive; the alerts are
        /// the active events that DeviceSpecifics doesn't exclude.
        /// </summary>
        protected void IndicateActiveDeviceEvents(DeviceEvent[] activeEvents)
        {
            foreach (var deviceEvent in KnownEvents.Where(e => e.Device == this && !activeEvents.Contains(e)))
                deviceEvent.Active = false;
            foreach (var deviceEvent in activeEvents)
                deviceEvent.Active = true;

            var alerts = activeEvents.Where(e => !DeviceSpecifics.ExcludeAlert(e)).ToArray();
            KnownActiveAlertCount += alerts.Length - ActiveAlerts.Length;
            ActiveAlerts = alerts;
            OnPropertyChanged(ActiveAlertsPropertyName);
        }

        protected void OnDeviceEventsChanged(DeviceEvent[] newEvents)
        {
            var handler = DeviceEventsChanged;
            if (handler != null)
                handler(newEvents, ActiveAlerts);
        }

        #endregion

        #region Tracing

        protected bool Tracing
        {
            get
            {
                var settings = DebugSettings.Instance;
                return settings.StreamTraceEnabled
                    && (string.IsNullOrEmpty(settings.StreamTraceAddressFilter) || (Address ?? string.Empty).Contains(settings.StreamTraceAddressFilter));
            }
        }

        protected void TraceText(string format, params object[] args)
        {
            WriteTrace(string.Format(format, args));
        }

        /// <summary>
        /// Traces data sent ('&gt;') or received ('&lt;'), cut to the configured length.
        /// </summary>
        protected void TraceDirectedText(char direction, string text)
        {
            var max = DebugSettings.Instance.StreamTraceMaxLength;
            WriteTrace(direction + " " + (text.Length > max ? text.Substring(0, max) + "..." : text));
        }

        private void WriteTrace(string text)
        {
            var line = string.Format("{0:HH:mm:ss.fff} {1}: {2}", DateTime.Now, Address, text);
            var output = DebugSettings.Instance.StreamTraceOutput;
            if (string.IsNullOrEmpty(output) || output == "[Debug]")
                Debug.WriteLine(line);
            else
                File.AppendAllText(output, line + Environment.NewLine);
        }

        #endregion

        public override string ToString()
        {
            return Name;
        }
    }
}
