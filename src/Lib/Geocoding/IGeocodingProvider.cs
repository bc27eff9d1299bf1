/*
 * Contract for geocoding. It turns a country and address parts, optionally with a store name, into
 * coordinates, and turns a latitude and longitude back into an address. includeRawData defaults to
 * false.
 */
using WeldeMex.PriteRel.Lib.Geocoding.Models;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib.Geocoding
{
  public interface IGeocodingProvider
  {
    GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string addressLine, string postalCode, string city, string state, bool includeRawData = false);

    GeocodingCoordinatesDto GetCoordinates(CountryTypes country, string storeName, string addressLine, string postalCode, string city, string state, bool includeRawData = false);

    GeocodingAddressDto GetAddress(decimal latitude, decimal longitude);
  }
}
