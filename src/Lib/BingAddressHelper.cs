/*
 * Looks up coordinates for an address and an address for coordinates. The ShortCountryTypes
 * SetCoordinates overload calls a map search endpoint itself: it logs the call, retries once when
 * no position comes back, and writes any address parts from the reply back through its ref
 * parameters. The other methods hand the work to GeocodingHelper.Instance and copy its result only
 * when it is marked valid.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Web;
using System.Xml;
using WeldeMex.PriteRel.Lib.Geocoding;
using WeldeMex.PriteRel.Lib.Geocoding.Models;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib
{
    [Obsolete("Obsolete. Use static GeocodingHelper instead.")]
    public static class BingAddressHelper
    {

        /// <summary>
        /// Fills out the latitude and longitude coordinates based on the address provided
        /// </summary>
        public static void SetCoordinates(ShortCountryTypes countryType, ref string addressLine, ref string postalCode, ref string city, ref string state, out decimal? latitude, out decimal? longitude)
        {
            latitude = null;
            longitude = null;
            WebResponse response = null;

            // The same key goes to the log call and into the request's subscription-key parameter;
            // MapUrl, when set, replaces the default host.
            string mapKey = ConfigurationManager.AppSettings["MapKey"];

            // A failing log insert is swallowed so it cannot stop the lookup.
            try
            {
                DbHelper db1 = new DbHelper();
                db1.ProductDBHelper.InsertBingMapLog("SetCoordinatesWithREST", mapKey);
            }
            catch { }

            // US postal codes shorter than five characters are left-padded, so "501" becomes
            // "00501".
            if (!string.IsNullOrWhiteSpace(postalCode) && countryType == ShortCountryTypes.US && postalCode.Length < 5)
            {
                postalCode = postalCode.PadLeft(5, '0');
            }

            // The parts are joined with commas in address, city, state, postal code, country order
            // (using the enum's name) and encoded as one query value.
            var query = HttpUtility.UrlEncode(string.Format("{0},{1},{2},{3},{4}", addressLine, city, state, postalCode, countryType));
            string requestUrl = $@"{ConfigurationManager.AppSettings["MapUrl"] ?? "https://atlas.microsoft.com"}/search/address/xml?api-version=1.0&query={query}&subscription-key={mapKey}";

            try
            {
                HttpWebRequest request = (HttpWebRequest)(WebRequest.Create(requestUrl));
                request.Method = "GET";
                response = request.GetResponse();
                XmlDocument xml = new XmlDocument();

                xml.Load(response.GetResponseStream());

                XmlNodeList positions = xml.GetElementsByTagName("position");

                // With no position in the reply, the thread sleeps 15 seconds and sends the same
                // request once more, and the second reply replaces the first.
                if (positions.Count == 0)
                {
                    System.Threading.Thread.Sleep(15000);

                    HttpWebRequest request1 = (HttpWebRequest)(WebRequest.Create(requestUrl));
                    request1.Method = "GET";
                    response = request1.GetResponse();
                    xml = new XmlDocument();

                    xml.Load(response.GetResponseStream());
                    positions = xml.GetElementsByTagName("position");
                }

                // When there are several results, the last position wins. Coordinates are parsed
                // with the invariant culture's decimal format.
                foreach (XmlNode p in positions)
                {
                    latitude = decimal.Parse(p["lat"].InnerText, CultureInfo.InvariantCulture);
                    longitude = decimal.Parse(p["lon"].InnerText, CultureInfo.InvariantCulture);
                }

                // Each address field is overwritten only when the reply's value is non-empty. With
                // several address elements the last one wins, and the street line is the number
                // and name joined by a space.
                var elements = xml.GetElementsByTagName("address");
                foreach (XmlNode element in elements)
                {
                    addressLine = string.IsNullOrEmpty(element["streetNumber"]?.InnerText) && string.IsNullOrEmpty(element["streetName"]?.InnerText) ? addressLine :
                                         (element["streetNumber"]?.InnerText + " " + element["streetName"]?.InnerText).Trim();
                    state = string.IsNullOrEmpty(element["countrySubdivision"].InnerText) ? state : element["countrySubdivision"].InnerText;
                    city = string.IsNullOrEmpty(element["municipality"].InnerText) ? city : element["municipality"].InnerText;

                    if (element["postalCode"] != null)
                    {
                        postalCode = string.IsNullOrEmpty(element["postalCode"].InnerText) ? postalCode : element["postalCode"].InnerText;
                    }
                }
            }
            catch
            {
                // Any exception from the request, XML parsing, coordinate parsing or a missing
                // address child element ends here with both coordinates cleared. Ref address
                // values changed before the failure keep their new values.
                latitude = null;
                longitude = null;
            }
            finally
            {
                response?.Close();
            }
        }

        public static void SetCoordinates(CountryTypes country, string addressLine, string postalCode, string city, string state, out decimal? latitude, out decimal? longitude)
        {
            // The country, the address parts and a false flag go to the geocoder; both outputs are
            // null unless it reports IsValid.
            GeocodingCoordinatesDto resultCoordinates = GeocodingHelper.Instance.GetCoordinates(country, addressLine, postalCode, city, state, false);

            latitude = !resultCoordinates.IsValid ? (decimal?)null : resultCoordinates.Latitude;
            longitude = !resultCoordinates.IsValid ? (decimal?)null : resultCoordinates.Longitude;
        }

        public static void SetAddress(ShortCountryTypes countryType, out string address1, out string postalCode, out string city, out string state, ref decimal? latitude, ref decimal? longitude)
        {
            // All four outputs start null and stay null when either coordinate is missing or the
            // lookup is not valid. Latitude and longitude are passed by ref but never changed.
            address1 = postalCode = city = state = null;

            if (latitude == null || longitude == null)
            {
                return;
            }

            GeocodingAddressDto resultAddress = GeocodingHelper.Instance.GetAddress(latitude.Value, longitude.Value);

            if (resultAddress.IsValid)
            {
                address1 = resultAddress.Address;
                postalCode = resultAddress.PostaCode;
                city = resultAddress.City;
                state = resultAddress.State;
            }
        }

        public static void SetCoordinatesWithREST(CountryTypes country, string addressLine, string postalCode, string city, string state, out decimal? latitude, out decimal? longitude)
        {
            // Forwards to the CountryTypes overload above, so it uses GeocodingHelper rather than
            // the direct request.
            SetCoordinates(country, addressLine, postalCode, city, state, out latitude, out longitude);
        }
    }
}
