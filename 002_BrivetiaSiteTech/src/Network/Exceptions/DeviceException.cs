/*
 * Defines the exceptions for device failures: a base type carrying the device name, address and
 * product id, plus subtypes adding an activation failure reason or a parameter id. Each type
 * writes its extra fields into SerializationInfo under a fixed key in GetObjectData and reads the
 * same key back in its protected serialization constructor, so each key pair must stay matched.
 * When no usable message is given, the base builds one from resources, naming the device if its
 * name is not blank.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Properties;

namespace Brivetia.SiteTech.Network.Exceptions
{
	/// <summary>
	/// Base class for Device related <see cref="Exception">exceptions</see>.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{Message} [{DeviceName} : {DeviceAddress}]")]
	public class DeviceException : ApplicationException, ISerializable
	{
		public DeviceException(string deviceName = null, string deviceAddress = null, ProductId productId = ProductId.None, string message = null, Exception innerException = null)
			:
				base(MakeMessage(message, deviceName), innerException)
		{
			DeviceName = deviceName;
			DeviceAddress = deviceAddress;
			ProductId = productId;
		}

		/// <summary>
		/// Name, Address and Product.Id are read before the base constructor runs, so a null device
		/// fails with NullReferenceException rather than producing a DeviceException.
		/// </summary>
		public DeviceException(Device device, string message = null, Exception innerException = null)
			:
			this(device.Name, device.Address, device.Product.Id, message, innerException)
		{
		}

		protected DeviceException(SerializationInfo info, StreamingContext context)
			:
			base(info, context)
		{
			DeviceName = info.GetString("DeviceName");
			DeviceAddress = info.GetString("DeviceAddress");
			// Enums are written as int in GetObjectData, so they are restored by reading an int
			// and casting.
			ProductId = (ProductId)info.GetInt32("ProductId");
		}

		/// <summary>
		/// The device's <see cref="Device.Name">name</see>.
		/// </summary>
		public string DeviceName { get; private set; }

		/// <summary>
		/// The device's <see cref="Device.Address">address</see>.
		/// </summary>
		public string DeviceAddress { get; private set; }

		/// <summary>
		/// The device's <see cref="Device.Product">product id</see>.
		/// </summary>
		public ProductId ProductId { get; set; }

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("DeviceName", DeviceName);
			info.AddValue("DeviceAddress", DeviceAddress);
			info.AddValue("ProductId", (int)ProductId);
		}

                private static string MakeMessage(string message, string deviceName)
		{
			// Blank means null, empty or only whitespace; for example a message of "  " with
			// device name "Pump1" is replaced by DeviceExceptionMessageFmt formatted with "Pump1".
			if (string.IsNullOrWhiteSpace(message)) //< NOTE: supports null
			{
				message = string.IsNullOrWhiteSpace(deviceName)
					? Resources.DeviceExceptionBasicMessage
					: string.Format(Resources.DeviceExceptionMessageFmt, deviceName);
			}

			return message;
		}
	}

	/// <summary>
	/// Exception for when a device is not activated, but needs to be for a certain operation to work.
	/// </summary>
	[Serializable]
        [DebuggerDisplay("{Message} [{DeviceName}] ({Reason})")]
	public class DeviceNotActivatedException : DeviceException, ISerializable
	{
		public DeviceNotActivatedException(string deviceName = null, ActivationFailureReason reason = ActivationFailureReason.Unknown, string message = null)
			:
				base(deviceName, null, ProductId.None, message ?? Resources.NotActivated)
		{
			Reason = reason;
		}
		
		protected DeviceNotActivatedException(SerializationInfo info, StreamingContext context)
			:
			base(info, context)
		{
			Reason = (ActivationFailureReason)info.GetInt32("Reason");
		}

		/// <summary>
		/// The Device' activation status.
		/// </summary>
		public ActivationFailureReason Reason
		{
			get;
			private set;
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Reason", (int)Reason);
		}
	}

	/// <summary>
	/// Exception for when a device parameter cannot be set.
	/// </summary>
	[Serializable]
        [DebuggerDisplay("{Message} [{DeviceName}] ({ParameterId})")]
	public class DeviceParameterException : DeviceException
	{
		/// <summary>
		/// Device details come from the base Device overload, so the same null-device rule applies.
		/// </summary>
		public DeviceParameterException(Device device, ParameterId parameterId = ParameterId.None, string message = null, Exception innerException = null)
			:
				base(device, message, innerException)
		{
			ParameterId = parameterId;
		}

		protected DeviceParameterException(SerializationInfo info, StreamingContext context)
			:
			base(info, context)
		{
			ParameterId = (ParameterId)info.GetInt32("ParameterId");
		}

		/// <summary>
		/// Gets the parameter that could not be set.
		/// </summary>
		public ParameterId ParameterId { get; private set; }

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ParameterId", (int)ParameterId);
		}
	}
}
