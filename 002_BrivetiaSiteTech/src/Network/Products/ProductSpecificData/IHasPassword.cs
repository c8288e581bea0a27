/*
 * Internal contract for product data types that hold a readable and writable password string.
 */
using Brivetia.SiteTech.Network.Annotations;

namespace Brivetia.SiteTech.Network.Products.ProductSpecificData
{
    internal interface IHasPassword
    {
        string Password { get; set; }
    }
}
