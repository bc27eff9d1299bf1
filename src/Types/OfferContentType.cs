/*
 * Offer content formats; the codes 3 to 5 are unused, so IMAGE is 6.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum OfferContentType
    {
        UNKNOWN = 0,
        TEXT = 1,
        HTML = 2,
        IMAGE = 6
    }
}
