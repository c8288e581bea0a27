/*
 * Simulates a networked genset controller with no hardware behind it. On connect it fills the
 * product's parameter table with canned values and, when error simulation is on, seeds a sample
 * event history. It then answers set-parameter, action, firmware, password, reset and email
 * requests locally. Start actions set targets through SimulateStart, and a one-second
 * DispatcherTimer ramps engine speed, generator voltage and frequency toward them and publishes
 * the results as parameter changes. Each request ends through the private CloseOperation, which
 * hands the operation back at once and completes it on the network engine's dispatcher about 10 ms
 * later.
 */
namespace Brivetia.SiteTech.Network
{
    using C5;
    using Brivetia.SiteTech.Identifiers;
    using Brivetia.SiteTech.Network.Properties;
    using Brivetia.SiteTech.Utilities;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Security.Authentication;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Threading;

    public sealed class MockDevice : Device
    {
        /// <summary>
        /// Step sizes used by UpdateSimulatedValue and OnMockTick once a value is near its target.
        /// They also decide when a start counts as finished, since OnMockTick compares the engine
        /// speed gap against EngineSpeedJitter.
        /// </summary>
        private const double EngineSpeedJitter = 1.9123;
        private const double GeneratorVoltageJitter = 0.12748666666666666;
        private const double GeneratorFrequencyJitter = 0.031871666666666666;
        private const double BatteryVoltageJitter = 0.1;
        /// <summary>
        /// The password whose SHA-1 hash seeds _expectedPasswordHash, so a new mock accepts it
        /// until SetPasswordAsync installs another hash.
        /// </summary>
        public const string DefaultPassword = "demo";
        /// <summary>
        /// These ExtendedTypeCode values are kept as TypeCode constants so they can serve as case
        /// labels in the type switch of SetParametersAsync.
        /// </summary>
        private const TypeCode VersionTypeCode = ExtendedTypeCode.Version;
        private const TypeCode ShortVersionTypeCode = ExtendedTypeCode.Version16;
        private const TypeCode IPAddressTypeCode = ExtendedTypeCode.IPv4Address;
        /// <summary>
        /// The seven parameters that OnMockTick rewrites on every tick, looked up once from the
        /// legacy table so each tick can report them as changed without building a new list.
        /// </summary>
        private static readonly List<ParameterDefinition> MockTickParameters = (from parameter in new[] { ParameterId.EngineSpeed, ParameterId.GeneratorVoltageAB, ParameterId.GeneratorFrequency, ParameterId.BatteryVoltage, ParameterId.GensetControllerTotalOperationTime, ParameterId.EngineTotalRunTime, ParameterId.GensetState } select Product.LegacyParameters[parameter, 0]).ToList<ParameterDefinition>();
        /// <summary>
        /// The same list minus GensetState, reported by products whose definitions lack that
        /// parameter.
        /// </summary>
        private static readonly List<ParameterDefinition> MockTickParametersWithoutGensetState = MockTickParameters.Where<ParameterDefinition>(d => d.Id != ParameterId.GensetState).ToList<ParameterDefinition>();
        /// <summary>
        /// Simulation state that OnMockTick advances each second. The current values move toward
        /// the targets, and the targets change only in SimulateStart.
        /// </summary>
        private double _currentBatteryVoltage = 12.0;
        private double _currrentEngineSpeed;
        private GensetState _currentGensetState = GensetState.Standby;
        private double _currentGeneratorFrequency;
        private double _currentGeneratorVoltageAB;
        /// <summary>
        /// Sits just below the 12.0 start value, so the battery reading never settles: it moves 0.1
        /// each tick between about 12.0 and 11.9.
        /// </summary>
        private double _targetBatteryVoltage = 11.95;
        /// <summary>
        /// Set by SimulateStart and cleared by Stop or EndExercise. While false,
        /// UpdateSimulatedValue only ramps values down toward zero.
        /// </summary>
        private bool _simulatingRunning;
        private double _targetEngineSpeed;
        private double _targetGeneratorVoltageAB;
        private double _targetGeneratorFrequency;
        private GensetState _targetGensetState = GensetState.Standby;
        /// <summary>
        /// Accumulates one timer interval for each tick in which engine speed is above zero. It is
        /// reported in hours as EngineTotalRunTime.
        /// </summary>
        private TimeSpan _engineRunTime;
        /// <summary>
        /// Captured when the instance is constructed. It is the zero point for the simulated
        /// controller on-time and the anchor for the seeded events.
        /// </summary>
        private readonly DateTime _startTime = System.DateTime.Now;
        private DispatcherTimer _mockTimer;
        /// <summary>
        /// Flipped after every firmware update attempt. It only takes effect while error simulation
        /// is enabled, so updates then alternate between succeeding and failing with a CRC error,
        /// starting with a success.
        /// </summary>
        private bool _simulateFirmwareFailure;
        /// <summary>
        /// One-shot timer for the pending firmware update. The callback disposes it and clears this
        /// field.
        /// </summary>
        private Timer _firmwareUpdateTimer;
        /// <summary>
        /// Compared with the hash supplied on connect. It starts as the SHA-1 of the UTF-8 bytes of
        /// DefaultPassword and is replaced by SetPasswordAsync.
        /// </summary>
        private byte[] _expectedPasswordHash = new SHA1CryptoServiceProvider().ComputeHash(new UTF8Encoding().GetBytes(DefaultPassword));
        private string _activationCode;
        private EmailSettings _emailSettings;

