using WeldeMex.PriteRel.Lib.Geocoding.Models;
using WeldeMex.PriteRel.Lib.Geocoding.Providers;
using System;

namespace WeldeMex.PriteRel.Lib.Geocoding
{
    /// <summary>
    /// GeocodingProvider resolver returns the specific geocoding provider
    /// </summary>
    public static class GeocodingProviderResolver
    {
        /// <summary>
        /// Gets the specific geocoding provider.
        /// </summary>
        /// <param name="geocodingProviderResolverType">Enum value for the required resolver</param>
        /// <returns></returns>
        public static IGeocodingProvider GetGeocodingProvider(GeocodingProviderResolverType geocodingProviderResolverType)
        {
            // Bing is served by AzureMaps, all others by Google
            if (geocodingProviderResolverType == GeocodingProviderResolverType.Bing)
            {
                return new AzureMapsGeocodingProvider();
            }
            else
            {
                // A new provider instance is created on every call. Any value other than Bing gets
                // Google.
                return new GoogleGeocodingProvider();
            }
        }
    }
}
