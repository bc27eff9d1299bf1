/*
 * Two crawler modes; Basic is 0 and therefore the default.
 */
namespace WeldeMex.PriteRel.Types
{
    public enum LocalStockCrawlerType
    {
        Basic = 0,
        IdCollector = 1
    }
}