        public MockDevice()
        {
        }

        /// <summary>
        /// Starts with a placeholder address made of the mock prefix and an asterisk, then selects
        /// the product and starts connecting. ConnectInitiallyAsync later calls AssignUniqueAddress
        /// before the address is read for the serial number.
        /// </summary>
        public MockDevice(ProductId productId)
        {
            Address = MockPrefix + '*';
            SetProduct(productId);
            ConnectAsync();
        }

        /// <summary>
        /// Builds the mock's state in a fixed order: services, password check, parameter defaults,
        /// product-specific values, seeded events, email settings, the initial-read notification,
        /// and finally the tick timer. A password mismatch disconnects before any parameter is
        /// written.
        /// </summary>
        protected override void ConnectInitiallyAsync()
        {
            AssignUniqueAddress();
            List<ServiceId> supportedServicesList;
            // Only Dec3500 advertises DoActionWithArguments. Products that define an IPAddress
            // parameter also get SetPassword.
            if (Product.Id == ProductId.Dec3500)
            {
                supportedServicesList = new List<ServiceId>(new[] { ServiceId.SetParameters, ServiceId.Reset, ServiceId.UpdateFirmware, ServiceId.DoAction, ServiceId.DoActionWithArguments });
            }
            else
            {
                supportedServicesList = new List<ServiceId>(new[] { ServiceId.SetParameters, ServiceId.Reset, ServiceId.UpdateFirmware, ServiceId.DoAction });
            }
            if (Product.ParameterDefinitions.ContainsKey(ParameterId.IPAddress))
            {
                supportedServicesList.Add(ServiceId.SetPassword);
            }
            SupportedServices = supportedServicesList.ToArray();

            // The password is checked only with error simulation enabled and only when a hash was
            // supplied. A null hash connects without any check.
            if (DebugSettings.Instance.ErrorSimulationEnabled && PasswordHash != null && !Collections.IsEqualTo(_expectedPasswordHash, PasswordHash))
            {
                Disconnect(new InvalidCredentialException(Resources.InvalidPassword));
                return;
            }
            // Fills every parameter that has no value yet with its definition's zero value, so
            // values already present survive a reconnect.
            foreach (var parameter in Product.ParameterDefinitions.Values)
            {
                if (GetParameterValue(parameter) == null)
                    UpdateParameterValue(parameter.Id, parameter.ZeroValue);
            }
            UpdateParameterValue(ParameterId.FirmwareVersion, new Version(3, 0));
            // The serial number is a demo prefix plus whatever follows the mock prefix in the
            // address assigned above.
            UpdateParameterIfExists(ParameterId.GensetSerialNumber, DemoSerialNumberPrefix + Address.Substring(MockPrefix.Length));
            UpdateParameterIfExists(ParameterId.ExerciseInterval, 5);
            UpdateParameterIfExists(ParameterId.EngineCoolantTemperature, 60.0);

            // Reads the Product parameter back from the table rather than Product.Id. Products not
            // listed get no model number, and only Vsg and Rdc2 get the extra bus and output
            // values.
            switch ((ProductId)GetParameterValue(0, ParameterId.Product))
            {
                case ProductId.Dec550:
                case ProductId.Dec3000:
                case ProductId.Dec6000:
                    UpdateParameterValue(ParameterId.GensetModelNumber, "30RES");
                    break;
                case ProductId.Rdc:
                    UpdateParameterValue(ParameterId.GensetModelNumber, "20RES");
                    break;
                case ProductId.Vsg:
                    UpdateParameterValue(ParameterId.GensetModelNumberSelect, GensetModel.Model6VSG24V);
                    SetVsgParameters();
                    break;
                case ProductId.Rdc2:
                    UpdateParameterValue(ParameterId.GensetModelNumberSelect, GensetModel.Model20KW);
                    SetRdc2Parameters();
                    break;
            }
            ConnectionState = DeviceConnectionState.ReadingInitialData;
            if (DebugSettings.Instance.ErrorSimulationEnabled)
            {
                // Seeds a fixed timeline that starts one day before construction. The events fall
                // at that point, then 14.2 h, 15.4 h and 18.5 h later; the last warning has no
                // timestamp.
                DateTime now = _startTime - TimeSpan.FromDays(1);
                TimeSpan controllerOnTime = new TimeSpan(10321, 23, 33);
                TimeSpan engineRuntime = new TimeSpan(423, 5, 10);
                KnownEvents.Add(new DeviceEvent(this) { Id = DeviceEventId.ParameterChanged, DateTime = now, ControllerOnTime = controllerOnTime, EngineRuntime = engineRuntime, Level = DeviceEventLevel.Status, ParameterId = ParameterId.MeasurementSystem, OldValue = 0, NewValue = 1 });
                TimeSpan offsetTime = TimeSpan.FromHours(14.2);
                KnownEvents.Add(new DeviceEvent(this) { Id = DeviceEventId.EngineStarted, DateTime = now + offsetTime, ControllerOnTime = controllerOnTime + offsetTime, EngineRuntime = engineRuntime, Level = DeviceEventLevel.Status });
                // The engine-runtime base drops by 14.2 h to 408:53:10, and each later event adds
                // its own offset back. The battery warning at 15.4 h therefore shows 424:17:10,
                // and the over-crank and stop at 18.5 h show 427:23:10.
                engineRuntime -= offsetTime;

                offsetTime += TimeSpan.FromHours(1.2);
                DeviceEvent activeEvent = new DeviceEvent(this) { Id = DeviceEventId.ParameterValueAbnormal, DateTime = now + offsetTime, ControllerOnTime = controllerOnTime + offsetTime, EngineRuntime = engineRuntime + offsetTime, Level = DeviceEventLevel.Warning, Fmi = Fmi.Low, ParameterId = ParameterId.BatteryVoltage, IsDateTimeEstimated = true };
                KnownEvents.Add(activeEvent);
                offsetTime += TimeSpan.FromHours(3.1);
                KnownEvents.Add(new DeviceEvent(this) { Id = DeviceEventId.OverCrank, DateTime = now + offsetTime, ControllerOnTime = controllerOnTime + offsetTime, EngineRuntime = engineRuntime + offsetTime, Level = DeviceEventLevel.Shutdown });
                KnownEvents.Add(new DeviceEvent(this) { Id = DeviceEventId.EngineStopped, DateTime = now + offsetTime, ControllerOnTime = controllerOnTime + offsetTime, EngineRuntime = engineRuntime + offsetTime, Level = DeviceEventLevel.Status });
                KnownEvents.Add(new DeviceEvent(this) { Id = DeviceEventId.ParameterValueAbnormal, Level = DeviceEventLevel.Warning, Fmi = Fmi.High, ParameterId = ParameterId.EnclosureTemperature });
                // Only the low-battery warning is reported as active. The enclosure-temperature
                // warning is stored in history alone.
                IndicateActiveDeviceEvents(new[] { activeEvent });
            }
            if (Product.Id == ProductId.Rdc || Product.Id == ProductId.DC || Product.Id == ProductId.Rdc2)
            {
                // Rdc, DC and Rdc2 get empty email settings through the normal setter, so the
                // EmailSettings property change is raised before the initial read completes.
                SetEmailSettingsAsync(new EmailSettings { RecipientList = string.Empty, Description = string.Empty }, null, null);
            }
            OnInitialReadComplete();

            // The tick timer exists only for products that define EngineSpeed, which keeps
            // OnMockTick from writing speed and voltage values to products without them. The
            // parameterless DispatcherTimer constructor binds the timer to the dispatcher of the
            // thread running this code.
            if (Product.ParameterDefinitions.ContainsKey(ParameterId.EngineSpeed))
            {
                _mockTimer = new DispatcherTimer();
                _mockTimer.Tick += OnMockTick;
                _mockTimer.Interval = TimeSpan.FromSeconds(1);
                _mockTimer.Start();
            }
        }

