using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network.Products;
using Brivetia.SiteTech.Network.Properties;


namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Represents one type of generator set control product, defining what parameters it supports
    /// </summary>
    public class Product
    {

        #region ProductDefinitions Initialization Methods
        private static SortedList<ProductId, Product> CreateSupportedProducts()
        {
            return ProductDefinitionFactory.CreateSupportedProducts();
        }
        #endregion
        #region Dictionary functions --- whole lotta work here folks
        /// <summary>
        /// Search method to find out if a particular param idenifier is in the 
        /// list of parameters to be converted to float
        /// </summary>
        /// <param name="id">parameter to look for </param>
        /// <returns> true or false</returns>
        public static bool IsFloatPrecisionParam(ParameterId id)
        {
            return FloatPrescisionParameterList.Contains(id);
        }
        /// <summary>
        /// Search method to find out if a particular param idenifier is in the 
        /// list of parameters to be converted to six decimal digits
        /// </summary>
        /// <param name="id">parameter to look for </param>
        /// <returns> true or false</returns>
        public static bool IsSixDecimalPrecisionParam(ParameterId id)
        {
            return SixDecimalPrescisionParameterList.Contains(id);
        }

        /// <summary>
        /// Gets a list of all possible parameters for a given product
        /// </summary>
        /// <param name="prodId"></param>
        /// <returns></returns>
        public static List<ParameterDefinition> AllParameters(ProductId prodId)
        {
            // Only Apm603 uses the next-gen set. Every other id, including ones missing from the
            // catalog, falls back to the legacy list.
            if (prodId == ProductId.Apm603)
            {
                return AllNextGenParameters;
            }
            return AllLegacyParameters;
        }
        /// <summary>
        /// Determine the list of parameters supported for the specified product
        /// </summary>
        /// <param name="prodId"></param>
        /// <returns></returns>
        public static ObjectParameterDictionary SupportedParameters(ProductId prodId)
        {
            // This uses the same product split as AllParameters. Keep the two methods in step.
            if (prodId == ProductId.Apm603)
            {
                return NextGenParameters;
            }
            return LegacyParameters;
        }
        
        #endregion
        #region Properties

        public ProductId Id { get; set; }
        public string Name { get; set; }

        public SortedList<ParameterId, ParameterDefinition> ParameterDefinitions { get; set; }

        public Version FirmwareVersion { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new product for the given procut ID 
        /// </summary>
        /// <param name="productId">use ProductId class to get valid values</param>
        /// <param name="firmwareVersion">the firmware version of the product</param>
        public Product(ProductId productId, Version firmwareVersion)
            : this(productId)
        {
            Id = productId;
            // This throws KeyNotFoundException when productId is not in SupportedProducts.
            Name = SupportedProducts[productId].Name;
            FirmwareVersion = firmwareVersion;
            // This copies the catalog's list so that edits to this instance's definitions leave
            // the shared catalog unchanged. EnumMigrations below is assigned by reference, so it
            // stays shared across instances.
            ParameterDefinitions = new SortedList<ParameterId, ParameterDefinition>(SupportedProducts[productId].ParameterDefinitions);
            EnumMigrations = SupportedProducts[productId].EnumMigrations;
        }

        public EnumMigrator<long> EnumMigrations = new EnumMigrator<long>();

        /// <summary>
        /// Create a new product object (without parameters), based on the provided product ID.
        /// </summary>
        /// <param name="productId">Product ID that defines which product to use</param>
        public Product(ProductId productId)
        {
            Id = productId;
            Name = SupportedProducts[productId].Name;

            ParameterDefinitions = new SortedList<ParameterId, ParameterDefinition>(SupportedProducts[productId].ParameterDefinitions);
            EnumMigrations = SupportedProducts[productId].EnumMigrations;

        }

        [ExcludeFromCodeCoverage]
        internal Product(ProductId productId, String name, Int16[] parameterIds)
        {
            Id = productId;
            Name = name;
            ParameterDefinitions = new SortedList<ParameterId, ParameterDefinition>(parameterIds.Length);
            foreach (Int16 definition in parameterIds)
            {
                ParameterId id = (ParameterId)definition;
                // Each definition is looked up with object id 0. A repeated id in parameterIds
                // makes SortedList.Add throw.
                ParameterDefinitions.Add(id, SupportedParameters(Id)[id,0]);
            }
        }
        #endregion
        #region ParameterEnum Migration Methods

        public long DecodeParamEnumValue(ParameterId paramId, long value, Version firmwareVersion)
        {
            // Order matters here: the device-specific conversion runs on the raw register value
            // first, and only its result goes through the firmware enum migration.
            long rawVal = DeviceSpecifics.ConvertParameterEnumValue(ParameterDefinitions[paramId].Id, value);
            return DecodeEnumValue(ParameterDefinitions[paramId].ParameterEnum.Type, firmwareVersion, rawVal);
        }

        public long DecodeEnumValue(Type enumType, Version firmwareVersion, long origVal)
        {
            // This maps a value as read from the given firmware to its canonical enum value.
            long canValue = EnumMigrations.GetCanonicalValue(enumType, firmwareVersion, origVal);

            return canValue;
        }

        public long EncodeParamEnumValue(ParameterId paramId, long value, Version firmwareVersion)
        {
            long intVal = Convert.ToInt64(value);
            long legVal = EncodeEnumValue(ParameterDefinitions[paramId].ParameterEnum.Type, value, firmwareVersion, intVal);

            return legVal;
        }

        public long EncodeEnumValue(Type enumType, long value, Version firmwareVersion, long intValue)
        {
           
            // This is the reverse of DecodeEnumValue: it maps a canonical value to the one the
            // given firmware expects.
            long legVal = EnumMigrations.GetLegacyValue(enumType, firmwareVersion, intValue);

            return legVal;
        }

        #endregion

        #region Public Methods

        public static readonly List<ParameterDefinition> AllLegacyParameters = new List<ParameterDefinition>(ProductDefinitionFactory.CreateSupportedParameters());
        public static readonly List<ParameterDefinition> AllNextGenParameters = new List<ParameterDefinition>(Apm603Identifiers.GetSupportedParametersList());

        /// <summary>
        /// This joins the supported and default config IO lists without removing duplicates.
        /// </summary>
        public static readonly List<ParameterDefinition> AllNextGenConfigIOParameters = new List<ParameterDefinition>(Apm603Identifiers.GetConfigIOSupportedParametersList().ToList().Concat(Apm603Identifiers.GetConfgiIODefaultParametersList().ToList()).ToArray());


        /// <summary>
        /// ToDictionary throws on a duplicate (Id, ObjectId) key, so a duplicate in the definitions
        /// fails type initialization for the whole class.
        /// </summary>
        public static readonly ObjectParameterDictionary LegacyParameters = new ObjectParameterDictionary(
            AllLegacyParameters.ToDictionary(p => ObjectParameterDictionary.GetKey(p.Id, p.ObjectId)));

        /// <summary>
        /// Parameters in this list and in the six-decimal list below are checked by id only,
        /// whatever their object id.
        /// </summary>
        public static readonly List<ParameterId> FloatPrescisionParameterList = Apm603Identifiers.GetFloatPrescisionParametersList();
        public static readonly List<ParameterId> SixDecimalPrescisionParameterList = Apm603Identifiers.GetSixDecimalPrecisionParametersList();

        public static readonly ObjectParameterDictionary NextGenParameters = new ObjectParameterDictionary(
            Apm603Identifiers.GetSupportedParametersList().ToDictionary(p => ObjectParameterDictionary.GetKey(p.Id, p.ObjectId)));

        /// <summary>
        /// Static fields are initialized in declaration order. This catalog is declared after
        /// LegacyParameters and NextGenParameters because the internal constructor reads them
        /// through SupportedParameters; moving it above them would leave those null at that point.
        /// </summary>
        public static readonly SortedList<ProductId, Product> SupportedProducts = CreateSupportedProducts();

        internal static readonly SortedList<DeviceEventId, string> SupportedEvents = ProductDefinitionFactory.CreateSupportedEvents();

    

        internal static readonly NestedSortedList<ProductId, ParameterId, WriteAccess> WriteAccessOverrides = ProductDefinitionFactory.CreateWriteAccessOverrides();

        public WriteAccess GetParameterWriteAccess(ParameterDefinition definition)
        {
            WriteAccess writeAccess;
            // An override for this product and parameter always wins, even over Locked. The
            // Locked-to-Stopped downgrade applies only when no override exists and the product is
            // not in DeviceSpecifics.ProfileProducts.
            if (!WriteAccessOverrides.TryGetValue(Id, definition.Id, out writeAccess))
            {
                writeAccess = definition.WriteAccess;
                if (writeAccess == WriteAccess.Locked && !DeviceSpecifics.ProfileProducts.Contains(Id))
                    return WriteAccess.Stopped;     // Security boundary
            }
            return writeAccess;
        }

        internal static readonly NestedSortedList<ProductId, ParameterId, CustomModbusAddress> CustomModbusAddresses = ProductDefinitionFactory.CreateCustomModbusAddresses();
        #endregion




    }
}
