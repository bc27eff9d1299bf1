/*
 * Names two geocoding backends, Bing and Google.
 */
namespace WeldeMex.PriteRel.Lib.Geocoding.Models
{
  public enum GeocodingProviderResolverType
  {
    Bing,
    Google
  }
}
