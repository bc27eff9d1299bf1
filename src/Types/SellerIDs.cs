namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Seller ids as SellerHelper names them: Amazon and its sites from its Amazon list, in that
    /// list's order, and Walmart from its crawler table.
    /// </summary>
    public enum SellerIDs
    {
        Amazon = 2,
        AmazonUK = 135788,
        AmazonCN = 141172,
        AmazonFR = 415978,
        AmazonDE = 431108,
        AmazonES = 1174536,
        AmazonIT = 1396508,
        AmazonMX = 1809570,
        AmazonCA = 3811531,
        AmazonJP = 3843881,
        AmazonAU = 4262341,
        Walmart = 167
    }
}
