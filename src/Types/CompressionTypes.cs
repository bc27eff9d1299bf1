/*
 * Lists the compression choices; NONE is 0, which is the default for an unset value.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum CompressionTypes
    {
        NONE = 0,
        BuiltINDOTNET = 1,
    }
}
