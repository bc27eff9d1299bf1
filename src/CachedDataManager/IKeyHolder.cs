/*
 * Exposes an object's key, generic over the key type.
 */
using WeldeMex.PriteRel.CachedDataManager;

namespace WeldeMex.PriteRel.CachedDataManager
{
    public interface IKeyHolder<TKey>
    {
        TKey Key { get; }
    }
}