        /// <summary>
        /// Matches the product's definitions by display name and writes canned values for the three
        /// bus devices, the contactor position and six digital outputs. Names the product doesn't
        /// define are never visited. Serial numbers and bus ids are stored as doubles.
        /// </summary>
        private void SetRdc2Parameters()
        {
            foreach (var parameter in Product.ParameterDefinitions)
            {
                switch (parameter.Value.Name)
                {
                    case "Rbus Devices B1 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 888.0);
                        break;
                    case "Rbus Devices B1 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.Pim);
                        break;
                    case "Rbus Devices B1 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B1 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B1 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B1 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B1 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Rbus Devices B2 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 890.0);
                        break;
                    case "Rbus Devices B2 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.LoadControl);
                        break;
                    case "Rbus Devices B2 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B2 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B2 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B2 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B2 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Rbus Devices B3 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 898.0);
                        break;
                    case "Rbus Devices B3 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.SinglePhaseAts);
                        break;
                    case "Rbus Devices B3 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B3 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B3 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B3 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B3 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "ATS Contactor Position":
                        UpdateParameterIfExists(parameter.Value.Id, SourceSelections.Source1);
                        break;
                    case "Rbus Active":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B1 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B1 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64777);
                        break;
                    case "Digital Output B2 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B2 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64793);
                        break;
                    case "Digital Output B3 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B3 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65015);
                        break;
                    case "Digital Output B4 Value":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B4 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65014);
                        break;
                    case "Digital Output B5 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B5 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64780);
                        break;
                    case "Digital Output B6 Value":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B6 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65000);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes the same canned table as SetRdc2Parameters except for the device types. Here B2
        /// is a single-phase ATS and B3 is Invalid, where Rdc2 has a load control and a
        /// single-phase ATS.
        /// </summary>
        private void SetVsgParameters()
        {
            foreach (var parameter in Product.ParameterDefinitions)
            {
                switch (parameter.Value.Name)
                {
                    case "Rbus Devices B1 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 888.0);
                        break;
                    case "Rbus Devices B1 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.Pim);
                        break;
                    case "Rbus Devices B1 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B1 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B1 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B1 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B1 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Rbus Devices B2 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 890.0);
                        break;
                    case "Rbus Devices B2 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.SinglePhaseAts);
                        break;
                    case "Rbus Devices B2 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B2 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B2 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B2 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B2 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Rbus Devices B3 Serial Number":
                        UpdateParameterIfExists(parameter.Value.Id, 898.0);
                        break;
                    case "Rbus Devices B3 Type":
                        UpdateParameterIfExists(parameter.Value.Id, RbusDeviceType.Invalid);
                        break;
                    case "Rbus Devices B3 Communication Errors":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B3 Communication Timeouts":
                        UpdateParameterIfExists(parameter.Value.Id, parameter.Value.ZeroValue);
                        break;
                    case "Rbus Devices B3 Modbus Id":
                        UpdateParameterIfExists(parameter.Value.Id, 2.0);
                        break;
                    case "Rbus Devices B3 Firmware Version":
                        UpdateParameterIfExists(parameter.Value.Id, "1.2.0");
                        break;
                    case "Rbus Devices B3 Connected":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "ATS Contactor Position":
                        UpdateParameterIfExists(parameter.Value.Id, SourceSelections.Source1);
                        break;
                    case "Rbus Active":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B1 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B1 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64777);
                        break;
                    case "Digital Output B2 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B2 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64793);
                        break;
                    case "Digital Output B3 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B3 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65015);
                        break;
                    case "Digital Output B4 Value":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B4 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65014);
                        break;
                    case "Digital Output B5 Value":
                        UpdateParameterIfExists(parameter.Value.Id, false);
                        break;
                    case "Digital Output B5 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 64780);
                        break;
                    case "Digital Output B6 Value":
                        UpdateParameterIfExists(parameter.Value.Id, true);
                        break;
                    case "Digital Output B6 Event":
                        UpdateParameterIfExists(parameter.Value.Id, 65000);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes a value only when the product defines the id; an unknown id is ignored. The
        /// shared setup code uses this for parameters that only some products have.
        /// </summary>
        public void UpdateParameterIfExists(ParameterId id, object value)
        {
            Device.ParameterUpdateContext context = base.GetParameterUpdateContext(id);
            if (context.Definition != null)
            {
                base.UpdateParameterValue(context, value);
            }
        }

        /// <summary>
        /// Performs no real reauthentication. It just steps the connection state back through
        /// ReadingInitialData and signals that the initial read is complete again.
        /// </summary>
        protected override void UpdateAuthentication(bool subscriptionContextChanged)
        {
            ConnectionState = DeviceConnectionState.ReadingInitialData;
            OnInitialReadComplete();
        }

        /// <summary>
        /// Stops the tick timer before the base disconnect so no further simulated values are
        /// published. A reconnect builds a new timer in ConnectInitiallyAsync.
        /// </summary>
        public override void Disconnect(Exception error, bool final=false)
        {
            if (_mockTimer != null)
            {
                _mockTimer.Stop();
            }
            base.Disconnect(error, final);
        }

        public override ICancelableAsyncResult SetParameters2Async(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            return SetParametersAsync(changes, callback, state);
        }

        /// <summary>
        /// Applies each change locally. Changes that already carry an Error are skipped. The value
        /// is then cast or converted according to its definition's type code, so a value of the
        /// wrong shape throws out of the loop, and an unknown type code throws
        /// NotSupportedException.
        /// </summary>
        public override ICancelableAsyncResult SetParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            if (!InitializeSetParametersOperation(changes, callback, state))
                return CloseOperation();


            foreach (var change in changes)
            {
                if (change.Error != null)
                    continue;
                
                object value = change.Value;

                var definition = change.Definition;

                switch (definition.TypeCode)
                {
                    case TypeCode.Boolean:
                        bool valueBool = (bool)value;
                        break;
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Single:
                        if (definition.ParameterEnum != null)
                        {
                            System.Convert.ToInt32(value);
                        }
                        else
                        {
                            System.Convert.ToDouble(value);
                        }
                        break;
                    case TypeCode.Int64:
                        if (definition.ParameterEnum != null)
                        {
                            System.Convert.ToInt64(value);
                        }
                        else
                        {
                            System.Convert.ToDouble(value);
                        }
                        break;
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                        System.Convert.ToInt32(value);
                        break;
                    case TypeCode.String:
                        string valueString = (string)value;
                        break;
                    case ShortVersionTypeCode:
                    case VersionTypeCode:
                        Version valueVersion = (Version)value;
                        break;
                    case IPAddressTypeCode:
                        IPAddress valueIpAddress = (IPAddress)value;
                        break;
                    default:
                        throw new NotSupportedException();
                }

                // With error simulation on, only parameters with even ids are accepted. For
                // example, id 7 gives 7 % 2 = 1, so that change gets an InvalidInCurrentState
                // error and the table is not touched.
                if (!DebugSettings.Instance.ErrorSimulationEnabled || (int)definition.Id % 2 == 0)
                {
                    // OldValue is read before UpdateParameterValue runs, so the logged event
                    // records the value being replaced.
                    LogEvent(new DeviceEvent(this)
                    {
                        Id = DeviceEventId.ParameterChanged,
                        Level = DeviceEventLevel.Status,
                        DateTime = DateTime.Now,
                        ControllerOnTime = GensetControllerTotalOperationTime,
                        EngineRuntime = _engineRunTime,
                        ParameterId = definition.Id,
                        OldValue = GetParameterValue(definition),
                        NewValue = value
                    });
                    UpdateParameterValue(GetParameterUpdateContext(change.Definition.Id), value);
                    // Change notification is raised once per accepted change rather than once for
                    // the whole batch.
                    OnParametersChanged(new List<ParameterDefinition> { change.Definition });
                }
                else
                {
                    change.Error = NetworkEngine.GetResourceString(ServiceResult.InvalidInCurrentState);
                }
            }

            return CloseOperation();
        }

