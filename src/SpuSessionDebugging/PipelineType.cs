/*
 * Says which processing pipeline a debug session belongs to; None is 0.
 */
namespace WeldeMex.PriteRel.SpuSessionDebugging
{
    public enum PipelineType
    {
        None,
        Crawler5,
        Crawler6Ds3,
        Crawler6Ds4,
        AmazonCanada,
        AmazonUs
    }
}
