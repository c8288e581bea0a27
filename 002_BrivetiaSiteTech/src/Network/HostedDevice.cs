using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Exceptions;
using Brivetia.SiteTech.Network.Properties;

namespace Brivetia.SiteTech.Network {
    /// <summary>
    /// A device that is being hosted by another application.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single)]
    sealed class HostedDevice : Device, IDeviceConnectorCallback {
        /// <summary>
        /// Reference to the plugin device that provides server connectivity.
        /// </summary>
        IDeviceConnector _hostConnector;

        /// <summary>
        /// Backing field for changes.
        /// </summary>
        IEnumerable<ParameterChange> _changes;

        /// <summary>
        /// Backing field for ActivationCode.
        /// </summary>
        string _activationCode;

        /// <summary>
        /// Backing field for EmailSettings.
        /// </summary>
        EmailSettings _emailSettings;

        /// <summary>
        /// Timer that periodically checks that the server is still present.
        /// </summary>
        DispatcherTimer _serverPresentTimer;

        /// <summary>
        /// The code to make a device active.
        /// </summary>
        public override string ActivationCode {
            get { return _activationCode; }
            set { _activationCode = value; }
        }

        /// <summary>
        /// Gets the email settings for the generator.
        /// </summary>
        public override EmailSettings EmailSettings {
            get {
                return _emailSettings;
            }
        }

        /// <summary>
        /// Determine whether this type of device uses a string password to encrypt communications, or a certificate.
        /// </summary>
        public override bool UsesPassword {
            get {
                return true;
            }
        }

        /// <summary>
        /// Connect the device asynchronously
        /// </summary>
        protected override void ConnectInitiallyAsync()
        {
            var binding = CreateServerBinding();
            var factory = new DuplexChannelFactory<IDeviceConnector>(this, binding, ServerEndPointAddress);
            _hostConnector = factory.CreateChannel();

            if (PasswordHash == null) {
                throw new InvalidCredentialException(Resources.InvalidSerialNumberOrPassword);
            }
            
            var comObject = (ICommunicationObject) _hostConnector;
            comObject.Faulted += new EventHandler(OnServerConnectionLost);
            comObject.Closed += new EventHandler(OnServerConnectionLost);
            comObject.BeginOpen(Dispatch(EndOpenCommunicationObject), null);
        }

        /// <summary>
        /// Create a NetTcp communications binding that can be used to connect to the server that is hosting the singleton instance of the
        /// device plugin.
        /// </summary>
        static NetTcpBinding CreateServerBinding() {
            var binding = new NetTcpBinding();
            if (!DebugSettings.Instance.CommunicationTimeoutEnabled) {
                binding.SendTimeout = binding.ReceiveTimeout = TimeSpan.MaxValue;
            }

            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
            
            // The server certificate is usually not required, but can be enabled with a debug setting.
            if (!DebugSettings.Instance.OnCueServerCertificateRequired) {
                binding.Security.Mode = SecurityMode.None;
            }

            binding.MaxReceivedMessageSize = 500000;
            return binding;
        }

        /// <summary>
        /// Gets the end point address for the onCue Connect Server.
        /// </summary>
        static string ServerEndPointAddress {
            get {
                return "net.tcp://" + DebugSettings.Instance.OnCueServerHostName + "/OnCue";
            }
        }

        /// <summary>
        /// End the asynchronous operation of opening a channel to the plugin device's server.
        /// </summary>
        void EndOpenCommunicationObject(IAsyncResult asyncResult) {
            ((ICommunicationObject) _hostConnector).EndOpen(asyncResult);
            _hostConnector.ConnectAsync(Uri.UnescapeDataString(Address.Substring(HostedPrefix.Length)), PasswordHash, ActivationCode);
            _serverPresentTimer = new DispatcherTimer(TimeSpan.FromMinutes(1), DispatcherPriority.Background, PingServer, NetworkEngine.Dispatcher);
            _serverPresentTimer.Start();
        }

        /// <summary>
        /// Updates the server with new authentication data encrypted from the specified password.
        /// </summary>
        /// <param name="subscriptionContextChanged">True if the authentication update is completed because the subscription
        ///     context changed.</param>
        protected override void UpdateAuthentication(bool subscriptionContextChanged) {
            Disconnect(null, false);
            ConnectAsync();
        }

        /// <summary>
        /// Handle notification that the connection to the server has been lost.
        /// </summary>
        void OnServerConnectionLost(object sender, EventArgs e) {
            if (Thread.CurrentThread != NetworkEngine.Dispatcher.Thread) {
                var method = new Action<object, EventArgs>(OnServerConnectionLost);
                NetworkEngine.Dispatcher.BeginInvoke(DispatcherPriority.Normal, method, sender, e);
            } else {
                Disconnect(new Exception(Resources.ConnectionToServerLost));
            }
        }

