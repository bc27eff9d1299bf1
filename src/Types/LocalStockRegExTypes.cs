/*
 * Fixed codes for kinds of regular expression applied to local stock data; the codes 5 and 14 to
 * 16 are unused.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum LocalStockRegExTypes
    {
        StoreMatchCollection = 1,
        StoreID = 2,
        LocalStockDescription = 3,
        HasNextLocalStockPage = 4,
        ProductNotFound = 6,
        Address = 7,
        PostalCode = 8,
        LocalStockSKU = 9,
        StockURLStoreValues = 10,
        StoreName = 11,
        City = 12,
        ParsedURL = 13,
        /// <summary>
        /// Because 14 to 16 are skipped, the three URL parameters take 17, 18 and 19.
        /// </summary>
        UrlParameter1 = 17,
        UrlParameter2 = 18,
        UrlParameter3 = 19
    }
}
