using WeldeMex.PriteRel.Lib.Geocoding.Models;
using WeldeMex.PriteRel.Types;
using System;

namespace WeldeMex.PriteRel.Lib.Geocoding
{
    /// <summary>
    /// GeocodingHelper is a singleton class that uses the GeocodingProviderResolver to get the specific provider and 
    /// delegates the method call to the specific geocoding provider instance.
    /// </summary>
    public sealed class GeocodingHelper : IGeocodingProvider
    {
        /// <summary>
        /// Lazy loading for the threadsafe singleton instance of the GeocodingHelper class
        /// </summary>
        private static readonly Lazy<GeocodingHelper> lazy = new Lazy<GeocodingHelper>(() => new GeocodingHelper());

        /// <summary>
        /// Gets the singleton GeocodingHelper instance
        /// </summary>
        public static GeocodingHelper Instance { get => lazy.Value; }

        /// <summary>
        /// Initializes the GeocodingHelper instance
        /// </summary>
        private GeocodingHelper()
        {

        }

        /// <summary>
        /// Gets the coordinates for the full address
        /// </summary>
        /// <param name="country">Country</param>
        /// <param name="addressLine">Address-Line</param>
        /// <param name="postalCode">Postal Code</param>
        /// <param name="city">City</param>
        /// <param name="state">State</param>
        /// <param name="includeRawData">Set true to fetch the raw data from the API response, false otherwise</param>
        /// <returns>GeocodingCoordinates object</returns>
        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string addressLine, string postalCode, string city, string state, bool includeRawData=false)
        {
            // AzureMaps, via the Bing value, is asked first. Google is tried only when that result
            // is not IsValid, and Google's result is returned even if it is invalid too. The first
            // provider must not return null, since IsValid is read directly. Fresh provider
            // instances are created on every call.
            var geocoodingCoordinates = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Bing).GetCoordinates(country, addressLine, postalCode, city, state, includeRawData);
            if (!geocoodingCoordinates.IsValid)
            {
                geocoodingCoordinates = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Google).GetCoordinates(country, addressLine, postalCode, city, state, includeRawData);
            }
            return geocoodingCoordinates;
        }

        /// <summary>
        /// Gets the coordinates for the full address
        /// </summary>
        /// <param name="country">Country</param>
        /// <param name="storeName">Store-Name</param>
        /// <param name="addressLine">Address-Line</param>
        /// <param name="postalCode">Postal Code</param>
        /// <param name="city">City</param>
        /// <param name="state">State</param>
        /// <param name="includeRawData">Set true to fetch the raw data from the API response, false otherwise</param>
        /// <returns>GeocodingCoordinates object</returns>
        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string storeName, string addressLine, string postalCode, string city, string state, bool includeRawData = false)
        {
            // Same fallback as the overload without storeName: AzureMaps first, then Google only
            // if the first result is not IsValid.
            var geocoodingCoordinates = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Bing).GetCoordinates(country, storeName, addressLine, postalCode, city, state, includeRawData);
            if (!geocoodingCoordinates.IsValid)
            {
                geocoodingCoordinates = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Google).GetCoordinates(country, storeName, addressLine, postalCode, city, state, includeRawData);
            }
            return geocoodingCoordinates;
        }

        /// <summary>
        /// Gets the address for the specific latitude and longitude
        /// </summary>
        /// <param name="latitude">Latitude</param>
        /// <param name="longitude">Longitude</param>
        /// <returns>GeocodingAddress object</returns>
        public GeocodingAddressDto GetAddress(decimal latitude, decimal longitude)
        {
            // Reverse lookup with the same fallback. Whenever the AzureMaps answer is not IsValid,
            // the Google answer is returned, valid or not.
            var geocoodingAddress = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Bing).GetAddress(latitude, longitude);
            if (!geocoodingAddress.IsValid)
            {
                geocoodingAddress = GeocodingProviderResolver.GetGeocodingProvider(GeocodingProviderResolverType.Google).GetAddress(latitude, longitude);
            }
            return geocoodingAddress;
        }
    }
}