        /// <summary>
        /// Disconnects from the device.
        /// </summary>
        public override void Disconnect(Exception error, bool final = false) {
            if(_serverPresentTimer != null) {
                _serverPresentTimer.Stop();
            }

            var connector = (ICommunicationObject)_hostConnector;
            if (connector != null) {
                connector.Faulted -= new EventHandler(OnServerConnectionLost);
                connector.Closed -= new EventHandler(OnServerConnectionLost);
                if (connector.State == CommunicationState.Opened || connector.State == CommunicationState.Opening)
                {
                    try {
                        connector.BeginClose(EndCloseCommunicationObject, _hostConnector);
                    } catch { }
                }
            }

            //  Clearing instance level info.
            _emailSettings = null;
            OnPropertyChanged(EmailSettingsPropertyName);
            
            // Translate raw Service Model exceptions into a connection-lost error for proper handling.
            if (error is CommunicationObjectFaultedException
                || error is System.Net.Sockets.SocketException
                || error is TimeoutException)
                error = new InvalidOperationException(Resources.ConnectionToServerLost, error);

            base.Disconnect(error, final);
        }

        /// <summary>
        /// End the asynchronous operation of closing a WCF communication object.
        /// </summary>
        void EndCloseCommunicationObject(IAsyncResult asyncResult) {
            var connector = (ICommunicationObject) asyncResult.AsyncState;
            try {
                connector.EndClose(asyncResult);
            } catch {
                connector.Abort();
            }
        }

        #region Callbacks

        /// <summary>
        /// WCF runs callbacks in the synchronization context of the thread that opened the channel
        /// (the network dispatcher's); Mono's WCF has none and runs them on its receive thread. There
        /// the callback is queued on the dispatcher instead, and false is returned.
        /// </summary>
        bool OnNetworkThread(Action callback) {
            if (NetworkEngine.Dispatcher.CheckAccess())
                return true;
            Invoke(callback);
            return false;
        }

