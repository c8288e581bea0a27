/*
 * Flattens a DeviceEvent into an immutable, serializable struct and later rebuilds a DeviceEvent
 * from it against a given Device. The constructor copies each event field and stores the
 * enum-typed Id, Level, Fmi and ParameterId as plain ints, so the stored form holds numbers rather
 * than enum types; ToDeviceEvent casts them back. DeviceEventWcf64 and DeviceEventWcf have the
 * same fields, constructor and conversion, so a change to one layout needs the matching change in
 * the other.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Brivetia.SiteTech.Network
{
	[Serializable]
	public struct DeviceEventWcf64
	{
		private readonly int _id;

		private readonly DateTime _dateTime;

		private readonly bool _isDateTimeEstimated;

		private readonly TimeSpan _controllerOnTime;

		private readonly TimeSpan _engineRuntime;

		private readonly int _level;

		private readonly int _fmi;

		private readonly int _parameterId;

		/// <summary>
		/// OldValue and NewValue keep the object references the event held, so binary serialization
		/// of the struct succeeds only if those runtime values are serializable themselves.
		/// </summary>
		private readonly object _oldValue;

		private readonly object _newValue;


		public DeviceEventWcf64(DeviceEvent e)
		{
			_id = (int)e.Id;
			_dateTime = e.DateTime;
			_isDateTimeEstimated = e.IsDateTimeEstimated;
			_controllerOnTime = e.ControllerOnTime;
			_engineRuntime = e.EngineRuntime;
			_level = (int)e.Level;
			_fmi = (int)e.Fmi;
			_parameterId = (int)e.ParameterId;
			_oldValue = e.OldValue;
			_newValue = e.NewValue;
		}

		/// <summary>
		/// The owning Device is not part of the snapshot, so the caller supplies it here; an int
		/// that matches no enum member is cast through unchanged rather than rejected.
		/// </summary>
		public DeviceEvent ToDeviceEvent(Device device)
		{
			return new DeviceEvent(device)
			{
				Id = (Identifiers.DeviceEventId)Id,
				DateTime = Datetime,
				IsDateTimeEstimated = IsDateTimeEstimated,
				ControllerOnTime = ControllerOnTime,
				EngineRuntime = EngineRuntime,
				Level = (Identifiers.DeviceEventLevel)Level,
				Fmi = (Identifiers.Fmi)Fmi,
				ParameterId = (Identifiers.ParameterId)ParameterId,
				OldValue = OldValue,
				NewValue = NewValue
			};
		}

		public int Id => _id;

		/// <summary>
		/// Exposed as Datetime, while the DeviceEvent property it fills is DateTime.
		/// </summary>
		public DateTime Datetime => _dateTime;

		public bool IsDateTimeEstimated => _isDateTimeEstimated;

		public TimeSpan ControllerOnTime => _controllerOnTime;

		public TimeSpan EngineRuntime => _engineRuntime;

		public int Level => _level;

		public int Fmi => _fmi;

		public int ParameterId => _parameterId;

		public object OldValue => _oldValue;

		public object NewValue => _newValue;
	}

	[Serializable]
	public struct DeviceEventWcf
	{
		private readonly int _id;

		private readonly DateTime _dateTime;

		private readonly bool _isDateTimeEstimated;

		private readonly TimeSpan _controllerOnTime;

		private readonly TimeSpan _engineRuntime;

		private readonly int _level;

		private readonly int _fmi;

		private readonly int _parameterId;

		private readonly object _oldValue;

		private readonly object _newValue;


		public DeviceEventWcf(DeviceEvent e)
		{
			_id = (int)e.Id;
			_dateTime = e.DateTime;
			_isDateTimeEstimated = e.IsDateTimeEstimated;
			_controllerOnTime = e.ControllerOnTime;
			_engineRuntime = e.EngineRuntime;
			_level = (int)e.Level;
			_fmi = (int)e.Fmi;
			_parameterId = (int)e.ParameterId;
			_oldValue = e.OldValue;
			_newValue = e.NewValue;
		}

		public DeviceEvent ToDeviceEvent(Device device)
		{
			// Same rebuild as DeviceEventWcf64.ToDeviceEvent; both must map the same fields.
			return new DeviceEvent(device)
			{ 
				Id = (Identifiers.DeviceEventId)Id,
				DateTime = Datetime,
				IsDateTimeEstimated = IsDateTimeEstimated,
				ControllerOnTime = ControllerOnTime,
				EngineRuntime = EngineRuntime,
				Level = (Identifiers.DeviceEventLevel)Level,
				Fmi = (Identifiers.Fmi)Fmi,
				ParameterId = (Identifiers.ParameterId)ParameterId,
				OldValue = OldValue,
				NewValue = NewValue
			};
		}

		public int Id => _id;

		public DateTime Datetime => _dateTime;

		public bool IsDateTimeEstimated => _isDateTimeEstimated;

		public TimeSpan ControllerOnTime => _controllerOnTime;

		public TimeSpan EngineRuntime => _engineRuntime;

		public int Level => _level;

		public int Fmi => _fmi;

		public int ParameterId => _parameterId;

		public object OldValue => _oldValue;

		public object NewValue => _newValue;
	}
}
