/*
 * Converts store addresses into coordinates, and coordinates into addresses, by calling the Azure
 * Maps search REST endpoints. The key and base URL are read from app settings in the constructor.
 * The five-argument GetCoordinates passes an empty store name to the seven-argument overload. That
 * overload normalizes US postal codes, builds a query through the base class BuildAddress, fetches
 * and deserializes the response with GetParsedResponseData, and keeps the highest-scoring result.
 * GetAddress performs the reverse lookup and copies the first returned address. A separate static
 * class holds per-country acceptance rules for a search result, plus postal-code regular
 * expressions.
 */
using System;
using System.Linq;
using System.Web;
using WeldeMex.PriteRel.Lib.Geocoding.Models;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib.Geocoding.Providers
{
    public class AzureMapsGeocodingProvider : BaseGeocodingProvider, IGeocodingProvider
    {
        /// <summary>
        /// subscription key
        /// </summary>
        private readonly string _applicationId;
        private readonly string _serviceUrl;

        /// <summary>
        /// constr.
        /// </summary>
        public AzureMapsGeocodingProvider()
        {
            // Both settings are read once per instance; MapUrl falls back to the public Azure Maps
            // host when absent, while MapKey has no fallback.
            _applicationId = System.Configuration.ConfigurationManager.AppSettings["MapKey"];
            _serviceUrl = System.Configuration.ConfigurationManager.AppSettings["MapUrl"] ?? "https://atlas.microsoft.com";
        }

        /// <summary>
        /// gets coordinates provider by azure maps api
        /// </summary>
        /// <param name="country">country</param>
        /// <param name="addressLine">address</param>
        /// <param name="postalCode">postal code</param>
        /// <param name="city">city</param>
        /// <param name="state">state</param>
        /// <param name="includeRawData">include raw data</param>
        /// <returns><see cref="GeocodingCoordinatesDto"/></returns>
        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string addressLine, string postalCode, string city, string state, bool includeRawData = false)
        {
            // With an empty store name, the seven-argument overload never takes its store-name
            // branch, so the query comes from addressLine or, if that is blank, from city, state
            // and postal code alone.
            return GetCoordinates(country, "", addressLine, postalCode, city, state, includeRawData);
        }
        /// <summary>
        /// gets address by coordinates
        /// </summary>
        /// <param name="latitude">latitude</param>
        /// <param name="longitude">longitude</param>
        /// <returns><see cref="GeocodingAddressDto"/></returns>
        public GeocodingAddressDto GetAddress(decimal latitude, decimal longitude)
        {
            var address = new GeocodingAddressDto();
            // Coordinates are sent as a single "latitude,longitude" query value, and the key
            // travels as a query parameter.
            var urlTemplate = $"{_serviceUrl}/search/address/reverse/json?subscription-key={_applicationId}&api-version=1.0&query={latitude},{longitude}";
            var (json, _) = GetParsedResponseData<GeocodingAddressSearchResultDto>(urlTemplate);
            // Null propagation covers a null response, a missing Addresses list and an empty one;
            // in each case the freshly created, unfilled GeocodingAddressDto is returned.
            var geoAddress = json?.Addresses?.FirstOrDefault()?.Address;
            if (geoAddress != null)
            {
                address.Address = geoAddress.StreetNameAndNumber;
                address.PostaCode = geoAddress.PostalCode;
                address.State = geoAddress.CountrySubdivision;
                address.City = geoAddress.Municipality;
            }
            return address;
        }
        /// <summary>
        /// gets coordinates provider by azure maps api
        /// </summary>
        /// <param name="country">country</param>
        /// <param name="storeName">store name</param>
        /// <param name="addressLine">address</param>
        /// <param name="postalCode">postal code</param>
        /// <param name="city">city</param>
        /// <param name="state">state</param>
        /// <param name="includeRawData">include raw data</param>
        /// <returns><see cref="GeocodingCoordinatesDto"/></returns>
        public GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string storeName, string addressLine, string postalCode, string city, string state, bool includeRawData = false)
        {
            // US codes are forced to exactly five characters: "123" is left-padded to "00123" and
            // "12345-6789" is cut to "12345". Codes for other countries pass through unchanged.
            if (!string.IsNullOrWhiteSpace(postalCode))
            {
                if (country == CountryTypes.UNITED_STATES && postalCode.Length < 5)
                {
                    postalCode = postalCode.PadLeft(5, '0');
                }
                else if (country == CountryTypes.UNITED_STATES && postalCode.Length > 5)
                {
                    postalCode = postalCode.Substring(0, 5);
                }
            }
            // An enum-to-enum cast keeps the numeric value, so countrySet receives whichever
            // ShortCountryTypes member has the same underlying value as the CountryTypes member.
            var countryType = (ShortCountryTypes)country;
            // UNITED_STATES becomes "UNITED STATES", which forms the readable tail of the query.
            var countryName = country.ToString().Replace("_", " ");
            // address is the raw comma-joined text and addressFinal the cleaned text; comparing
            // them later sets UpdatedAddress.
            string address, addressFinal;
            // The store name stands in for the street only when no address line is given; when
            // both are blank, the query is just city, state, postal code and country.
            if (string.IsNullOrWhiteSpace(addressLine) && !string.IsNullOrWhiteSpace(storeName))
            {
                address = $"{storeName}, {city}, {state}, {postalCode}, {countryName}";
                // The store name goes through the same prefix stripping as a street line, so "Shop
                // 4, Central Plaza" is sent as "Central Plaza".
                addressFinal = BuildAddress(storeName, city, state, postalCode, countryName);
            }
            else if (string.IsNullOrWhiteSpace(addressLine))
            {
                address = $"{city}, {state}, {postalCode}, {countryName}";
                addressFinal = BuildAddress(city, state, postalCode, countryName);
            }
            else
            {
                address = $"{addressLine}, {city}, {state}, {postalCode}, {countryName}";
                addressFinal = BuildAddress(addressLine, city, state, postalCode, countryName);
            }
            // UrlEncode escapes the spaces and commas so the whole cleaned address fits into the
            // single query parameter.
            var HttpQuery = HttpUtility.UrlEncode(addressFinal);

            var urlTemplate = $"{_serviceUrl}/search/address/json?api-version=1.0&countrySet={countryType}&query={HttpQuery}&subscription-key={_applicationId}";
            // rawData is the unparsed response body and is exposed to the caller only when
            // includeRawData is set.
            var (json, rawData) = GetParsedResponseData<GeocodingSpatialSearchResultDto>(urlTemplate);
            var resultCount = json.Summary?.Count ?? 0;
            var totalResults = json.Summary?.TotalResults ?? 0;

            // The result with the highest Score wins regardless of list order; dto is null when
            // Results is null or empty, and the coordinates then carry null latitude and
            // longitude.
            var dto = json.Results?.OrderByDescending(x => x.Score).FirstOrDefault();

            Console.WriteLine($"        ================================> {resultCount} - {totalResults}, state:{state}, city:{city}, P:{postalCode}, S#:{dto?.Address.StreetNumber??"------" }");
            var coordinates = new GeocodingCoordinatesDto();
            // UpdatedAddress is true whenever cleanup changed the text. For example, "Unit 5, 10
            // Main St" is sent as "10 Main St", so the raw and final strings differ.
            coordinates = new GeocodingCoordinatesDto(dto?.Position?.Latitude, dto?.Position?.Longitude, addressFinal) { UpdatedAddress = !address.Equals(addressFinal) };
            // The provider-side address fields are copied only on request, alongside the raw body.
            if (includeRawData)
            {
                coordinates.RawData = rawData;
                coordinates.ProviderStreetName = dto?.Address?.StreetName;
                coordinates.ProviderStreetNumber = dto?.Address?.StreetNumber;
                coordinates.ProviderMunicipality = dto?.Address?.Municipality;
                coordinates.ProviderMunicipalitySubdivision = dto?.Address?.MunicipalitySubdivision;
                coordinates.ProviderPostalCode = dto?.Address?.PostalCode;
                coordinates.ProviderCountry = dto?.Address?.Country;
                coordinates.ProviderAddress = dto?.Address?.Address;
            }
            // An invalid result is only logged; it is still returned, so the caller decides what
            // to do with it.
            if (!coordinates.IsValid)
            {
                Console.WriteLine("skipping invalid result...");
            }
            return coordinates;
        }
    }

    /// <summary>
    /// Holds per-country rules deciding whether a search result is acceptable, plus the US and
    /// Canadian postal-code patterns used by the US rule and by IsValidPostalCode.
    /// </summary>
    internal static class AzureMapsGeocodingProviderValidation
    {
        /// <summary>
        /// Each rule receives the candidate result, the input city, postal code and state, and a
        /// count, and returns whether to accept. Validate accepts countries without an entry.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<CountryTypes, Func<GeocodingSpatialSearchItemDto, string, string, string, int, bool>> _countryAddressValidation =
            new System.Collections.Generic.Dictionary<CountryTypes, Func<GeocodingSpatialSearchItemDto, string, string, string, int, bool>>()
            {
                { CountryTypes.UNITED_KINGDOM, (dto, city, postalCode, state, count) =>
                {
                        // For the UK, a result is accepted when a state was given and count is
                        // under 20. Without a state, the result's ExtendedPostalCode must contain
                        // the input postal code.
                        return (!string.IsNullOrEmpty(state) && count < 20) || (string.IsNullOrEmpty(state) && !string.IsNullOrWhiteSpace(dto.Address.ExtendedPostalCode) && dto.Address.ExtendedPostalCode.Contains(postalCode));
                } },
                { CountryTypes.NEW_ZEALAND, (dto, city, postalCode, state, count) =>
                {
                    // New Zealand accepts any result with a street number, and one without a
                    // street number only while count is below 25.
                    return (string.IsNullOrWhiteSpace(dto.Address.StreetNumber) && count < 25) || !string.IsNullOrWhiteSpace(dto.Address.StreetNumber);

                } },
                { CountryTypes.AUSTRALIA, (dto, city, postalCode, state, count) =>
                {
                    return !string.IsNullOrWhiteSpace(dto.Address.StreetNumber);

                } },
                { CountryTypes.BELGIUM, (dto, city, postalCode, state, count) =>
                {
                    // Belgium, Spain, Portugal, Sweden and Switzerland share this shape: accept
                    // with a street number, otherwise only under a per-country count limit (21,
                    // 34, 28, 10 and 10).
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber) || count < 21);
                } },
                { CountryTypes.SPAIN, (dto, city, postalCode, state, count) =>
                {
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber) || count < 34);
                } },
                { CountryTypes.ITALY, (dto, city, postalCode, state, count) =>
                {
                    // Italy ignores the result itself and checks only that count is below 100.
                    return   count < 100;
                } },
                { CountryTypes.NETHERLANDS, (dto, city, postalCode, state, count) =>
                {
                    // A result without an ExtendedPostalCode is rejected.
                    return !string.IsNullOrWhiteSpace(dto.Address.ExtendedPostalCode) && dto.Address.ExtendedPostalCode.Equals(postalCode, StringComparison.CurrentCultureIgnoreCase);
                } },
                { CountryTypes.JAPAN, (dto, city, postalCode, state, count) =>
                {
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber));
                } },
                { CountryTypes.MEXICO, (dto, city, postalCode, state, count) =>
                {
                    return true;
                } },
                { CountryTypes.GERMANY, (dto, city, postalCode, state, count) =>
                {
                     return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber));

                } },
                { CountryTypes.BRAZIL, (dto, city, postalCode, state, count) =>
                {
                    // Brazil also requires a hyphen in the input postal code: "01310-100" passes
                    // and "01310100" fails.
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber) && postalCode.Contains("-"));

                } },
                { CountryTypes.TURKEY, (dto, city, postalCode, state, count) =>
                {
                    return true;
                } },
                { CountryTypes.GREECE, (dto, city, postalCode, state, count) =>
                {
                    return true;
                } },
                { CountryTypes.PORTUGAL, (dto, city, postalCode, state, count) =>
                {
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber)  || count < 28);
                } },
                { CountryTypes.SWEDEN, (dto, city, postalCode, state, count) =>
                {
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber)  || count < 10);
                } },
                { CountryTypes.SWITZERLAND, (dto, city, postalCode, state, count) =>
                {
                    return (!string.IsNullOrWhiteSpace(dto.Address.StreetNumber) || count < 10);
                } },
                { CountryTypes.CHINA, (dto, city, postalCode, state, count) =>
                {
                    return true;
                } },
                { CountryTypes.HONG_KONG, (dto, city, postalCode, state, count) =>
                {
                    return !string.IsNullOrWhiteSpace(dto.Address.StreetNumber);
                } },
                { CountryTypes.POLAND, (dto, city, postalCode, state, count) =>
                {
                    // Poland rejects any input city containing a '?' character, whatever the
                    // result holds.
                    return  !city.Contains("?");
                } },
                { CountryTypes.UNITED_STATES, (dto, city, postalCode, state, count) =>
                {
                    // The US rule checks only the input postal code against the US pattern and
                    // ignores the result.
                    return IsValidPostalCode(postalCode, isUSCode: true);
                } }
            };
        /// <summary>
        /// The optional space and case-insensitive matching mean "K1A 0B1" and "k1a0b1" both match,
        /// while a first letter of D fails.
        /// </summary>
        static string caPostalCodePattern = @"^[ABCEGHJ-NPRSTVXY]{1}[0-9]{1}[ABCEGHJ-NPRSTV-Z]{1}[ ]?[0-9]{1}[ABCEGHJ-NPRSTV-Z]{1}[0-9]{1}$";
        /// <summary>
        /// The pattern accepts "12345", "12345-6789" and "12345 6789", and rejects "1234" or
        /// "123456".
        /// </summary>
        static string usPostalCodePattern = @"^\d{5}(?:[-\s]\d{4})?$";
        internal static bool Validate(CountryTypes countryType, GeocodingSpatialSearchItemDto dto, string city, string postalCode, string state, int count)
        {
            // A null result is always rejected; a country with no entry accepts any non-null
            // result.
            return dto != null &&
                    (!_countryAddressValidation.ContainsKey(countryType) || _countryAddressValidation[countryType](dto, city, postalCode, state, count));
        }
        public static bool IsValidPostalCode(string postalCode, bool isUSCode = true)
        {
            var regexPattern = isUSCode ? usPostalCodePattern : caPostalCodePattern;
            // A new Regex is built on each call; a null postalCode makes IsMatch throw
            // ArgumentNullException.
            var regexItem = new System.Text.RegularExpressions.Regex(regexPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
            return regexItem.IsMatch(postalCode);
        }
    }
}