        /// <summary>
        /// The connection to the server is established and the proxy state setup for callbacks to start.
        /// </summary>
        void IDeviceConnectorCallback.OnConnectionStateChanged(DeviceConnectionState connectionState) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnConnectionStateChanged(connectionState))) return;
            switch (connectionState) {
                case DeviceConnectionState.ConnectedNormally:
                    //  Client wants to use first managed device.
                    if (Address.EndsWith(":*", StringComparison.Ordinal)) {
                        Address = HostedPrefix + (string)GetParameterValue(0, ParameterId.GensetSerialNumber);
                    }
                    OnInitialReadComplete();

                break;
                    
                case DeviceConnectionState.None:
                case DeviceConnectionState.ConnectionLost:
                    ConnectionState = DeviceConnectionState.NoHostedDevice;
                break;

                default:
                    ConnectionState = connectionState;
                break;
            }
        }

        /// <summary>
        /// The server has notified us of a fatal connection error that is not related to the 
        /// underlying TCP connection.
        /// </summary>
        /// <param name="dueToPassword">True if the error is password related.</param>
        /// <param name="error">A string that describes the reason for the error. </param>
        void IDeviceConnectorCallback.OnFatalError(bool dueToPassword, string error, ExceptionWrapper exw) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnFatalError(dueToPassword, error, exw))) return;
            ActivationCode = null;
            Exception err = exw != null ? exw.Exception : null;
            bool isActivationException = false;
            if(err != null) {
                dueToPassword = err is InvalidCredentialException;
                isActivationException = err is DeviceNotActivatedException;
            } else if(!dueToPassword) {
                err = new Exception(error);
            }

            if (dueToPassword) {
                PasswordHash = null;
                err = new InvalidCredentialException(Resources.InvalidSerialNumberOrPassword, err != null ? err.InnerException : null);
            }

            Disconnect(err, dueToPassword || isActivationException);
        }

        #endregion

        /// <summary>
        /// Compatibility to new changes.
        /// </summary>
        public override ICancelableAsyncResult SetParameters2Async(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, Object state) {
            return SetParametersAsync(changes, callback, state);
        }

        /// <summary>
        /// Set the values of the specified parameters
        /// </summary>
        public override ICancelableAsyncResult SetParametersAsync(IEnumerable<ParameterChange> changes, CancelableAsyncCallback callback, Object state) {
            try {
                if(!InitializeSetParametersOperation(changes, callback, state))
                    return CloseOperation();
                
                _changes = changes;
                _hostConnector.SetParameterValuesAsync(changes.Where(c => c.Error == null).Select(c => new ParameterChangeWcf((int)c.Definition.Id, c.Value, null)).ToArray());
            } catch(Exception ex) {
                Disconnect(ex);
            }

            return Operation;
        }

        /// <summary>
        /// The result of setting devices values on the connector device will be returned here.
        /// </summary>
        /// <param name="errors">Array of error messages that indicates whether the specified change succeeded, based on the index of the array and index of the changes.</param>
        void IDeviceConnectorCallback.OnSetParameterValuesComplete(string[] errors) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnSetParameterValuesComplete(errors))) return;
            var index = 0;
            foreach (var change in _changes) {
                if (change.Error == null)
                    change.Error = errors[index++];
            }

            CloseOperation();
        }

        /// <summary>
        /// Do a lifecycle action on the device.
        /// </summary>
        public override ICancelableAsyncResult DoActionAsync(DeviceAction action, CancelableAsyncCallback callback, Object state) {
            try {
                InitializeOperation(callback, state);
                _hostConnector.DoActionAsync(action);
            } catch(Exception ex) {
                Disconnect(ex);
            }

            return Operation;
        }

        /// <summary>
        /// Sets the password on the device.
        /// </summary>
        public override ICancelableAsyncResult SetPasswordAsync(byte[] passwordHash, CancelableAsyncCallback callback, Object state) {
            try {
                CancelableAsyncCallback passwordCallback = ar => {
                    if (ar.Error == null) {
                        PasswordHash = passwordHash;
                    }
                    callback(ar);
                };

                InitializeOperation(passwordCallback, state);
                _hostConnector.SetPasswordAsync(passwordHash);
            } catch (Exception ex) {
                Disconnect(ex);
            }

            return Operation;
        }

        /// <summary>
        /// Import is not supported by this type of device.
        /// </summary>
        public override ICancelableAsyncResult Import(System.IO.Stream file, CancelableAsyncCallback callback, Object state, Identifiers.Import importType) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Set the email settings for the device.
        /// </summary>
        public override ICancelableAsyncResult SetEmailSettingsAsync(EmailSettings settings, CancelableAsyncCallback callback, Object state) {
            try {
                InitializeOperation(callback, state);
                _hostConnector.SetEmailSettingsAsync(settings);
            } catch (Exception ex) {
                Disconnect(ex);
            }

            return Operation;
        }

        /// <summary>
        /// Called when a task ends.
        /// </summary>
        /// <param name="error">Out the description of the error if there is one.</param>
        void IDeviceConnectorCallback.OnOperationComplete(string error) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnOperationComplete(error))) return;
            if (error != null) {
                Operation.Error = new Exception(error);
            }

            CloseOperation();
        }

        /// <summary>
        /// Called when a parameter value is changed (e.g. through GetParameterValue).
        /// </summary>
        void IDeviceConnectorCallback.OnParametersChanged(ParameterValueWcf[] parameters) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnParametersChanged(parameters))) return;
            _serverPresentTimer.Stop();
            _serverPresentTimer.Start();
            if (Product == null) {
                SetProduct((ProductId)parameters[1].Value);
                SupportedServices = new[] { ServiceId.SetPassword };
            }

            foreach (var pwcf in parameters) {
                var updateContext = GetParameterUpdateContext((ParameterId)pwcf.ParameterId);
                if (updateContext.Definition != null) {
                    UpdateParameterValue(updateContext, pwcf.Value);
                }
            }
        }

        void IDeviceConnectorCallback.OnDeviceEvents(DeviceEventWcf[] newEvents, DeviceEventWcf[] activeAlerts) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnDeviceEvents(newEvents, activeAlerts))) return;
            if (newEvents != null) {
                foreach (var ev in newEvents) {
                    KnownEvents.Add(ev.ToDeviceEvent(this));
                }
            }

            if (activeAlerts != null) {
                IndicateActiveDeviceEvents(activeAlerts.Select(a => a.ToDeviceEvent(this)).ToArray());
            }
        }

        void IDeviceConnectorCallback.OnEmailSettingsChanged(EmailSettings settings) {
            if (!OnNetworkThread(() => ((IDeviceConnectorCallback)this).OnEmailSettingsChanged(settings))) return;
            _emailSettings = settings;
            OnPropertyChanged(EmailSettingsPropertyName);
            UpdateName();
        }

        /// <summary>
        /// Refresh the timer indicating that the server is still viable.
        /// </summary>
        private void PingServer(object sender, EventArgs e) {
            Task.Factory.StartNew(DoPingServerTask);
        }

        /// <summary>
        /// Do the work of pinging the server to make sure we are still connected.
        /// </summary>
        private void DoPingServerTask() {
            try {
                _hostConnector.GetServerVersion();
            } catch(Exception ex) {
                NetworkEngine.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<Exception, bool>(Disconnect), ex, false);
            }
        }

        /// <summary>
        /// Opens a connection to the server and returns the client address it reports.
        /// </summary>
        internal static string TestServerConnection() {
            var binding = CreateServerBinding();
            var factory = new DuplexChannelFactory<IDeviceConnector>(new HostedDevice(), binding, ServerEndPointAddress);
            var connector = factory.CreateChannel();
            var comObject = (ICommunicationObject)connector;
            var clientAddress = string.Empty;
            try {
                clientAddress = connector.GetClientIPAddress();
            } finally {
                try {
                    comObject.Abort();
                } catch { }
            }

            return clientAddress;
        }

        /// <summary>
        /// Gets the address of this client as seen by the server.
        /// </summary>
        internal static string GetClientIPAddress()
        {
            var binding = CreateServerBinding();
            var factory = new DuplexChannelFactory<IDeviceConnector>(new HostedDevice(), binding, ServerEndPointAddress);
            var connector = factory.CreateChannel();
            var comObject = (ICommunicationObject)connector;
            var clientAddress = string.Empty;
            try
            {
                clientAddress = connector.GetClientIPAddress();
                comObject.Close();
            }
            finally
            {
                try
                {
                    comObject.Abort();
                }
                catch
                {
                }
            }

            return clientAddress;
        }
    }
}
