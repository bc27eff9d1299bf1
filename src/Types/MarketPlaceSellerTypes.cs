/*
 * Marketplace sources with lower-case names, numbered 0 to 5, with none as the default.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum MarketPlaceSellerTypes
    {
        none = 0,
        buy = 1,
        amazon = 2,
        gbase = 3,
        pricegrabber = 4,
        nextag = 5
    }
}
