/*
 * Describes device parameters and converts their values in both directions. ParameterDefinition
 * holds one parameter's metadata. GetDisplayValueNoUnits turns a raw value into text, and
 * ParseDisplayValue turns typed text back into a value; both use the ParameterEnum labels, the
 * Divider-based precision, DeviceSpecifics, Product and MeasurementConverter. EnumMigrator maps
 * enum values between older firmware encodings and canonical values, using version-keyed tables.
 * ParamDefDict stores definitions by parameter id and firmware version. ObjectParameterDefinition
 * is an equality key for an id and object pair, and the two Wcf structs carry immutable id and
 * value pairs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using C5;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Products;
using Brivetia.SiteTech.Network.Properties;
using Brivetia.SiteTech.Utilities;

namespace Brivetia.SiteTech.Network {
   /// <summary>
   /// A data contract holding email notification settings; each property is a DataMember, so all
   /// three travel when the object is serialized.
   /// </summary>
   [DataContract(Namespace = "http://oncue.example")]
   public class EmailSettings {
      [DataMember]
      public bool Enabled { get; set; }

      [DataMember]
      public string RecipientList { get; set; }

      [DataMember]
      public string Description { get; set; }
   }

}//namespace Brivetia.SiteTech.Network

namespace Brivetia.SiteTech.Network.Products {
   /// <summary>
   /// Serves as the comparer for its own outer dictionary, so enum types are ordered and matched by
   /// Type.Name alone.
   /// </summary>
   public class EnumMigrator<T> : IComparer<Type> {
      #region Enum Migration
      //Horrible hack for "portable" enums
      //This is to allow for definitions of canonical enum values.
      //The canonical enum may change over time, and firmware needs a means of downgrading its values for consumption by
      //older consumers; and the server/consumers need a way of upgrading from the old value to canonical.
      //Type=>Version=>(FirmwareValue=>Canonical)
      TreeDictionary<Type, TreeDictionary<Version, TreeDictionary<T, T>>> enumMigrations;
      public EnumMigrator() {
         // Passing this makes the outer TreeDictionary use the Compare method below instead of
         // requiring Type to be comparable.
         enumMigrations = new TreeDictionary<Type, TreeDictionary<Version, TreeDictionary<T, T>>>(this);
      }

      /// <summary>
      /// Creates the version and value tables as needed. A second mapping for the same old value
      /// under the same version throws instead of overwriting.
      /// </summary>
      public void AddMigration(Type enumType, Version lastVersionBeforeChange, T oldVal, T newVal) {
         if(!enumMigrations.Contains(enumType)) enumMigrations[enumType] = new TreeDictionary<Version, TreeDictionary<T, T>>();
         if(!enumMigrations[enumType].Contains(lastVersionBeforeChange))
            enumMigrations[enumType][lastVersionBeforeChange] = new TreeDictionary<T, T>();
         else if(enumMigrations[enumType][lastVersionBeforeChange].Contains(oldVal))
            throw new Exception("A migration already exists for this value");
         enumMigrations[enumType][lastVersionBeforeChange][oldVal] = newVal;
      }

      /// <summary>
      /// Unknown enum types, devices newer than every registered version, and values missing from
      /// the chosen table all come back unchanged.
      /// </summary>
      public T GetCanonicalValue(Type enumName, Version deviceVersion, T rxVal) {
         if(!enumMigrations.Contains(enumName)) return rxVal;
         C5.KeyValuePair<Version, TreeDictionary<T, T>> e;
         // TryWeakSuccessor picks the smallest registered version that is greater than or equal to
         // deviceVersion. With tables at 1.2 and 2.0, a 1.5 device uses the 2.0 table, and a 2.1
         // device gets no translation.
         if(!enumMigrations[enumName].TryWeakSuccessor(deviceVersion, out e)) return rxVal;
         if(!e.Value.Contains(rxVal)) return rxVal;
         return e.Value[rxVal];
      }

      /// <summary>
      /// Reverses GetCanonicalValue with the same version lookup, scanning the table for an entry
      /// whose canonical side matches.
      /// </summary>
      public T GetLegacyValue(Type enumName, Version deviceVersion, T canonicalValue) {
         if(!enumMigrations.Contains(enumName)) return canonicalValue;
         C5.KeyValuePair<Version, TreeDictionary<T, T>> e;
         if(!enumMigrations[enumName].TryWeakSuccessor(deviceVersion, out e)) return canonicalValue;
         // The scan runs in ascending old-value order, so when two old values map to one canonical
         // value, the lowest old value is returned.
         foreach(C5.KeyValuePair<T, T> pair in e.Value) {
            if(Equals(pair.Value, canonicalValue)) return pair.Key;
         }
         return canonicalValue;
      }

      public int Compare(Type x, Type y) {
         return x.Name.CompareTo(y.Name);
      }
      #endregion
   }

   /// <summary>
   /// Maps a parameter id to its definitions keyed by firmware version; each version slot holds at
   /// most one definition.
   /// </summary>
   public class ParamDefDict {
      private TreeDictionary<ParameterId, TreeDictionary<Version, ParameterDefinition>> dict = new TreeDictionary<ParameterId, TreeDictionary<Version, ParameterDefinition>>();

      public ParamDefDict() {}

      public ParameterDefinition this[ParameterId paramId, Version ver]
      {
         // Exact lookup only: no nearest-version search is done, and a missing id or version makes
         // the C5 dictionary throw.
         get => this.dict[paramId][ver];

         // Creates the per-id version table on first write; later writes to the same id and
         // version replace the stored definition.
         set {
            if (!this.dict.Contains(paramId)) {
               this.dict[paramId] = new TreeDictionary<Version, ParameterDefinition>();
            }

            this.dict[paramId][ver] = value;
         }
      }
   }
}

namespace Brivetia.SiteTech.Network {
   /// <summary>
   /// Immutable in most of its metadata after construction. Clone gives a shallow copy, so a clone
   /// shares the same ParameterEnum and FwVer instances.
   /// </summary>
   [Serializable]
   public sealed class ParameterDefinition : ICloneable {
      internal ParameterDefinition(ParameterId id, string name, string group, TypeCode typeCode, ParameterEnum parameterEnum,
         WriteAccess writeAccess, long maxValue, float divider, ParameterAttributes attributes, string unitOfMeasure,
         float tweakIncrement, Version fwVer = null)
      {
         Id = id;
         ObjectId = 0;
         Name = name;
         Group = group;
         TypeCode = typeCode;
         ParameterEnum = parameterEnum;
         // When NetworkEngine.IsOnCue is true, parameters lacking the ConsumerWriteable attribute
         // become read-only whatever writeAccess was passed. The other constructors repeat this
         // rule.
         WriteAccess = (NetworkEngine.IsOnCue && (attributes & ParameterAttributes.ConsumerWriteable) == 0)
            ? WriteAccess.None
            : writeAccess;
         MaxValue = maxValue;
         _divider = divider;
         Attributes = attributes;
         UnitOfMeasure = unitOfMeasure;
         TweakIncrement = tweakIncrement;

         // A null firmware version is stored as 0.0.0, so FwVer is never null after this
         // constructor.
         if(fwVer == null) {
            FwVer = new Version(0, 0, 0);
         } else {
            FwVer = fwVer;
         }
      }
      /// <summary>
      /// Same as the first constructor but for an indexed object of a parameter; FwVer is left
      /// unset here.
      /// </summary>
      internal ParameterDefinition(ParameterId id, int objectId, string name, string group, TypeCode typeCode, ParameterEnum parameterEnum,
         WriteAccess writeAccess, long maxValue, float divider, ParameterAttributes attributes, string unitOfMeasure, float tweakIncrement) {
         Id = id;
         ObjectId = objectId;
         Name = name;
         Group = group;
         TypeCode = typeCode;
         ParameterEnum = parameterEnum;
         WriteAccess = (NetworkEngine.IsOnCue && (attributes & ParameterAttributes.ConsumerWriteable) == 0) ? WriteAccess.None : writeAccess;
         MaxValue = maxValue;
         _divider = divider;
         Attributes = attributes;
         UnitOfMeasure = unitOfMeasure;
         TweakIncrement = tweakIncrement;
      }

        /// <summary>
        /// Adds the Readable and Writeable integers, which are stored as given and not checked
        /// against WriteAccess.
        /// </summary>
        internal ParameterDefinition(ParameterId id, string name, string group, TypeCode typeCode, ParameterEnum parameterEnum,
         WriteAccess writeAccess, long maxValue, float divider, ParameterAttributes attributes, string unitOfMeasure, float tweakIncrement,
         int readable, int writeable) {
         Id = id;
         Name = name;
         Group = group;
         TypeCode = typeCode;
         ParameterEnum = parameterEnum;
         WriteAccess = (NetworkEngine.IsOnCue && (attributes & ParameterAttributes.ConsumerWriteable) == 0) ? WriteAccess.None : writeAccess;
         MaxValue = maxValue;
         _divider = divider;
         Attributes = attributes;
         UnitOfMeasure = unitOfMeasure;
         TweakIncrement = tweakIncrement;
            Readable = readable;
            Writeable = writeable;
        }
        internal ParameterDefinition(ParameterId id, int objectId, string name, string group, TypeCode typeCode, ParameterEnum parameterEnum,
         WriteAccess writeAccess, long maxValue, float divider, ParameterAttributes attributes, string unitOfMeasure, float tweakIncrement,
         int readable, int writeable) {
         Id = id;
         ObjectId = objectId;
         Name = name;
         Group = group;
         TypeCode = typeCode;
         ParameterEnum = parameterEnum;
         WriteAccess = (NetworkEngine.IsOnCue && (attributes & ParameterAttributes.ConsumerWriteable) == 0) ? WriteAccess.None : writeAccess;
         MaxValue = maxValue;
         _divider = divider;
         Attributes = attributes;
         UnitOfMeasure = unitOfMeasure;
         TweakIncrement = tweakIncrement;
            Readable = readable;
            Writeable = writeable;
        }

        /// <summary>
        /// A one-tick time of day marks a DateTime that holds only a date; GetDisplayValueNoUnits
        /// then prints the short date.
        /// </summary>
        public static readonly TimeSpan NoTimeOfDay = TimeSpan.FromTicks(1);

        public ParameterId Id { get; set; }

        public int ObjectIdAndParameterId
        {
            get { throw new Exception("You shouldn't be smooshing these together except when you want to send them out!"); }
        }

        public string Name { get; private set; }

        public string Group { get; set; }

        public TypeCode TypeCode { get; private set; }

        public ParameterEnum ParameterEnum { get; private set; }

        public WriteAccess WriteAccess { get; private set; }

        public long MaxValue { get; private set; }

        private readonly float _divider;
        /// <summary>
        /// Raw transmitted values are divided by this to get display units. The divider also sets
        /// the number of decimals shown, through GetPrecisionString.
        /// </summary>
        public double Divider => _divider;

        public ParameterAttributes Attributes { get; private set; }

        public bool Anonymous => (Attributes & ParameterAttributes.Anonymous) != 0;

        public string UnitOfMeasure { get; private set; }

        public float TweakIncrement { get; private set; }

        public int Readable { get; set; }

        public int Writeable { get; set; }

        //FW that the parameter was defined in.
        public Version FwVer { get; set; }

        public int ObjectId;


        /// <summary>
        /// Returns null for a null value. Branches are tried in order, so a DeviceSpecifics
        /// override wins over everything, and Single formatting comes before the ParameterEnum
        /// check.
        /// </summary>
        public string GetDisplayValueNoUnits(object value) {
            string retVal = null;

            if(value == null) {
                return retVal;
            }

            string customDisplayValue = DeviceSpecifics.GetCustomDisplayValue(Id, value);
            if(customDisplayValue != null) {
                retVal = customDisplayValue;
            } else if(TypeCode == TypeCode.DateTime) {
                var dt = (DateTime) value;
                // Only an exact one-tick time of day counts as date-only; midnight still prints
                // with its time.
                retVal = dt.TimeOfDay == NoTimeOfDay ? dt.ToShortDateString() : dt.ToString();
            } else if(TypeCode == ExtendedTypeCode.DateTimeString) {
               DateTime date = ParseDateTimeOrMin(value);
               retVal = date.ToString();
            } else if(TypeCode == ExtendedTypeCode.DateString) {
               DateTime date = ParseDateTimeOrMin(value);
               retVal = date.ToShortDateString();
            } else if(TypeCode == ExtendedTypeCode.TimeString) {
               DateTime date = ParseDateTimeOrMin(value);
               retVal = date.ToLongTimeString();
            } else if(TypeCode == TypeCode.Single) {
                // Product decides the precision: four decimals, six decimals, or two by default,
                // so 1.5f prints as "1.5000", "1.500000" or "1.50".
                if(Product.IsFloatPrecisionParam(Id)) {//floating point
                    float floatValue = Convert.ToSingle(value);
                    retVal = floatValue.ToString("0.0000");
                }else if(Product.IsSixDecimalPrecisionParam(Id)) {
                    float sixDecimalValue = Convert.ToSingle(value);
                    retVal = sixDecimalValue.ToString("0.000000");
                } else {
                    retVal = Convert.ToSingle(value).ToString("0.00");
                }
                // A NaN float is shown as "--" instead of the formatted NaN text.
                if(retVal.Equals("NaN", StringComparison.OrdinalIgnoreCase)) {
                    retVal = "--";
                }
            } else if(TypeCode == TypeCode.String || TypeCode == TypeCode.Boolean || TypeCode < 0) {
                //Do not convert strings and bools to double for display, because then they are formatted with two decimal places
                retVal = value.ToString();
            } else if(ParameterEnum != null) {
                // For flags, every entry whose bits overlap the value is listed. With entries 1:A,
                // 2:B, 4:C, the value 5 shows "A, C". An entry keyed 0 can never match, and a
                // value matching no entry shows Resources.None.
                if(ParameterEnum.Flags) {
                    long enumValue = Convert.ToInt64(value);
                    var vals = ParameterEnum.Entries.Where(f => (f.Key & enumValue) != 0).Select(f => f.Value).ToArray();
                    retVal = vals.Length > 0 ? string.Join(", ", vals) : Resources.None;
                } else {
                    // An unlisted enum value falls back to its number scaled by Divider instead of
                    // failing.
                    retVal = ParameterEnum.Entries.GetValueOrDefault(Convert.ToInt64(value))
                                ?? GetEnumFieldDisplayValue(Convert.ToInt64(value));
                }
            } else {
                // Plain numbers are formatted in the current culture with the decimals derived
                // from Divider. With divider 100, 12.345 prints as "12.35".
                retVal = Convert.ToDouble(value).ToString(GetPrecisionString(Divider),
                                                                             CultureInfo.CurrentCulture);
            }

            return retVal;
        }

        private static DateTime ParseDateTimeOrMin(object value) {
            DateTime dt;
            // Unparsable text becomes DateTime.MinValue, so the string-backed date types always
            // display something.
            return DateTime.TryParse(value.ToString(), out dt) ? dt : DateTime.MinValue;
        }

        public string GetEnumFieldDisplayValue(long transmissionValue) {
            // With divider 100, a transmission value of 1234 becomes 12.34 and prints with two
            // decimals as "12.34".
            return (transmissionValue / Divider).ToString(GetPrecisionString(Divider), CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns null when the text doesn't parse. The one exception is an enum text that matches
        /// "(digits)" but overflows a long, which throws. prod may be null, and then no firmware
        /// decoding is done.
        /// </summary>
        public object ParseDisplayValue(string text, string outputUnits, string assumedUnits, Product prod) {
            object retVal = null;
            if(ParameterEnum != null) {
                text = text.Trim();
                SortedList<long, string> items = ParameterEnum.Entries;
                // An explicit trailing number in parentheses, as in "Auto (3)", wins over the
                // label lookup and gives 3 even if no entry has that key.
                Match m = EnumValueRegex.Match(text);
                if(m.Success) {
                    long val;
                    if(!long.TryParse(m.Groups[1].Value, out val)) throw new Exception("Failed to parse value in spreadsheet.");
                    retVal = val;
                } else {
                    // Label matching is exact and case-sensitive against the entry names after
                    // trimming.
                    int idx = items.IndexOfValue(text);
                    if(idx >= 0) {
                        retVal = items.Keys[idx];
                    } else {
                        double val;
                        if(TryParseQuantity(text, outputUnits, assumedUnits, out val)) {
                            // A numeric enum input is scaled by Divider and truncated to int. With
                            // divider 10, "2.5" gives 25, which is accepted only for flags or when
                            // 25 is a listed key.
                            int d = (int) (val * Divider);
                            if(ParameterEnum.Flags || items.ContainsKey(d)) {
                                retVal = d;
                            }
                        }
                    }
                }
                // The parsed value is turned into the product firmware's own encoding. If nothing
                // parsed, retVal stays null.
                if(prod != null && retVal != null) {
                    // Converts the canonical value to the device's firmware encoding for this
                    // parameter, using the product's firmware version.
                    retVal = prod.DecodeParamEnumValue(Id, Convert.ToInt64(retVal), prod.FirmwareVersion);
                }
            } else {
                switch(TypeCode) {
                    case TypeCode.Boolean: {
                        bool val;
                        if(bool.TryParse(text, out val)) {
                            retVal = val;
                        }
                        break;
                    }
                    case TypeCode.String:
                        retVal = text;
                        break;
                    case TypeCode.DateTime: {
                        DateTime val;
                        if(DateTime.TryParse(text, out val)) {
                            retVal = val;
                        }
                        break;
                    }
                    case ExtendedTypeCode.DateString:
                    case ExtendedTypeCode.TimeString:
                    case ExtendedTypeCode.DateTimeString: {
                        DateTime val;
                        if(DateTime.TryParse(text, out val)) {
                            retVal = val;
                        }
                        break;
                    }
                    case ExtendedTypeCode.IPv4Address: {
                        IPAddress val;
                        // The regex requires four dotted numbers, because IPAddress.TryParse also
                        // accepts shorter forms such as "10". The family check keeps out anything
                        // that isn't IPv4.
                        if(IPAddressRegex.IsMatch(text) && IPAddress.TryParse(text, out val) && val.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                            retVal = val;
                        }
                        break;
                    }
                    case ExtendedTypeCode.Version: {
                        Version val;
                        if(Version.TryParse(text, out val)) {
                            retVal = val;
                        }
                        break;
                    }
                    // Numeric and other type codes go through TryParseQuantity, so the result is a
                    // double in outputUnits, not the raw transmission value.
                    default: {
                        double val;
                        if(TryParseQuantity(text, outputUnits, assumedUnits, out val)) {
                            retVal = val;
                        }
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Captures a possibly negative integer in parentheses at the very end of the text.
        /// </summary>
        private static readonly Regex EnumValueRegex = new Regex(@"\((-?\d+)\)$",
                                                                 RegexOptions.Singleline | RegexOptions.Compiled
                                                                 | RegexOptions.CultureInvariant);
        private static readonly Regex IPAddressRegex = new Regex(@"^\s*\d+\.\d+\.\d+\.\d+\s*$",
                                                                 RegexOptions.Singleline | RegexOptions.Compiled
                                                                 | RegexOptions.CultureInvariant);
        /// <summary>
        /// Accepts one token, optionally followed by one unit token; text with three or more words
        /// fails to match.
        /// </summary>
        private static readonly Regex QuantityRegex = new Regex(@"^\s*([^\s]+)(?:\s+([^\s]+))?\s*$",
                                                                   RegexOptions.Singleline | RegexOptions.Compiled
                                                                   | RegexOptions.CultureInvariant);
        /// <summary>
        /// Fails on a bad number or when units can't be brought to outputUnits. value is 0 on the
        /// early failures, so callers must check the result.
        /// </summary>
        private static bool TryParseQuantity(string text, string outputUnits, string assumedUnits, out double value) {
            value = 0;
            Match m = QuantityRegex.Match(text);
            if(!m.Success) return false;
            // double.TryParse uses the current culture here, so the decimal separator follows the
            // user's locale.
            if(!double.TryParse(m.Groups[1].Value, out value)) return false;
            // Without a unit in the text, assumedUnits is taken as the input unit. ExcelSerializer
            // passes the parameter's own unit for both, so no conversion happens there.
            string inputUnits = m.Groups[2].Success ? m.Groups[2].Value : assumedUnits;
            if(inputUnits != outputUnits) {
                // MeasurementConverter.FromEnglish replaces both the value and the unit; if the
                // unit it reports still differs from outputUnits, the parse is rejected.
                MeasurementConverter.FromEnglish(value, inputUnits, out value, out inputUnits);
                if(inputUnits != outputUnits) return false;
            }
            return true;
        }

        /// <summary>
        /// A default value of the parameter's type for new entries; for DateTime it is the current
        /// time, not a fixed value.
        /// </summary>
        public object ZeroValue
        {
            get {
                if(ParameterEnum != null) {
                    // Flags default to 0L with no bits set; other enums take the lowest key in the
                    // sorted entries, so an empty entry list throws here.
                    return ParameterEnum.Flags ? (object) 0L : ParameterEnum.Entries.Keys[0];
                }

                switch(TypeCode) {
                    case TypeCode.Boolean:
                        return false;
                    case TypeCode.String:
                        return string.Empty;
                    case TypeCode.DateTime:
                        return DateTime.Now;
                    case ExtendedTypeCode.Version16:
                    case ExtendedTypeCode.Version:
                        return new Version(0,0,0);
                    case ExtendedTypeCode.IPv4Address:
                        return new IPAddress(0);
                    default:
                        return 0.0d;
                }
            }
        }

        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// Builds a fixed-point format string such as "F2" from the divider, with the digit written
        /// culture-invariantly.
        /// </summary>
        internal static string GetPrecisionString(double divider) {
            return "F" + GetDecimalPlaces(divider).ToString(CultureInfo.InvariantCulture);
        }

        private static int GetDecimalPlaces(double divider) {
            // The ceiling of log10 gives the decimals: divider 1 gives 0, 100 gives 2, 50 gives 2
            // (log10 is about 1.7), and a divider below 1 such as 0.1 is clamped to 0.
            int dp = (int) Math.Ceiling(Math.Log10(divider));
            if(dp < 0) {
                return 0;
            }

            return dp;
        }

        public object Clone() {
            return this.MemberwiseClone();
        }
   }

   /// <summary>
   /// Names an enum and holds its value-to-label table. Entries is sorted by value, which ZeroValue
   /// and the label index lookups rely on.
   /// </summary>
   public sealed class ParameterEnum {
      public readonly string Name;

      internal ParameterEnum(string name, Type type, bool flags, SortedList<long, string> entries) {
         this.Name = name;
         this.Type = type;
         this.Flags = flags;
         this.Entries = entries;
      }

      public Type Type { get; private set; }
      public bool Flags { get; private set; }
      public SortedList<long, string> Entries { get; private set; }
   }

}//namespace Brivetia.SiteTech.Network

namespace Brivetia.SiteTech.Network.Products {
    /// <summary>
    /// An equality key pairing a parameter id with an object index, for use in hashed collections.
    /// </summary>
    public class ObjectParameterDefinition {
        public ParameterId ParameterId;
        public int ObjectId;

        protected bool Equals(ObjectParameterDefinition other) {
            return this.ParameterId == other.ParameterId && this.ObjectId == other.ObjectId;
        }

        public override bool Equals(object obj) {
            if(ReferenceEquals(null, obj)) {
                return false;
            }

            if(ReferenceEquals(this, obj)) {
                return true;
            }

            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance with the same fields.
            if(obj.GetType() != this.GetType()) {
                return false;
            }

            return this.Equals((ObjectParameterDefinition) obj);
        }

        public override int GetHashCode() {
            // Mixes the id, multiplied by 397, with the object id, so equal instances always hash
            // alike.
            return ((int) this.ParameterId * 397) ^ this.ObjectId;
        }

        public ObjectParameterDefinition(ParameterId id, int objectId) {
            this.ParameterId = id;
            this.ObjectId = objectId;
        }
    }
}

namespace Brivetia.SiteTech.Network {
    /// <summary>
    /// An immutable pair of a numeric parameter id and its value, kept as an int rather than a
    /// ParameterId.
    /// </summary>
    [Serializable]
    public struct ParameterValueWcf {
        private readonly int _parameterId;
        private readonly object _value;

        public ParameterValueWcf(int parameterId, object value) {
            _parameterId = parameterId;
            _value = value;
        }

        public int ParameterId { get { return _parameterId; } }
        public object Value { get { return _value; } }

    }

    /// <summary>
    /// Like ParameterValueWcf but also carries an error text alongside the value.
    /// </summary>
    [Serializable]
    public struct ParameterChangeWcf {
        private readonly int _parameterId;
        private readonly object _value;
        private readonly string _error;

        public ParameterChangeWcf(int parameterId, object value, string error) {
            _parameterId = parameterId;
            _value = value;
            _error = error;
        }

        public int ParameterId { get { return _parameterId; } }
        public object Value { get { return _value; } }
        public string Error { get { return _error; } }

    }

}