        /// <summary>
        /// Accepts any reset option and completes without changing simulated state.
        /// </summary>
        public override ICancelableAsyncResult ResetAsync(ResetOption resetOption, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            return CloseOperation();
        }

        /// <summary>
        /// Returns the current operation at once. Completion is deferred to a 10 ms timer at
        /// ApplicationIdle priority on the network engine's dispatcher, and that timer stops on its
        /// first tick so base.CloseOperation runs once per call.
        /// </summary>
        private DeviceOperation CloseOperation()
        {
            new System.Windows.Threading.DispatcherTimer(TimeSpan.FromMilliseconds(10), DispatcherPriority.ApplicationIdle, (sender, args) => { ((DispatcherTimer)sender).Stop(); base.CloseOperation(); }, NetworkEngine.Dispatcher).Start();

            return Operation;
        }

        public override bool IsFirmwareUpdateSupported
        {
            get
            {
                // False while no product is set and for Dec550 and Dec6000.
                return Product != null && Product.Id != ProductId.Dec550 && Product.Id != ProductId.Dec6000;
            }
        }

        /// <summary>
        /// Handles only AdjustNonWritable. The parameter id is read from args[3] and the value from
        /// args[4], so args needs at least five bytes. The value is passed on as a boxed byte, and
        /// other actions are ignored.
        /// </summary>
        public override void DoActionWithArgsRequest(int objectId, DoActionWithArguments doActionArg, byte[] args)
        {
            if (doActionArg == DoActionWithArguments.AdjustNonWritable)
            {
                int dummy = 0;
                ParameterId param = (ParameterId)args[3];
                var paramValue = new ParameterChange((Device)this, Product.SupportedParameters(Product.Id)[(ParameterId)args[3], 0], (object)args[4]);
                this.AdjustNonWritableAction(objectId, param, dummy, paramValue);
            }
        }

