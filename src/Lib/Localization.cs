/*
 * Maps country values to culture objects, currency signs and country-specific text formats for
 * prices, phone numbers, dates and times. A single culture table is built when the class is first
 * used and shared by every method. GetCountryCultureInfo and many FormatPrice branches look
 * countries up in that table. FormatPrice is a chain of overloads that fills in defaults before
 * reaching the four-argument version. In that version, each country picks a custom numeric format
 * string, and the currency text is part of the format. Phone, date and time formatting need no
 * table lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib
{
	public static class Localization
	{
		#region Members

		/// <summary>
		/// Built once during type initialization and only read afterwards by the methods shown. If
		/// any Add or CultureInfo constructor in GetCultureInfos throws outside the Myanmar try
		/// block, type initialization fails, and every member of this class then throws
		/// TypeInitializationException.
		/// </summary>
		private static readonly IDictionary<CountryTypes, CultureInfo> cultureInfos = GetCultureInfos();

		#endregion Members

		#region Methods

		/// <summary>
		/// SortedList keeps entries ordered by the enum value, so the order of the Add calls below
		/// does not affect lookups. Add throws ArgumentException on a duplicate key, so each
		/// country may appear only once. Two countries may share the same culture name, since only
		/// keys must be unique.
		/// </summary>
		static System.Collections.Generic.IDictionary<CountryTypes, CultureInfo> GetCultureInfos()
		{
			// Declared through the IDictionary interface so callers use only the indexer and
			// TryGetValue, not SortedList-specific members.
			System.Collections.Generic.IDictionary<CountryTypes, CultureInfo> returnValue = new System.Collections.Generic.SortedList<CountryTypes, CultureInfo>();

			returnValue.Add(CountryTypes.UNITED_STATES, new CultureInfo("en-US"));
			returnValue.Add(CountryTypes.CANADA, new CultureInfo("en-CA"));
			returnValue.Add(CountryTypes.UNITED_KINGDOM, new CultureInfo("en-GB"));
			returnValue.Add(CountryTypes.BELGIUM, new CultureInfo("nl-BE"));
			returnValue.Add(CountryTypes.CZECH_REPUBLIC, new CultureInfo("cs-CZ"));
			returnValue.Add(CountryTypes.FRANCE, new CultureInfo("fr-FR"));
			returnValue.Add(CountryTypes.GERMANY, new CultureInfo("de-DE"));
			returnValue.Add(CountryTypes.GREECE, new CultureInfo("it-IT"));
			returnValue.Add(CountryTypes.ISRAEL, new CultureInfo("he-IL"));
			returnValue.Add(CountryTypes.NETHERLANDS, new CultureInfo("nl-NL"));
			returnValue.Add(CountryTypes.PORTUGAL, new CultureInfo("pt-PT"));
			returnValue.Add(CountryTypes.RUSSIA, new CultureInfo("ru-RU"));
			returnValue.Add(CountryTypes.SOUTH_AFRICA, new CultureInfo("en-ZA"));
			returnValue.Add(CountryTypes.SPAIN, new CultureInfo("es-ES"));
			returnValue.Add(CountryTypes.SWITZERLAND, new CultureInfo("de-CH"));
			returnValue.Add(CountryTypes.AUSTRALIA, new CultureInfo("en-AU"));
			returnValue.Add(CountryTypes.CHILE, new CultureInfo("es-CL"));
			returnValue.Add(CountryTypes.CHINA, new CultureInfo("zh-CN"));
			returnValue.Add(CountryTypes.HONG_KONG, new CultureInfo("zh-HK"));
			returnValue.Add(CountryTypes.INDIA, new CultureInfo("en-IN"));
			returnValue.Add(CountryTypes.INDONESIA, new CultureInfo("id-ID"));
			returnValue.Add(CountryTypes.ITALY, new CultureInfo("it-IT"));
			returnValue.Add(CountryTypes.JAPAN, new CultureInfo("ja-JP"));
			returnValue.Add(CountryTypes.MALAYSIA, new CultureInfo("ms-MY"));
			returnValue.Add(CountryTypes.BULGARIA, new CultureInfo("bg-BG"));
			returnValue.Add(CountryTypes.SINGAPORE, new CultureInfo("en-SG"));
			returnValue.Add(CountryTypes.TAIWAN, new CultureInfo("zh-TW"));
			returnValue.Add(CountryTypes.THAILAND, new CultureInfo("th-TH"));
			returnValue.Add(CountryTypes.NEW_ZEALAND, new CultureInfo("en-NZ"));
			returnValue.Add(CountryTypes.KOREA, new CultureInfo("ko-KR"));
			returnValue.Add(CountryTypes.POLAND, new CultureInfo("pl-PL"));
			returnValue.Add(CountryTypes.TURKEY, new CultureInfo("tr-TR"));
			returnValue.Add(CountryTypes.MEXICO, new CultureInfo("es-MX"));
			returnValue.Add(CountryTypes.PUERTO_RICO, new CultureInfo("es-PR"));
			returnValue.Add(CountryTypes.BRAZIL, new CultureInfo("pt-BR"));
			returnValue.Add(CountryTypes.AUSTRIA, new CultureInfo("de-AT"));
			returnValue.Add(CountryTypes.IRELAND, new CultureInfo("en-IE"));
			returnValue.Add(CountryTypes.PHILIPPINES, new CultureInfo("en-PH"));
			returnValue.Add(CountryTypes.SWEDEN, new CultureInfo("sv-SE"));
			returnValue.Add(CountryTypes.CROATIA, new CultureInfo("hr-HR"));
			returnValue.Add(CountryTypes.ROMANIA, new CultureInfo("ro-RO"));
			returnValue.Add(CountryTypes.DENMARK, new CultureInfo("da-DK"));
			returnValue.Add(CountryTypes.HUNGARY, new CultureInfo("hu-HU"));
			returnValue.Add(CountryTypes.VIETNAM, new CultureInfo("vi-VN"));
			returnValue.Add(CountryTypes.SERBIA, new CultureInfo("sr-Cyrl-RS"));
			returnValue.Add(CountryTypes.NORWAY, new CultureInfo("nb-NO"));
			returnValue.Add(CountryTypes.UKRAINE, new CultureInfo("uk-UA"));
			returnValue.Add(CountryTypes.FINLAND, new CultureInfo("fi-FI"));
			returnValue.Add(CountryTypes.SLOVENIA, new CultureInfo("sl-SI"));
			returnValue.Add(CountryTypes.ESTONIA, new CultureInfo("et-EE"));
			returnValue.Add(CountryTypes.SLOVAKIA, new CultureInfo("sk-SK"));
			returnValue.Add(CountryTypes.LATVIA, new CultureInfo("lv-LV"));
			returnValue.Add(CountryTypes.COLOMBIA, new CultureInfo("es-CO"));
			returnValue.Add(CountryTypes.PERU, new CultureInfo("es-PE"));
			returnValue.Add(CountryTypes.LITHUANIA, new CultureInfo("lt-LT"));
			returnValue.Add(CountryTypes.UNITED_ARAB_EMIRATES, new CultureInfo("ar-AE"));
			returnValue.Add(CountryTypes.LAOS, new CultureInfo("lo-LA"));
			// Only this entry is guarded, so a missing "my-MM" culture leaves MYANMAR out of the
			// table instead of failing the whole initialization. Code that reads MYANMAR from the
			// table must therefore allow for the key being absent.
			try
			{
				returnValue.Add(CountryTypes.MYANMAR, new CultureInfo("my-MM"));
			}
			catch (CultureNotFoundException)
			{
				//mono does not support this yet so skip it for right now
			}

			return returnValue;
		}

		#region Methods: Public

		/// <summary>
		/// Return CultureInfo for a given Country.
		/// </summary>
		/// <param name="country">The countryType for which to return CultureInfo.</param>
		public static CultureInfo GetCountryCultureInfo(CountryTypes country)
		{
			// The indexer throws KeyNotFoundException for any country not added in
			// GetCultureInfos, including MYANMAR when its culture could not be created.
			return cultureInfos[country];
		}

		/// <summary>
		/// return the currency sign for a given country
		/// For countries that u$e the eu000, the correct symbol will be returned no matter which country is given
		/// </summary>
		public static string GetCurrencySign(CountryTypes country)
		{
			// Any country not matched below, such as UNITED_STATES, AUSTRALIA or MEXICO, falls
			// through to the "$" at the end. These sign strings are separate from the literals
			// embedded in FormatPrice's format strings, so editing one does not change the other.
			switch (country)
			{
				case CountryTypes.UNITED_KINGDOM:
					return "£";
				case CountryTypes.CANADA:
					return "C$";
				case CountryTypes.BELGIUM:
				case CountryTypes.FRANCE:
				case CountryTypes.GERMANY:
				case CountryTypes.GREECE:
				case CountryTypes.NETHERLANDS:
				case CountryTypes.PORTUGAL:
				case CountryTypes.SPAIN:
				case CountryTypes.ITALY:
				case CountryTypes.AUSTRIA:
				case CountryTypes.IRELAND:
				case CountryTypes.FINLAND:
				case CountryTypes.SLOVENIA:
				case CountryTypes.ESTONIA:
				case CountryTypes.SLOVAKIA:
				case CountryTypes.LATVIA:
				case CountryTypes.LITHUANIA:
					return "€";
				case CountryTypes.POLAND:
					return "zł";
				case CountryTypes.RUSSIA:
					return "р.";
				case CountryTypes.CHINA:
				case CountryTypes.JAPAN:
					// CHINA and JAPAN share one sign, and several other countries further down
					// also share "kr", so the sign alone cannot identify the country.
					return "¥";
				case CountryTypes.BRAZIL:
					return "R$";
				case CountryTypes.INDIA:
					return "Rs.";
				case CountryTypes.BULGARIA:
					return "лв.";
				case CountryTypes.CZECH_REPUBLIC:
					return "Kč";
				case CountryTypes.HONG_KONG:
					return "HK$";
				case CountryTypes.INDONESIA:
					return "Rp.";
				case CountryTypes.ISRAEL:
					return "₪";
				case CountryTypes.KOREA:
					return "₩";
				case CountryTypes.MALAYSIA:
					return "RM.";
				case CountryTypes.SINGAPORE:
					return "SG$";
				case CountryTypes.THAILAND:
					return "฿";
				case CountryTypes.TURKEY:
					return "kr";
				case CountryTypes.SOUTH_AFRICA:
					return "R";
				case CountryTypes.SWITZERLAND:
					return "CHF";
				case CountryTypes.PHILIPPINES:
					return "PHP";
				case CountryTypes.SWEDEN:
					return "kr";
				case CountryTypes.CROATIA:
					return "kn";
				case CountryTypes.ROMANIA:
					return "lei";
				case CountryTypes.DENMARK:
					return "kr";
				case CountryTypes.HUNGARY:
					return "Ft";
				case CountryTypes.VIETNAM:
					return "VND";
				case CountryTypes.SERBIA:
					return "din";
				case CountryTypes.NORWAY:
					return "kr";
				case CountryTypes.UKRAINE:
					return "грн.";
				case CountryTypes.PERU:
					return "S/.";
				case CountryTypes.UNITED_ARAB_EMIRATES:
					return "AED";
				case CountryTypes.LAOS:
					return "ກີບ";
				case CountryTypes.MYANMAR:
					return "Ks";
			}
			// Default for every country without a case above.
			return "$";
		}

		/// <summary>
		/// Format a price using the local country convention.
		/// </summary>
		/// <param name="country">Country in which to format currency.</param>
		/// <param name="price">The price to format.</param>
		public static string FormatPrice(CountryTypes country, decimal price)
		{
			//Overload to default the showCents to true.
			return FormatPrice(country, price, true);
		}

		/// <summary>
		/// Format a price using the local country convention.
		/// </summary>
		/// <param name="country">Country in which to format currency.</param>
		/// <param name="price">The price to format.</param>
		/// <param name="showCents">A Boolean value indicating whether to display a numbers cents symbols or not.</param>
		public static string FormatPrice(CountryTypes country, decimal price, bool showCents, bool showLeadingZero)
		{
			// Two independent switches follow: this one keeps two decimal places, and the one
			// after it rounds to whole units. A country added to only one of them gets the "$"
			// fallback in the other.
			if (showCents)
			{
				switch (country)
				{
					case CountryTypes.UNITED_KINGDOM:
						// No provider is passed here, so the current thread culture supplies the
						// decimal separator. In a custom format, "0.00" always prints at least one
						// integer digit, while ".00" drops the integer digit when the value is
						// below 1. For example, 0.5 gives "£0.50" or "£.50" under a culture whose
						// separator is a point, and 12.5 gives "£12.50" either way.
						return showLeadingZero ? price.ToString("£0.00") : price.ToString("£.00");
					case CountryTypes.CANADA:
						return showLeadingZero ? price.ToString("C$0.00") : price.ToString("C$.00");
					case CountryTypes.BELGIUM:
					case CountryTypes.FRANCE:
					case CountryTypes.GERMANY:
					case CountryTypes.GREECE:
					case CountryTypes.NETHERLANDS:
					case CountryTypes.PORTUGAL:
					case CountryTypes.SPAIN:
					case CountryTypes.ITALY:
					case CountryTypes.AUSTRIA:
					case CountryTypes.IRELAND:
					case CountryTypes.FINLAND:
					case CountryTypes.SLOVENIA:
					case CountryTypes.ESTONIA:
					case CountryTypes.SLOVAKIA:
					case CountryTypes.LATVIA:
					case CountryTypes.LITHUANIA:
						// All euro countries listed here are in the culture table, so the indexer
						// cannot miss. The culture's decimal separator replaces the "."
						// placeholder. For example, 1234.5 with de-DE gives "€1234,50". There is
						// no group separator because the format has no comma.
						return showLeadingZero ? price.ToString("€0.00", cultureInfos[country]) : price.ToString("€.00", cultureInfos[country]);
					case CountryTypes.JAPAN:
						// Whole units only, even though cents were requested, and showLeadingZero
						// is ignored. The same holds for the INDIA, COLOMBIA, LAOS and MYANMAR
						// cases below.
						return price.ToString("¥0", cultureInfos[country]);
					case CountryTypes.BRAZIL:
						return showLeadingZero ? price.ToString("R$0.00", cultureInfos[country]) : price.ToString("R$.00", cultureInfos[country]);
					case CountryTypes.POLAND:
						return showLeadingZero ? price.ToString("0.00 zł", cultureInfos[country]) : price.ToString(".00 zł", cultureInfos[country]);
					case CountryTypes.RUSSIA:
						// The backslash makes the trailing period literal. Without it, a second
						// "." would be taken as another decimal-point specifier and not appear in
						// the output.
						return showLeadingZero ? price.ToString(@"0.00 р\.", cultureInfos[country]) : price.ToString(@".00 р\.", cultureInfos[country]);
					case CountryTypes.INDIA:
						return price.ToString(@"Rs\.0", cultureInfos[country]);
					case CountryTypes.BULGARIA:
						return showLeadingZero ? price.ToString(@"0.00 лв\.", cultureInfos[country]) : price.ToString(@".00 лв\.", cultureInfos[country]);
					case CountryTypes.CZECH_REPUBLIC:
						// Unlike the cases above it, this and most cases below pass no provider,
						// so separators follow the current thread culture rather than the
						// country's culture.
						return showLeadingZero ? price.ToString("0.00 Kč") : price.ToString(".00 Kč");
					case CountryTypes.HONG_KONG:
						return showLeadingZero ? price.ToString("HK$0.00") : price.ToString("HK$.00");
					case CountryTypes.INDONESIA:
						return showLeadingZero ? price.ToString(@"Rp\. 0.00") : price.ToString(@"Rp\. .00");
					case CountryTypes.ISRAEL:
						return showLeadingZero ? price.ToString("₪0.00") : price.ToString("₪.00");
					case CountryTypes.KOREA:
						return showLeadingZero ? price.ToString("₩0.00") : price.ToString("₩.00");
					case CountryTypes.MALAYSIA:
						return showLeadingZero ? price.ToString("RM 0.00") : price.ToString("RM .00");
					case CountryTypes.SINGAPORE:
						return showLeadingZero ? price.ToString("SG$0.00") : price.ToString("SG$.00");
					case CountryTypes.THAILAND:
						return showLeadingZero ? price.ToString("฿0.00") : price.ToString("฿.00");
					case CountryTypes.TURKEY:
						return showLeadingZero ? price.ToString("0.00kr") : price.ToString(".00kr");
					case CountryTypes.SOUTH_AFRICA:
						return showLeadingZero ? price.ToString(@"R 0.00") : price.ToString(@"R .00");
					case CountryTypes.CHINA:
						return showLeadingZero ? price.ToString("¥0.00") : price.ToString("¥.00");
					case CountryTypes.SWITZERLAND:
						return showLeadingZero ? price.ToString(@"CHF 0.00") : price.ToString(@"CHF .00");
					case CountryTypes.PHILIPPINES:
						return showLeadingZero ? price.ToString(@"PHP 0.00") : price.ToString(@"PHP .00");
					case CountryTypes.SWEDEN:
						return showLeadingZero ? price.ToString(@"0.00 kr") : price.ToString(@".00 kr");
					case CountryTypes.CROATIA:
						return showLeadingZero ? price.ToString("0.00 kn") : price.ToString(".00 kn");
					case CountryTypes.ROMANIA:
						return showLeadingZero ? price.ToString("0.00 lei") : price.ToString(".00 lei");
					case CountryTypes.DENMARK:
						return showLeadingZero ? price.ToString("0.00 kr") : price.ToString(".00 kr");
					case CountryTypes.HUNGARY:
						return showLeadingZero ? price.ToString("0.00 Ft") : price.ToString(".00 Ft");
					case CountryTypes.VIETNAM:
						return showLeadingZero ? price.ToString("0.00 VNĐ") : price.ToString(".00 VNĐ");
					case CountryTypes.SERBIA:
						return showLeadingZero ? price.ToString("0.00 din") : price.ToString(".00 din");
					case CountryTypes.NORWAY:
						return showLeadingZero ? price.ToString("0.00 kr") : price.ToString(".00 kr");
					case CountryTypes.UKRAINE:
						return showLeadingZero ? price.ToString(@"0.00 грн\.") : price.ToString(@".00 грн\.");
					case CountryTypes.COLOMBIA:
						// A comma between digit placeholders turns on grouping, and no decimal
						// digits are kept. For example, 1234567.4 gives "$1,234,567" under a
						// culture that groups by threes with commas.
						return price.ToString("$0,000");
					case CountryTypes.PERU:
						// The slash is a plain literal, while the escaped period stays literal so
						// that the "." after the number's "0" remains the single decimal-point
						// specifier.
						return showLeadingZero ? price.ToString(@"S/\. 0.00") : price.ToString(@"S/\. .00");
					case CountryTypes.UNITED_ARAB_EMIRATES:
						return showLeadingZero ? price.ToString("0.00 AED") : price.ToString(".00 AED");
					case CountryTypes.LAOS:
						return price.ToString("0,000 ກີບ");
					// This branch passes no culture. It therefore does not depend on MYANMAR being
					// present in the table, unlike the indexer calls above.
					case CountryTypes.MYANMAR:
						return price.ToString("0,000 Ks");
				}
				// Fallback for UNITED_STATES and every country without a case in this switch,
				// formatted with the current thread culture.
				return showLeadingZero ? price.ToString("$0.00") : price.ToString("$.00");
			}
			// Reached only when showCents is false. Format "0" rounds to whole units, so 12.7
			// gives "£13".
			switch (country)
			{
				case CountryTypes.UNITED_KINGDOM:
					return price.ToString("£0");
				case CountryTypes.CANADA:
					return price.ToString("C$0");
				case CountryTypes.BELGIUM:
				case CountryTypes.FRANCE:
				case CountryTypes.GERMANY:
				case CountryTypes.GREECE:
				case CountryTypes.NETHERLANDS:
				case CountryTypes.PORTUGAL:
				case CountryTypes.SPAIN:
				case CountryTypes.ITALY:
				case CountryTypes.AUSTRIA:
				case CountryTypes.IRELAND:
				case CountryTypes.FINLAND:
				case CountryTypes.SLOVENIA:
				case CountryTypes.ESTONIA:
				case CountryTypes.SLOVAKIA:
				case CountryTypes.LATVIA:
				case CountryTypes.LITHUANIA:
					// Every case in this switch except MYANMAR uses the indexer, so each of these
					// countries must stay in the culture table or the call throws.
					return price.ToString("€0", cultureInfos[country]);
				case CountryTypes.JAPAN:
					return price.ToString("¥0", cultureInfos[country]);
				case CountryTypes.BRAZIL:
					return price.ToString("R$0", cultureInfos[country]);
				case CountryTypes.POLAND:
					return price.ToString("0 zł", cultureInfos[country]);
				case CountryTypes.RUSSIA:
					return price.ToString(@"0 р\.", cultureInfos[country]);
				case CountryTypes.INDIA:
					return price.ToString("Rs.0", cultureInfos[country]);
				case CountryTypes.BULGARIA:
					return price.ToString(@"0 лв\.", cultureInfos[country]);
				case CountryTypes.CZECH_REPUBLIC:
					return price.ToString("0 Kč", cultureInfos[country]);
				case CountryTypes.HONG_KONG:
					return price.ToString("HK$0", cultureInfos[country]);
				case CountryTypes.INDONESIA:
					return price.ToString(@"Rp\. 0", cultureInfos[country]);
				case CountryTypes.ISRAEL:
					return price.ToString("₪0", cultureInfos[country]);
				case CountryTypes.KOREA:
					return price.ToString("₩0", cultureInfos[country]);
				case CountryTypes.MALAYSIA:
					return price.ToString("RM 0", cultureInfos[country]);
				case CountryTypes.SINGAPORE:
					return price.ToString("SG$0", cultureInfos[country]);
				case CountryTypes.THAILAND:
					return price.ToString("฿0", cultureInfos[country]);
				case CountryTypes.TURKEY:
					return price.ToString("0kr", cultureInfos[country]);
				case CountryTypes.SOUTH_AFRICA:
					return price.ToString(@"R 0", cultureInfos[country]);
				case CountryTypes.CHINA:
					return price.ToString("¥0", cultureInfos[country]);
				case CountryTypes.SWITZERLAND:
					return price.ToString(@"CHF 0", cultureInfos[country]);
				case CountryTypes.PHILIPPINES:
					return price.ToString(@"PHP 0", cultureInfos[country]);
				case CountryTypes.SWEDEN:
					return price.ToString(@"0 kr", cultureInfos[country]);
				case CountryTypes.CROATIA:
					return price.ToString("0 kn", cultureInfos[country]);
				case CountryTypes.ROMANIA:
					return price.ToString("0 lei", cultureInfos[country]);
				case CountryTypes.DENMARK:
					return price.ToString("0 kr", cultureInfos[country]);
				case CountryTypes.HUNGARY:
					return price.ToString("0 Ft", cultureInfos[country]);
				case CountryTypes.VIETNAM:
					return price.ToString("0 VNĐ", cultureInfos[country]);
				case CountryTypes.SERBIA:
					return price.ToString("0 din", cultureInfos[country]);
				case CountryTypes.NORWAY:
					return price.ToString("0 kr", cultureInfos[country]);
				case CountryTypes.UKRAINE:
					return price.ToString(@"0 грн\.", cultureInfos[country]);
				case CountryTypes.COLOMBIA:
					// Same grouped, whole-unit format as in the cents branch, but here the
					// Spanish-Colombia culture supplies the group separator.
					return price.ToString("$0,000", cultureInfos[country]);
				case CountryTypes.PERU:
					return price.ToString(@"S/\. 0", cultureInfos[country]);
				case CountryTypes.UNITED_ARAB_EMIRATES:
					return price.ToString("0 AED", cultureInfos[country]);
				case CountryTypes.LAOS:
					return price.ToString("0,000 ກີບ", cultureInfos[country]);
				case CountryTypes.MYANMAR:
					if (cultureInfos.TryGetValue(country, out CultureInfo culture))
					{
						return price.ToString("0,000 Ks", culture);
					}
					return price.ToString("0,000 Ks");
			}
			// Whole-unit fallback for UNITED_STATES and any country without a case here, formatted
			// with the current thread culture.
			return price.ToString("$0");
		}

		/// <summary>
		/// Called by the two-argument overload with showCents true, and supplies showLeadingZero
		/// true before delegating to the four-argument version.
		/// </summary>
		public static string FormatPrice(CountryTypes country, decimal price, bool showCents)
		{
			//Overload to default the showLeadingZero to true.
			return FormatPrice(country, price, showCents, true);
		}

		/// <summary>
		/// Format a phone number using the local country convention.
		/// </summary>
		/// <param name="country">Country in which to format phone number.</param>
		/// <param name="phone">The phone number to format.</param>
		public static string FormatPhone(CountryTypes country, string phone)
		{
			// Just return values that should not be formatted
			if (phone == null || phone == string.Empty)
			{
				// Null and empty strings are returned unchanged, so callers get back exactly what
				// they passed in.
				return phone;
			}

			// Only format phones of known length
			if (phone.Length == 10 && long.TryParse(phone, out long _))
			{
				// For example, "5551234567" becomes "(555) 123-4567". long.TryParse with its
				// default style also accepts a leading sign or surrounding white space. A
				// ten-character string containing those still reaches this line and is split
				// purely by position.
				return $"({phone.Substring(0, 3)}) {phone.Substring(3, 3)}-{phone.Substring(6, 4)}";
			}

			// Any other length, or a string that long.TryParse rejects, is returned as given.
			return phone;
		}

		/// <summary>
		/// Format a date using the local country convention.
		/// </summary>
		/// <param name="country">Country in which to format date.</param>
		/// <param name="date">The date to format.</param>
		public static string FormatDate(CountryTypes country, DateTime date)
		{
			// Figure out date format for country
			if (country == CountryTypes.UNITED_STATES)
				return date.ToString("MM/dd/yyyy");
			else
				return date.ToString("dd/MM/yyyy");
		}

		/// <summary>
		/// Format a date using the local country convention.
		/// </summary>
		/// <param name="country">Country in which to format date.</param>
		/// <param name="date">The datetime to format.</param>
		public static string FormatDateTime(CountryTypes country, DateTime date)
		{
			// Figure out date format for country
			if (country == CountryTypes.UNITED_STATES)
				return date.ToString("MM/dd/yyyy hh:mm tt");
			else
				return date.ToString("dd/MM/yyyy HH:mm");
		}

		/// <summary>
		/// Format a time using a local country convention
		/// </summary>
		public static string FormatTime(CountryTypes country, DateTime date)
		{
			// "hh" is the 12-hour clock with the current culture's AM/PM designator from "tt",
			// while "HH" is the 24-hour clock. For example, 14:05 gives "02:05 PM" for
			// UNITED_STATES and "14:05" for every other country. The "/" in the date methods above
			// is likewise replaced by the current culture's date separator.
			if (country == CountryTypes.UNITED_STATES)
				return date.ToString("hh:mm tt");
			else
				return date.ToString("HH:mm");
		}

		#endregion Methods: Public

		#endregion Methods
	}
}
