/*
 * Maps a Canadian city name to a province name. A static constructor fills one case-insensitive
 * dictionary, keyed by city spelling, once before the class is first used, and nothing writes to
 * it afterwards. GetCanadianProvince is the only public entry. It passes the name through
 * StandardizeText, which rewrites saint and fort forms to "St. " and "Ft.", turns hyphens into
 * spaces, collapses runs of spaces and finally lets AlterCornerCaseText swap two exact short forms
 * for full keys. The result is then looked up. Because of that pipeline, dictionary keys must be
 * written in the normalized form or they can never be reached.
 */
namespace WeldeMex.PriteRel.Lib
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;

	/// <summary>
	/// All members are static and share the one table below, which the static constructor fills on
	/// first use of the class, so callers need no setup.
	/// </summary>
	public static class CanadianProvinceHelper
	{
		/// <summary>
		/// Each key is a city spelling in normalized form, and each value is the province name
		/// handed back to callers. Many keys share one value, including paired spellings such as
		/// "Moose Jaw" and "Moosejaw".
		/// </summary>
		private static readonly IDictionary<string, string> canadianProvinceHash;

		/// <summary>
		/// The runtime runs this once, before the first access to the class. Add throws on a key
		/// already present under the case-insensitive comparer. A repeated city, say a second
		/// "toronto", would make this constructor throw, and every later use of the class would
		/// then fail with TypeInitializationException.
		/// </summary>
		static CanadianProvinceHelper()
		{
			// OrdinalIgnoreCase folds letter case but not accents. "toronto" finds "Toronto" and
			// "MONTRÉAL" finds "MontréAl", but "Montréal" and "Montreal" are different keys. An
			// accented and a plain spelling each need their own entry, as with "Levis" and
			// "LÉVis".
			canadianProvinceHash = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			// Keys must already be in the form StandardizeText produces. They hold no hyphens,
			// since hyphens become spaces before lookup, saint forms appear as "St. " and fort
			// appears as "Ft.". A key containing a hyphen could never be matched.
			canadianProvinceHash.Add("Alliston", "Ontario");
			canadianProvinceHash.Add("Ajax", "Ontario");
			canadianProvinceHash.Add("Aurora", "Ontario");
			canadianProvinceHash.Add("Ancaster", "Ontario");
			canadianProvinceHash.Add("Barrie", "Ontario");
			canadianProvinceHash.Add("Belleville", "Ontario");
			canadianProvinceHash.Add("Bolton", "Ontario");
			canadianProvinceHash.Add("Bradford", "Ontario");
			canadianProvinceHash.Add("Brampton", "Ontario");
			canadianProvinceHash.Add("Brant", "Ontario");
			canadianProvinceHash.Add("Brantford", "Ontario");
			canadianProvinceHash.Add("Brockville", "Ontario");
			canadianProvinceHash.Add("Burlington", "Ontario");
			canadianProvinceHash.Add("Cambridge", "Ontario");
			canadianProvinceHash.Add("Carleton", "Ontario");
			canadianProvinceHash.Add("Clarence Rockland", "Ontario");
			canadianProvinceHash.Add("Chatham", "Ontario");
			canadianProvinceHash.Add("Cobourg", "Ontario");
			canadianProvinceHash.Add("Collingwood", "Ontario");
			canadianProvinceHash.Add("Cornwall", "Ontario");
			canadianProvinceHash.Add("Dundas", "Ontario");
			canadianProvinceHash.Add("Dryden", "Ontario");
			canadianProvinceHash.Add("Elliot Lake", "Ontario");
			canadianProvinceHash.Add("Etobicoke", "Ontario");
			canadianProvinceHash.Add("Greater Sudbury", "Ontario");
			canadianProvinceHash.Add("Sudbury", "Ontario");
			canadianProvinceHash.Add("Georgetown", "Ontario");
			canadianProvinceHash.Add("Guelph", "Ontario");
			canadianProvinceHash.Add("Haldimand County", "Ontario");
			canadianProvinceHash.Add("Hamilton", "Ontario");
			canadianProvinceHash.Add("Kanata", "Ontario");
			canadianProvinceHash.Add("Kawartha Lakes", "Ontario");
			canadianProvinceHash.Add("Kenora", "Ontario");
			canadianProvinceHash.Add("Kingston", "Ontario");
			canadianProvinceHash.Add("Kitchener", "Ontario");
			canadianProvinceHash.Add("London", "Ontario");
			canadianProvinceHash.Add("Lindsay", "Ontario");
			canadianProvinceHash.Add("Markham", "Ontario");
			canadianProvinceHash.Add("Midland", "Ontario");
			canadianProvinceHash.Add("Milton", "Ontario");
			canadianProvinceHash.Add("Mississauga", "Ontario");
			canadianProvinceHash.Add("Nepean", "Ontario");
			canadianProvinceHash.Add("Newmarket", "Ontario");
			canadianProvinceHash.Add("Niagara Falls", "Ontario");
			canadianProvinceHash.Add("Norfolk County", "Ontario");
			canadianProvinceHash.Add("North York", "Ontario");
			canadianProvinceHash.Add("North Bay", "Ontario");
			canadianProvinceHash.Add("Oakville", "Ontario");
			canadianProvinceHash.Add("Olds", "Ontario");
			canadianProvinceHash.Add("Orangeville", "Ontario");
			canadianProvinceHash.Add("Orillia", "Ontario");
			canadianProvinceHash.Add("Orleans", "Ontario");
			canadianProvinceHash.Add("Oshawa", "Ontario");
			canadianProvinceHash.Add("Ottawa", "Ontario");
			canadianProvinceHash.Add("Owen Sound", "Ontario");
			canadianProvinceHash.Add("Pembroke", "Ontario");
			canadianProvinceHash.Add("Peterborough", "Ontario");
			canadianProvinceHash.Add("Pickering", "Ontario");
			canadianProvinceHash.Add("Port Colborne", "Ontario");
			canadianProvinceHash.Add("Prince Edward County", "Ontario");
			canadianProvinceHash.Add("Quinte West", "Ontario");
			canadianProvinceHash.Add("Rexdale", "Ontario");
			canadianProvinceHash.Add("Rockland", "Ontario");
			canadianProvinceHash.Add("Richmond Hill", "Ontario");
			canadianProvinceHash.Add("Sarnia", "Ontario");
			canadianProvinceHash.Add("Sault Ste. Marie", "Ontario");
			canadianProvinceHash.Add("Scarborough", "Ontario");
			// Both spellings lead to the same value. For example, "Saint-Catharines" becomes "St.
			// -Catharines", then "St.  Catharines" once the hyphen turns into a space, then "St.
			// Catharines" after spaces collapse.
			canadianProvinceHash.Add("St. Catharines", "Ontario");
			canadianProvinceHash.Add("St. Catherines", "Ontario");
			canadianProvinceHash.Add("St. Thomas", "Ontario");
			canadianProvinceHash.Add("Stoney Creek", "Ontario");
			canadianProvinceHash.Add("Stratford", "Ontario");
			canadianProvinceHash.Add("Temiskaming Shores", "Ontario");
			canadianProvinceHash.Add("Trenton", "Ontario");
			canadianProvinceHash.Add("Thornhill", "Ontario");
			canadianProvinceHash.Add("Thorold", "Ontario");
			canadianProvinceHash.Add("Thunder Bay", "Ontario");
			canadianProvinceHash.Add("Timmins", "Ontario");
			canadianProvinceHash.Add("Toronto", "Ontario");
			canadianProvinceHash.Add("Vaughan", "Ontario");
			canadianProvinceHash.Add("Wasaga Beach", "Ontario");
			canadianProvinceHash.Add("Waterloo", "Ontario");
			canadianProvinceHash.Add("Welland", "Ontario");
			canadianProvinceHash.Add("Windsor", "Ontario");
			canadianProvinceHash.Add("Willowdale", "Ontario");
			canadianProvinceHash.Add("Whitby", "Ontario");
			canadianProvinceHash.Add("Woodstock", "Ontario");

			// All provinces share one table, so a given spelling can map to only one province.
			// "Richmond" here and "Richmond Hill" above are separate keys, because the lookup is
			// an exact whole-string match.
			canadianProvinceHash.Add("Abbotsford", "British Columbia");
			canadianProvinceHash.Add("Armstrong", "British Columbia");
			canadianProvinceHash.Add("Burnaby", "British Columbia");
			canadianProvinceHash.Add("Campbell River", "British Columbia");
			canadianProvinceHash.Add("Castlegar", "British Columbia");
			canadianProvinceHash.Add("Chilliwack", "British Columbia");
			canadianProvinceHash.Add("Colwood", "British Columbia");
			canadianProvinceHash.Add("Coquitlam", "British Columbia");
			canadianProvinceHash.Add("Courtenay", "British Columbia");
			canadianProvinceHash.Add("Cranbrook", "British Columbia");
			canadianProvinceHash.Add("Dawson Creek", "British Columbia");
			canadianProvinceHash.Add("Duncan", "British Columbia");
			canadianProvinceHash.Add("Enderby", "British Columbia");
			canadianProvinceHash.Add("Fernie", "British Columbia");
			// Reached from "Fort St. John". The saint pattern turns "St." into "St. " and leaves
			// two spaces, the fort pattern gives "Ft. St.  John", and the collapse step restores
			// "Ft. St. John".
			canadianProvinceHash.Add("Ft. St. John", "British Columbia");
			canadianProvinceHash.Add("Grand Forks", "British Columbia");
			canadianProvinceHash.Add("Greenwood", "British Columbia");
			canadianProvinceHash.Add("Kamloops", "British Columbia");
			canadianProvinceHash.Add("Kelowna", "British Columbia");
			canadianProvinceHash.Add("Kimberley", "British Columbia");
			canadianProvinceHash.Add("Langford", "British Columbia");
			canadianProvinceHash.Add("Langley", "British Columbia");
			canadianProvinceHash.Add("Maple Ridge", "British Columbia");
			canadianProvinceHash.Add("Merritt", "British Columbia");
			canadianProvinceHash.Add("Mission", "British Columbia");
			canadianProvinceHash.Add("Nanaimo", "British Columbia");
			canadianProvinceHash.Add("Nelson", "British Columbia");
			canadianProvinceHash.Add("New Westminster", "British Columbia");
			canadianProvinceHash.Add("North Vancouver", "British Columbia");
			canadianProvinceHash.Add("Parksville", "British Columbia");
			canadianProvinceHash.Add("Penticton", "British Columbia");
			canadianProvinceHash.Add("Pitt Meadows", "British Columbia");
			canadianProvinceHash.Add("Port Alberni", "British Columbia");
			canadianProvinceHash.Add("Port Coquitlam", "British Columbia");
			canadianProvinceHash.Add("Port Moody", "British Columbia");
			canadianProvinceHash.Add("Powell River", "British Columbia");
			canadianProvinceHash.Add("Prince George", "British Columbia");
			canadianProvinceHash.Add("Prince Rupert", "British Columbia");
			canadianProvinceHash.Add("Quesnel", "British Columbia");
			canadianProvinceHash.Add("Revelstoke", "British Columbia");
			canadianProvinceHash.Add("Richmond", "British Columbia");
			canadianProvinceHash.Add("Rossland", "British Columbia");
			canadianProvinceHash.Add("Salmon Arm", "British Columbia");
			canadianProvinceHash.Add("Slave Lake", "British Columbia");
			canadianProvinceHash.Add("Surrey", "British Columbia");
			canadianProvinceHash.Add("Terrace", "British Columbia");
			canadianProvinceHash.Add("Trail", "British Columbia");
			canadianProvinceHash.Add("Vancouver", "British Columbia");
			canadianProvinceHash.Add("West Vancouver", "British Columbia");
			canadianProvinceHash.Add("Vernon", "British Columbia");
			canadianProvinceHash.Add("Victoria", "British Columbia");
			canadianProvinceHash.Add("West Bank", "British Columbia");
			// Spaces count in the ordinal comparison, so "West Bank" and "Westbank" need separate
			// entries.
			canadianProvinceHash.Add("Westbank", "British Columbia");
			canadianProvinceHash.Add("West Kelowna", "British Columbia");
			canadianProvinceHash.Add("White Rock", "British Columbia");
			canadianProvinceHash.Add("Williams Lake", "British Columbia");

			canadianProvinceHash.Add("Airdrie", "Alberta");
			canadianProvinceHash.Add("Brooks", "Alberta");
			canadianProvinceHash.Add("Calgary", "Alberta");
			canadianProvinceHash.Add("Camrose", "Alberta");
			canadianProvinceHash.Add("Chestermere", "Alberta");
			canadianProvinceHash.Add("Drayton Valley", "Alberta");
			canadianProvinceHash.Add("Cold Lake", "Alberta");
			canadianProvinceHash.Add("Edmonton", "Alberta");
			canadianProvinceHash.Add("Ft. Saskatchewan", "Alberta");
			// Matched by "Fort McMurray" or "fort mcmurray". The fort rewrite yields "Ft.
			// McMurray", and the comparer ignores the case of the M.
			canadianProvinceHash.Add("Ft. Mcmurray", "Alberta");
			canadianProvinceHash.Add("Grande Prairie", "Alberta");
			canadianProvinceHash.Add("Grand Prairie", "Alberta");
			canadianProvinceHash.Add("Lacombe", "Alberta");
			canadianProvinceHash.Add("Leduc", "Alberta");
			canadianProvinceHash.Add("Lethbridge", "Alberta");
			canadianProvinceHash.Add("Lloydminster", "Alberta");
			canadianProvinceHash.Add("Medicine Hat", "Alberta");
			canadianProvinceHash.Add("Okotoks", "Alberta");
			canadianProvinceHash.Add("Rockyview", "Alberta");
			canadianProvinceHash.Add("Red Deer", "Alberta");
			canadianProvinceHash.Add("Sherwood Park", "Alberta");
			canadianProvinceHash.Add("Spruce Grove", "Alberta");
			canadianProvinceHash.Add("St. Albert", "Alberta");
			canadianProvinceHash.Add("Wetaskiwin", "Alberta");

			canadianProvinceHash.Add("Brandon", "Manitoba");
			canadianProvinceHash.Add("Dauphin", "Manitoba");
			canadianProvinceHash.Add("Flin Flon", "Manitoba");
			canadianProvinceHash.Add("Grande Pointe", "Manitoba");
			canadianProvinceHash.Add("Morden", "Manitoba");
			canadianProvinceHash.Add("Portage la Prairie", "Manitoba");
			canadianProvinceHash.Add("Selkirk", "Manitoba");
			canadianProvinceHash.Add("Steinbach", "Manitoba");
			canadianProvinceHash.Add("Thompson", "Manitoba");
			canadianProvinceHash.Add("Winkler", "Manitoba");
			canadianProvinceHash.Add("Winnipeg", "Manitoba");

			canadianProvinceHash.Add("Estevan", "Saskatchewan");
			canadianProvinceHash.Add("Humboldt", "Saskatchewan");
			canadianProvinceHash.Add("Martensville", "Saskatchewan");
			canadianProvinceHash.Add("Meadow Lake", "Saskatchewan");
			canadianProvinceHash.Add("Melfort", "Saskatchewan");
			canadianProvinceHash.Add("Melville", "Saskatchewan");
			canadianProvinceHash.Add("Moose Jaw", "Saskatchewan");
			canadianProvinceHash.Add("Moosejaw", "Saskatchewan");
			canadianProvinceHash.Add("North Battleford", "Saskatchewan");
			canadianProvinceHash.Add("Prince Albert", "Saskatchewan");
			canadianProvinceHash.Add("Regina", "Saskatchewan");
			canadianProvinceHash.Add("Saskatoon", "Saskatchewan");
			canadianProvinceHash.Add("Swift Current", "Saskatchewan");
			canadianProvinceHash.Add("Warman", "Saskatchewan");
			canadianProvinceHash.Add("Weyburn", "Saskatchewan");
			canadianProvinceHash.Add("Yorkton", "Saskatchewan");

			canadianProvinceHash.Add("Bathurst", "New Brunswick");
			canadianProvinceHash.Add("Campbellton", "New Brunswick");
			canadianProvinceHash.Add("Dieppe", "New Brunswick");
			canadianProvinceHash.Add("Edmundston", "New Brunswick");
			canadianProvinceHash.Add("Fredericton", "New Brunswick");
			canadianProvinceHash.Add("Fredricton", "New Brunswick");
			canadianProvinceHash.Add("Miramichi", "New Brunswick");
			canadianProvinceHash.Add("Moncton", "New Brunswick");

			canadianProvinceHash.Add("Anjou", "Quebec");
			canadianProvinceHash.Add("Arthabaska", "Quebec");
			canadianProvinceHash.Add("Boucherville", "Quebec");
			canadianProvinceHash.Add("Beauport", "Quebec");
			canadianProvinceHash.Add("Bedford", "Quebec");
			canadianProvinceHash.Add("Beloeil", "Quebec");
			canadianProvinceHash.Add("Blainville", "Quebec");
			canadianProvinceHash.Add("Brossard", "Quebec");
			canadianProvinceHash.Add("Boisbriand", "Quebec");
			canadianProvinceHash.Add("Chateauguay", "Quebec");
			canadianProvinceHash.Add("Chicoutimi", "Quebec");
			// Also the target of the "D.D.O." rewrite in AlterCornerCaseText.
			canadianProvinceHash.Add("Dollard Des Ormeaux", "Quebec");
			canadianProvinceHash.Add("Drummondville", "Quebec");
			canadianProvinceHash.Add("Duvernay", "Quebec");
			canadianProvinceHash.Add("Fabreville", "Quebec");
			canadianProvinceHash.Add("Jonqui\u008FRe", "Quebec");
			canadianProvinceHash.Add("JonquiÈRe", "Quebec");
			canadianProvinceHash.Add("Gatineau", "Quebec");
			canadianProvinceHash.Add("Granby", "Quebec");
			canadianProvinceHash.Add("Greenfield Park", "Quebec");
			canadianProvinceHash.Add("Kirkland", "Quebec");
			canadianProvinceHash.Add("Hull", "Quebec");
			canadianProvinceHash.Add("Joliette", "Quebec");
			canadianProvinceHash.Add("Laval", "Quebec");
			canadianProvinceHash.Add("Lachine", "Quebec");
			canadianProvinceHash.Add("L'Ancienne Lorette", "Quebec");
			canadianProvinceHash.Add("Lasalle", "Quebec");
			canadianProvinceHash.Add("Lebourgneuf", "Quebec");
			canadianProvinceHash.Add("Levis", "Quebec");
			canadianProvinceHash.Add("LÉVis", "Quebec");
			canadianProvinceHash.Add("Longueuil", "Quebec");
			canadianProvinceHash.Add("Magog", "Quebec");
			canadianProvinceHash.Add("Mascouche", "Quebec");
			canadianProvinceHash.Add("Montreal", "Quebec");
			canadianProvinceHash.Add("MontréAl", "Quebec");
			canadianProvinceHash.Add("Montreal Nord", "Quebec");
			canadianProvinceHash.Add("Pointe Claire", "Quebec");
			canadianProvinceHash.Add("Quebec", "Quebec");
			canadianProvinceHash.Add("Repentigny", "Quebec");
			canadianProvinceHash.Add("Rimouski", "Quebec");
			canadianProvinceHash.Add("Riviere Du Loup", "Quebec");
			canadianProvinceHash.Add("Rosemere", "Quebec");
			// Also the target of the "Valleyfield" rewrite in AlterCornerCaseText.
			canadianProvinceHash.Add("Salaberry de Valleyfield", "Quebec");
			canadianProvinceHash.Add("Sorel Tracy", "Quebec");
			canadianProvinceHash.Add("Shawinigan", "Quebec");
			canadianProvinceHash.Add("St. Bruno", "Quebec");
			canadianProvinceHash.Add("St. Constant", "Quebec");
			canadianProvinceHash.Add("St. Foy", "Quebec");
			canadianProvinceHash.Add("St. Jerome", "Quebec");
			canadianProvinceHash.Add("St. Georges", "Quebec");
			canadianProvinceHash.Add("St. Hubert", "Quebec");
			canadianProvinceHash.Add("St. Laurent", "Quebec");
			canadianProvinceHash.Add("St. Hyacinthe", "Quebec");
			canadianProvinceHash.Add("St. Jean Sur Richelieu", "Quebec");
			canadianProvinceHash.Add("St. Therese", "Quebec");
			canadianProvinceHash.Add("St. Julie", "Quebec");
			canadianProvinceHash.Add("St. Eustache", "Quebec");
			canadianProvinceHash.Add("Sherbrooke", "Quebec");
			canadianProvinceHash.Add("Terrebonne", "Quebec");
			canadianProvinceHash.Add("Trois Rivieres", "Quebec");
			canadianProvinceHash.Add("Vaudreuil", "Quebec");
			canadianProvinceHash.Add("Victoriaville", "Quebec");
			canadianProvinceHash.Add("Ville Mont Royal", "Quebec");

			canadianProvinceHash.Add("Bridgewater", "Nova Scotia");
			canadianProvinceHash.Add("Dartmouth", "Nova Scotia");
			canadianProvinceHash.Add("Halifax", "Nova Scotia");
			canadianProvinceHash.Add("Lower Sackville", "Nova Scotia");
			canadianProvinceHash.Add("New Glasgow", "Nova Scotia");
			canadianProvinceHash.Add("New Minas", "Nova Scotia");
			canadianProvinceHash.Add("Truro", "Nova Scotia");
			canadianProvinceHash.Add("Yarmouth", "Nova Scotia");

			canadianProvinceHash.Add("Corner Brook", "Newfoundland and Labrador");
			canadianProvinceHash.Add("Gander", "Newfoundland and Labrador");
			canadianProvinceHash.Add("Mount Pearl", "Newfoundland and Labrador");
			// Input "Saint John" reaches this key through the saint rewrite: "St.  John" collapses
			// to "St. John".
			canadianProvinceHash.Add("St. John", "Newfoundland and Labrador");

			canadianProvinceHash.Add("Charlottetown", "Prince Edward Island");
			canadianProvinceHash.Add("Whitehorse", "Yukon");
		} // ctor


		/// <summary>
		/// Returns the province for a city name, or null when no key matches after normalization. A
		/// null city throws ArgumentNullException from the first regex call in StandardizeText. The
		/// caller's own variable is never changed, because only this method's copy of the reference
		/// is rewritten.
		/// </summary>
		public static string GetCanadianProvince(string city)
		{
			var result = string.Empty;

			// Rewrites the local city in place through ref. For example, "Ste-Julie" becomes "St.
			// Julie" before the lookup.
			StandardizeText(ref city);

			// The bool is discarded. A hit leaves the province in result. A miss makes TryGetValue
			// assign default, so the empty string set above is replaced by null.
			_ = canadianProvinceHash.TryGetValue(city, out result);

			return result;
		} // eom


		/// <summary>
		/// The steps run in a fixed order, and each depends on the one before: prefix rewrites,
		/// then hyphen removal, then space collapse, then exact-match corner cases.
		/// </summary>
		private static void StandardizeText(ref string city)
		{
			// The pattern is unanchored and case-insensitive, so it matches anywhere in the name.
			// It accepts "st.", "st-", "ste-", "saint", "sainte" and "sainte-", and each match
			// becomes "St. ". For "Sainte-Therese" the optional group takes "e" before trying
			// "e-", so only "Sainte" is replaced, giving "St. -Therese". The later steps turn that
			// into "St. Therese".
			var stRegex = new Regex("st(\\.|-|e-)|saint(e|e-)?", RegexOptions.IgnoreCase | RegexOptions.Singleline);

			if (stRegex.IsMatch(city))
			{
				city = stRegex.Replace(city, "St. ");
			}

			// This rewrite and the saint rewrite must both run before hyphens become spaces. The
			// "st-" and "ste-" forms need the hyphen: if hyphens were replaced first, "St-Jerome"
			// would become "St Jerome", which the saint pattern does not match, and the lookup for
			// "St. Jerome" would miss.
			var fortRegex = new Regex("fort", RegexOptions.IgnoreCase | RegexOptions.Singleline);

			if (fortRegex.IsMatch(city))
			{
				// No trailing space is added, because the space after "Fort" in the input is kept.
				// For example, "Fort Saskatchewan" becomes "Ft. Saskatchewan", which is the stored
				// key.
				city = fortRegex.Replace(city, "Ft.");
			}

			// Eliminate the hyphens
			city = city.Replace("-", " ");

			// Runs after hyphens become spaces, since both the "St. " insertion and that
			// replacement can leave doubled spaces, as in "St. -Albert" → "St.  Albert" → "St.
			// Albert". Only runs of two or more spaces are collapsed. A single leading or trailing
			// space is kept, and the exact lookup then misses.
			var spacingRegex = new Regex("[ ]{2,}", RegexOptions.IgnoreCase | RegexOptions.Singleline);

			city = spacingRegex.Replace(city, " ");

			// Called last, so its exact-match cases see text that has already been normalized. Its
			// two inputs contain no saint or fort forms and no hyphens, so the earlier steps leave
			// them unchanged.
			AlterCornerCaseText(ref city);
		} // eom


		/// <summary>
		/// Maps a few exact inputs to their full dictionary keys. Unlike the dictionary, the switch
		/// compares case-sensitively, so "valleyfield" or "d.d.o." pass through unchanged.
		/// </summary>
		private static void AlterCornerCaseText(ref string city)
		{
			switch (city)
			{
				// Only the dotted form in capitals matches. "DDO" without dots falls through and
				// is looked up as it stands.
				case "D.D.O.":
					{
						city = "Dollard Des Ormeaux";
						break;
					}

				// The replacement "Salaberry de Valleyfield" is a stored key. No earlier step
				// would change it, since it has neither "saint" nor "st" followed by ".", "-" or
				// "e-".
				case "Valleyfield":
					{
						city = "Salaberry de Valleyfield";
						break;
					}
			}

		} // eom
	} // class
} // ns