        /// <summary>
        /// Waits 2000 ms on a one-shot timer (period Timeout.Infinite) and then either fails with a
        /// CRC error or sets FirmwareVersion to the result of VerifyFirmwareCompatibility for the
        /// stream. The operation returned here is completed later from the callback.
        /// </summary>
        public override ICancelableAsyncResult UpdateFirmwareAsync(Stream firmware, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);

            TimerCallback timerCallback = timerState =>
            {
                MockDevice mockDevice = (MockDevice)timerState;
                try
                {
                    if (DebugSettings.Instance.ErrorSimulationEnabled && mockDevice._simulateFirmwareFailure)
                    {
                        Operation.Error = new InvalidDataException(NetworkEngine.GetResourceString(ServiceResult.CrcMismatch));
                    }
                    else
                    {
                        UpdateParameterValue(ParameterId.FirmwareVersion, VerifyFirmwareCompatibility(firmware));
                    }
                    // The failure flag flips on every attempt, even while error simulation is off.
                    mockDevice._simulateFirmwareFailure = !_simulateFirmwareFailure;
                    CloseOperation();
                }
                finally
                {
                    // Disposing in finally releases the one-shot timer even if the version check
                    // throws.
                    mockDevice._firmwareUpdateTimer.Dispose();
                    mockDevice._firmwareUpdateTimer = null;
                }
            };
            _firmwareUpdateTimer = new Timer(Dispatch(timerCallback), this, 2000, Timeout.Infinite);
            return Operation;
        }

