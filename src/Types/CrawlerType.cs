namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Unknown is 0 and is the default when no crawler type is set.
    /// </summary>
    public enum CrawlerType
    {
        /// <summary>
        /// UNKNOWN CRAWLER TYPE.
        /// </summary>
        Unknown = 0,

        Price = 1,

        AutoMatch = 2,

        AutoAdd = 3,

        Review = 4

    }
}
