/*
 * Reasons for crawler idleness; numbering starts at 1, so the rest are 2, 3 and 4.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum CrawlerIdleType
    {
        QueueEmpty = 1,
        CurrentIPBlocked,
        ShortCircuit,
        MessageQueueError
    }
}