        /// <summary>
        /// Start and exercise actions begin a simulated run, Stop and EndExercise end it,
        /// ResetFaults always fails with InvalidInCurrentState, and None simulates a final
        /// disconnect. Any other action completes with no effect.
        /// </summary>
        public override ICancelableAsyncResult DoActionAsync(DeviceAction action, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            switch (action)
            {
                case DeviceAction.StartUnloadedFullSpeedExercise:
                    SimulateStart(GensetState.PerformingUnloadedFullSpeedExercise, 3600);
                    break;
                case DeviceAction.StartLoadedExercise:
                    SimulateStart(GensetState.PerformingLoadedExercise, 3600);
                    break;
                case DeviceAction.StartVariableSpeedExercise:
                    SimulateStart(GensetState.PerformingVariableSpeedExercise, 2400);
                    break;
                case DeviceAction.Start:
                    SimulateStart(GensetState.Running, 3600);
                    break;
                case DeviceAction.Stop:
                case DeviceAction.EndExercise:
                    // Only the running flag is cleared; the targets stay set. Values therefore
                    // drop by a third of their target each tick, e.g. 3600, 2400, 1200, 0.
                    // OnMockTick switches to Standby once speed reaches zero.
                    _currentGensetState = GensetState.Stopping;
                    _simulatingRunning = false;
                    LogCurrentEvent(DeviceEventId.EngineStopped);
                    break;
                case DeviceAction.ResetFaults:
                    Operation.Error = new InvalidOperationException(NetworkEngine.GetResourceString(ServiceResult.InvalidInCurrentState));
                    break;
                case DeviceAction.None:
                    //"Really stopping simulation" command
                    Disconnect(new Exception("Device disconnection simulated."), true);
                    break;
            }
            return CloseOperation();
        }

