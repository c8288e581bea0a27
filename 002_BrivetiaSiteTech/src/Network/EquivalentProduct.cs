/*
 * Pairs a product's id and name with the id of a linked standard product, all set only by the
 * constructor.
 */
namespace Brivetia.SiteTech.Network
{
   class EquivalentProduct
   {
      /// <summary>
      /// Arguments are stored without checks, so a null name is kept as given.
      /// </summary>
      public EquivalentProduct(Identifiers.ProductId productId, string name, Identifiers.ProductId standardProductId)
      {
         ProductId = productId;
         Name = name;
         StandardProductId = standardProductId;
      }

      public Identifiers.ProductId ProductId { get; private set; }
      public string Name { get; private set; }
      public Identifiers.ProductId StandardProductId { get; private set; }
   }
}
