/*
 * Wraps one device parameter definition as a watchable object. The constructors register
 * OnValueChanged with the device under the definition's id, and Value reads the current value from
 * the device under a lock. Each device callback raises PropertyChanged once per name in
 * ValuePropertyNames, and Parameter<T> overrides that list to add TypedValue. Dispose undoes the
 * registration and the handler subscription. The static Set helpers dispose whatever a reference
 * held before replacing it.
 */
using System;
using System.ComponentModel;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Utilities;
using Annotations = JetBrains.Annotations;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// A device parameter that can be watched: PropertyChanged fires for each of
    /// ValuePropertyNames when the device reports a new value. Dispose stops watching.
    /// </summary>
    public class Parameter : INotifyPropertyChanged, IDisposable
        {
        public const string ValuePropertyName = "Value";

        [Annotations.NotNull] private static readonly string[] _ValuePropertyNames = new[] { ValuePropertyName };

        /// <summary>
        /// Shared with Parameter&lt;T&gt;, whose properties lock on it while also reading Value. C#
        /// locks are reentrant on one thread, so the nested locks do not deadlock.
        /// </summary>
        protected readonly object _threadLock = new object();
        private Device _device;
        private PropertyChangedEventHandler _handler;

        /// <summary>
        /// Lets Parameter&lt;T&gt; run its type check before calling InitializeObject itself.
        /// </summary>
        protected Parameter()
            { }

        public Parameter([Annotations.NotNull] Device device, [Annotations.NotNull] ParameterDefinition definition, PropertyChangedEventHandler propertyChangedHandler = null)
            {
            Objects.VerifyParamNotNull( device, "device" );
            Objects.VerifyParamNotNull( definition, "definition" );
            InitializeObject( device, definition, propertyChangedHandler );
            }

        /// <summary>
        /// Finds the definition in the supported-parameter table of the device's product, indexed
        /// by the id and 0, then goes through the checked constructor.
        /// </summary>
        public Parameter([Annotations.NotNull] Device device, ParameterId parameterId, PropertyChangedEventHandler propertyChangedHandler = null)
            : this( device, Product.SupportedParameters( device.Product.Id )[ parameterId, 0 ], propertyChangedHandler )
            { }

        /// <summary>
        /// Disposes any previous instance first; the reference becomes null unless a device and an
        /// id other than 0 are given.
        /// </summary>
        public static void Set(ref Parameter parameter, Device device, ParameterId parameterId, PropertyChangedEventHandler propertyChangedHandler = null)
            {
            if (parameter != null)
                {
                parameter.Dispose();
                }
            // For example, a null device or an id of 0 leaves the reference null after the old
            // instance has already been disposed.
            parameter = ((device != null) && (parameterId != 0)) ? new Parameter( device, parameterId, propertyChangedHandler ) : null;
            }

        public event PropertyChangedEventHandler PropertyChanged;

        public ParameterDefinition Definition { get; private set; }

        public object Value
            {
            get
                {
                lock (_threadLock)
                    {
                    // Returns null once Dispose has cleared _device, so a disposed parameter reads
                    // as having no value.
                    return _device != null ? _device.GetParameterValue( Definition ) : null;
                    }
                }
            }

        /// <summary>
        /// Virtual, so a subclass can name extra properties that change together with Value.
        /// </summary>
        protected virtual string[] ValuePropertyNames => _ValuePropertyNames;

        /// <summary>
        /// The handler is subscribed before the device callback is registered, so it can see the
        /// first change the device reports.
        /// </summary>
        protected void InitializeObject(Device device, ParameterDefinition definition, PropertyChangedEventHandler propertyChangedHandler)
            {
            _device = device;
            Definition = definition;
            _handler = propertyChangedHandler;
            if (_handler != null)
                {
                PropertyChanged += _handler;
                }
            device.AddParameterChangeCallback( definition.Id, OnValueChanged );
            }

        private void OnValueChanged()
            {
            // The local copy keeps a concurrent unsubscribe from turning the delegate null between
            // the check and the calls.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler == null)
                return;
            foreach (var name in ValuePropertyNames)
                {
                handler( this, new PropertyChangedEventArgs( name ) );
                }
            }

        /// <summary>
        /// Can be called more than once: the second call finds _device and _handler already null
        /// and does nothing.
        /// </summary>
        public void Dispose()
            {
            if (_device != null)
                {
                _device.RemoveParameterChangeCallback( Definition.Id, OnValueChanged );
                _device = null;
                }
            if (_handler != null)
                {
                // Removes only the handler given to the constructor; subscribers added directly to
                // PropertyChanged stay attached.
                PropertyChanged -= _handler;
                _handler = null;
                }
            }

        /// <summary>
        /// Lets XAML name a parameter by its ParameterId member.
        /// </summary>
        public class ParameterIdTypeConverter : EnumConverter
            {
            public ParameterIdTypeConverter()
                : base( typeof( ParameterId ) )
                { }
            }
        }

    /// <summary>
    /// Adds a typed view of the value. Construction fails unless T's TypeCode matches the
    /// definition's, or unless both count as arithmetic.
    /// </summary>
    public class Parameter<T> : Parameter
        {
        #region Types

        public const string TypedValuePropertyName = "TypedValue";

        /// <summary>
        /// Both names are raised, so bindings on either Value or TypedValue refresh on every device
        /// change.
        /// </summary>
        [Annotations.NotNull] private static readonly string[] _ValuePropertyNames = new[] { ValuePropertyName, TypedValuePropertyName };

        #endregion

        #region Data

        private T _DefaultValue;

        #endregion

        /// <summary>
        /// Same replace-and-dispose pattern as the base Set, but takes a definition directly; a
        /// null device or definition leaves the reference null.
        /// </summary>
        public static void Set(ref Parameter<T> parameter, Device device = null, ParameterDefinition definition = null, PropertyChangedEventHandler propertyChangedHandler = null)
            {
            if (parameter != null)
                {
                parameter.Dispose();
                }
            parameter = ((device != null) && (definition != null)) ? new Parameter<T>(device, definition, propertyChangedHandler) : null;
            }
        public static void Set( ref Parameter<T> parameter, Device device, ParameterId parameterId, PropertyChangedEventHandler propertyChangedHandler = null )
            {
            if (parameter != null)
                {
                parameter.Dispose();
                }
            parameter = ((device != null) && (parameterId != 0)) ? new Parameter<T>( device, parameterId, propertyChangedHandler ) : null;
            }
        #region Constructors

        public Parameter([Annotations.NotNull] Device device, [Annotations.NotNull] ParameterDefinition definition, PropertyChangedEventHandler propertyChangedHandler = null)
            {
            Objects.VerifyParamNotNull( device, "device" );
            Objects.VerifyParamNotNull( definition, "definition" );

            var myTypeCode = Type.GetTypeCode( typeof( T ) );
            var definitionTypeCode = definition.TypeCode;
            // For example, T = string passes only when the definition's TypeCode is String. Two
            // numeric codes pass together only if IsArithmetic accepts both.
            var check = (myTypeCode.IsArithmetic() && definitionTypeCode.IsArithmetic()) || (myTypeCode == definitionTypeCode);
            if (!check)
                {
                throw new TypeMismatchException( Type.GetTypeCode( typeof( T ) ), new[] { definition.TypeCode } );
                }

            InitializeObject( device, definition, propertyChangedHandler );
            // Starts the fallback at default(T): 0 for int, null for reference types.
            DefaultValue = default(T);
            }

        public Parameter([Annotations.NotNull] Device device, ParameterId parameterId, PropertyChangedEventHandler propertyChangedHandler = null)
            : this( device, Product.SupportedParameters( device.Product.Id )[ parameterId, 0 ], propertyChangedHandler )
            { }

        #endregion

        #region Properties

        public Type Type => typeof( T );

        public T TypedValue
            {
            get
                {
                lock (_threadLock)
                    {
                    try
                        {
                        // Any exception from the conversion, such as a null or unconvertible
                        // Value, is swallowed, and DefaultValue is returned instead.
                        return Objects.ToType<T>( Value );
                        }
                    catch (Exception)
                        {
                        return DefaultValue;
                        }
                    }
                }
            }

        public T DefaultValue
            {
            get
                {
                lock (_threadLock)
                    {
                    return _DefaultValue;
                    }
                }
            set
                {
                lock (_threadLock)
                    {
                    _DefaultValue = value;
                    }
                }
            }

        public bool HasValue
            {
            get
                {
                lock (_threadLock)
                    {
                    // Always true for reference types. For value types it is true only while the
                    // device returns a non-null value, so Parameter<int> reports false after
                    // Dispose.
                    return ((!typeof( T ).IsValueType) || (Value != null));
                    }
                }
            }

        protected override string[] ValuePropertyNames => _ValuePropertyNames;

        #endregion
        }


}
