/*
 * Origin of a search, numbered explicitly from 0 to 4.
 */
namespace WeldeMex.PriteRel.Lib
{
    public enum SearchSource
    {
        SearchPage = 0,
        GadgetSearch = 1,
        iPhone = 2,
        DigitalRiverServices = 3,
        ProductSearchWidget = 4
    }
}
