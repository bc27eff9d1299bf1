/*
 * Checks how the country argument shapes prices, phone numbers, date-time text, culture names and
 * currency signs. Also covers Canadian city-to-province lookup, store text normalization and the
 * conversion of opening hours to 12-hour text. The formatting asserts run under a fixed en-US
 * thread culture, so the expected strings depend only on the country passed in.
 */
using System;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void PricesDatesAndPhonesFollowTheCountry()
        {
            using (new CultureScope("en-US"))
            {
                // Germany writes a decimal comma before the sign-prefixed amount, with no
                // thousands separator: 1234.5 gives €1234,50.
                Assert.Equal("€1234,50", Localization.FormatPrice(CountryTypes.GERMANY, 1234.5m));
                Assert.Equal("£1234.50", Localization.FormatPrice(CountryTypes.UNITED_KINGDOM, 1234.5m));
                // With the two extra flags, 0.5 is written without a leading zero, as £.50.
                Assert.Equal("£.50", Localization.FormatPrice(CountryTypes.UNITED_KINGDOM, 0.5m, true, false));
                // Japan shows no decimals, and 1234.5 comes out as 1235.
                Assert.Equal("¥1235", Localization.FormatPrice(CountryTypes.JAPAN, 1234.5m));
                // A false third argument drops the decimals: 9.5 becomes $10 and 12.4 becomes 12
                // din.
                Assert.Equal("$10", Localization.FormatPrice(CountryTypes.UNITED_STATES, 9.5m, false));
                // Serbia's culture must exist on this runtime, or the whole class fails to load.
                Assert.Equal("12 din", Localization.FormatPrice(CountryTypes.SERBIA, 12.4m, false));
                // Ten digits get US area-code grouping, while a seven-character number that
                // already has a dash stays as given.
                Assert.Equal("(555) 123-4567", Localization.FormatPhone(CountryTypes.UNITED_STATES, "5551234567"));
                Assert.Equal("555-1234", Localization.FormatPhone(CountryTypes.UNITED_STATES, "555-1234"));
                DateTime date = new DateTime(2024, 3, 5, 14, 7, 0);
                // The US form is month first with a 12-hour clock, and the French form is day
                // first with a 24-hour clock.
                Assert.Equal("03/05/2024 02:07 PM", Localization.FormatDateTime(CountryTypes.UNITED_STATES, date));
                Assert.Equal("05/03/2024 14:07", Localization.FormatDateTime(CountryTypes.FRANCE, date));
                Assert.Equal("de-DE", Localization.GetCountryCultureInfo(CountryTypes.GERMANY).Name);
                Assert.Equal("€", Localization.GetCurrencySign(CountryTypes.LITHUANIA));
            }
        }

        [Fact]
        public void CityNamesAreRewrittenBeforeTheProvinceLookup()
        {
            // The lookup ignores case, and spelling forms such as Fort-St-John, Sainte-Julie and
            // D.D.O. are rewritten before the province table is searched.
            Assert.Equal("Ontario", CanadianProvinceHelper.GetCanadianProvince("TORONTO"));
            Assert.Equal("Alberta", CanadianProvinceHelper.GetCanadianProvince("Fort McMurray"));
            Assert.Equal("British Columbia", CanadianProvinceHelper.GetCanadianProvince("Fort-St-John"));
            Assert.Equal("Quebec", CanadianProvinceHelper.GetCanadianProvince("Sainte-Julie"));
            Assert.Equal("Quebec", CanadianProvinceHelper.GetCanadianProvince("D.D.O."));
            Assert.Equal("Quebec", CanadianProvinceHelper.GetCanadianProvince("Pointe-Claire"));
            // A city missing from the table gives null, not an empty string.
            Assert.Null(CanadianProvinceHelper.GetCanadianProvince("Springfield"));
        }

        [Fact]
        public void LocalStoreTextIsNormalized()
        {
            Assert.Equal("CA", LocalStoreHelper.GetCountryAbbreviations(CountryTypes.CANADA));
            Assert.Equal("RS", LocalStoreHelper.GetCountryAbbreviations(CountryTypes.SERBIA));
            Assert.Equal("NS", LocalStoreHelper.GetCanadaProvinceAbbreviation("nova scotia"));
            // Only digits are kept, and the leading 1 is dropped as well.
            Assert.Equal("5551234567", LocalStoreHelper.CleanPhoneNumber("+1 (555) 123-4567"));
            // The id is the street text without spaces or dots, followed by the postal code
            // without spaces.
            Assert.Equal("12MainStK1A0B1", LocalStoreHelper.GetNormalizedStoreID("12 Main St.", "K1A 0B1"));
            // Words are capitalized, but the ordinal 1st keeps its suffix lowercase and NW stays
            // uppercase.
            Assert.Equal("123 1st St NW", LocalStoreHelper.ToProperCase("123 1ST ST NW"));
        }

        [Fact]
        public void OpeningHoursBecomeTwelveHourText()
        {
            // Times marked with h are 24-hour: 17h becomes 5PM, 12h becomes 12PM and 13h becomes
            // 1PM.
            Assert.Equal("9AM-5PM", LocalStoreHelper.ConvertTimeToStandardFormat("9h-17h"));
            Assert.Equal("9AM-12PM", LocalStoreHelper.ConvertTimeToStandardFormat("9h-12h"));
            Assert.Equal("12PM-1PM", LocalStoreHelper.ConvertTimeToStandardFormat("12h-13h"));
            Assert.Equal("9:30AM-5:00PM", LocalStoreHelper.ConvertMilitaryTimeSpanToStandardFormat("9h30 - 17h"));
            // A non-time word is returned in uppercase.
            Assert.Equal("CLOSED", LocalStoreHelper.ConvertMilitaryTimeSpanToStandardFormat("Closed"));
            Assert.Equal("9:00 AM - 12:00 PM", LocalStoreHelper.ConvertTimeSpanMilitaryToStandard("9:00 - 12:00"));
            // Four-digit times without a colon are read as hours and minutes: 1730 becomes 5:30
            // PM.
            Assert.Equal("9:30 AM - 5:30 PM", LocalStoreHelper.ConvertTimeSpanMilitaryToStandard("0930 - 1730"));
            Assert.Equal("9:30 AM - 6:00 PM", LocalStoreHelper.ConvertTimeSpanToStandardFormat("9h30 - 18h"));
        }
    }
}