        /// <summary>
        /// Enters CrankOn and derives the electrical targets from speed. For 3600 the voltage
        /// target is 3600 / 15 + 0.0637 ≈ 240.06 and the frequency target is 3600 / 60 + 0.0159 ≈
        /// 60.016. For 2400 they are about 160.06 and 40.016.
        /// </summary>
        private void SimulateStart(GensetState targetState, double engineSpeed)
        {
            _simulatingRunning = true;
            _currentGensetState = GensetState.CrankOn;
            _targetGensetState = targetState;
            _targetEngineSpeed = engineSpeed;
            _targetGeneratorVoltageAB = _targetEngineSpeed / 15 + 6374333333333333.0 / 100000000000000000.0;
            _targetGeneratorFrequency = _targetEngineSpeed / 60 + 1593583333333333.0 / 100000000000000000.0;
            LogCurrentEvent(DeviceEventId.EngineStarted);
        }

        /// <summary>
        /// Stores the new hash without checking the current one. It is compared against the
        /// supplied hash only on the next connect with error simulation enabled.
        /// </summary>
        public override ICancelableAsyncResult SetPasswordAsync(byte[] passwordHash, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            _expectedPasswordHash = passwordHash;
            return CloseOperation();
        }
        /// <summary>
        /// Runs every second. It advances speed first, because run time, the standby fallback and
        /// the crank-to-target transition all depend on the new speed. It then moves the electrical
        /// values and battery, writes everything back and raises one change notification for the
        /// whole set.
        /// </summary>
        private void OnMockTick(object obj, EventArgs e)
        {
            UpdateSimulatedValue(EngineSpeedJitter, _targetEngineSpeed, ref _currrentEngineSpeed);
            // Zero speed forces Standby on every tick, including before any start, since the
            // initial targets are zero.
            if (_currrentEngineSpeed > 0)
                _engineRunTime += _mockTimer.Interval;
            else
                _currentGensetState = GensetState.Standby;

            // With a 3600 target the first tick raises speed from 0 to 1200, so the state leaves
            // CrankOn after one tick.
            if (_currentGensetState == GensetState.CrankOn && _currrentEngineSpeed > 900)//Did we get past crank
                _currentGensetState = _targetGensetState;

            // Also switches to the target state once speed is within one jitter step below a
            // nonzero target. A speed above the target satisfies this as well, because the
            // difference is then negative.
            if (_targetEngineSpeed - _currrentEngineSpeed < EngineSpeedJitter && _targetEngineSpeed != 0)
                _currentGensetState = _targetGensetState;

            UpdateSimulatedValue(GeneratorVoltageJitter, _targetGeneratorVoltageAB, ref _currentGeneratorVoltageAB);
            UpdateSimulatedValue(GeneratorFrequencyJitter, _targetGeneratorFrequency, ref _currentGeneratorFrequency);

            if (_currentBatteryVoltage < _targetBatteryVoltage)
            {
                _currentBatteryVoltage += BatteryVoltageJitter;
            }
            else if (_currentBatteryVoltage > _targetBatteryVoltage)
            {
                _currentBatteryVoltage -= BatteryVoltageJitter;
            }

            // A fixed 20 is reported as current whenever the engine turns, so power is voltage
            // times 20, e.g. 240.06 × 20 ≈ 4801.
            double generatorCurrent = _currrentEngineSpeed > 0 ? 20.0 : 0;

            UpdateParameterValue(ParameterId.EngineSpeed, _currrentEngineSpeed);
            UpdateParameterValue(ParameterId.GeneratorVoltageAB, _currentGeneratorVoltageAB);
            UpdateParameterIfExists(ParameterId.GeneratorFrequency, _currentGeneratorFrequency);
            UpdateParameterIfExists(ParameterId.GeneratorCurrentAverage, generatorCurrent);
            UpdateParameterIfExists(ParameterId.GeneratorTrueTotalPower, _currentGeneratorVoltageAB * generatorCurrent);
            UpdateParameterValue(ParameterId.BatteryVoltage, _currentBatteryVoltage);
            UpdateParameterValue(ParameterId.GensetControllerTotalOperationTime, GensetControllerTotalOperationTime.TotalHours);
            UpdateParameterValue(ParameterId.EngineTotalRunTime, _engineRunTime.TotalHours);

            // The GensetState notification list is chosen per product so that a parameter the
            // product lacks is never reported as changed.
            if (Product.ParameterDefinitions.ContainsKey(ParameterId.GensetState))
            {
                UpdateParameterValue(ParameterId.GensetState, _currentGensetState);
                OnParametersChanged(MockTickParameters);
            }
            else
                OnParametersChanged(MockTickParametersWithoutGensetState);
        }

