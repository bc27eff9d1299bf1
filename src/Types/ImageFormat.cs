/*
 * Image formats; Unknown is 0, which is the default for an unset value.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum ImageFormat
    {
        Unknown = 0,

        PNG = 1,

        JPEG = 2,

        GIF = 3
    }
}
