/*
 * Kinds of store access; Unknown is 0, which is the default when unset.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum LocalStoreAccessibilityTypes
    {
        Unknown = 0,
        Retail = 1,
        Warehouse = 2
    }
}
