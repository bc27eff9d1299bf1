using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Lib.Geocoding;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    // Needs the map stand-in (stubs/map_service.py) on 127.0.0.1:8092; App.config points both providers at it.
    public class GeocodingTests
    {
        [Fact]
        public void GetCoordinatesFindsShippedAddressThroughAzure()
        {
            // "104/106 Main St" is cut to "106 Main St" by the slash rule before it is sent.
            var found = GeocodingHelper.Instance.GetCoordinates(CountryTypes.UNITED_STATES, "104/106 Main St", "62701", "Springfield", "IL", true);
            Assert.Equal(39.8017m, found.Latitude);
            Assert.Equal(-89.6436m, found.Longitude);
            Assert.Contains("\"summary\"", found.RawData);
            // The storeName overload looks the store up by name when no address line is given.
            var byName = GeocodingHelper.Instance.GetCoordinates(CountryTypes.UNITED_STATES, "Lincoln Books", "", "62701", "Springfield", "IL");
            Assert.Equal(39.8017m, byName.Latitude);
        }

        [Fact]
        public void GetAddressFindsShippedCoordinatesThroughAzure()
        {
            var found = GeocodingHelper.Instance.GetAddress(39.8017m, -89.6436m);
            Assert.True(found.IsValid);
            Assert.Equal("106 Main St", found.Address);
            Assert.Equal("62701", found.PostaCode);
            Assert.Equal("Springfield", found.City);
            Assert.Equal("IL", found.State);
        }

        [Fact]
        public void GoogleAnswersWhenAzureHasNone()
        {
            // 500 Elm St is known only to the Google side of the stand-in.
            var found = GeocodingHelper.Instance.GetCoordinates(CountryTypes.UNITED_STATES, "500 Elm St", "45402", "Dayton", "OH", true);
            Assert.Equal(39.7589m, found.Latitude);
            Assert.Equal(-84.1916m, found.Longitude);
            Assert.Contains("\"status\": \"OK\"", found.RawData);
            var address = GeocodingHelper.Instance.GetAddress(39.7589m, -84.1916m);
            Assert.Equal("500 Oregon District", address.Address);
            Assert.Equal("Dayton", address.City);
            Assert.Equal("OH", address.State);
        }

        [Fact]
        public void XmlSearchSetsCoordinatesAndAddressParts()
        {
            // Known addresses only: an unknown one makes SetCoordinates sleep 15 s before its retry.
            string addressLine = "221B Baker St", postalCode = "NW1 6XE", city = "London", state = "";
            decimal? latitude, longitude;
#pragma warning disable CS0618
            // The service writes coordinates with a decimal point, also for a comma-decimal server culture.
            using (new CultureScope("de-DE"))
            {
                BingAddressHelper.SetCoordinates(ShortCountryTypes.GB, ref addressLine, ref postalCode, ref city, ref state, out latitude, out longitude);
            }
            Assert.Equal(new decimal?[] { 51.5238m, -0.1586m }, new[] { latitude, longitude });
            Assert.Equal(new[] { "221B Baker St", "NW1 6XE", "London", "ENG" }, new[] { addressLine, postalCode, city, state });
            addressLine = "Lincoln Books"; postalCode = "62701"; city = "springfield"; state = "Illinois";
            BingAddressHelper.SetCoordinates(ShortCountryTypes.US, ref addressLine, ref postalCode, ref city, ref state, out latitude, out longitude);
#pragma warning restore CS0618
            Assert.Equal(new decimal?[] { 39.8017m, -89.6436m }, new[] { latitude, longitude });
            Assert.Equal(new[] { "106 Main St", "62701", "Springfield", "IL" }, new[] { addressLine, postalCode, city, state });
        }

        [Fact]
        public void AddressNeitherServiceKnowsIsInvalid()
        {
            var none = GeocodingHelper.Instance.GetCoordinates(CountryTypes.UNITED_STATES, "1 Nowhere Rd", "62701", "Springfield", "IL");
            Assert.False(none.IsValid);
            Assert.Null(none.Latitude);
            Assert.False(GeocodingHelper.Instance.GetAddress(10.5m, 20.5m).IsValid);
            // Google knows 10 Queen St, London only in Canada, so a UK lookup gets no coordinates.
            Assert.False(GeocodingHelper.Instance.GetCoordinates(CountryTypes.UNITED_KINGDOM, "10 Queen St", "", "London", "").IsValid);
        }
    }
}
