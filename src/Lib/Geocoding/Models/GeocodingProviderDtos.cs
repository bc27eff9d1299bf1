/*
 * Holds the shapes of JSON geocoding responses and of the results handed back to callers. The
 * internal Geocoding*Dto classes describe a search response with a summary and a list of items.
 * The Google* classes mirror the Google geocode JSON: status, results, geometry and
 * address_components. Json.NET binds the properties that have a JsonProperty attribute by that
 * name and the others by their own name, ignoring case. GeocodingAddressDto and
 * GeocodingCoordinatesDto are the public results, and each has an IsValid check that tells a
 * usable result from an empty one.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace WeldeMex.PriteRel.Lib.Geocoding.Models
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingAddressSearchResultDto
    {
        /// <summary>
        /// Summary and the address list are read from one response object; either one is null when
        /// the JSON lacks it.
        /// </summary>
        public GeocodingAddressSearchSummaryDto Summary { get; set; }

        public IList<GeocodingAddressItemSearchItemDto> Addresses { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingAddressSearchSummaryDto
    {
        /// <summary>
        /// Filled from the JSON field numResults, not from a field called count.
        /// </summary>
        [JsonProperty("numResults")]
        public int Count { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingAddressItemSearchItemDto
    {
        public GeocodingAddressSearchItemDto Address { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingAddressSearchItemDto
    {
        public string PostalCode { get; set; }

        public string CountrySubdivision { get; set; }

        public string Municipality { get; set; }

        public string StreetNameAndNumber { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingSpatialSearchResultDto
    {
        public GeocodingSpatialSearchSummaryDto Summary { get; set; }

        public IEnumerable<GeocodingSpatialSearchItemDto> Results { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingSpatialSearchSummaryDto
    {
        /// <summary>
        /// Both counters come from the summary object, under the JSON names given in the
        /// attributes.
        /// </summary>
        [JsonProperty("numResults")]
        public int Count { get; set; }

        [JsonProperty("totalResults")]
        public int TotalResults { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingSpatialSearchItemDto
    {
        /// <summary>
        /// Score, TotalResults and Count on an item have no JsonProperty, so they bind to JSON
        /// fields of the same name, in any letter case.
        /// </summary>
        public decimal Score { get; set; }

        public int TotalResults { get; set; }

        public int Count { get; set; }

        public GeocodingSpatialSearchItemSpatialDto Position { get; set; }

        public GeocodingSpatialSearchAddressDto Address { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingSpatialSearchItemSpatialDto
    {
        [JsonProperty("lat")]
        public decimal Latitude { get; set; }

        [JsonProperty("lon")]
        public decimal Longitude { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GeocodingSpatialSearchAddressDto
    {
        [JsonProperty("streetNumber")]
        public string StreetNumber { get; set; }

        [JsonProperty("streetName")]
        public string StreetName { get; set; }

        [JsonProperty("municipalitySubdivision")]
        public string MunicipalitySubdivision { get; set; }

        [JsonProperty("municipality")]
        public string Municipality { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("extendedPostalCode")]
        public string ExtendedPostalCode { get; set; }

        [JsonProperty("postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// Address is filled from freeformAddress, not from a field named address; the other
        /// properties hold the address's separate parts.
        /// </summary>
        [JsonProperty("freeformAddress")]
        public string Address { get; set; }

        [JsonProperty("countryCodeISO3")]
        public string CountryCodeISO3 { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }
    }
    
    /// <summary>
    /// Result of a reverse lookup. All four text parts stay null until the provider fills them.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GeocodingAddressDto
    {
        public string Address { get; set; }

        public string PostaCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        /// <summary>
        /// True only when all four parts hold text other than whitespace; for example, an Address
        /// of " " makes the whole result invalid even when postal code, city and state are set.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(Address) && !string.IsNullOrWhiteSpace(PostaCode) && !string.IsNullOrWhiteSpace(City) && !string.IsNullOrWhiteSpace(State);
    }
    
    [ExcludeFromCodeCoverage]
    public class GeocodingCoordinatesDto
    {
        /// <summary>
        /// Chains to the full constructor with nulls, giving an object whose IsValid is false; the
        /// provider returns such an instance when a lookup is rejected.
        /// </summary>
        public GeocodingCoordinatesDto() : this(null, null, null)
        { }

        public GeocodingCoordinatesDto(decimal? latitude, decimal? longitude, string address)
        {
            Latitude = latitude;
            Longitude = longitude;
            FullAddress = address;
            // UpdatedAddress starts false; the provider sets it only after a successful lookup.
            UpdatedAddress = false;
        }

        public decimal? Latitude { get; set; }

        public decimal? Longitude { get; set; }

        public string FullAddress { get; set; }

        /// <summary>
        /// RawData and the Provider* fields stay null unless the caller asks the provider for raw
        /// data.
        /// </summary>
        public string RawData { get; set; }

        public bool UpdatedAddress { get; set; }

        public string ProviderStreetNumber { get; set; }

        public string ProviderStreetName { get; set; }

        public string ProviderMunicipality { get; set; }

        public string ProviderMunicipalitySubdivision { get; set; }

        public string ProviderPostalCode { get; set; }

        public string ProviderCountry { get; set; }

        public string ProviderAddress { get; set; }

        /// <summary>
        /// Rejects a missing coordinate and also the values 0 and -1 on either axis; so Latitude 0
        /// with Longitude 12.5 is invalid, and so is Latitude -1 with any longitude.
        /// </summary>
        public bool IsValid
            => Latitude.HasValue &&
               Latitude.Value != decimal.Zero &&
               Latitude.Value != decimal.MinusOne &&
               Longitude.HasValue &&
               Longitude.Value != decimal.Zero &&
               Longitude.Value != decimal.MinusOne;
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingAddressSearchResultDto
    {
        /// <summary>
        /// Status holds the response status as text; the provider compares it with the name of its
        /// OK enum member.
        /// </summary>
        public string Status { get; set; }

        public IEnumerable<GoogleGeocodingAddressItem> Results { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingAddressItem
    {
        [JsonProperty("types")]
        public IEnumerable<string> Types { get; set; }

        [JsonProperty("formatted_address")]
        public string Address { get; set; }

        [JsonProperty("address_components")]
        public IEnumerable<GoogleGeocodingAddressComponent> AddressComponents { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingAddressComponent
    {
        [JsonProperty("long_name")]
        public string LongName { get; set; }

        [JsonProperty("short_name")]
        public string ShortName { get; set; }

        /// <summary>
        /// Types lists the kinds this component belongs to; lookups take the first component whose
        /// list contains the wanted type name.
        /// </summary>
        [JsonProperty("types")]
        public IEnumerable<string> Types { get; set; }
    }
    
    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingSpatialSearchResultDto
    {
        public string Status { get; set; }

        public IEnumerable<GoogleGeocodingSpatialItem> Results { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingSpatialItem
    {
        /// <summary>
        /// Geometry has no JsonProperty, so it binds by name to the geometry object, which holds
        /// location with lat and lng.
        /// </summary>
        public GoogleGeocodingSpatialGeometry Geometry { get; set; }

        [JsonProperty("formatted_address")]
        public string Address { get; set; }

        /// <summary>
        /// Uses the AddressComponents class, which has the same JSON shape as
        /// GoogleGeocodingAddressComponent in the address-search DTO.
        /// </summary>
        [JsonProperty("address_components")]
        public IEnumerable<AddressComponents> AddressComponents { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class AddressComponents
    {
        [JsonProperty("long_name")]
        public string LongName { get; set; }

        [JsonProperty("short_name")]
        public string ShortName { get; set; }

        [JsonProperty("types")]
        public IEnumerable<string> Types { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingSpatialGeometry
    {
        public GoogleGeocodingSpatialLocation Location { get; set; }
    }

    [Serializable]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("ReSharper", "InconsistentNaming")] //google is not using pascal case
    internal class GoogleGeocodingSpatialLocation
    {
        /// <summary>
        /// Read as decimal from lat and lng, then copied into the nullable decimal coordinates on
        /// GeocodingCoordinatesDto.
        /// </summary>
        [JsonProperty("lat")]
        public decimal Latitude { get; set; }

        [JsonProperty("lng")]
        public decimal Longitude { get; set; }
    }
}
