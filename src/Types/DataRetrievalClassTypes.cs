/*
 * Retrieval classes numbered from 0, with UNKNOWN as the default value.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum DataRetrievalClassTypes
    {
        UNKNOWN = 0,
        ASAPBOTH = 1,
        ASAPDIALUP = 2,
        ASAPDSL = 3,
    }
}
