namespace Brivetia.SiteTech.Network
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Remoting.Messaging;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Threading;
    using Brivetia.SiteTech.Identifiers;
    using Modbus.Device;

    /// <summary>
    /// Implementation of device which connects and communicates via Modbus.
    /// </summary>
    internal sealed class ModbusDevice : Device
    {
        #region Constants and Fields

        /// <summary>
        ///     The Modbus "port" identifier of the default Modbus TCP port.
        ///     Used when the address in <see cref="ModbusDevice.UrlRegex" /> names no port.
        /// </summary>
        private const int ModbusPort = 502;

        /// <summary>
        ///     Register that contains product identifier, used as indicator of a
        ///     successful Modbus TCP connection.
        /// </summary>
        private const int ProductIdRegister = 9998;

        /// <summary>
        ///     Parses a Modbus device address.  A TCP/IP address has the form
        ///     modbus://&lt;host&gt;:&lt;port&gt;/&lt;slaveAddress&gt;, a serial address has the form
        ///     modbus://@&lt;port&gt;:&lt;baud&gt;/&lt;slaveAddress&gt;.
        /// </summary>
        private static readonly Regex UrlRegex = new Regex(
            "^modbus://((?<TcpAddress>[^@/:]+)(:(?<TcpPort>[0-9]+))?|@(?<SerialPort>COM[0-9]+):(?<Baud>[0-9]+))/(?<Slave>[0-9]+)$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        ///     The object that manages requests to and responses from the
        ///     communications port (typically TCP or serial port) used to
        ///     communicate with this device.
        /// </summary>
        private PortCoordinator _portCoordinator;

        /// <summary>
        ///     Unit identifier of the target device on whose behalf requests to
        ///     the communications port (typically TCP or serial port) are made.
        /// </summary>
        private byte _slaveAddress;

        /// <summary>
        ///     A small buffer that contains data read by a read request to the
        ///     communications port.  Contiguous blocks of holding registers are read
        ///     in a single read request and each request's data is placed adjacent to
        ///     each other.  All parameter read operations work off of the block stored
        ///     in this buffer.
        /// </summary>
        private readonly ushort[] _modbusValuesBuffer = new ushort[10000];

        /// <summary>
        ///     An where each array element contains a subscription data request
        ///     include the request parameters.  The elements are sorted by the
        ///     Modbus register number at which each request begins -- the primary
        ///     key of the element.  Each request is sent to the port using
        ///     Modbus command "read holding registers".
        /// </summary>
        private ModbusBlock[] _modbusBlocks;

        /// <summary>
        ///     This array, parallel to <see cref="_modbusBlocks" />, contains
        ///     tallies of the number of subscribed parameters included in each
        ///     Modbus read request.  These tallies are only maintained when the
        ///     value subscription is <c>SiteMonitor</c>; other value subscription modes
        ///     always read from the same known set of consecutive addresses.
        /// </summary>
        private int[] _modbusBlocksParameterCounts;

        /// <summary>
        ///     A lookup table for Modbus information about each signal defined for
        ///     this device.
        /// </summary>
        private SortedList<ParameterId, CustomModbusAddress> _modbusAddresses;

        /// <summary>
        ///     Modbus register location of event history.  When product is unknown,
        ///     this is pointed to 0 which will always throw an exception if a read is attempted.
        /// </summary>
        private ModbusEventLocation _modbusEventLocation;

        /// <summary>
        ///     The Modbus register assigned to the beginning of a read or write request.
        ///     Typically this value is somewhere between 40000 and 50000.  By the way,
        ///     this is the real register number with a "4" in the higher-order digit.
        ///     A register number like 1 is acceptable to the API, but this is not the
        ///     actual Modbus register number.  The API uses the lower-order digits and
        ///     adjusts for the Modbus standard which uses registers numbers more than 0.
        ///     An actual Modbus register number is called the "PDU" register, the API
        ///     register number is called the "API" register number.  API register number
        ///     is equal to PDU register number minus 40001.
        /// </summary>
        private int _modbusBaseAddress = 1;

        /// <summary>
        ///     The index into the <see cref="_modbusBlocks" /> at which the next read request should begin.
        /// </summary>
        private int _modbusBlockIndex = -1;

        /// <summary>
        ///     A lookup table of the most recent event for each system message code,
        ///     used to avoid adding the same event multiple times.
        /// </summary>
        private Dictionary<SystemMessageCode, DeviceEvent> _latestEvents;

        /// <summary>
        ///     The value of <see cref="Device.DeviceSubscribedParameterSet" /> used for the last request, or <c>null</c>
        ///     if no request has been made yet.
        /// </summary>
        private SubscribedParameterSet _subscribedParameterSet;

        /// <summary>
        ///     An enumerator over child objects that have parameter change pending for this call to
        ///     method <c>SetParametersAsynch</c>.
        /// </summary>
        private IEnumerator<ParameterChangeBlock> _parameterChangeBlocks;

        /// <summary>
        /// An indicator that a time sync is requested by the user, and the mechanism to
        /// initiate the system clock writes after the first onReadRewgisterBlockComplete is performed.
        /// </summary>
        bool _isTimeSyncRequired;

        #endregion

        #region Properties

        /// <summary>
        ///     Gets parsed URL value for a Modbus device.
        ///     Modbus device can communicate with two different interface: TCP/IP or serial.
        ///     While URL for TCP/IP is modbus://&lt;host&gt;:&lt;port&gt;/&lt;slaveAddress&gt;, for
        ///     serial communication MODBUS URL will be defined as
        ///     modbus://@&lt;port&gt;:&lt;baud&gt;/&lt;slaveAddress&gt;.&lt;port&gt; and &lt;baud&gt;
        ///     indicate how to communicate
        ///     with serial port.
        /// </summary>
        internal int UnitId
        {
            get
            {
                // Returns -1 when the address does not match the URL form, so callers must treat a
                // negative value as "no unit". The Slave group holds only digits, so the parse
                // succeeds but may exceed a byte.
                var urlMatch = ModbusDevice.UrlRegex.Match(this.Address);
                if (!urlMatch.Success)
                {
                    return -1;
                }

                return int.Parse(urlMatch.Groups["Slave"].Value, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Sets a time sync flag, instructing the system to synchronize the system clock
        ///     on the next data pull, assuming another action is not awaiting.
        /// </summary>
        protected override void ScheduleTimeSync()
        {
            // Only a flag; the clock write is issued from ReadParametersAndEvents after a full
            // subscription pass, and only when no other operation is in progress.
            _isTimeSyncRequired = true;
        }

        /// <summary>
        ///     Overridden to update LCD
        /// </summary>
        /// <param name="componentId">
        ///     The Modbus component identifier.
        /// </param>
        /// <param name="firmwareBytes">
        ///     The firmware data.
        /// </param>
        /// <param name="callback">
        ///     The callback.
        /// </param>
        /// <param name="statusHandler">
        ///     The status handler.
        /// </param>
        /// <param name="percentCompleteHandler">
        ///     The percent complete handler.
        /// </param>
        /// <param name="state">
        ///     The state.
        /// </param>
        /// <returns>
        ///     The async result.
        /// </returns>
        /// <exception cref="NotImplementedException">
        ///     Not implemented.
        /// </exception>
        public override ICancelableAsyncResult UpdateComponentFirmware(
            ushort componentId,
            byte[] firmwareBytes,
            CancelableAsyncCallback callback,
            Func<ComponentUpdateStatus, bool> statusHandler,
            Action<double> percentCompleteHandler,
            object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Modbus does not support this method.
        /// </summary>
        /// <param name="objectId">
        /// The object Id.
        /// </param>
        /// <param name="paramId">
        /// The param Id.
        /// </param>
        /// <param name="accesscode">
        /// The access code.
        /// </param>
        /// <param name="paramValue">
        /// The param value.
        /// </param>
        /// <returns>
        /// The a cancelable async result.
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// Modbus does not support this method.
        /// </exception>
        public override ICancelableAsyncResult AdjustNonWritableAction(int objectId, ParameterId paramId, int accesscode, ParameterChange paramValue)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Modbus does not support this method.
        /// </summary>
        /// <param name="objectId">
        /// The object Id.
        /// </param>
        /// <param name="doActionArg">
        /// The action argument.
        /// </param>
        /// <param name="args">
        /// The arguments list.
        /// </param>
        /// <exception cref="NotImplementedException">
        /// Modbus does not support this method.
        /// </exception>
        public override void DoActionWithArgsRequest(int objectId, DoActionWithArguments doActionArg, byte[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Modbus does not support this method.
        /// </summary>
        /// <param name="file">
        /// The file.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <param name="importType">
        /// The import Type.
        /// </param>
        /// <returns>
        /// The a cancelable async result.
        /// </returns>
        /// <exception cref="NotSupportedException">
        /// Modbus does not support this method.
        /// </exception>
        public override ICancelableAsyncResult Import(
            Stream file, CancelableAsyncCallback callback, object state, Import importType)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Modbus does not support this method.
        /// </summary>
        /// <param name="firmwareVersion">The firmware version.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// The a cancelable async result.
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// not implemented
        /// </exception>
        public override ICancelableAsyncResult ValidateFirmwareRequest(
            int firmwareVersion, CancelableAsyncCallback callback, object state)
        {
            throw new NotImplementedException();
        }

        public override ICancelableAsyncResult LockDeviceRequest(
            bool lockDevice, CancelableAsyncCallback callback, object state)
        {
            throw new NotImplementedException();
        }

        public override ICancelableAsyncResult UnlockDeviceAction(int unlockCode)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Performs initialization needed to begin communication via Modbus, which is an ongoing segment of the
        ///     Initializing sequence.
        /// </summary>
        protected override void ConnectInitiallyAsync()
        {
            // A fresh table per connection, so events from an earlier session are not treated as
            // already seen.
            _latestEvents = new Dictionary<SystemMessageCode, DeviceEvent>();

            // May create a new TCP or serial coordinator or join an existing one; throws when the
            // address is malformed, the baud rate differs from the port's existing one, or the
            // slave address is already in use on that port.
            ModbusDevice.PortCoordinator.AddDevice(this, this.Address, out _portCoordinator, out _slaveAddress);
        }

        /// <summary>
        ///     Starts an asynchronous Modbus holding register read request unless there are pending operations.
        /// </summary>
        private void RequestSubscriptionDataAsync()
        {
            var startRegister = 0;
            var registerCount = 0;

            // While connecting, only the product id register is read; its reply selects the
            // product tables and moves the state to ReadingInitialData.
            if (this.ConnectionState == DeviceConnectionState.Connecting)
            {
                startRegister = ProductIdRegister;
                registerCount = 1;
            }
            else
            {
                /* Check for a subscribed parameter change. */
                if (_modbusBlockIndex < 0)
                {
                    // The block layout depends on the subscribed parameter set, so it is rebuilt
                    // at the start of a pass when that set has changed since the last build.
                    if (_subscribedParameterSet != this.DeviceSubscribedParameterSet)
                    {
                        this.InitializeModbusBlocks();
                    }

                    this.AdvanceModbusBlockIndex();
                }

                // A negative index here means no block needs reading, so no request is sent and
                // registerCount stays zero.
                if (_modbusBlockIndex >= 0)
                {
                    var block = _modbusBlocks[_modbusBlockIndex];
                    // Block registers are in the 4xxxx form; subtracting the base address gives
                    // the zero-based register the Modbus API expects, e.g. 40101 - 40001 = 100.
                    startRegister = block.Register - _modbusBaseAddress;
                    registerCount = block.Length;
                }
            }

            if (registerCount > 0)
            {
                this.TraceModbusRequest("RHR", startRegister, new ushort[1] { (ushort)registerCount });
                var func = new ReadHoldingRegistersHandler(_portCoordinator.ModbusMaster.ReadHoldingRegisters);
                // The start register travels as AsyncState so the completion handler knows where
                // in the buffer to copy the reply.
                func.BeginInvoke(
                    _slaveAddress,
                    (ushort)startRegister,
                    (ushort)registerCount,
                    Device.Dispatch(this.OnReadRegisterBlockComplete),
                    startRegister);
            }
        }

        /// <summary>
        ///     Handles completion of a Modbus read request.
        /// </summary>
        /// <param name="ar">
        ///     Result of the previous asynchronous request.
        /// </param>
        private void OnReadRegisterBlockComplete(IAsyncResult ar)
        {
            try
            {
                // Completion runs through Device.Dispatch, and the delegate recovered here is the
                // one that started the read.
                var readRegisters = ((AsyncResult)ar).AsyncDelegate as ReadHoldingRegistersHandler;

                var result = new ushort[0];
                var success = true;
                try
                {
                    result = readRegisters.EndInvoke(ar);
                }
                catch (Modbus.SlaveException modbusEx)
                {
                    // An illegal data address reply is tolerated so a block the controller does
                    // not implement is skipped; any other slave error disconnects the device.
                    if (modbusEx.SlaveExceptionCode != (int)ModbusExceptionCode.IllegalDataAddress)
                    {
                        throw;
                    }

                    success = false;
                }

                if (this.Tracing)
                {
                    this.TraceModbusResponse(result);
                }

                if (success)
                {
                    // The buffer is indexed by API register, so register N lands at byte offset N
                    // * 2; a reply that runs past the 10000-word buffer makes BlockCopy throw and
                    // disconnects the device.
                    var startRegister = (int)ar.AsyncState;

                    // copy the data into the buffer
                    Buffer.BlockCopy(result, 0, _modbusValuesBuffer, startRegister * 2, result.Length * 2);

                    /* Activate "real" operation. */
                    if (startRegister == ModbusDevice.ProductIdRegister)
                    {
                        // The product id decides the register map; an unknown product has no map
                        // and the connection is refused.
                        var productId = (ProductId)result[0];
                        _modbusAddresses = Dec550Specifics.GetProductCustomModbusAddresses(productId);
                        if (_modbusAddresses == null)
                        {
                            throw new PlatformNotSupportedException(Properties.Resources.UnsupportedProduct);
                        }

                        this.SetProduct(productId, null);

                        // The state must change before InitializeModbusBlocks and
                        // AdvanceModbusBlockIndex run, because the latter walks every block only
                        // in ReadingInitialData.
                        this.ConnectionState = DeviceConnectionState.ReadingInitialData;
                        this.InitializeModbusBlocks();
                    }
                }

                // Runs after both failed and successful reads, so a block rejected with an illegal
                // address does not stall the pass.
                this.AdvanceModbusBlockIndex();
                // A null block array means the product reply has not arrived yet, so there is
                // nothing to decode.
                if (_modbusBlockIndex < 0 && _modbusBlocks != null)
                {
                    // no more parameters to read -- start at the top next time
                    _modbusBlockIndex = -1;

                    // next request should be on a different device
                    _portCoordinator.MoveToNextDevice();

                    // process this subscription data read
                    this.ReadParametersAndEvents();

                    // The initial pass completes only after the first full decode, so initial
                    // values are in place when OnInitialReadComplete runs.
                    if (this.ConnectionState == DeviceConnectionState.ReadingInitialData)
                    {
                        this.OnInitialReadComplete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in decoding or product setup drops this device but still lets the
                // port move on to the next request below.
                this.Disconnect(ex, false);
            }

            // Always called, even after a disconnect, so other devices sharing the port keep being
            // served.
            _portCoordinator.DispatchNextRequest();
        }

        /// <summary>
        ///     Sets up the <see cref="_modbusBlocks" /> and <see cref="_modbusBlocksParameterCounts" />
        ///     for one connected GenSite.
        /// </summary>
        private void InitializeModbusBlocks()
        {
            // Recorded first so RequestSubscriptionDataAsync can tell later whether the
            // subscription changed.
            _subscribedParameterSet = this.DeviceSubscribedParameterSet;

            if (this.Product != null)
            {
                _modbusBlocks = Dec550Specifics.GetModbusSubscriptionDataBlocks(
                    this.Product.Id, this.DeviceSubscribedParameterSet);
                _modbusBlocksParameterCounts = new int[_modbusBlocks.Length];

                _modbusEventLocation = Dec550Specifics.GetModbusEventHistoryLocation(this.Product.Id);

                // From here on registers from the product tables are in the 4xxxx form; before a
                // product is known the base is 1.
                _modbusBaseAddress = 40001;

                // Counts existing callbacks per block; a block whose count stays zero is skipped
                // outside the initial pass.
                foreach (var parameterId in ParameterStateChangeCallbacks.Keys)
                {
                    var blockIndex = this.GetModbusBlockIndex(parameterId);
                    if (blockIndex >= 0)
                    {
                        _modbusBlocksParameterCounts[blockIndex]++;
                    }
                }

                for (var blockIndex = 0; blockIndex < _modbusBlocks.Length; blockIndex++)
                {
                    // Blocks that must always be read get int.MaxValue, which the add and remove
                    // callbacks refuse to touch, so the count can never drop to zero.
                    if (_modbusBlocks[blockIndex].ShouldAlwaysBeRead)
                    {
                        /* Load the tally with a value that will never be reduced to zero to force reads
                             * that must always occur.  This tally does not get used if this is not the
                             * SiteMonitor subscribed parameter set, so the status & alarm blocks don't get
                             * read when Optimize is selected. */
                        _modbusBlocksParameterCounts[blockIndex] = int.MaxValue;
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the index into <see cref="_modbusBlocks" /> of the block containing the specified parameter.
        /// </summary>
        /// <param name="parameterId">
        ///     The parameter that we want to find.
        /// </param>
        /// <returns>
        ///     <see cref="_modbusBlocks" /> array index of block containing specified parameter.  -1 if the
        ///     parameter is not covered by any block.
        /// </returns>
        private int GetModbusBlockIndex(ParameterId parameterId)
        {
            var blockIndex = -1;
            CustomModbusAddress modbusAddress;
            // Requires _modbusAddresses to be set, which happens with the product id before any
            // blocks exist.
            if (_modbusBlocks != null && _modbusAddresses.TryGetValue(parameterId, out modbusAddress))
            {
                // A dummy block with length 0 serves as the search key; the search assumes the
                // blocks are ordered by start register.
                var binarySearchResult = Array.BinarySearch(_modbusBlocks, new ModbusBlock(modbusAddress.Register, 0));

                // An exact hit means the parameter sits at a block start.
                if (binarySearchResult >= 0)
                {
                    // data from requested block start
                    blockIndex = binarySearchResult;
                }
                else if (~binarySearchResult >= _modbusBlocks.Length
                         && (_modbusBlocks.Length == 0
                             || modbusAddress.Register >= _modbusBlocks[_modbusBlocks.Length - 1].Register
                                                          + _modbusBlocks[_modbusBlocks.Length - 1].Length))
                {
                    // requested block was after the last one
                    blockIndex = -1;
                }
                else
                {
                    // data from a previous block
                    blockIndex = ~binarySearchResult - 1;
                }
            }

            return blockIndex;
        }

        /// <summary>
        ///     Move to next Modbus block index value.
        /// </summary>
        private void AdvanceModbusBlockIndex()
        {
            var nextModbusBlockIndex = _modbusBlockIndex + 1;

            // During the initial read every block is visited in order, regardless of subscription
            // counts.
            if (this.ConnectionState == DeviceConnectionState.ReadingInitialData)
            {
                // starting the series
                if (nextModbusBlockIndex < _modbusBlocks.Length)
                {
                    _modbusBlockIndex++;
                }
                else
                {
                    // no more parameters to read -- this series is complete
                    _modbusBlockIndex = -1;
                }
            }
            else
            {
                // Afterwards only blocks with a positive count are read; FindIndex returns -1 when
                // none remain, which ends the pass.
                _modbusBlockIndex = nextModbusBlockIndex < _modbusBlocksParameterCounts.Length
                                  ? Array.FindIndex(
                                      _modbusBlocksParameterCounts, nextModbusBlockIndex, b => b > 0)
                                  : -1;
            }
        }

        /// <summary>
        ///     Examines the data in the <see cref="_modbusValuesBuffer" /> and modifies known DEC device state
        ///     based on it.
        /// </summary>
        private void ReadParametersAndEvents()
        {
            /* Read the measurement system parameter first since we may need to read
             * some of the other parameters using a relevant measurement system. */
            this.RecordParameter(
                this.GetParameterUpdateContext(ParameterId.MeasurementSystem),
                _modbusAddresses[ParameterId.MeasurementSystem]);

            // MeasurementSystem is decoded here a second time if it is in the contexts; the early
            // read only has to come first.
            foreach (var context in this.GetParameterUpdateContexts())
            {
                CustomModbusAddress modbusAddress;
                if (_modbusAddresses.TryGetValue(context.Definition.Id, out modbusAddress))
                {
                    this.RecordParameter(context, modbusAddress);
                }
            }

            if (_modbusEventLocation != null)
            {
                var baseRegister = _modbusEventLocation.Register;
                var elementLength = _modbusEventLocation.EventLength;
                // The index runs down from the last slot, so slot 0 is recorded last; RecordEvent
                // keeps only the newest time per code.
                for (var eventIndex = _modbusEventLocation.EventCount - 1; eventIndex >= 0; eventIndex--)
                {
                    /*
                     * Process the most recent events last to allow the same event code to
                     * be added multiple times, which we only do if a more recent event has
                     * the same system message code.
                     */
                    this.RecordEvent(baseRegister + (eventIndex * elementLength) - _modbusBaseAddress);
                }

                var newActiveEvents = new List<DeviceEvent>();
                foreach (var pair in _latestEvents)
                {
                    var deviceEvent = pair.Value;
                    // Only the newest event per code is kept, and its active flag comes from the
                    // live registers in the buffer, not from the history.
                    deviceEvent.Active = Dec550Specifics.IsEventActive(pair.Key, _modbusValuesBuffer);
                    if (deviceEvent.Active)
                    {
                        newActiveEvents.Add(deviceEvent);
                    }
                }

                // The shared total is adjusted by this device's change so other devices' counts
                // are kept.
                Device.KnownActiveAlertCount += newActiveEvents.Count - this.ActiveAlerts.Length;
                this.ActiveAlerts = newActiveEvents.ToArray();
                this.OnPropertyChanged(Device.ActiveAlertsPropertyName);
            }

            // The clock is written only when no other operation is open, otherwise the flag stays
            // set for the next pass.
            if (_isTimeSyncRequired && this.Operation == null)
            {
                var def = this.Product.ParameterDefinitions[ParameterId.GensetControllerClockTime];
                // The clock value is taken from the first entry of KnownDevices, not from this
                // device.
                var value = Device.KnownDevices[0].GetParameterValue(def);
                var change = new ParameterChange[] { new ParameterChange(this, def, (DateTime)value) };
                this.SetParametersAsync(change, null, null);
                _isTimeSyncRequired = false;
            }
        }

        /// <summary>
        ///     Examines data in <see cref="_modbusValuesBuffer" /> for a single event,
        ///     which it adds to the collection of known events.
        /// </summary>
        /// <param name="register">
        ///     The Modbus register at which the event data is located.
        /// </param>
        private void RecordEvent(int register)
        {
            var data1 = _modbusValuesBuffer[register];
            var data2 = _modbusValuesBuffer[register + 1];
            var data3 = _modbusValuesBuffer[register + 2];
            var data4 = _modbusValuesBuffer[register + 3];
            // Event layout is four words: code and setpoint, hour and minute, day and month, year.
            var eventCode = (SystemMessageCode)(data1 >> 8);
            var hour = data2 >> 8;
            var minute = data2 & 0xFF;
            var day = data3 >> 8;
            var month = data3 & 0xFF;
            var year = data4;

            var deviceEvent = Dec550Specifics.ConvertToDeviceEvent(eventCode, (AnalogSetpoint)(data1 & 0xFF));
            // A null from the conversion means the code is ignored and recorded nowhere.
            if (deviceEvent == null)
            {
                // work around a firmware bug where high coolant temp = battery low engine won't crank low alarm
                return;
            }

            DateTime occurenceTime;
            try
            {
                // Out-of-range fields, e.g. an all-ones history slot, would throw here.
                occurenceTime = new DateTime(year, month, day, hour, minute, 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                /*
                 * The device likely returned an event history value with all bits set,
                 * which isn't how it normally initializes history, but the DEC 5500
                 * appears to do so if history is recorded using an invalid SNTP result.
                 */
                occurenceTime = DateTime.MaxValue;
            }

            DeviceEvent previousEvent;
            if (_latestEvents.TryGetValue(eventCode, out previousEvent))
            {
                // Equal times are skipped too, so rereading the same history on each pass adds
                // nothing new.
                if (occurenceTime <= previousEvent.DateTime)
                {
                    // skip older and equally dated repeats
                    return;
                }

                // latest repeated event replaces the older one
                previousEvent.Active = false;
            }

            var newEvent = new DeviceEvent(deviceEvent.Id, deviceEvent.Level, deviceEvent.Fmi, deviceEvent.ParameterId)
                               {
                                   Device = this,
                                   OldValue = deviceEvent.OldValue,
                                   NewValue = deviceEvent.NewValue,
                                   DateTime = occurenceTime
                               };

            // The global list is skipped in high-scalability mode, but the per-code table is still
            // kept.
            if (!Device.IsHighScalabilityEnabled)
            {
                Device.KnownEvents.Add(newEvent);
            }

            _latestEvents[eventCode] = newEvent;
        }

        /// <summary>
        ///     Examines data in <see cref="_modbusValuesBuffer" /> for a single parameter,
        ///     which it records in the <see cref="Device.KnownParameterValues" /> dictionary.
        /// </summary>
        /// <param name="context">
        ///     The definition and optional object association for the parameter being read.
        /// </param>
        /// <param name="modbusAddress">
        ///     A description of where to find the data for the specified parameter.
        /// </param>
        private void RecordParameter(ParameterUpdateContext context, CustomModbusAddress modbusAddress)
        {
            var parameterDef = context.Definition;

            try
            {
                object newValue;
                // The API register number is also the buffer index, since reads are copied in at
                // the same offset.
                var register = modbusAddress.Register - _modbusBaseAddress;
                var value = _modbusValuesBuffer[register];
                switch (modbusAddress.TypeCode)
                {
                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                        if (parameterDef.TypeCode == TypeCode.Boolean)
                        {
                            newValue = this.GetParameterTransmissionValue(modbusAddress) > 0;
                        }
                        else
                        {
                            var transmissionValue = this.GetParameterTransmissionValue(modbusAddress);

                            // Check for not supported/no virtual switch register
                            if (modbusAddress.TypeCode == TypeCode.Int16 && (transmissionValue >= 32726 || transmissionValue == -32768))
                            {
                                newValue = null;
                                break;
                            }

                            // Dividing by the per-address divider scales the raw count, e.g. 1234
                            // / 10.0 gives 123.4 when Divider is a double.
                            var value2 = transmissionValue / modbusAddress.Divider;

                            if (parameterDef.ParameterEnum == null)
                            {
                                newValue = value2;
                            }
                            else
                            {
                                /* Perform rounding to compensate for possibly inexact divider. */
                                newValue = (int)System.Math.Round(value2, 0);
                            }

                            // Register 41343 is read from the buffer for every integer parameter
                            // and passed to the product conversion.
                            newValue = Dec550Specifics.ConvertFromModbusValue(
                                this,
                                parameterDef,
                                modbusAddress.Register,
                                _modbusValuesBuffer[41343 - _modbusBaseAddress],
                                newValue);
                        }

                        break;

                    case TypeCode.String:
                        var stringValue = ReadString(register, modbusAddress.Length);
                        if (parameterDef.TypeCode == (TypeCode)TypeCodeModbus.ProductVersion)
                        {
                            // Version strings must parse as a version, or the catch below stores
                            // null.
                            newValue = new Version(stringValue);
                        }
                        else
                        {
                            newValue = stringValue;
                        }

                        break;

                    case (TypeCode)TypeCodeModbus.Time:
                        // High byte times 60 plus low byte, e.g. 0x0205 gives 2 * 60 + 5 = 125
                        // before the divider.
                        newValue = ((((value >> 8) * 60) + (value & 0xFF))) / modbusAddress.Divider;
                        break;

                    case (TypeCode)TypeCodeModbus.QuarterDateTime:
                        // High byte is the whole part, low byte sixtieths, e.g. 0x021E gives 2 +
                        // 30 / 60 = 2.5 before the divider.
                        newValue = ((value >> 8) + ((value & 0xFF) / 60.0)) / modbusAddress.Divider;
                        break;

                    case (TypeCode)TypeCodeModbus.YearMonthDay:
                        // Low byte is the month and high byte the day; the year is the whole next
                        // register.
                        newValue = new DateTime(_modbusValuesBuffer[register + 1], value & 0xFF, value >> 8).ToUniversalTime()
                                   + ParameterDefinition.NoTimeOfDay;
                        break;

                    case (TypeCode)TypeCodeModbus.MonthDayYear:
                    case (TypeCode)TypeCodeModbus.DayMonthYear:
                    case (TypeCode)TypeCodeModbus.MonthDayYearHourMinute:
                        int year = _modbusValuesBuffer[register + 1];
                        if (modbusAddress.TypeCode != (TypeCode)TypeCodeModbus.DayMonthYear)
                        {
                            /*
							 * Year in the high-order byte; day or month goes in high 
							 * order byte of next register (not used here).
							 */
                            year = year >> 8;
                            // Two-digit years pivot on 80: 81 to 99 give the 1900s, 0 to 80 the
                            // 2000s, e.g. 15 becomes 2015.
                            year += year > 80 ? 1900 : 2000;
                        }

                        if (modbusAddress.TypeCode == (TypeCode)TypeCodeModbus.MonthDayYear)
                        {
                            newValue = new DateTime(year, value & 0xFF, value >> 8).ToUniversalTime()
                                       + ParameterDefinition.NoTimeOfDay;
                        }
                        else
                        {
                            var timeOfDay = _modbusValuesBuffer[register + 2];
                            // The third register holds the hour in the high byte and the minute in
                            // the low byte.
                            newValue = new DateTime(year, value & 0xFF, value >> 8, timeOfDay >> 8, timeOfDay & 0xFF, 0);
                        }

                        break;

                    default:
                        throw new NotSupportedException();
                }

                this.UpdateParameterValue(context, newValue);
            }
            catch (Exception ex)
            {
                if (this.Tracing)
                {
                    this.TraceText("Error reading parameter '{0}': {1}", parameterDef, ex.Message);
                }

                // A decoding failure stores null for this parameter only, so one bad value does
                // not stop the rest of the pass.
                base.UpdateParameterValue(context, null);
            }
        }

        /// <summary>
        /// Each register holds two characters, high byte first, and the first zero byte ends the
        /// string.
        /// </summary>
        private string ReadString(int register, int length)
        {
            var inputBuffer = new byte[length];
            var bytesRead = 0;
            while (bytesRead < inputBuffer.Length)
            {
                var data = _modbusValuesBuffer[register + (bytesRead / 2)];
                var firstChar = data >> 8;
                if (firstChar == 0)
                {
                    break;
                }

                inputBuffer[bytesRead++] = (byte)firstChar;
                var secondChar = data & 0xFF;
                if (secondChar == 0)
                {
                    break;
                }

                inputBuffer[bytesRead++] = (byte)secondChar;
            }

            // The length is in bytes, so an odd length stops after the high byte of the last
            // register.
            return Encoding.UTF8.GetString(inputBuffer, 0, bytesRead).TrimEnd(new char[0]);
        }

        /// <summary>
        ///     An integer composed from a block of bytes that are read from one or two consecutive holding
        ///     registers.
        /// </summary>
        /// <param name="modbusAddress">
        ///     The Modbus-specific attributes of the parameter whose value is requested.
        /// </param>
        /// <returns>The value of the parameter.</returns>
        private int GetParameterTransmissionValue(CustomModbusAddress modbusAddress)
        {
            var register = modbusAddress.Register - _modbusBaseAddress;
            int parameterTransmissionValue;
            if (modbusAddress.TypeCode == TypeCode.Int16)
            {
                // sign-extend
                parameterTransmissionValue = unchecked((short)_modbusValuesBuffer[register]);
            }
            else
            {
                parameterTransmissionValue = _modbusValuesBuffer[register];
            }

            if (modbusAddress.TypeCode == TypeCode.Int32 || modbusAddress.TypeCode == TypeCode.UInt32)
            {
                // The second register is the high word; for a negative Int16 the OR keeps the sign
                // bits anyway.
                parameterTransmissionValue |= _modbusValuesBuffer[register + 1] << 16;
            }

            // A non-zero length selects a bit field, e.g. offset 4 and length 3 gives (raw >> 4) &
            // 7.
            if (modbusAddress.Length > 0)
            {
                parameterTransmissionValue = (parameterTransmissionValue >> modbusAddress.Offset)
                    & ((1 << modbusAddress.Length) - 1);
            }

            return parameterTransmissionValue;
        }

        /// <summary>
        ///     Associates a callback with a parameter change event to be called from the UI thread immediately
        ///     after the parameter value is updated.
        /// </summary>
        /// <param name="parameterId">Parameter to be watched.</param>
        /// <param name="callback">Function to be called when the specified parameter is updated.</param>
        public override void AddParameterChangeCallback(ParameterId parameterId, Action callback)
        {
            base.AddParameterChangeCallback(parameterId, callback);

            var blockIndex = this.GetModbusBlockIndex(parameterId);
            // Blocks pinned at int.MaxValue are never changed, so they keep being read.
            if (blockIndex >= 0 && _modbusBlocksParameterCounts[blockIndex] < int.MaxValue)
            {
                _modbusBlocksParameterCounts[blockIndex]++;
            }
        }

        /// <summary>
        ///     Removes a previously added callback that was to be called from the UI thread immediately
        ///     after the parameter value was updated.
        /// </summary>
        /// <param name="parameterId">Parameter to be watched.</param>
        /// <param name="callback">Function to remove from the callbacks after a specified parameter is updated.</param>
        public override void RemoveParameterChangeCallback(ParameterId parameterId, Action callback)
        {
            base.RemoveParameterChangeCallback(parameterId, callback);

            var blockIndex = this.GetModbusBlockIndex(parameterId);
            if (blockIndex >= 0 && _modbusBlocksParameterCounts[blockIndex] < int.MaxValue)
            {
                _modbusBlocksParameterCounts[blockIndex]--;
                // Clamped at zero so a surplus removal cannot hide later adds.
                if (_modbusBlocksParameterCounts[blockIndex] < 0)
                {
                    // prevent any callback bugs from causing this to underflow
                    _modbusBlocksParameterCounts[blockIndex] = 0;
                }
            }
        }

        /// <summary>
        ///     Converts a parameter value to a string, like <see cref="Device.ConvertParameterValueToDisplayValue" />
        ///     but not including any descriptive text or units.  Handles Modbus truncation of divisors.
        /// </summary>
        /// <param name="definition">
        ///     The definition of the parameter whose <paramref name="value" /> we need to convert to a string.
        /// </param>
        /// <param name="value">The value to be converted to a string.</param>
        /// <returns>The string representation of the <paramref name="value" />.</returns>
        public override string ConvertParameterValueToDisplayValueNoUnits(
            ParameterDefinition definition, object value)
        {
            // When the Modbus divider differs from the definition's divider, the display precision
            // follows the Modbus divider, so it shows only the digits the register carries.
            if (definition.ParameterEnum == null
                && value is double
                && _modbusAddresses[definition.Id].Divider != definition.Divider)
            {
                return ((double)value).ToString(
                    ParameterDefinition.GetPrecisionString(
                        _modbusAddresses[definition.Id].Divider), CultureInfo.CurrentCulture);
            }

            return base.ConvertParameterValueToDisplayValueNoUnits(definition, value);
        }

        /// <summary>
        ///     Starts a request to perform an operation.
        /// </summary>
        /// <param name="action">
        ///     The requested operation.
        /// </param>
        /// <param name="callback">
        ///     Function to be called when the operation is complete or terminated
        ///     due to error.  Called from a non-UI thread.
        /// </param>
        /// <param name="state">
        ///     A value to be associated with the returned async result object.
        /// </param>
        /// <returns>
        ///     Async result that can be used to cancel this operation, wait for its
        ///     completion, or get its result value.
        /// </returns>
        public override ICancelableAsyncResult DoActionAsync(
            DeviceAction action, CancelableAsyncCallback callback, object state)
        {
            // The operation is opened now but runs only when the port is free; EnqueueOperation
            // may start it at once.
            this.InitializeOperation(callback, state);
            _portCoordinator.EnqueueOperation(this.WriteActionAsync, action);
            return this.Operation;
        }

        /// <summary>
        ///     Operational part of <see cref="ModbusDevice.DoActionAsync" />.
        /// </summary>
        /// <param name="action">
        ///     The requested operation.
        /// </param>
        private void WriteActionAsync(DeviceAction action)
        {
            ModbusDeviceAction modbusDeviceAction;
            // A register of 0 in the action table marks an action the product does not support;
            // the completion is called with null and reports that.
            if (this.Product == null || (modbusDeviceAction = Dec550Specifics.GetModbusDeviceAction(this.Product.Id, action)).Register == 0)
            {
                this.OnWriteActionComplete(null);
            }
            else
            {
                this.TraceModbusRequest("WSR (action)", modbusDeviceAction.Register, new ushort[] { modbusDeviceAction.Data });
                var func = new WriteSingleRegisterHandler(_portCoordinator.ModbusMaster.WriteSingleRegister);
                func.BeginInvoke(
                    _slaveAddress,
                    modbusDeviceAction.Register,
                    modbusDeviceAction.Data,
                    Device.Dispatch(this.OnWriteActionComplete),
                    null);
            }
        }

        /// <summary>
        ///     Handles completion of a Modbus command to perform some action on the
        ///     genset.  If the action was completed successfully, a pending async
        ///     network request is completed.
        /// </summary>
        /// <param name="ar">
        ///     Result of the previous asynchronous request.
        /// </param>
        private void OnWriteActionComplete(IAsyncResult ar)
        {
            try
            {
                if (ar == null)
                {
                    // A null result is how WriteActionAsync reports an unsupported action, so it
                    // comes back as the operation's error.
                    throw new InvalidOperationException(Properties.Resources.ActionNotSupported);
                }

                var writeSingleRegister = ((AsyncResult)ar).AsyncDelegate as WriteSingleRegisterHandler;
                writeSingleRegister.EndInvoke(ar);

                if (this.Tracing)
                {
                    this.TraceModbusResponse(null);
                }
            }
            catch (Exception ex)
            {
                // The operation is still closed and the port still advanced, so a failed action
                // does not block later requests.
                this.Operation.Error = ex;
            }

            this.CloseOperation();
            _portCoordinator.DispatchNextRequest();
        }

        /// <summary>
        ///     Initiate a pending request to set the values of one or more parameters of a device that supports
        ///     multiple steps per set operation.
        /// </summary>
        /// <param name="changes">
        ///     A list of the parameters whose values are to be set.
        /// </param>
        /// <param name="callback">
        ///     Function to be called when the operation is complete or terminated
        ///     due to error.  Called from a non-UI thread.
        /// </param>
        /// <param name="state">
        ///     A value to be associated with the returned async result object.
        /// </param>
        /// <returns>
        ///     Async result that can be used to cancel this operation, wait for its
        ///     completion, or get its result value.
        /// </returns>
        public override ICancelableAsyncResult SetParameters2Async(
            IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            // Modbus needs no separate steps, so both entry points share one path.
            return this.SetParametersAsync(changes, callback, state);
        }

        /// <summary>
        /// Initiate an asynchronous request to set the values of one or more parameters
        /// after validating the given password.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <param name="parameterChanges">
        /// The parameter changes.
        /// </param>
        /// <returns>
        /// The a cancelable async result.
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// Not implemented.
        /// </exception>
        public override ICancelableAsyncResult SetParametersWithPasswordAsync(
            List<ParameterChange> value, CancelableAsyncCallback callback, List<ParameterChange> parameterChanges)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The import single device profile.
        /// </summary>
        /// <param name="changes">
        /// The parameter changes.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <returns>
        /// The a cancelable async result.
        /// </returns>
        /// <exception cref="NotImplementedException">
        /// Not Implemented
        /// </exception>
        public override ICancelableAsyncResult ImportSingleDeviceProfile(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        ///     Initiate a pending request to set the values of one or more parameters of an enabled device.
        /// </summary>
        /// <param name="changes">
        ///     A list of the parameters whose values are to be set.
        /// </param>
        /// <param name="callback">
        ///     Function to be called when the operation is complete or terminated
        ///     due to error.  Called from a non-UI thread.
        /// </param>
        /// <param name="state">
        ///     A value to be associated with the returned async result object.
        /// </param>
        /// <returns>
        ///     Async result that can be used to cancel this operation, wait for its
        ///     completion, or get its result value.
        /// </returns>
        public override ICancelableAsyncResult SetParametersAsync(
            IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, object state)
        {
            // If the initial checks fail the operation is closed at once and nothing is queued.
            if (!this.InitializeSetParametersOperation(changes, callback, state))
            {
                return this.CloseOperation();
            }

            /* Group changed parameters by register. */
            var parameterChangeBlocks = new SortedDictionary<int, ParameterChangeBlock>();
            foreach (var change in changes)
            {
                // Changes already flagged with an error are left out, and their error is kept.
                if (change.Error != null)
                {
                    continue;
                }

                try
                {
                    var definition = change.Definition;
                    var modbusAddress = _modbusAddresses[definition.Id];
                    var newValue = Dec550Specifics.ConvertToModbusValue(
                        this.Product.Id, modbusAddress.Register, change.Value);

                    var encodeAsBigEndian = false;
                    byte[] encodedValue;
                    switch (modbusAddress.TypeCode)
                    {
                        case TypeCode.Int16:
                            encodedValue = ModbusDevice.EncodeInt16(definition, newValue, modbusAddress);
                            break;

                        case TypeCode.UInt16:
                            encodedValue = ModbusDevice.EncodeUInt16(definition, newValue, modbusAddress);
                            break;

                        case TypeCode.Int32:
                            encodedValue = ModbusDevice.EncodeInt32(newValue, modbusAddress);
                            break;

                        case TypeCode.UInt32:
                            encodedValue = ModbusDevice.EncodeUInt32(newValue, modbusAddress);
                            break;

                        case TypeCode.String:
                            encodedValue = ModbusDevice.EncodeString(newValue, modbusAddress, ref encodeAsBigEndian);
                            break;

                        case (TypeCode)TypeCodeModbus.Time:
                            // Whole value is minutes and seconds, e.g. 125 seconds becomes 0x0205;
                            // checked arithmetic throws when the result does not fit.
                            var timeSeconds = checked((int)Math.Round((double)newValue * modbusAddress.Divider));
                            encodedValue = BitConverter.GetBytes(checked((ushort)(((timeSeconds / 60) << 8) + (timeSeconds % 60))));
                            break;

                        case (TypeCode)TypeCodeModbus.QuarterDateTime:
                            // Hours in the high byte and minutes in the low byte, e.g. 2.5 becomes
                            // 150 minutes, 0x021E.
                            var timeMinutes = checked((int)Math.Round(((double)newValue * modbusAddress.Divider) * 60));
                            encodedValue = BitConverter.GetBytes(checked((ushort)(((timeMinutes / 60) << 8) + (timeMinutes % 60))));
                            break;

                        case (TypeCode)TypeCodeModbus.MonthDayYearHourMinute:
                            var cvtDateTime = (DateTime)newValue;
                            // Month, day, weekday and a two-digit year, so only years 2000 to 2255
                            // fit one byte each.
                            encodedValue = new[]
                                               {
                                                   (byte)cvtDateTime.Month,
                                                   (byte)cvtDateTime.Day,
                                                   (byte)cvtDateTime.DayOfWeek,
                                                   (byte)(cvtDateTime.Year - 2000)
                                               };

                            // The clock needs its time of day in a separate block at 40115, added
                            // as its own write next to the date block.
                            if (change.Definition.Id == ParameterId.GensetControllerClockTime)
                            {
                                /* Special case to also write the time register. */
                                var encodedTime = new byte[] { (byte)cvtDateTime.Minute, (byte)cvtDateTime.Hour };
                                var encodedWords = ModbusDevice.ConvertBytesToWords(encodedTime, encodeAsBigEndian);
                                var bcModbusBlock = new ModbusBlock(
                                    40115 - _modbusBaseAddress, encodedWords.Length);
                                var bcParameterChangeBlock = new ParameterChangeBlock
                                                               {
                                                                   Register = 40115 - _modbusBaseAddress,
                                                                   Data = new ushort[bcModbusBlock.Length]
                                                               };
                                encodedWords.CopyTo(bcParameterChangeBlock.Data, 0);
                                bcParameterChangeBlock.ParameterChanges.Add(change);
                                // Add throws if a block already starts at 40115, which fails this
                                // change with an invalid value error.
                                parameterChangeBlocks.Add(bcParameterChangeBlock.Register, bcParameterChangeBlock);
                            }

                            break;

                        default:
                            throw new NotSupportedException();
                    }

                    var encodedWords2 = ModbusDevice.ConvertBytesToWords(encodedValue, encodeAsBigEndian);

                    ModbusBlock modbusBlock;
                    // Some registers must be written as a larger block; otherwise the block is
                    // just the encoded words.
                    if (Dec550Specifics.TryGetModbusWriteBlock(this.Product.Id, modbusAddress.Register, out modbusBlock))
                    {
                        modbusBlock = new ModbusBlock(modbusBlock.Register - _modbusBaseAddress, modbusBlock.Length);
                    }
                    else
                    {
                        modbusBlock = new ModbusBlock(modbusAddress.Register - _modbusBaseAddress, encodedWords2.Length);
                    }

                    ParameterChangeBlock parameterChangeBlock;
                    if (!parameterChangeBlocks.TryGetValue(modbusBlock.Register, out parameterChangeBlock))
                    {
                        parameterChangeBlock = new ParameterChangeBlock
                        {
                            Register = modbusBlock.Register,
                            Data = new ushort[modbusBlock.Length]
                        };

                        /* Initialize new block with the current values. */
                        Buffer.BlockCopy(
                            _modbusValuesBuffer,
                            parameterChangeBlock.Register * 2,
                            parameterChangeBlock.Data,
                            0,
                            parameterChangeBlock.Data.Length * 2);
                        parameterChangeBlocks.Add(parameterChangeBlock.Register, parameterChangeBlock);
                    }

                    parameterChangeBlock.ParameterChanges.Add(change);

                    // Word offset of this parameter inside its block.
                    var pairedBlockIndex = modbusAddress.Register - _modbusBaseAddress - parameterChangeBlock.Register;
                    if (modbusAddress.Length == 0 || definition.TypeCode == TypeCode.String)
                    {
                        encodedWords2.CopyTo(parameterChangeBlock.Data, pairedBlockIndex);
                    }
                    else
                    {
                        // Bit fields are merged into the current word: e.g. length 3 at offset 4
                        // gives mask 0x70, so the other bits keep their read value.
                        var parameterMask = ((1 << modbusAddress.Length) - 1) << modbusAddress.Offset;

                        parameterChangeBlock.Data[pairedBlockIndex] =
                            (ushort)((parameterChangeBlock.Data[pairedBlockIndex] & ~parameterMask)
                                     | (encodedWords2[0] << modbusAddress.Offset));
                    }
                }
                catch (Exception ex)
                {
                    if (this.Tracing)
                    {
                        this.TraceText(
                            "Error formulating set parameter request for '{0}': {1}", change.Definition, ex.Message);
                    }

                    // Errors mark only this change; the others are still written.
                    change.Error = NetworkEngine.GetResourceString(ServiceResult.ParameterValueInvalid);
                }
            }

            _parameterChangeBlocks = parameterChangeBlocks.Values.GetEnumerator();

            // Writing starts when the port is free, one block at a time in register order.
            _portCoordinator.EnqueueOperation(action => this.WriteNextParameterChangeAsync(), DeviceAction.None);

            return this.Operation;
        }

        private static byte[] EncodeString(object value, CustomModbusAddress modbusAddress, ref bool encodeAsBigEndian)
        {
            // Strings are packed high byte first, matching how ReadString decodes them.
            encodeAsBigEndian = true;

            // Padded with spaces to the byte length; multi-byte characters can push it past the
            // length and are rejected.
            var encodedValue = Encoding.UTF8.GetBytes(((string)value).PadRight(modbusAddress.Length, ' '));

            if (encodedValue.Length > modbusAddress.Length)
            {
                throw new InvalidDataException();
            }

            return encodedValue;
        }

        private static byte[] EncodeUInt32(object value, CustomModbusAddress modbusAddress)
        {
            byte[] encodedValue;
            // The value is scaled as a double and then rounded, like the Int32 path.
            var encodedUInt =
                Convert.ToUInt32(Math.Round(Convert.ToDouble(value) * modbusAddress.Divider));
            encodedValue = BitConverter.GetBytes(encodedUInt);
            return encodedValue;
        }

        private static byte[] EncodeInt32(object value, CustomModbusAddress modbusAddress)
        {
            var encodedValue =
                BitConverter.GetBytes(
                    Convert.ToInt32(Math.Round(Convert.ToDouble(value) * modbusAddress.Divider)));
            return encodedValue;
        }

        private static byte[] EncodeUInt16(ParameterDefinition definition, object value, CustomModbusAddress modbusAddress)
        {
            byte[] encodedValue;
            ushort encodedUShort;
            if (definition.TypeCode == TypeCode.Boolean)
            {
                encodedUShort = (ushort)((bool)value ? 1 : 0);
            }
            else
            {
                // Enumerated values are scaled as whole numbers; Convert.ToUInt16 throws on
                // negative or too large results.
                encodedUShort =
                    Convert.ToUInt16(
                        Math.Round(
                            (definition.ParameterEnum == null
                                 ? Convert.ToDouble(value)
                                 : Convert.ToInt32(value))
                            * modbusAddress.Divider));
            }

            encodedValue = BitConverter.GetBytes(encodedUShort);
            return encodedValue;
        }

        private static byte[] EncodeInt16(ParameterDefinition definition, object value, CustomModbusAddress modbusAddress)
        {
            return BitConverter.GetBytes(
                Convert.ToInt16(
                    Math.Round(
                        (definition.ParameterEnum == null
                             ? Convert.ToDouble(value)
                             : Convert.ToInt32(value))
                        * modbusAddress.Divider)));
        }

        /// <summary>
        ///     Writes the data from a given <see cref="ParameterChangeBlock" />
        ///     beginning with a given register.
        /// </summary>
        private void WriteNextParameterChangeAsync()
        {
            // Each completion calls back here, so blocks are written one after another on the same
            // enumerator.
            if (_parameterChangeBlocks.MoveNext())
            {
                var parameterChangeBlock = _parameterChangeBlocks.Current;
                // Single-word blocks use write single register, larger ones write multiple
                // registers.
                if (parameterChangeBlock.Data.Length == 1)
                {
                    this.TraceModbusRequest(
                        "WSR",
                        parameterChangeBlock.Register,
                        parameterChangeBlock.Data);
                    var writeSingleRegister = new WriteSingleRegisterHandler(_portCoordinator.ModbusMaster.WriteSingleRegister);
                    writeSingleRegister.BeginInvoke(
                        _slaveAddress,
                        (ushort)parameterChangeBlock.Register,
                        parameterChangeBlock.Data[0],
                        Device.Dispatch(this.OnWriteParameterComplete),
                        parameterChangeBlock);
                }
                else
                {
                    this.TraceModbusRequest(
                        "WMR",
                        parameterChangeBlock.Register,
                        parameterChangeBlock.Data);
                    var writeMultipleRegisters = new WriteMultipleRegistersHandler(_portCoordinator.ModbusMaster.WriteMultipleRegisters);
                    writeMultipleRegisters.BeginInvoke(
                        _slaveAddress,
                        (ushort)parameterChangeBlock.Register,
                        parameterChangeBlock.Data,
                        Device.Dispatch(this.OnWriteParameterComplete),
                        parameterChangeBlock);
                }
            }
            else
            {
                // When no blocks remain the operation closes and the port goes to the next
                // request.
                _parameterChangeBlocks = null;

                this.CloseOperation();
                _portCoordinator.DispatchNextRequest();
            }
        }

        /// <summary>
        ///     Handles completion of a Modbus command to write one register.
        ///     If the write was successful, starts a write of the next one
        ///     register if there is another.  If the write was not successful,
        ///     continues to write each remaining parameter, but sets the error
        ///     condition into each to let the application know.
        /// </summary>
        /// <param name="ar">
        ///     Result of the previous asynchronous request.
        /// </param>
        private void OnWriteParameterComplete(IAsyncResult ar)
        {
            var asyncResult = (AsyncResult)ar;
            var parameterChangeBlock = (ParameterChangeBlock)asyncResult.AsyncState;
            try
            {
                var writeSingleRegister = asyncResult.AsyncDelegate as WriteSingleRegisterHandler;
                if (writeSingleRegister != null)
                {
                    writeSingleRegister.EndInvoke(ar);
                }
                else
                {
                    ((WriteMultipleRegistersHandler)asyncResult.AsyncDelegate).EndInvoke(ar);
                }

                if (this.Tracing)
                {
                    this.TraceModbusResponse(null);
                }

                /* Update local copy. */
                parameterChangeBlock.Data.CopyTo(_modbusValuesBuffer, parameterChangeBlock.Register);

                foreach (var change in parameterChangeBlock.ParameterChanges)
                {
                    this.UpdateParameterValue(this.GetParameterUpdateContext(change.Definition.Id), change.Value);
                }
            }
            catch (Exception ex)
            {
                if (this.Tracing)
                {
                    this.TraceText(
                        "Error reading block at register {0}: {1}", parameterChangeBlock.Register, ex.Message);
                }

                string errorObject;
                var modbusEx = ex as Modbus.SlaveException;
                if (modbusEx != null)
                {
                    // A slave error becomes that exception code's text; other failures keep their
                    // own message.
                    errorObject = NetworkEngine.GetResourceString((ModbusExceptionCode)modbusEx.SlaveExceptionCode);
                }
                else
                {
                    errorObject = ex.Message;
                }

                foreach (var change in parameterChangeBlock.ParameterChanges)
                {
                    change.Error = errorObject;
                }
            }

            // Called after a failure too, so the remaining blocks are still attempted.
            this.WriteNextParameterChangeAsync();
        }

        /// <summary>
        ///     Converts a byte array to a 16-bit word array.  If there is an extra
        ///     byte, higher order bits in the last word are set to zero.
        /// </summary>
        /// <param name="inputArray">
        ///     The byte array to be converted to a word array.
        /// </param>
        /// <param name="bigEndian">
        ///     Whether the bytes are ordered in the array in the opposite order
        ///     from how they should go into each word.
        /// </param>
        /// <returns>Returns the converted array.</returns>
        private static ushort[] ConvertBytesToWords(byte[] inputArray, bool bigEndian)
        {
            /* Find the array size. */
            var arraySize = inputArray.Length % 2 == 0 ? inputArray.Length / 2 : (inputArray.Length + 1) / 2;
            var outputArray = new ushort[arraySize];

            /* Byte offset order. */
            var firstByteOffset = bigEndian ? 8 : 0;
            var secondByteOffset = bigEndian ? 0 : 8;

            // With bigEndian the even byte goes to the high half, e.g. bytes 0x41, 0x42 give
            // 0x4142; otherwise 0x4241.
            for (var i = 0; i < inputArray.Length; i++)
            {
                /* Parse 16-bit word.*/
                outputArray[i / 2] |= i % 2 == 0
                                          ? (ushort)(inputArray[i] << firstByteOffset)
                                          : (ushort)(inputArray[i] << secondByteOffset);
            }

            return outputArray;
        }

        private void TraceModbusRequest(string function, int register, ushort[] buffer)
        {
            // Shown as register + 1 to match the usual one-based numbering.
            this.TraceDirectedText(
                '>',
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0} R{1}: {2}",
                    function,
                    register + 1,
                    ModbusDevice.ConvertModbusDataToString(buffer)));
        }

        private void TraceModbusResponse(ushort[] buffer)
        {
            this.TraceDirectedText(
                '<', ModbusDevice.ConvertModbusDataToString(buffer));
        }

        private static string ConvertModbusDataToString(ushort[] buffer)
        {
            if (buffer == null)
            {
                return null;
            }

            var s = buffer.Aggregate(
                new System.Text.StringBuilder(),
                (s2, v) => s2.Append(v.ToString("X4", CultureInfo.InvariantCulture) + ' '));
            // Trims the final space; the Max keeps an empty buffer at length zero.
            return s.ToString(0, System.Math.Max(s.Length - 1, 0));
        }

        #endregion

        #region Nested Types

        /// <summary>
        ///     Persistent information about a specific block of registers
        ///     that must have their values written to a GenSet in a
        ///     single Modbus request.
        /// </summary>
        private class ParameterChangeBlock
        {
            /// <summary>
            ///     The Modbus register at the start of this block.
            /// </summary>
            public int Register;

            /// <summary>
            ///     The data to be placed at the start of the Modbus <see cref="Register" />.
            /// </summary>
            public ushort[] Data;

            /// <summary>
            ///     References to the changed parameters whose values are at the specified <see cref="Data" />.
            /// </summary>
            public readonly List<ParameterChange> ParameterChanges = new List<ParameterChange>();
        }

        private delegate ushort[] ReadHoldingRegistersHandler(byte slaveId, ushort startRegister, ushort registerCount);

        private delegate void WriteMultipleRegistersHandler(byte slaveId, ushort startRegister, ushort[] data);

        private delegate void WriteSingleRegisterHandler(byte slaveId, ushort startRegister, ushort data);

        /// <summary>
        /// One coordinator per TCP endpoint or serial port; all devices on it share one request at
        /// a time, in turn.
        /// </summary>
        private abstract class PortCoordinator
        {
            #region Constants and Fields

            /// <summary>
            ///     References to the coordinators used to perform Modbus requests over TCP/IP networks, indexed by their target host
            ///     address.
            /// </summary>
            protected static readonly Dictionary<TcpEndpoint, TcpCoordinator> _tcpCoordinators =
                new Dictionary<TcpEndpoint, TcpCoordinator>();

            /// <summary>
            ///     References to the coordinators used to perform Modbus requests over serial port connections, indexed by their port
            ///     name.
            /// </summary>
            protected static readonly SortedList<string, SerialPortCoordinator> _serialPortCoordinators =
                new SortedList<string, SerialPortCoordinator>();

            /// <summary>
            ///     The connected devices that are currently communicating with this port directly or via a gateway.
            /// </summary>
            protected readonly List<ModbusDevice> _devices = new List<ModbusDevice>();

            /// <summary>
            ///     The index in _devices of the device to be polled next for updates, or -1 if _devices is empty.
            /// </summary>
            protected int _readIndex = -1;

            /// <summary>
            ///     The operations queued to be dispatched the next time the port becomes available.
            /// </summary>
            protected readonly Queue<PendingOperation> _queuedOperations = new Queue<PendingOperation>();

            /// <summary>
            ///     Timer used to re-write the subscribed parameters on expiration.
            /// </summary>
            private readonly DispatcherTimer _subscriptionTimer = new DispatcherTimer();

            #endregion

            #region Constructors and Destructors

            protected PortCoordinator()
            {
                // The timer sets the minimum time between polling rounds.
                _subscriptionTimer.Tick += this.OnSubscriptionTimerExpired;
                _subscriptionTimer.Interval = Device.ParameterPollInterval;
            }

            #endregion

            #region Properties

            /// <summary>
            ///     Gets the object used to perform Modbus requests over the port.
            /// </summary>
            public ModbusMaster ModbusMaster { get; protected set; }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            ///     Associates a device with a Modbus TCP/IP or serial port communications channel, creating one if needed, and
            ///     returning the channel and appropriate slave address.
            /// </summary>
            /// <param name="device">
            ///     The device to be associated with the communications port.
            /// </param>
            /// <param name="address">
            ///     The URL containing a host address and slave address.
            /// </param>
            /// <param name="portCoordinator">
            ///     Receives a reference to the associated port coordinator.
            /// </param>
            /// <param name="slaveAddress">
            ///     Receives the slave address to be used for requests to the specified device.
            /// </param>
            public static void AddDevice(ModbusDevice device, string address, out PortCoordinator portCoordinator, out byte slaveAddress)
            {
                var match = ModbusDevice.UrlRegex.Match(address);
                if (!match.Success)
                {
                    throw new InvalidOperationException(Properties.Resources.InvalidModbusAddress);
                }

                var groups = match.Groups;
                var tcpAddressGroup = groups["TcpAddress"];
                if (tcpAddressGroup.Success)
                {
                    var tcpPortGroup = groups["TcpPort"];
                    var endpoint = new TcpEndpoint
                                       {
                                           Host = tcpAddressGroup.Value.ToLowerInvariant(),
                                           Port =
                                                   tcpPortGroup.Success
                                                   ? int.Parse(tcpPortGroup.Value, CultureInfo.InvariantCulture)
                                                   : ModbusDevice.ModbusPort
                                       };

                    TcpCoordinator coordinator;
                    // Endpoints are matched by lower-case host and port, so two spellings of one
                    // host name can share a connection.
                    if (!ModbusDevice.PortCoordinator._tcpCoordinators.TryGetValue(endpoint, out coordinator))
                    {
                        coordinator = new TcpCoordinator(endpoint);
                    }

                    portCoordinator = coordinator;
                }
                else
                {
                    var portName = groups["SerialPort"].Value;
                    var baudRate = int.Parse(groups["Baud"].Value, CultureInfo.InvariantCulture);

                    SerialPortCoordinator coordinator;
                    if (!ModbusDevice.PortCoordinator._serialPortCoordinators.TryGetValue(portName, out coordinator))
                    {
                        coordinator = new SerialPortCoordinator(portName, baudRate);
                    }
                    else if (baudRate != coordinator.BaudRate)
                    {
                        // A serial port runs at only one baud rate, so every device on it must use
                        // that rate.
                        throw new InvalidOperationException(Properties.Resources.SerialPortInUseAtDifferentBaudRate);
                    }

                    portCoordinator = coordinator;
                }

                var slave = byte.Parse(groups["Slave"].Value, CultureInfo.InvariantCulture);
                // The slave address must be unique on a port among devices still known; a device
                // that is no longer known does not block the address.
                if (portCoordinator._devices.Find(d => d._slaveAddress == slave && Device.KnownDevices.Contains(d)) != null)
                {
                    throw new InvalidOperationException(Properties.Resources.ModbusSlaveAddressInUse);
                }

                slaveAddress = slave;
                portCoordinator._devices.Add(device);
                // Polling starts here only when the port is idle and already connected; a new TCP
                // link starts later when it connects.
                if (portCoordinator._readIndex < 0 && portCoordinator.ModbusMaster != null)
                {
                    portCoordinator.DispatchNextRequest();
                }
            }

            /// <summary>
            ///     Invokes an operation on a specified object the next time the port is free.
            /// </summary>
            /// <param name="handler">
            ///     The function to be invoked on the connected object.
            /// </param>
            /// <param name="action">
            ///     Any <c>DeviceAction</c> value to be passed as a parameter.
            /// </param>
            public void EnqueueOperation(Action<DeviceAction> handler, DeviceAction action)
            {
                this._queuedOperations.Enqueue(new PendingOperation { Handler = handler, Action = action });
                // Triggers dispatch at once when no polling round is in progress, so a queued
                // write need not wait for the timer.
                this.OnSubscriptionTimerExpired(null, null);
            }

            /// <summary>
            ///     Start the next request waiting to be invoked, however that is determined.
            /// </summary>
            /// <returns>
            ///     A reference to the target of the next request if any requests were dispatched, otherwise
            ///     <c>
            ///         null
            ///     </c>
            ///     .
            /// </returns>
            public virtual Device DispatchNextRequest()
            {
                // Queued operations come before polling; those for disconnected devices are
                // dropped.
                while (_queuedOperations.Count > 0)
                {
                    var queuedOperation = _queuedOperations.Dequeue();
                    var queuedDevice = (ModbusDevice)queuedOperation.Handler.Target;
                    if (queuedDevice.ConnectionState != DeviceConnectionState.Disconnected
                        && queuedDevice.ConnectionState != DeviceConnectionState.ConnectionLost)
                    {
                        try
                        {
                            queuedOperation.Handler(queuedOperation.Action);
                        }
                        catch (Exception ex)
                        {
                            queuedDevice.Disconnect(ex, false);
                            continue;
                        }

                        return queuedDevice;
                    }
                }

                while (true)
                {
                    // A new round starts only after the poll interval has passed since the last
                    // one.
                    if (_readIndex < 0)
                    {
                        if (_subscriptionTimer.IsEnabled)
                        {
                            return null; // no request made
                        }

                        _readIndex = 0;
                        _subscriptionTimer.Start();
                    }

                    var device = _devices[_readIndex];
                    if (device.ConnectionState == DeviceConnectionState.Disconnected
                        || device.ConnectionState == DeviceConnectionState.ConnectionLost)
                    {
                        // Disconnected devices are dropped here; when the last one goes, the port
                        // is released.
                        _devices.RemoveAt(_readIndex);
                        if (_devices.Count == 0)
                        {
                            this.Dispose();
                            return null;
                        }

                        // After a removal the same index points to the next device, unless it has
                        // moved past the end of the list.
                        if (_readIndex >= _devices.Count)
                        {
                            this.MoveToNextDevice();
                        }
                    }
                    else
                    {
                        try
                        {
                            device.RequestSubscriptionDataAsync();
                        }
                        catch (Exception ex)
                        {
                            // let the others continue
                            device.Disconnect(ex, false);
                            // A failing device is disconnected and the loop tries the next one, so
                            // the others still get polled.
                            continue;
                        }

                        return device;
                    }
                }
            }

            /// <summary>
            ///     Continue requests with the next device in the list.
            /// </summary>
            public void MoveToNextDevice()
            {
                // An exclusive device on this port is polled over and over, and the others are not
                // polled.
                if (Device.ExclusiveDevice != null)
                {
                    var exclusiveIndex = this._devices.IndexOf((ModbusDevice)Device.ExclusiveDevice);
                    if (exclusiveIndex >= 0)
                    {
                        this._readIndex = exclusiveIndex;
                        return;
                    }
                }

                // Past the last device the index becomes -1, ending the round until the timer runs
                // out.
                if ((this._readIndex = this._readIndex + 1) >= this._devices.Count)
                {
                    this._readIndex = -1;
                }
            }

            #endregion

            #region Methods

            /// <summary>
            ///     Release resources allocated to a communications port for Modbus requests and segregate it
            ///     from other instances to prevent reuse of the resources.
            /// </summary>
            protected virtual void Dispose()
            {
                _subscriptionTimer.Stop();
                if (this.ModbusMaster != null)
                {
                    this.ModbusMaster.Dispose();
                }
            }

            /// <summary>
            ///     Start the next request now unless a request is in progress or the read timer hasn't expired.
            /// </summary>
            private void OnSubscriptionTimerExpired(object sender, EventArgs e)
            {
                this._subscriptionTimer.Stop();

                if (this._readIndex < 0)
                {
                    this.DispatchNextRequest();
                }
            }

            #endregion

            #region Nested Types

            /// <summary>
            ///     Enqueued device action, used when the port is busy at the time the action is requested.
            /// </summary>
            protected class PendingOperation
            {
                #region Constants and Fields

                /// <summary>
                ///     The function to be invoked on the target object.
                /// </summary>
                public Action<DeviceAction> Handler;

                /// <summary>
                ///     Any <c>DeviceAction</c> value to be passed as a parameter.
                /// </summary>
                public DeviceAction Action;

                #endregion
            }

            #endregion
        }

        private sealed class TcpCoordinator : PortCoordinator
        {
            #region Constants and Fields

            private readonly TcpEndpoint _endpoint;

            /// <summary>
            ///     The connection used for Modbus communications.
            /// </summary>
            private readonly TcpClient _tcpClient = new TcpClient();

            #endregion

            #region Constructors and Destructors

            /// <summary>
            ///     Initiates a connection to the specified <paramref name="endpoint" /> and requests a coordinator object to
            ///     manage communications.
            /// </summary>
            /// <param name="endpoint">
            ///     The host address and port to be connected.
            /// </param>
            public TcpCoordinator(TcpEndpoint endpoint)
            {
                _endpoint = endpoint;

                // Registered before connecting so later devices with the same endpoint share this
                // coordinator.
                _tcpCoordinators.Add(endpoint, this);

                _tcpClient.BeginConnect(
                    endpoint.Host, endpoint.Port, Device.Dispatch(this.OnConnected), null);
            }

            #endregion

            #region Methods

            /// <summary>
            ///     Release resources allocated to the communications port for Modbus requests and segregate it
            ///     from other instances to prevent reuse of the resources.
            /// </summary>
            protected override void Dispose()
            {
                base.Dispose();
                ModbusDevice.PortCoordinator._tcpCoordinators.Remove(this._endpoint);
                this._tcpClient.Close();
            }

            /// <summary>
            ///     Invoked when a Modbus TCP connection is established.
            /// </summary>
            /// <param name="ar">
            ///     Result of the asynchronous connection request.
            /// </param>
            private void OnConnected(IAsyncResult ar)
            {
                try
                {
                    this._tcpClient.EndConnect(ar);
                    base.ModbusMaster = Modbus.Device.ModbusIpMaster.CreateIp(this._tcpClient);
                }
                catch (Exception ex)
                {
                    // A failed connect disconnects every device waiting on this port; the dispatch
                    // below then removes them.
                    foreach (var device in this._devices)
                    {
                        device.Disconnect(ex, false);
                    }
                }

                base.DispatchNextRequest();
            }

            #endregion
        }

        private struct TcpEndpoint
        {
            #region Fields

            /// <summary>
            ///     The TCP network host name or IP address.
            /// </summary>
            public string Host;

            /// <summary>
            ///     The TCP port number.
            /// </summary>
            public int Port;

            #endregion
        }

        /// <summary>
        ///     Provides sequencing of multiple resources competing to communicate
        ///     on a Modbus serial port.
        /// </summary>
        private sealed class SerialPortCoordinator : PortCoordinator
        {
            #region Constants and Fields

            /// <summary>
            ///     The communications port used for RS-485 communications.
            /// </summary>
            private readonly SerialPort _serialPort;

            /// <summary>
            ///     The last device to submit a request.
            /// </summary>
            private Device _previousDevice;

            /// <summary>
            ///     Timer used to start the next request on expiration.
            /// </summary>
            private readonly DispatcherTimer _gapTimer = new DispatcherTimer();

            #endregion

            #region Constructors and Destructors

            public SerialPortCoordinator(string portName, int baudRate)
            {
                _serialPort = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                _serialPort.Open();

                _serialPortCoordinators.Add(portName, this);

                // RTU over the serial port with two retries; timeouts come from the debug settings
                // and follow their changes.
                this.ModbusMaster = ModbusSerialMaster.CreateRtu(_serialPort);
                this.ModbusMaster.Transport.Retries = 2;
                this.SetTransportTimeouts();
                DebugSettings.Instance.Changed += this.SetTransportTimeouts;

                _gapTimer.Tick += this.OnGapTimerExpired;
            }

            #endregion

            #region Properties

            /// <summary>
            ///     Gets the serial port baud rate.
            /// </summary>
            public int BaudRate
            {
                get
                {
                    return this._serialPort.BaudRate;
                }
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            ///     Allows a pending request to be started and sets a timer to begin the next one at the appropriate time.
            /// </summary>
            /// <returns>
            ///     Always returns <c>null</c>.
            /// </returns>
            public override Device DispatchNextRequest()
            {
                // The device for the next request, queued operation first, decides which gap to
                // wait.
                var device = _queuedOperations.Count > 0
                                 ? (ModbusDevice)_queuedOperations.Peek().Handler.Target
                                 : _devices[System.Math.Max(_readIndex, 0)];
                // The same device again waits the message gap; a change of device, or a disconnected
                // one that the dispatch will skip for another, waits the inter-device gap.
                _gapTimer.Interval = TimeSpan.FromMilliseconds(
                    device == this._previousDevice
                    && (device.ConnectionState != DeviceConnectionState.Disconnected
                        && device.ConnectionState != DeviceConnectionState.ConnectionLost)
                    ? DebugSettings.Instance.ModbusMessageGap
                    : DebugSettings.Instance.ModbusInterDeviceMessageGap);
                _gapTimer.Start();

                return null;
            }

            #endregion

            #region Methods

            /// <summary>
            ///     Applies Modbus transport settings from the debug settings.
            /// </summary>
            private void SetTransportTimeouts()
            {
                this.ModbusMaster.Transport.ReadTimeout = this.ModbusMaster.Transport.WriteTimeout =
                                                              DebugSettings.Instance.ModbusTimeout;
            }

            /// <summary>
            ///     Starts the next queued Modbus request.
            /// </summary>
            private void OnGapTimerExpired(object sender, EventArgs e)
            {
                this._gapTimer.Stop();

                // Keeps the previous device when nothing was sent, so the next gap is still chosen
                // by the last device that sent.
                this._previousDevice = base.DispatchNextRequest() ?? this._previousDevice;
            }

            /// <summary>
            ///     Release resources allocated to the communications port for Modbus requests and segregate it
            ///     from other instances to prevent reuse of the resources.
            /// </summary>
            protected override void Dispose()
            {
                DebugSettings.Instance.Changed -= this.SetTransportTimeouts;
                try
                {
                    base.Dispose();

                    // Removed from the table so a later address for this port opens a new
                    // coordinator.
                    ModbusDevice.PortCoordinator._serialPortCoordinators.Remove(_serialPort.PortName);
                    this._serialPort.Dispose();
                }
                catch
                {
                }
            }

            #endregion
        }

        #endregion
    }
}
