/*
 * Lets an object supply the string key it is cached under.
 */
using WeldeMex.PriteRel.CachedDataManager;

namespace WeldeMex.PriteRel.CachedDataManager
{
  public interface ICacheKey
  {
    string CacheKey { get; }
  }
}
