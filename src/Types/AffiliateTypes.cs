/*
 * Lists affiliate networks and retailer programs. Each member has an explicit integer, so a
 * member's number does not depend on where it is declared.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum AffiliateTypes
    {
        /// <summary>
        /// Unknown is 0, which is also the value of any unset field of this type.
        /// </summary>
        Unknown = 0,

        CommissionJunction = 1,

        GoogleAffiliateNetwork = 2,

        Linkshare = 3,

        BHPhoto = 4,

        ComputerHQ = 5,

        Amazon = 6,

        ShareASale = 7,

        Kolimbo = 8,

        TradeDoubler = 9,

        AffiliateWindow = 10,

        AffiliateShop = 11,

        Adorama = 12,

        BUYAT = 13,

        AffiliateVista = 14,

        Zanox = 15,

        ClixGalore = 16,

        Webgains = 17,

        SilverTap = 18,

        AmazonUK = 19,

        AmazonDE = 20,

        AmazonFR = 21,

        AmazonCA = 22,

        AffiliateFuture = 23,

        PromarkDE = 24,

        AffiliNet = 25,

        AffiliateFutureUK = 26,

        Viking = 27,

        AffiliateFutureEU = 28,

        AimToFind = 29,

        OneCall = 30,

        ValoreBooks = 31,

        FreeWorld = 32,

        HighDefinitionStore = 33,

        eBay = 34,

        Pepperjam = 35,

        AmazonIT = 36,

        AffiliateBot = 37,

        AvantLink = 38,

        JoYo = 39,

        Darwin = 40,

        AmazonES = 41,

        /// <summary>
        /// No member is 42, so OneNetworkDirect skips from 41 to 43.
        /// </summary>
        OneNetworkDirect = 43,

        LinkConnector = 44,

        AmazonJP = 45,

        /// <summary>
        /// From here on the values are sparse and not in ascending order; Effiliation (63) comes
        /// after AffiliNetFR (110). Sorting by declaration therefore differs from sorting by value.
        /// </summary>
        ImpactRadius = 91,

        Selveria = 92,

        CommissionFactory = 94,

        FlexOffers = 97,

        AffiliNetFR = 110,

        Effiliation = 63,

        ImpactRadiusTarget = 103,

        Admitad = 114,

        TradeDoublerMS = 116,

        EntertainmentEarth = 117
    }
}
