/*
 * Provides the HTTP fetch and address-cleanup helpers that geocoding providers inherit.
 * GetParsedResponseData issues a GET, deserializes the JSON with Newtonsoft.Json, and returns both
 * the object and the raw body, logging instead of throwing on failure. BuildAddress joins the
 * address parts into one comma-separated query. Before joining, the street line passes through
 * RemoveInvalidPrefixFromAddress, which applies RemovePrefixWord for a fixed list of unit-style
 * prefixes and then trims leading number ranges. SanitizeAddress then collapses gaps left by empty
 * fields.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using System.IO;

namespace WeldeMex.PriteRel.Lib.Geocoding.Providers
{
    public class BaseGeocodingProvider
    {
        protected (T parsedData, string rawData) GetParsedResponseData<T>(string urlTemplate) where T : new()
        {
            // This default instance is what the caller receives whenever the request or parsing
            // fails.
            var responseData = new T();
            var request = (HttpWebRequest)WebRequest.Create(urlTemplate);
            request.Method = "GET";
            var source = string.Empty;
            try
            {
                // GetResponse throws WebException for non-success status codes, so HTTP errors
                // also land in the catch block.
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    source = reader.ReadToEnd();
                    responseData = JsonConvert.DeserializeObject<T>(source);
                }
            }
            catch (Exception ex)
            {
                // If the failure happens before reading, source stays empty; if only the JSON
                // parsing fails, source holds the body while the returned object is the empty
                // default.
                Console.WriteLine(ex);
            }
            return (responseData, source);
        }

        /// <summary>
        /// Acts only when the text starts with the prefix, ignoring case, and peels leading
        /// unit-style tokens. For example, "Unit 3 &amp; 4 10 High St" drops "Unit 3 &amp;", then
        /// the short token "4", giving "10 High St".
        /// </summary>
        private string RemovePrefixWord(string prefix, string rawString)
        {
            if (rawString.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase))
            {
                var indexOf = rawString.IndexOf(',', 0);
                // Each separator (comma, '&', " and ", " to ") counts only at indices 1 to 9, so a
                // separator further along in the street text is left alone.
                if (indexOf > 0 && indexOf < 10)
                {
                    rawString = rawString.Substring(indexOf + 1, rawString.Length - indexOf - 1).Trim();
                }
                indexOf = rawString.IndexOf('&', 0);
                if (indexOf > 0 && indexOf < 10)
                {
                    rawString = rawString.Substring(indexOf + 1, rawString.Length - indexOf - 1).Trim();
                    var indexOfSpace = rawString.IndexOf(' ', 0);
                    // After a separator, a following token of one to three characters (a unit
                    // number such as "4") is also dropped.
                    if (indexOfSpace > 0 && indexOfSpace < 4)
                    {
                        rawString = rawString.Substring(indexOfSpace + 1, rawString.Length - indexOfSpace - 1).Trim();
                    }
                }
                // This matches "and" only as a separate word, whenever it
                // appears within the first 10 characters.
                indexOf = rawString.IndexOf(" and ", 0, StringComparison.CurrentCultureIgnoreCase);
                if (indexOf > 0 && indexOf < 10)
                {
                    rawString = rawString.Substring(indexOf + 5, rawString.Length - indexOf - 5).Trim();
                    var indexOfSpace = rawString.IndexOf(' ', 0);
                    if (indexOfSpace > 0 && indexOfSpace < 4)
                    {
                        rawString = rawString.Substring(indexOfSpace + 1, rawString.Length - indexOfSpace - 1).Trim();
                    }
                }
                indexOf = rawString.IndexOf(" to ", 0, StringComparison.CurrentCultureIgnoreCase);
                if (indexOf > 0 && indexOf < 10)
                {
                    rawString = rawString.Substring(indexOf + 4, rawString.Length - indexOf - 4).Trim();
                    var indexOfSpace = rawString.IndexOf(' ', 0);
                    if (indexOfSpace > 0 && indexOfSpace < 4)
                    {
                        rawString = rawString.Substring(indexOfSpace + 1, rawString.Length - indexOfSpace - 1).Trim();
                    }
                }

                // If the prefix is still at the start, it is removed together with a short number
                // after it: "Suite 5 12 Main St" becomes "12 Main St".
                indexOf = rawString.IndexOf(prefix, 0, StringComparison.CurrentCultureIgnoreCase);
                if (indexOf == 0)
                {
                    rawString = rawString.Substring(indexOf + prefix.Length, rawString.Length - indexOf - prefix.Length).Trim();
                    var indexOfSpace = rawString.IndexOf(' ', 0);
                    if (indexOfSpace > 0 && indexOfSpace < 4)
                    {
                        rawString = rawString.Substring(indexOfSpace + 1, rawString.Length - indexOfSpace - 1).Trim();
                    }
                }
            }
            rawString = rawString.Trim();
            return rawString;

        }
        /// <summary>
        /// The address line, city, state and postal code must be non-null, since each is trimmed of
        /// surrounding double quotes.
        /// </summary>
        protected string BuildAddress(string addressLine, string city, string state, string postalCode, string countryName)
        {
            return SanitizeAddress(
                    $"{RemoveInvalidPrefixFromAddress(addressLine.Trim(new char[] { '\"' }))}, {city.Trim(new char[] { '\"' })}, {state.Trim(new char[] { '\"' })}, {postalCode.Trim(new char[] { '\"' })}, {countryName}");
        }
        protected string BuildAddress(string city, string state, string postalCode, string countryName)
        {
            return SanitizeAddress(
                    $"{city.Trim(new char[] { '\"' })}, {state.Trim(new char[] { '\"' })}, {postalCode.Trim(new char[] { '\"' })}, {countryName}");
        }
        protected string RemoveInvalidPrefixFromAddress(string address)
        {
            // "Licensee operatedShop" is tried before the shorter "Licensee operated" that begins
            // it, and "shop" runs last.
            address = RemovePrefixWord("unit", address);
            address = RemovePrefixWord("tenancy", address);
            address = RemovePrefixWord("building", address);
            address = RemovePrefixWord("suite", address);
            address = RemovePrefixWord("level", address);
            address = RemovePrefixWord("Licensee operatedShop", address);
            address = RemovePrefixWord("Licensee operated", address);
            address = RemovePrefixWord("Homemaker Centre", address);
            address = RemovePrefixWord("shop", address);
            // A range like "104/106 Main St" keeps only what follows the slash, giving "106 Main
            // St", but only when at most 3 characters precede the slash.
            var indexOf = address.IndexOf("/", StringComparison.InvariantCultureIgnoreCase); //104/106
            if (indexOf > 0 && indexOf <= 3)
            {
                address = address.Substring(indexOf + 1);
            }
            // A hyphen at indices 1 to 9 keeps only the text after it: "104-106 Main St" becomes
            // "106 Main St".
            indexOf = address?.IndexOf("-") ?? 0; //104-106
            if (indexOf > 0 && indexOf < 10)
            {
                address = address?.Substring(indexOf + 1);
            }
            return address;
        }
        protected string SanitizeAddress(string address)
        {
            // The replacements run in order. With an empty city, ", , NSW" first becomes ",  NSW",
            // and the double-space pass then gives ", NSW".
            return address.Replace(", ,", ", ").Replace("  ", " ");
        }
    }
}
