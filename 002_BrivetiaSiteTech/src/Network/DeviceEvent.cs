/*
 * Holds one controller event with its time stamps, severity, FMI and parameter, turns them into
 * display text through BuildDisplayName, and decides duplicates with IsEquivalentTo. MaxValue in
 * DateTime, ControllerOnTime and EngineRuntime marks an unknown value: DisplayDateTime returns
 * null for it, and the duplicate check treats it as matching anything. The display properties look
 * up Product tables by the device's product ID, so they read Device. Setting Active keeps
 * ActiveInverse as its opposite and raises PropertyChanged so bound views refresh.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Annotations;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Represents a single device event which was either actively occurring or historically occurred. A device event
    /// in Brivetia is defined by a device, event ID, date/time, and level. Any additional properties provided are
    /// considered further details about the device event.
    /// </summary>
    [Magic]
    public sealed class DeviceEvent : INotifyPropertyChanged
    {
        /// <summary>
        /// Name passed to PropertyChanged when Active is set, public so listeners can compare
        /// against it.
        /// </summary>
        public const string ActivePropertyName = "Active";
        private bool _active;
        /// <summary>
        /// Mirror of _active; starts true in both constructors because _active starts false.
        /// </summary>
        private bool _activeInverse;

        public DeviceEvent(Device device)
        {
            Device = device;
            // Index time defaults to creation time, while the recorded times start at MaxValue,
            // meaning unknown until a reader fills them in.
            SortingDateTime = DateTime.Now;
            DateTime = DateTime.MaxValue;
            ControllerOnTime = TimeSpan.MaxValue;
            EngineRuntime = TimeSpan.MaxValue;
            Fmi = Fmi.NotApplicable;
            ActiveInverse = true;
        }

        /// <summary>
        /// Chains to the device constructor, so SortingDateTime and the MaxValue defaults are set
        /// before the ID fields.
        /// </summary>
        public DeviceEvent(DeviceEventId id, DeviceEventLevel level, Fmi fmi, ParameterId parameterId) : this((Device)null)
        {
            Id = id;
            Level = level;
            Fmi = fmi;
            ParameterId = parameterId;
            ActiveInverse = true;
        }

		/// <summary>
		/// The time as recorded in the SiteTech log into which this event has been indexed.
		/// </summary>
	    public DateTime SortingDateTime { get; set; }
		/// <summary>
		/// The device which raised this event.
		/// </summary>
		public Device Device { get; set; }
		/// <summary>
		/// The ID of this event.
		/// </summary>
		public DeviceEventId Id { get; set; }
		/// <summary>
		/// The date/time when this event occurred.
		/// </summary>
		public DateTime DateTime { get; set; }
		/// <summary>
		/// Used only for devices which do not support an association between events and event dates/times, for
		/// example the CPM1. Triggers UI-indicators to inform the user.
		/// </summary>
		public bool IsDateTimeEstimated { get; set; }
		/// <summary>
		/// The time at which the controller had been powered on when this event occurred.
		/// </summary>
		public TimeSpan ControllerOnTime { get; set; }
		/// <summary>
		/// The time at which the engine had been running when this event occurred.
		/// </summary>
		public TimeSpan EngineRuntime { get; set; }
        /// <summary>
        /// COnceptual severity of this event.
        /// </summary>
	    public DeviceEventLevel Level { get; set; }
        /// <summary>
        /// The failure mode identifier (FMI) of this event's parameter. Only applicable if ID is
        /// <see cref="DeviceEventId.ParameterValueAbnormal"/>.
        /// </summary>
	    public Fmi Fmi { get; set; }
		/// <summary>
		/// Device-specific ID of the event of the object with which this event is associated (e.g. alarm number).
		/// </summary>
		/// <see cref="ObjectDefinition"/>
		/// <see cref="AlarmDefinition"/>
	    public int ObjectId { get; set; }
        /// <summary>
        /// Parameter ID of the parameter which caused this event. This somewhat abuses usage of ParameterId, in
        /// that concepts can span multiple layers but ParameterIds are at the "functional" or "application" layer
        /// only. EventIds can be device specific (analogously to alarm numbers) but are still defined at that
        /// "application" layer so this abuse does not set any deep concerning precedent.
        /// </summary>
	    public ParameterId ParameterId { get; set; }
	    public object OldValue { get; set; }
	    public object NewValue { get; set; }

        public bool Active
        {
            get { return _active; }
            set
            {
                // Assigning the inverse in the same setter keeps the pair opposite; the
                // notification is raised on every assignment, even when the value is unchanged.
                _active = value;
                ActiveInverse = !value;
                OnPropertyChanged(ActivePropertyName);
            }
        }

	    /// <summary>
	    /// Writing this directly leaves _active untouched, so the pair stays opposite only when
	    /// written through Active.
	    /// </summary>
	    public bool ActiveInverse { get { return _activeInverse; } set { _activeInverse = value; } }

	    public string DisplayName
	    {
            get
            {
                // Called without a level, so unlike ToString the result carries no level text.
                var computed = BuildDisplayName(Id, Fmi, ParameterId);
                return computed;
            }
        }

        public string DisplayParameter
        {
            get
            {
                ParameterDefinition definition;
                // For ParameterValueAbnormal the parameter name is already part of DisplayName, so
                // it is left out here; an ID of 0 means no parameter.
                if (ParameterId != 0 && Id != DeviceEventId.ParameterValueAbnormal &&
                    Product.SupportedParameters(Device.Product.Id).TryGetValue(ParameterId, 0, out definition))
                {
                    return definition.Name;
                }
                return null;
            }
        }

        public string DisplayObjectId
        {
            get
            {
                var computed = ObjectId.ToString();
                return computed;
            }
        }

	    public string DisplayDateTime
	    {
	        get
	        {
	            // MaxValue marks an unknown time, shown as empty instead of as a far-future date.
	            if (DateTime == System.DateTime.MaxValue)
	            {
	                return null;
	            }
                // Uses the current culture's default date and time format.
                return DateTime.ToString();
	        }
	    }

	    /// <summary>
		/// Human-readable representation of this event.
		/// </summary>
		/// <returns></returns>
		[SuppressMessage("ReSharper", "SwitchStatementMissingSomeCases")]
		public override string ToString()
		{
            // Passes Level, so level text is appended, unlike DisplayName.
            var computed = BuildDisplayName(Id, Fmi, ParameterId, Level);
			return computed;
		}

        /// <summary>
        /// Picks text by event ID: ordinary IDs come from Product.SupportedEvents, while
        /// ParameterValueAbnormal joins the FMI resource string, a space and the parameter's name.
        /// Level text is added only when a level is given.
        /// </summary>
        public string BuildDisplayName(DeviceEventId id, Fmi fmi, ParameterId parameterId, DeviceEventLevel? level = null)
        {
            string computed;
            if (id != DeviceEventId.ParameterValueAbnormal)
            {
                computed = Product.SupportedEvents.GetValueOrDefault(id);
            }
            else
            {
                computed = NetworkEngine.GetResourceString(fmi);
                ParameterDefinition definition;
                // Without a device, or if the parameter is not defined for its product, only the FMI text remains.
                if (Device != null && Product.SupportedParameters(Device.Product.Id).TryGetValue(parameterId, 0, out definition))
                {
                    computed = computed + ' ' + definition.Name;
                }
            }
            if (level.HasValue)
            {
                computed = computed + ' ' + level.Value;
            }
            // For Apm603 events from CycleTransfer through ZeroSpeedDetected that carry a
            // parameter, the whole text is replaced by the device's current value of that
            // parameter, dropping any name and level text.
            if (Device != null && Device.Product.Id == ProductId.Apm603 && id >= DeviceEventId.CycleTransfer &&
                id <= DeviceEventId.ZeroSpeedDetected && parameterId != 0)
            {
                object value = Device.GetParameterValue(parameterId, 0);
                computed = value.ToString();
            }
            return computed;
        }

        /// <summary>
        /// Devices are compared by reference, and an unknown (MaxValue) time on either side matches
        /// any time. Example: with all else equal, ControllerOnTime 5 h against MaxValue counts as
        /// a duplicate, but 5 h against 6 h does not. SortingDateTime, ObjectId, the values and
        /// Active are not compared.
        /// </summary>
        public bool IsEquivalentTo(DeviceEvent e)
        {
            return (object)Device == (object)e.Device && Id == e.Id
                   && AreEqualOrSentinel(ControllerOnTime, e.ControllerOnTime, TimeSpan.MaxValue)
                   && AreEqualOrSentinel(EngineRuntime, e.EngineRuntime, TimeSpan.MaxValue)
                   && AreEqualOrSentinel(DateTime, e.DateTime, System.DateTime.MaxValue)
                   && Level == e.Level
                   && Fmi == e.Fmi
                   && ParameterId == e.ParameterId;
        }

        /// <summary>
        /// Not transitive: with A = 1, B = sentinel and C = 2, A matches B and B matches C, but A
        /// does not match C.
        /// </summary>
        private static bool AreEqualOrSentinel<T>(T a, T b, T sentinel) where T : struct, IEquatable<T>
        {
            return a.Equals(b) || a.Equals(sentinel) || b.Equals(sentinel);
        }

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Lets other code announce changes to properties that have no setter here, such as the
		/// computed display strings.
		/// </summary>
		public void RaisePropertyChanged(string name)
		{
            OnPropertyChanged(name);
		}

        [NotifyPropertyChangedInvocator]
		private void OnPropertyChanged(string propertyName)
		{
		    // Copying to a local means a handler removed on another thread between the check and
		    // the call cannot cause a null invocation.
		    var handler = PropertyChanged;
		    if (handler != null)
		    {
		        var onPropertyChanged = new PropertyChangedEventArgs(propertyName);
		        handler(this, onPropertyChanged);
		    }
		}
	}
}
