using System.Collections.Generic;

namespace WeldeMex.PriteRel.CachedDataManager
{
    /// <summary>
    /// Supplied by the caller: compares keys for the result dictionary and orders them for the
    /// sorted list of missed keys.
    /// </summary>
    public interface IKeyComparer<TKey> : IEqualityComparer<TKey>, IComparer<TKey>
    {
    }
}
