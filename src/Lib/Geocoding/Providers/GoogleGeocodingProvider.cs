/*
 * Geocodes through the Google geocode JSON endpoint in both directions. GetCoordinates turns an
 * address or store name into latitude and longitude, and GetAddress turns a coordinate pair into
 * postal code, city, state and an address line. The constructor reads the service URL and key from
 * app settings once. Each call builds a query URL and lets the base class's GetParsedResponseData
 * fetch and parse it. It uses the first result only when the status is OK and picks named parts
 * out of that result's address_components by Google type name.
 */
using Newtonsoft.Json;
using WeldeMex.PriteRel.Types;
using WeldeMex.PriteRel.Lib.Geocoding.Models;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;

namespace WeldeMex.PriteRel.Lib.Geocoding.Providers
{
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    public class GoogleGeocodingProvider : BaseGeocodingProvider, IGeocodingProvider
    {
        /// <summary>
        /// Google component type names used to pick address parts out of address_components.
        /// </summary>
        private const string PostalCodeType = "postal_code";
        private const string CityType = "locality";
        private const string StateType = "administrative_area_level_1";
        private const string StreetNumberType = "street_number";
        private const string NeighborhoodType = "neighborhood";

        /// <summary>
        /// Member names are spelled like Google's status strings, so OK.ToString() can be compared
        /// with the Status text.
        /// </summary>
        private enum GoogleGeocodingStatus
        {
            OK,
            REQUEST_DENIED,
            ZERO_RESULTS,
            OVER_DAILY_LIMIT,
            OVER_QUERY_LIMIT,
            INVALID_REQUEST,
            UNKNOWN_ERROR
        }

        private readonly string _applicationId;
        private readonly string _serviceUrl;

        public GoogleGeocodingProvider()
        {
            // The key can be missing from configuration and stay null; the URL falls back to the
            // public Google host.
            _applicationId = ConfigurationManager.AppSettings["MapGoogleKey"];
            _serviceUrl = ConfigurationManager.AppSettings["MapGoogleUrl"] ?? "https://maps.googleapis.com";
        }

        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string addressLine, string postalCode, string city, string state, bool includeRawData = false)
        {
            // Passes an empty store name, so the store-name branch below is never taken and an
            // empty address line falls back to city, state and postal code.
            return GetCoordinates(country, "", addressLine, postalCode, city, state, includeRawData);
        }
        
        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string storeName, string addressLine, string postalCode, string city, string state, bool includeRawData = false)
        {
            var result = new GeocodingCoordinatesDto();
            // Turns underscores in the enum name into spaces, so A_B becomes "A B"; this text is
            // sent in the query and later compared with Google's country name.
            var countryName = country.ToString().Replace("_", " ");
            string addressToLog;
            string address;
            // A store name stands in for a missing address line. With neither, only city, state,
            // postal code and country are used; otherwise the address line leads.
            if (string.IsNullOrWhiteSpace(addressLine) && !string.IsNullOrWhiteSpace(storeName))
            {
                addressToLog = $"{storeName}, {city}, {state}, {postalCode}, {countryName}";
                address = BuildAddress(storeName, city, state, postalCode, countryName);
            }
            else if (string.IsNullOrWhiteSpace(addressLine))
            {
                addressToLog = $"{city}, {state}, {postalCode}, {countryName}";
                address = BuildAddress(city, state, postalCode, countryName);
            }
            else
            {
                addressToLog = $"{addressLine}, {city}, {state}, {postalCode}, {countryName}";
                address = BuildAddress(addressLine, city, state, postalCode, countryName);
            }
            // The lookup text is URL-encoded once before it is put into the query.
            var encodedAddress = HttpUtility.UrlEncode(address);
            var uri = $"{_serviceUrl}/maps/api/geocode/json?key={_applicationId}&address={encodedAddress}&sensor=false";

            var (googleGeocodingSpatialSearchResultDto, rawData) = GetParsedResponseData<GoogleGeocodingSpatialSearchResultDto>(uri);
            // Any status other than OK, or OK with no results, leaves result as created above,
            // with null coordinates.
            if (googleGeocodingSpatialSearchResultDto.Status == GoogleGeocodingStatus.OK.ToString() && googleGeocodingSpatialSearchResultDto.Results.Any())
            {
                var spatialItemDto = googleGeocodingSpatialSearchResultDto.Results.First();
                var googleCountryName = GetGoogleAddressPart(spatialItemDto, "country");
                result.Latitude = spatialItemDto.Geometry?.Location?.Latitude;
                result.Longitude = spatialItemDto.Geometry?.Location?.Longitude;
                result.FullAddress = address;
                // addressToLog is the plain comma-joined text, so UpdatedAddress is true whenever
                // BuildAddress produced something different from it.
                result.UpdatedAddress = !addressToLog.Equals(address);
                // The raw response and the provider fields are copied only on request; otherwise
                // they stay null.
                if (includeRawData)
                {
                    result.RawData = rawData;
                    result.ProviderAddress = spatialItemDto.Address;
                    result.ProviderStreetNumber = GetGoogleAddressPart(spatialItemDto, StreetNumberType);
                    result.ProviderCountry = googleCountryName;
                    result.ProviderPostalCode = GetGoogleAddressPart(spatialItemDto, PostalCodeType);
                    result.ProviderStreetName = GetGoogleAddressPart(spatialItemDto, "route");
                    result.ProviderMunicipality = GetGoogleAddressPart(spatialItemDto, CityType);
                    result.ProviderMunicipalitySubdivision = GetGoogleAddressPart(spatialItemDto, "administrative_area_level_2");
                }
                // Runs after the fields are filled, and a mismatch discards them all by returning
                // a fresh, invalid DTO. A missing country component gives an empty string, which
                // fails this check for any non-empty countryName.
                if (!countryName.Equals(googleCountryName, StringComparison.CurrentCultureIgnoreCase))
                {
                    Console.WriteLine($"we failed: OUR COUNTRY:{countryName} - google's: {googleCountryName}");
                    return new GeocodingCoordinatesDto();
                }
            }

            return result;
        }
        
        private string GetGoogleAddressPart(GoogleGeocodingSpatialItem item, string name)
        { 
            var component =
                item.AddressComponents
                    .FirstOrDefault(x => x.Types.Contains(name));

            // The first component carrying the type wins; when none has it, the result is an empty
            // string, not null.
            return component?.LongName ?? string.Empty;
        }

        public GeocodingAddressDto GetAddress(decimal latitude, decimal longitude)
        {
            var result = new GeocodingAddressDto();
            // ROOFTOP and street_address narrow the reverse lookup; when the response has no
            // usable result, the DTO keeps its null fields.
            var uri = $"{_serviceUrl}/maps/api/geocode/json?latlng={latitude},{longitude}&key={_applicationId}&location_type=ROOFTOP&result_type=street_address";
            var (googleGeocodingSpatialSearchResultDto, _) = GetParsedResponseData<GoogleGeocodingAddressSearchResultDto>(uri);
            if (googleGeocodingSpatialSearchResultDto.Status == GoogleGeocodingStatus.OK.ToString() && googleGeocodingSpatialSearchResultDto.Results.Any())
            {
                var addressItem = googleGeocodingSpatialSearchResultDto.Results.First();
                // Postal code and state take ShortName, while city takes LongName.
                result.PostaCode = addressItem.AddressComponents.FirstOrDefault(x => x.Types.Contains(PostalCodeType))?.ShortName ?? string.Empty;
                result.City = addressItem.AddressComponents.FirstOrDefault(x => x.Types.Contains(CityType))?.LongName ?? string.Empty;
                result.State = addressItem.AddressComponents.FirstOrDefault(x => x.Types.Contains(StateType))?.ShortName ?? string.Empty;
                // Missing parts become empty strings, so with no street number and no neighborhood
                // Address is a single space and the result's IsValid is false.
                result.Address = $"{GetAddressComponent(addressItem, StreetNumberType)} {GetAddressComponent(addressItem, NeighborhoodType)}";
            }

            return result;
        }

        [DebuggerStepThrough]
        private string GetAddressComponent(GoogleGeocodingAddressItem addressItem, string addressComponentType)
        {
            return addressItem.AddressComponents.FirstOrDefault(x => x.Types.Contains(addressComponentType))?.LongName ?? string.Empty;
        }
    }
}
