/*
 * A plain auto-property record of a seller's product in a local store: SKU, name, part number, IDs
 * and a no-match flag, with price and stock kept as unparsed strings.
 */
namespace WeldeMex.PriteRel.Types
{
    public class LocalStoreProduct
    {
        public LocalStoreProduct()
        {
        }

        public string SellerSKU { get; set; }

        public string Price { get; set; }

        public string ProductName { get; set; }

        public string Stock { get; set; }

        public string PartNumber { get; set; }

        public bool SetToNoMatch { get; set; }

        public int ManufacturerID { get; set; }

        public int PSProductID { get; set; }

    }
}
