using System;
using System.Linq;
using System.ServiceModel;
using System.Security.Permissions;
using Brivetia.SiteTech.Network.Exceptions;

namespace Brivetia.SiteTech.Network
{
	#region	IDeviceConnector

	/// <summary>
	/// Service contract for ODN's device connector
	/// </summary>
	[ServiceContract(Namespace = "http://connector.example", 
						SessionMode = SessionMode.Required, 
						CallbackContract = typeof (IDeviceConnectorCallback))]
	
	// all custom types from this assembly and derived types
	[ServiceKnownType(typeof (System.Version))] 
	[ServiceKnownType(typeof (System.Net.IPAddress))]
	public interface IDeviceConnector
	{
      /// <summary>
		/// Initiates an asynchronous connection to the device.
		/// The callback contact will get back results later.
		/// </summary>
		[OperationContract(IsInitiating = true, IsOneWay = true)]
		void ConnectAsync(
			string serialNumber, 
			byte[] password,
            string activationCode);

		/// <summary>
		/// Initiates an asynchronous setting of device parameters.
		/// The callback contact will get back results later.
		/// </summary>
		[OperationContract(IsInitiating = false, IsOneWay = true)]
		void SetParameterValuesAsync(ParameterChangeWcf[] changes);

		/// <summary>
		/// Initiates an aynchronous action on the device (RSV exercises, fault resets, etc.)
		/// The callback contact will get back results later.
		/// </summary>
		[OperationContract(IsInitiating = false, IsOneWay = true)]
		void DoActionAsync(Brivetia.SiteTech.Identifiers.DeviceAction action);

		/// <summary>
		/// One-way and non-initiating, so it returns nothing to the caller and is valid only after
		/// ConnectAsync has started the session.
		/// </summary>
		[OperationContract(IsInitiating = false, IsOneWay = true)]
		void SetPasswordAsync(byte[] passwordHash);

		/// <summary>
		/// Initiates an asynchronous change to device email settings.
		/// </summary>
		[OperationContract(IsInitiating = false, IsOneWay = true)]
		void SetEmailSettingsAsync(EmailSettings settings);

		/// <summary>
		/// Obtains the version of the running service.
		/// </summary>
		[OperationContract]
		Version GetServerVersion();

		/// <summary>
		/// Request and reply, unlike the one-way calls; it blocks until the service answers, and it
		/// can only be called once a session has begun.
		/// </summary>
		[OperationContract]
		string GetClientIPAddress();
	}
	#endregion

	#region	IDeviceConnectorCallback

	/// <summary>
	/// Service contract for asynchronous callbacks from ODN's device connector.
	/// </summary>
	[ServiceContract(Namespace = "http://connector.example")]
	
	// all custom types from this assembly and derived types
	[ServiceKnownType(typeof (System.Version))]
	[ServiceKnownType(typeof (Exceptions.ExceptionWrapper))]
	[ServiceKnownType(typeof (System.Net.IPAddress))]
	public interface IDeviceConnectorCallback
	{
		/// <summary>
		/// Notifies the callback of the current connection state to the device.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnConnectionStateChanged(DeviceConnectionState connectionState);

		/// <summary>
		/// Notifies the callback of a failure to connect to the device, 
		/// or about a later problem.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnFatalError(bool dueToPassword, string error, ExceptionWrapper exw);

		/// <summary>
		/// Notifies the callback of newly read or changed parameter values for the device.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnParametersChanged(ParameterValueWcf[] parameters);

		/// <summary>
		/// Notifies that new events are occurring and provides a list of
		/// all currently active alerts in the system.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnDeviceEvents(DeviceEventWcf[] newEvents, DeviceEventWcf[] activeAlerts);

		/// <summary>
		/// Notifies the callback of the end of an operation such as Connect or DoAction.
		/// If an error occurred, the CurrentError property will be set.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnOperationComplete(string error);

		/// <summary>
		/// Notifies the callback of specific errors for changed parameters that failed to changed
		/// when a SetParameterValues operation completes.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnSetParameterValuesComplete(string[] errors);

		/// <summary>
		/// Notifies the callback of changes to device email settings.
		/// </summary>
		[OperationContract(IsOneWay = true, IsInitiating = false)]
		void OnEmailSettingsChanged(EmailSettings settings);
	}
	#endregion
}
