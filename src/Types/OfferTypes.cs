namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Sent to the database as its number.
    /// </summary>
    public enum OfferTypes
    {
        Unknown = 0
    }
}
