/*
 * Product-specific data for products with no special handling: no special parameters and no keys.
 */
using System.Collections.Generic;
using System.Windows;
using Brivetia.SiteTech.Identifiers;
using Annotations = JetBrains.Annotations;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
    {
    public partial class LegacyProductData : UI.DeviceSpecific.IProductSpecificData
        {
        #region Constructors
        public LegacyProductData(ProductId productId)
            {
            DeviceProductId = productId;
            // Starts empty and is not filled here, so the set holds no special parameter ids
            // unless a caller adds some.
            SpecialParameters = new HashSet<ParameterId>();
            }
        #endregion

        #region Properties
        public ProductId DeviceProductId { get; private set; }
        public HashSet<ParameterId> SpecialParameters { get; private set; }
        #endregion

        public List<string> GetKeys()
            {
            // Returns a fresh empty list on each call, so callers may modify it freely.
            return new List<string>();
            }
        }
    }
