using Brivetia.SiteTech.Identifiers;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
    {
    public partial class LegacyProductData
        {
        /// <summary>
        /// Legacy products have no special parameters, so there is nothing to keep.
        /// </summary>
        public void StoreParameter(ParameterId parameterId, byte[] bytes)
            {
            }
        }
    }
