/*
 * Callback that receives the integer id of a search history entry.
 */
namespace WeldeMex.PriteRel.Lib
{
    public delegate void SearchLoggedHandler(int searchHistoryId);
}
