/*
 * Carries a pair of integer identifiers, an affiliate user and a manufacturer.
 */
namespace WeldeMex.PriteRel.Types
{
    public class AffiliateManufacturerMessage
    {
        public int UserAffiliateId { get; set; }
        public int ManufacturerId { get; set; }
    }
}