        /// <summary>
        /// Moves current one step toward target. While not running it subtracts a third of the
        /// target, floored at 0. While running it adds a third of the target until within that
        /// third, snaps to the target when still more than one jitter below it, and otherwise steps
        /// one jitter toward it. With target 3600 and jitter 1.9123 this gives 1200, 2400, 3600,
        /// 3601.91, 3600, and then keeps alternating.
        /// </summary>
        private void UpdateSimulatedValue(double jitter, double target, ref double current)
        {
            double startupIncrement = target / 3;

            if (!_simulatingRunning)
            {
                current = Math.Max(current - startupIncrement, 0);
                return;
            }

            if (current < target - startupIncrement)
            {
                current = current + startupIncrement;
            }
            else if (current < target - jitter)
            {
                current = target;
            }
            else
            {
                current = current + (current <= target ? 1 : -1) * jitter;
            }
        }

        public void SetSerialNumber(string serialNumber)
        {
            UpdateParameterValue(ParameterId.GensetSerialNumber, serialNumber);
        }

        /// <summary>
        /// Simulated controller on-time is the wall-clock time elapsed since this instance was
        /// constructed.
        /// </summary>
        private TimeSpan GensetControllerTotalOperationTime
        {
            get { return System.DateTime.Now - _startTime; }
        }

        /// <summary>
        /// Records a status event stamped with the current time, controller on-time and accumulated
        /// engine run time.
        /// </summary>
        private void LogCurrentEvent(DeviceEventId id)
        {
            LogEvent(new DeviceEvent(this)
            {
                Id = id,
                DateTime = DateTime.Now,
                ControllerOnTime = GensetControllerTotalOperationTime,
                EngineRuntime = _engineRunTime,
                Level = DeviceEventLevel.Status,
            });
        }

        /// <summary>
        /// Event history is kept only when high scalability is off, but listeners are notified
        /// either way. Active events are also reported through IndicateActiveDeviceEvents.
        /// </summary>
        public void LogEvent(DeviceEvent deviceEvent)
        {
            if (!IsHighScalabilityEnabled)
            {
                KnownEvents.Add(deviceEvent);
            }

            OnDeviceEventsChanged(new[] { deviceEvent });
            if (deviceEvent.Active)
            {
                IndicateActiveDeviceEvents(new[] { deviceEvent });
            }
        }
        /// <summary>
        /// Reports an empty set of active events.
        /// </summary>
        public void DeactivateAllEvents()
        {
            IndicateActiveDeviceEvents(new DeviceEvent[0]);
        }

        public override string ActivationCode
        {
            get
            {
                return _activationCode;
            }
            set
            {
                _activationCode = value;
            }
        }

        /// <summary>
        /// Stays null until SetEmailSettingsAsync runs, which ConnectInitiallyAsync does only for
        /// Rdc, DC and Rdc2.
        /// </summary>
        public override EmailSettings EmailSettings
        {
            get { return _emailSettings; }
        }

        /// <summary>
        /// Stores the settings object as given and raises the property change before the
        /// operation's completion is scheduled, so listeners see the new value first.
        /// </summary>
        public override ICancelableAsyncResult SetEmailSettingsAsync(EmailSettings settings, CancelableAsyncCallback callback, object state)
        {
            InitializeOperation(callback, state);
            _emailSettings = settings;
            OnPropertyChanged(EmailSettingsPropertyName);
            return CloseOperation();
        }
    }
}
