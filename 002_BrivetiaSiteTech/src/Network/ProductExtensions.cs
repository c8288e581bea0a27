/*
 * Looks up Product objects and names by ProductId, falling back to DeviceSpecifics when the id has
 * no supported product.
 */
using Brivetia.SiteTech.Identifiers;
using Annotations = JetBrains.Annotations;

namespace Brivetia.SiteTech.Network
{
    public static class ProductExtensions
    {
        [Annotations.CanBeNull]
        public static Product GetProduct(this ProductId id)
            {
            Product product = null;
            // On a miss TryGetValue sets the out value to null, so unknown ids return null.
            Product.SupportedProducts.TryGetValue( id, out product );
            return product;
            }

        [Annotations.CanBeNull]
        public static Product GetProductOrEquivalent(this ProductId id)
            {
            var product = id.GetProduct();
            if (product == null)
                {
                // Retries with the id DeviceSpecifics maps it to. The result can still be null if
                // that id is unsupported too.
                id = DeviceSpecifics.GetEquivalent( id );
                product = id.GetProduct();
                }
            return product;
            }

        [Annotations.CanBeNull]
        public static string GetName(this ProductId id)
            {
            string name = null;
            var product = id.GetProduct();

            if (product != null)
                {
                name = product.Name;
                }
            else
                {
                // Used only when the id has no product of its own; the name then comes from
                // DeviceSpecifics.
                name = DeviceSpecifics.GetNameOfProductWithEquivalent( id );
                }
            return name;
            }
        }
}
