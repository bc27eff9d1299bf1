/*
 * Maps sellers to numeric seller ids and turns embedded or redirecting links into direct product
 * URLs for crawling. Three static id lists answer group-membership checks. Two instance lookups
 * derive an id from a URL or label: one uses a hard-coded chain of case-insensitive patterns that
 * also reports a country, and the other uses pattern rows loaded from the DeriveRetailer table and
 * cached for an hour. GetCrawlerURLFromAffiliateLink picks a per-seller rule that either parses
 * the target out of the given link or calls GetRedirectURLTemp, which uses GetHTTPResults to read
 * a redirect target without following it. The only state kept between calls is the cached retailer
 * table and its load time, held per instance.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Text.RegularExpressions;

namespace WeldeMex.PriteRel.Lib
{
    /// <summary>
    /// All three id lists are static, so the Is* checks need no instance. The URL lookups and HTTP
    /// helpers are instance methods, and the retailer cache fields are instance fields, so two
    /// SellerHelper objects each load and refresh their own copy of the table.
    /// </summary>
    public class SellerHelper
    {
        #region Static Data
        /// <summary>
        /// Ids tested by IsAmazon and also counted by IsMarketplace. List&lt;int&gt;.Contains is a
        /// linear scan, so the order of entries has no meaning. An id placed in more than one list
        /// makes every matching check return true.
        /// </summary>
        static private readonly List<int> AmazonSellerIds = new List<int>() { 
            2,
		    135788,
		    141172,
		    415978,
		    431108,
		    1174536,
            1396508,
            1809570,
            3811531,
            3843881,
            4262341,
            4526656,
            4839789,
            8932943,
            11971347};

        /// <summary>
        /// Ids tested by IsEbay and also counted by IsMarketplace. For example, IsEbay(101096) and
        /// IsMarketplace(101096) are both true, while IsAmazon(101096) is false.
        /// </summary>
        static private readonly List<int> EBaySellerIds = new List<int>() { 
            101096,
		    6288866,
		    7048671};

        /// <summary>
        /// Ids reached only through IsMarketplace; no method tests this list on its own. Several of
        /// them, such as 1, 187 and 248, also have a case of their own in
        /// GetCrawlerURLFromAffiliateLink. Four of them (1, 187, 248 and 89141) are among the
        /// values LookupSelveRiaSellerIDBasedOnURL can return, so an id derived from a URL can
        /// count as marketplace.
        /// </summary>
        static private readonly List<int> MarketplaceSellerIds = new List<int>() { 
            1,
		    121,
		    167,
		    185,
		    187,
		    189,
		    198,
		    248,
		    89141,
		    245991,
		    249918,
		    679660,
		    810220,
		    810221,
		    1563788,
		    2079728,
		    4833752,
		    5237951,
		    5859560,
            6451823,
            6456495,
            7062318,
            7351708,
            7657185
        };
        #endregion

        #region Public Functions
        /// <summary>
        /// Determines if the given seller ID is Amazon
        /// </summary>
        /// <param name="sellerId"></param>
        /// <returns></returns>
        public static bool IsAmazon(int sellerId)
        {
            // Exact integer match. Zero, negative ids and any id not listed return false; nothing
            // is thrown.
            return AmazonSellerIds.Contains(sellerId);
        }

        /// <summary>
        /// Determines if the given seller ID is EBAY
        /// </summary>
        /// <param name="sellerId"></param>
        /// <returns></returns>
        public static bool IsEbay(int sellerId)
        {
            // Same exact-match rule as IsAmazon, over the three-entry list above.
            return EBaySellerIds.Contains(sellerId);
        }

        /// <summary>
        /// Determines if marketplace
        /// </summary>
        /// <param name="sellerId"></param>
        /// <returns></returns>
        public static bool IsMarketplace(int sellerId)
        {
            // Union of the three lists, checked left to right with short-circuiting, so an id in
            // AmazonSellerIds stops after the first scan. Example: 2 is true through
            // AmazonSellerIds, 167 through MarketplaceSellerIds, and 474 is false because no list
            // holds it.
            return AmazonSellerIds.Contains(sellerId)
                || EBaySellerIds.Contains(sellerId)
                || MarketplaceSellerIds.Contains(sellerId);
        }

        /// <summary>
        /// Attempts to figure out the sellerID based on the seller's URL...
        /// </summary>
        /// <param name="sellerURL">URL to check</param>
        /// <returns>The suspected sellerID, 0 if it couldn't be derived</returns>
        public int LookupSelveRiaSellerIDBasedOnURL(string sellerURL, out Types.CountryTypes country)
        {
            // The out parameter is set before any test so that it is still assigned when no branch
            // matches and 0 is returned. Callers should check the returned id for 0 rather than
            // the country for UNKNOWN, because one branch further down returns a non-zero id
            // together with UNKNOWN.
            country = Types.CountryTypes.UNKNOWN;

            // Each test is an unanchored, case-insensitive search, so a pattern can match anywhere
            // in the input, even inside a query string or a plain label. The first branch that
            // matches decides both outputs, so a pattern that also matches text meant for a later
            // branch hides that branch. A null sellerURL makes Regex.IsMatch throw
            // ArgumentNullException on this first test. An empty string matches none of the
            // patterns and falls through to 0.
            if (Regex.IsMatch(sellerURL, @"vanns", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returned ids are opaque keys and are not unique per pattern. For example, 89141
                // is returned by two separate branches below and 208774 by two others. Id 474 has
                // a matching case in GetCrawlerURLFromAffiliateLink, which strips a fixed tracking
                // fragment from it.
                return 474;
            }
            else if (Regex.IsMatch(sellerURL, @"borderbund\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Not every id returned here has a case in GetCrawlerURLFromAffiliateLink. 89199
                // has none, so passing it there reaches the default branch and throws.
                return 89199;
            }
            else if (Regex.IsMatch(sellerURL, @"sewelldirect\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 41915;
            }
            else if (Regex.IsMatch(sellerURL, @"memorysuppliers\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // A plain domain pattern. The escaped dot before com matches only a literal dot.
                return 483;
            }
            else if (Regex.IsMatch(sellerURL, @"apple store us", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Like several branches below, this pattern matches descriptive text containing
                // spaces rather than a host name. So the method also accepts store labels, not
                // just URLs.
                return 143;
            }
            else if (Regex.IsMatch(sellerURL, @"www.payless\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 89192, which has its own case in GetCrawlerURLFromAffiliateLink that
                // trims a &cm_mmc tail.
                return 89192;
            }
            else if (Regex.IsMatch(sellerURL, @"mymemory.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // The first branch that sets UNITED_KINGDOM. Only UNITED_STATES, UNITED_KINGDOM,
                // GERMANY and UNKNOWN are ever assigned in this method.
                return 89179;
            }
            else if (Regex.IsMatch(sellerURL, @"autopartswarehouse\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 89181;
            }
            else if (Regex.IsMatch(sellerURL, @"4wheelparts\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 89180;
            }
            else if (Regex.IsMatch(sellerURL, @"store.palm\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 136, whose case in GetCrawlerURLFromAffiliateLink only URL-decodes the
                // link.
                return 136;
            }
            else if (Regex.IsMatch(sellerURL, @"affiliate.buy\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 1. That id is in MarketplaceSellerIds, so IsMarketplace is true for a
                // link matched here. Its crawler case reads the text after the last &sURL=.
                return 1;
            }
            else if (Regex.IsMatch(sellerURL, @"extremepcgear", RegexOptions.IgnoreCase) || Regex.IsMatch(sellerURL, @"xpcgear\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Either of the two patterns in the condition above leads here. They are separate
                // IsMatch calls joined by ||, so each is its own regex evaluation.
                return 74213;
            }
            else if (Regex.IsMatch(sellerURL, @"ubid\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 292;
            }
            else if (Regex.IsMatch(sellerURL, @"shopping.hp\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 120;
            }
            else if (Regex.IsMatch(sellerURL, @"zipzoomfly", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 294, handled by a crawler case that accepts the URL= key after either &
                // or ?.
                return 294;
            }
            else if (Regex.IsMatch(sellerURL, @"newegg\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 248. IsMarketplace also recognizes this id, and it has its own crawler
                // case that strips an nm_mc tail in both encoded and plain form.
                return 248;
            }
            else if (Regex.IsMatch(sellerURL, @"ritzcamera", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 82;
            }
            else if (Regex.IsMatch(sellerURL, @"lenovo\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 75016;
            }
            else if (Regex.IsMatch(sellerURL, @"sonystyle\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 583, handled by a crawler case that takes everything after the first
                // url= and decodes it.
                return 583;
            }
            else if (Regex.IsMatch(sellerURL, @"abt\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 235. Its crawler case rebuilds a product URL from an all-digit pid=
                // value.
                return 235;
            }
            else if (Regex.IsMatch(sellerURL, @"shoemall", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 75017. Its crawler case needs both a keycode and a productName in the
                // decoded link.
                return 75017;
            }
            else if (Regex.IsMatch(sellerURL, @"www.gap\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 75018;
            }
            else if (Regex.IsMatch(sellerURL, @"macmall\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 93;
            }
            else if (Regex.IsMatch(sellerURL, @"www.inkgrabber\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 25719;
            }
            else if (Regex.IsMatch(sellerURL, @"www.thenerds.net", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 71. Its crawler case takes the text after the first &url=.
                return 71;
            }
            else if (Regex.IsMatch(sellerURL, @"x10\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 346;
            }
            else if (Regex.IsMatch(sellerURL, @"tigergps\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 42209;
            }
            else if (Regex.IsMatch(sellerURL, @"wirelessemporium\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 4194;
            }
            else if (Regex.IsMatch(sellerURL, @"ebatts\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 18019;
            }
            else if (Regex.IsMatch(sellerURL, @"wolfcamera\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 503;
            }
            else if (Regex.IsMatch(sellerURL, @"personals.yahoo\.com", RegexOptions.IgnoreCase)
                || Regex.IsMatch(sellerURL, @"yahoo! affiliate program", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Either of the two conditions above leads here. A later branch returns the same
                // 89141, so three different inputs map to one seller, and 89141 is also in
                // MarketplaceSellerIds.
                return 89141;
            }
            else if (Regex.IsMatch(sellerURL, @"cameraworld\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 4559;
            }
            else if (Regex.IsMatch(sellerURL, @"click\-1796839\-10466193", RegexOptions.IgnoreCase) || Regex.IsMatch(sellerURL, @"click\-1796839\-10549103", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // The two click-id patterns, with escaped hyphens, both map to 135. They match
                // identifiers inside tracking links rather than a domain.
                return 135;
            }
            else if (Regex.IsMatch(sellerURL, @"click\-1796839\-10548880", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // A third click id sharing the same first number maps to a different seller. The
                // full identifier, not the shared prefix, decides the result.
                return 478;
            }
            else if (Regex.IsMatch(sellerURL, @"pcrush\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 322. Its crawler case takes the text after the last bp=.
                return 322;
            }
            else if (Regex.IsMatch(sellerURL, @"unbeatablesale\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 2196;
            }
            else if (Regex.IsMatch(sellerURL, @"4inkjets\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 80657;
            }
            else if (Regex.IsMatch(sellerURL, @"pcmall\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 21. Its crawler case requires a &source= marker after decoding.
                return 21;
            }
            else if (Regex.IsMatch(sellerURL, @"onsale\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 386. Its crawler case rebuilds a URL from a dpno value in plain or
                // encoded form.
                return 386;
            }
            else if (Regex.IsMatch(sellerURL, @"gamefly\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 6785;
            }
            else if (Regex.IsMatch(sellerURL, @"alienware\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 127;
            }
            else if (Regex.IsMatch(sellerURL, @"calumetphoto\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 654;
            }
            else if (Regex.IsMatch(sellerURL, @"geeks\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 531;
            }
            else if (Regex.IsMatch(sellerURL, @"`mac\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // A pattern that begins with a backquote only matches input that contains that
                // character directly before the name.
                return 217;
            }
            else if (Regex.IsMatch(sellerURL, @"oldnavy\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 89148;
            }
            else if (Regex.IsMatch(sellerURL, @"music.yahoo\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Second branch returning 89141, the same id as the personals and label branch
                // above.
                return 89141;
            }
            else if (Regex.IsMatch(sellerURL, @"clubit\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 577;
            }
            else if (Regex.IsMatch(sellerURL, @"123inkjet", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Patterns without a domain suffix, like this one, match the bare name anywhere in
                // the input.
                return 89118;
            }
            else if (Regex.IsMatch(sellerURL, @"cellphoneshop", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 89127;
            }
            else if (Regex.IsMatch(sellerURL, @"jcwhitney", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 89140;
            }
            else if (Regex.IsMatch(sellerURL, @"us.creative\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 145;
            }
            else if (Regex.IsMatch(sellerURL, @"www.kodak\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 533. Its crawler case removes an &ekref parameter after decoding.
                return 533;
            }
            else if (Regex.IsMatch(sellerURL, @"www.dell\.com/content/default.aspx\?c=us&cs=1", RegexOptions.IgnoreCase) || Regex.IsMatch(sellerURL, @"dell home & home office", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // The first alternative contains a path and a query string. Its ? is escaped so it
                // matches a literal question mark, while & and = are literal as they stand. Either
                // that URL form or the label text leads to 349, whose crawler case decodes its
                // target twice.
                return 349;
            }
            else if (Regex.IsMatch(sellerURL, @"tivo\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 40720;
            }
            else if (Regex.IsMatch(sellerURL, @"ridgegear\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Sets UNITED_KINGDOM although the pattern ends in .com, so the country comes from
                // this table and not from the top-level domain.
                return 98272;
            }
            else if (Regex.IsMatch(sellerURL, @"crucial\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 328;
            }
            else if (Regex.IsMatch(sellerURL, @"stuffkidslike\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 8326;
            }
            else if (Regex.IsMatch(sellerURL, @"cartoys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 82079;
            }
            else if (Regex.IsMatch(sellerURL, @"thingsyouneverknew\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98229;
            }
            else if (Regex.IsMatch(sellerURL, @"edenfantasys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98224;
            }
            else if (Regex.IsMatch(sellerURL, @"pyramydair\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 7317;
            }
            else if (Regex.IsMatch(sellerURL, @"uncommonflagpoles\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98227;
            }
            else if (Regex.IsMatch(sellerURL, @"eforcity\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 3474;
            }
            else if (Regex.IsMatch(sellerURL, @"vipfanclubs\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98228;
            }
            else if (Regex.IsMatch(sellerURL, @"bartswatersports\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98234;
            }
            else if (Regex.IsMatch(sellerURL, @"stubhub\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98236;
            }
            else if (Regex.IsMatch(sellerURL, @"tirerack\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98237;
            }
            else if (Regex.IsMatch(sellerURL, @"suuntowatches\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98242;
            }
            else if (Regex.IsMatch(sellerURL, @"roxio\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98243;
            }
            else if (Regex.IsMatch(sellerURL, @"rei\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 98262. Its crawler case extracts a numeric style id and builds a
                // web-service URL from it.
                return 98262;
            }
            else if (Regex.IsMatch(sellerURL, @"bigfitness.net", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98271;
            }
            else if (Regex.IsMatch(sellerURL, @"all-ink\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98273;
            }
            else if (Regex.IsMatch(sellerURL, @"icejerseys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98278;
            }
            else if (Regex.IsMatch(sellerURL, @"subside.us\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98279;
            }
            else if (Regex.IsMatch(sellerURL, @"pokernstuff\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 98290;
            }
            else if (Regex.IsMatch(sellerURL, @"stevemadden\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99837;
            }
            else if (Regex.IsMatch(sellerURL, @"basspro\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99844;
            }
            else if (Regex.IsMatch(sellerURL, @"lucasartsstore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99855;
            }
            else if (Regex.IsMatch(sellerURL, @"nitroplanes\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99856;
            }
            else if (Regex.IsMatch(sellerURL, @"spencersonline\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99865;
            }
            else if (Regex.IsMatch(sellerURL, @"shop.uscho\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 99866;
            }
            else if (Regex.IsMatch(sellerURL, @"soccer\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139723;
            }
            else if (Regex.IsMatch(sellerURL, @"luggagepros\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139724;
            }
            else if (Regex.IsMatch(sellerURL, @"bonprix\.co\.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // A UK branch whose dots are all escaped, so only the literal host text matches.
                return 139725;
            }
            else if (Regex.IsMatch(sellerURL, @"babyride\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 60781;
            }
            else if (Regex.IsMatch(sellerURL, @"whalesdirect\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139726;
            }
            else if (Regex.IsMatch(sellerURL, @"paragonsports\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139731;
            }
            else if (Regex.IsMatch(sellerURL, @"webvitamins\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139732;
            }
            else if (Regex.IsMatch(sellerURL, @"gateway\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 9, a low id with no case of its own in GetCrawlerURLFromAffiliateLink.
                return 9;
            }
            else if (Regex.IsMatch(sellerURL, @"ebags\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 7219;
            }
            else if (Regex.IsMatch(sellerURL, @"willygoat\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 9120;
            }
            else if (Regex.IsMatch(sellerURL, @"the-house\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139743;
            }
            else if (Regex.IsMatch(sellerURL, @"qed-uk\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 139744;
            }
            else if (Regex.IsMatch(sellerURL, @"wonderhobby\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139745;
            }
            else if (Regex.IsMatch(sellerURL, @"bettysattic\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139746;
            }
            else if (Regex.IsMatch(sellerURL, @"freemans\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 139753;
            }
            else if (Regex.IsMatch(sellerURL, @"racerwheel\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139754;
            }
            else if (Regex.IsMatch(sellerURL, @"bb-elec\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139755;
            }
            else if (Regex.IsMatch(sellerURL, @"stylintrucks\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139756;
            }
            else if (Regex.IsMatch(sellerURL, @"quill\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 101097;
            }
            else if (Regex.IsMatch(sellerURL, @"steganos\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 139765;
            }
            else if (Regex.IsMatch(sellerURL, @"endless\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 140436. Its crawler case keeps the embedded URL only up to its first ?.
                return 140436;
            }
            else if (Regex.IsMatch(sellerURL, @"xheli\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140437;
            }
            else if (Regex.IsMatch(sellerURL, @"nitrorcx\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140438;
            }
            else if (Regex.IsMatch(sellerURL, @"www.lids\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140439;
            }
            else if (Regex.IsMatch(sellerURL, @"www.smoothfitness\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140440;
            }
            else if (Regex.IsMatch(sellerURL, @"www.brandsplace\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 10866;
            }
            else if (Regex.IsMatch(sellerURL, @"www.gothamcityonline\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 97940;
            }
            else if (Regex.IsMatch(sellerURL, @"tiptoeturtle\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140441;
            }
            else if (Regex.IsMatch(sellerURL, @"dogbreedstore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140462;
            }
            else if (Regex.IsMatch(sellerURL, @"www.skype\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 64007;
            }
            else if (Regex.IsMatch(sellerURL, @"metaboli.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140465;
            }
            else if (Regex.IsMatch(sellerURL, @"www.corel\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140470;
            }
            else if (Regex.IsMatch(sellerURL, @"www.wweshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140471;
            }
            else if (Regex.IsMatch(sellerURL, @"www.proform\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 57437;
            }
            else if (Regex.IsMatch(sellerURL, @"nationalgeographic\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 109832;
            }
            else if (Regex.IsMatch(sellerURL, @"toyraptor\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140480;
            }
            else if (Regex.IsMatch(sellerURL, @"butterflyphoto\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 466. Its crawler case clears the result on purpose, so
                // GetCrawlerURLFromAffiliateLink always throws for this seller.
                return 466;
            }
            else if (Regex.IsMatch(sellerURL, @"aria.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns 140481. Its crawler case requires an &aid= marker.
                return 140481;
            }
            else if (Regex.IsMatch(sellerURL, @"baby-wise\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 42288;
            }
            else if (Regex.IsMatch(sellerURL, @"memorybits.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140482;
            }
            else if (Regex.IsMatch(sellerURL, @"starwarsshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140483;
            }
            else if (Regex.IsMatch(sellerURL, @"ironmanmagazine\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140490;
            }
            else if (Regex.IsMatch(sellerURL, @"symantec\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140491;
            }
            else if (Regex.IsMatch(sellerURL, @"onlinesports\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 6037;
            }
            else if (Regex.IsMatch(sellerURL, @"compozapuzzle\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140546;
            }
            else if (Regex.IsMatch(sellerURL, @"proboardshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140549;
            }
            else if (Regex.IsMatch(sellerURL, @"redwagons\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140550;
            }
            else if (Regex.IsMatch(sellerURL, @"backtobasicstoys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 79747;
            }
            else if (Regex.IsMatch(sellerURL, @"performanceproducts\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140553;
            }
            else if (Regex.IsMatch(sellerURL, @"masseysoutfitters\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140554;
            }
            else if (Regex.IsMatch(sellerURL, @"staples.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140557;
            }
            else if (Regex.IsMatch(sellerURL, @"newlineshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140558;
            }
            else if (Regex.IsMatch(sellerURL, @"autobarn\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 1036;
            }
            else if (Regex.IsMatch(sellerURL, @"fansedge\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 3164;
            }
            else if (Regex.IsMatch(sellerURL, @"ridegear\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Placed well below the branch returning 98272. That is only safe because the two
                // patterns differ by one letter and neither is a substring of the other.
                return 47603;
            }
            else if (Regex.IsMatch(sellerURL, @"carrotink\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140611;
            }
            else if (Regex.IsMatch(sellerURL, @"www\.staples\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Tested after the UK staples branch that returns 140557. A UK address lacks the
                // com ending required here, so it still reaches its own branch first.
                return 298;
            }
            else if (Regex.IsMatch(sellerURL, @"wbshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140612;
            }
            else if (Regex.IsMatch(sellerURL, @"argos.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns 140615. Its crawler case clears the result on purpose, so that method
                // ends in an exception for this seller.
                return 140615;
            }
            else if (Regex.IsMatch(sellerURL, @"moosejaw\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 140638. Its crawler case takes the text after the last url=.
                return 140638;
            }
            else if (Regex.IsMatch(sellerURL, @"24studio.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140639;
            }
            else if (Regex.IsMatch(sellerURL, @"masseys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Placed after the branch returning 140554. That earlier domain has letters
                // between the name and .com, so it does not contain this pattern's text and is not
                // hidden by it.
                return 140712;
            }
            else if (Regex.IsMatch(sellerURL, @"irvs\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140715;
            }
            else if (Regex.IsMatch(sellerURL, @"donkeystream\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140722;
            }
            else if (Regex.IsMatch(sellerURL, @"electrical123\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140723;
            }
            else if (Regex.IsMatch(sellerURL, @"be-direct.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 140724;
            }
            else if (Regex.IsMatch(sellerURL, @"magazania\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140725;
            }
            else if (Regex.IsMatch(sellerURL, @"ddrgame\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 93988;
            }
            else if (Regex.IsMatch(sellerURL, @"fathead\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140768;
            }
            else if (Regex.IsMatch(sellerURL, @"hammacher\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140769;
            }
            else if (Regex.IsMatch(sellerURL, @"designashirt\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140770;
            }
            else if (Regex.IsMatch(sellerURL, @"laptopsforless\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 132470;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bagsbuy\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140775;
            }
            else if (Regex.IsMatch(sellerURL, @"nbcuniversalstore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140776;
            }
            else if (Regex.IsMatch(sellerURL, @"wwsport\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140779;
            }
            else if (Regex.IsMatch(sellerURL, @"4wd\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140780;
            }
            else if (Regex.IsMatch(sellerURL, @"sportsfanfare\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140835;
            }
            else if (Regex.IsMatch(sellerURL, @"princetonwatches\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 3390;
            }
            else if (Regex.IsMatch(sellerURL, @"autoanything\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140846;
            }
            else if (Regex.IsMatch(sellerURL, @"keller-sports\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Sets UNITED_KINGDOM for a .com domain, like the branch returning 98272 above.
                return 140847;
            }
            else if (Regex.IsMatch(sellerURL, @"www.discoverystore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 587;
            }
            else if (Regex.IsMatch(sellerURL, @"euro.palm\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // A UK branch distinguished from the US branch returning 136 only by the subdomain
                // text before the shared domain.
                return 140848;
            }
            else if (Regex.IsMatch(sellerURL, @"usoutdoorstore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 140849;
            }
            else if (Regex.IsMatch(sellerURL, @"ashford\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141180;
            }
            else if (Regex.IsMatch(sellerURL, @"justdeals\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141205;
            }
            else if (Regex.IsMatch(sellerURL, @"macwarehouse.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 141208;
            }
            else if (Regex.IsMatch(sellerURL, @"allaboutdance\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141209;
            }
            else if (Regex.IsMatch(sellerURL, @"beckersurf\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141210;
            }
            else if (Regex.IsMatch(sellerURL, @"www.neato\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 9963;
            }
            else if (Regex.IsMatch(sellerURL, @"www.tickco\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141217;
            }
            else if (Regex.IsMatch(sellerURL, @"www.magazinecity\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141218;
            }
            else if (Regex.IsMatch(sellerURL, @"www.kazootoys\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 37813;
            }
            else if (Regex.IsMatch(sellerURL, @"www.greatpleasures\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141481;
            }
            else if (Regex.IsMatch(sellerURL, @"www.worldtraveler\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141482;
            }
            else if (Regex.IsMatch(sellerURL, @"www.shoes\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 7803;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bodylastics\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141827;
            }
            else if (Regex.IsMatch(sellerURL, @"store.gameshark\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141828;
            }
            else if (Regex.IsMatch(sellerURL, @"secure.awestores\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141829;
            }
            else if (Regex.IsMatch(sellerURL, @"www.artbeads\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141830;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bodytrends\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 22285;
            }
            else if (Regex.IsMatch(sellerURL, @"www.boatersworld\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 4460;
            }
            else if (Regex.IsMatch(sellerURL, @"islandsurf\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141835;
            }
            else if (Regex.IsMatch(sellerURL, @"ea-store.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 141836;
            }
            else if (Regex.IsMatch(sellerURL, @"www.shoebuy\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 7183;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bowflexshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141839;
            }
            else if (Regex.IsMatch(sellerURL, @"www\.comfortchannel\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 13210;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bodybuilding\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141840;
            }
            else if (Regex.IsMatch(sellerURL, @"www.boscovs\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Returns 141843, which has a crawler case of its own with no comment label.
                return 141843;
            }
            else if (Regex.IsMatch(sellerURL, @"www.broderbund\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141844;
            }
            else if (Regex.IsMatch(sellerURL, @"www.romanticgifts\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141845;
            }
            else if (Regex.IsMatch(sellerURL, @"www.wickedcoolstuff\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141848;
            }
            else if (Regex.IsMatch(sellerURL, @"www.softmoc\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141895;
            }
            else if (Regex.IsMatch(sellerURL, @"www.mypleasure\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141896;
            }
            else if (Regex.IsMatch(sellerURL, @"www.minitots\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141897;
            }
            else if (Regex.IsMatch(sellerURL, @"www.thespacestore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 83405;
            }
            else if (Regex.IsMatch(sellerURL, @"www.raidentech\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141898;
            }
            else if (Regex.IsMatch(sellerURL, @"www.tmzshop\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141899;
            }
            else if (Regex.IsMatch(sellerURL, @"www.shopadidas\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141900;
            }
            else if (Regex.IsMatch(sellerURL, @"www.perfumecountry\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141903;
            }
            else if (Regex.IsMatch(sellerURL, @"www.ssww\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 51537;
            }
            else if (Regex.IsMatch(sellerURL, @"www.roxio.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 141904;
            }
            else if (Regex.IsMatch(sellerURL, @"www.kaleidoscope.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 141905;
            }
            else if (Regex.IsMatch(sellerURL, @"www.pinemeadowgolf\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141906;
            }
            else if (Regex.IsMatch(sellerURL, @"www.trendtimes\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141907;
            }
            else if (Regex.IsMatch(sellerURL, @"www.uniquehomestore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 141910;
            }
            else if (Regex.IsMatch(sellerURL, @"program:18461", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // The program:NNNN patterns are unanchored, so program:702 also matches inside
                // program:7020 or program:70245. A new entry whose number starts with 702 or 1078
                // has to go above those branches, or the shorter pattern will hide it.
                return 14019;
            }
            else if (Regex.IsMatch(sellerURL, @"program:702", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns 143255, which is passed through unchanged by its crawler case.
                return 143255;
            }
            else if (Regex.IsMatch(sellerURL, @"program:1078", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns 141126. Its crawler case follows one redirect and reads url= up to a
                // &camp_id marker.
                return 141126;
            }
            else if (Regex.IsMatch(sellerURL, @"www.redoctane.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 71857;
            }
            else if (Regex.IsMatch(sellerURL, @"www.pctools.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 205544;
            }
            else if (Regex.IsMatch(sellerURL, @"neweggmall\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Placed far below the branch returning 248. That is only safe because the shorter
                // pattern needs its name to be followed directly by .com.
                return 206400;
            }
            else if (Regex.IsMatch(sellerURL, @"bestbuy", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // The pattern has no domain suffix, so the name anywhere in the input, including
                // inside another site's query string, returns 187. That is also a marketplace id.
                return 187;
            }
            else if (Regex.IsMatch(sellerURL, @"stylerocket\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208322;
            }
            else if (Regex.IsMatch(sellerURL, @"ebtm\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 208769;
            }
            else if (Regex.IsMatch(sellerURL, @"designersimports\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208770;
            }
            else if (Regex.IsMatch(sellerURL, @"adobe - sweden", RegexOptions.IgnoreCase))
            {
                // The only branch that returns a non-zero id while leaving the country UNKNOWN.
                country = Types.CountryTypes.UNKNOWN;
                return 208771;
            }
            else if (Regex.IsMatch(sellerURL, @"optimalprint\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 208774;
            }
            else if (Regex.IsMatch(sellerURL, @"supermediastore\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 943;
            }
            else if (Regex.IsMatch(sellerURL, @"clubfurniture\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208783;
            }
            else if (Regex.IsMatch(sellerURL, @"henryandjune\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208788;
            }
            else if (Regex.IsMatch(sellerURL, @"giftcertificates\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208789;
            }
            else if (Regex.IsMatch(sellerURL, @"altrec\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208790;
            }
            else if (Regex.IsMatch(sellerURL, @"www.raffaello-network\.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208793;
            }
            else if (Regex.IsMatch(sellerURL, @"adobe - france", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // The regional label branches for this vendor are all tested before the plain host
                // branch near the end of the group.
                return 208808;
            }
            else if (Regex.IsMatch(sellerURL, @"hanger94.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208809;
            }
            else if (Regex.IsMatch(sellerURL, @"wissotatrader.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208810;
            }
            else if (Regex.IsMatch(sellerURL, @"adobe - united kingd", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 209049;
            }
            else if (Regex.IsMatch(sellerURL, @"adobe - germany", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.GERMANY;
                // The only branch that sets GERMANY.
                return 209101;
            }
            else if (Regex.IsMatch(sellerURL, @"www.adobe.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                // Comes after the regional label branches, so an input containing both a regional
                // label and this host resolves to the regional id.
                return 204712;
            }
            else if (Regex.IsMatch(sellerURL, @"www.beallsflorida.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 3180;
            }
            else if (Regex.IsMatch(sellerURL, @"www.ameswalker.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208837;
            }
            else if (Regex.IsMatch(sellerURL, @"www.houseofbrides.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208838;
            }
            else if (Regex.IsMatch(sellerURL, @"www.preschoolians.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208843;
            }
            else if (Regex.IsMatch(sellerURL, @"www.tobi.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208846;
            }
            else if (Regex.IsMatch(sellerURL, @"www.rampage.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208847;
            }
            else if (Regex.IsMatch(sellerURL, @"www.pcuniverse.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 273;
            }
            else if (Regex.IsMatch(sellerURL, @"www.baseballexpress.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 55631;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bewild.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208868;
            }
            else if (Regex.IsMatch(sellerURL, @"www.planetshoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209018;
            }
            else if (Regex.IsMatch(sellerURL, @"www.snowshack.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209025;
            }
            else if (Regex.IsMatch(sellerURL, @"www.nothingbutsoftware.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 2012;
            }
            else if (Regex.IsMatch(sellerURL, @"skechers.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 101802;
            }
            else if (Regex.IsMatch(sellerURL, @"upsideover.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208195;
            }
            else if (Regex.IsMatch(sellerURL, @"supershoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209100;
            }
            else if (Regex.IsMatch(sellerURL, @"designershoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209108;
            }
            else if (Regex.IsMatch(sellerURL, @"wuwearshoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209109;
            }
            else if (Regex.IsMatch(sellerURL, @"a1books.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 50109;
            }
            else if (Regex.IsMatch(sellerURL, @"masonezpay.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 202503;
            }
            else if (Regex.IsMatch(sellerURL, @"hottopic.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 208192;
            }
            else if (Regex.IsMatch(sellerURL, @"costumecraze.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209510;
            }
            else if (Regex.IsMatch(sellerURL, @"auditionsshoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209517;
            }
            else if (Regex.IsMatch(sellerURL, @"gainsaver.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 8339;
            }
            else if (Regex.IsMatch(sellerURL, @"charlotterusse.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209520;
            }
            else if (Regex.IsMatch(sellerURL, @"holabirdsports.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 209583;
            }
            else if (Regex.IsMatch(sellerURL, @"marylandsquare.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210135;
            }
            else if (Regex.IsMatch(sellerURL, @"costumehub.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210140;
            }
            else if (Regex.IsMatch(sellerURL, @"compuvest.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 88;
            }
            else if (Regex.IsMatch(sellerURL, @"diecastmodelswholesale.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 119119;
            }
            else if (Regex.IsMatch(sellerURL, @"www.directv.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210521;
            }
            else if (Regex.IsMatch(sellerURL, @"www.tafford.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210522;
            }
            else if (Regex.IsMatch(sellerURL, @"www.shoe-shop.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 208189;
            }
            else if (Regex.IsMatch(sellerURL, @"www.etwright.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210525;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bamason.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 210530;
            }
            else if (Regex.IsMatch(sellerURL, @"www.optimalprint.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns the same 208774 as an earlier branch with a different host pattern, so
                // both forms of the store address map to one seller.
                return 208774;
            }
            else if (Regex.IsMatch(sellerURL, @"www.novica.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212608;
            }
            else if (Regex.IsMatch(sellerURL, @"www.bluebee.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212613;
            }
            else if (Regex.IsMatch(sellerURL, @"www.uniformcity.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212616;
            }
            else if (Regex.IsMatch(sellerURL, @"www.lydiasuniforms.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212617;
            }
            else if (Regex.IsMatch(sellerURL, @"www.heels.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212622;
            }
            else if (Regex.IsMatch(sellerURL, @"www.lifeuniform.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212625;
            }
            else if (Regex.IsMatch(sellerURL, @"www.golfgalaxy.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212632;
            }
            else if (Regex.IsMatch(sellerURL, @"www.pinkmascara.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212647;
            }
            else if (Regex.IsMatch(sellerURL, @"www.shiekhshoes.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212660;
            }
            else if (Regex.IsMatch(sellerURL, @"www.zappos.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_STATES;
                return 212663;
            }
            else if (Regex.IsMatch(sellerURL, @"www.comet.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 29152;
            }
            else if (Regex.IsMatch(sellerURL, @"pixmania.co.uk", RegexOptions.IgnoreCase) || Regex.IsMatch(sellerURL, @"pixmania\.com/.*uk.*affiliatewindow", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // The second alternative needs the host, then uk, then a network marker, in that
                // order. Each .* spans any run of characters, so a .com link still counts as UK
                // when those markers follow it.
                return 138941;
            }
            else if (Regex.IsMatch(sellerURL, @"microdirect.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // The largest id in this chain. Ids are plain ints, so there is no range beyond
                // the int limits.
                return 1187342;
            }
            else if (Regex.IsMatch(sellerURL, @"johnlewis.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 341711;
            }
            else if (Regex.IsMatch(sellerURL, @"maplin.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 354260;
            }
            else if (Regex.IsMatch(sellerURL, @"toysrus.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 1187491;
            }
            else if (Regex.IsMatch(sellerURL, @"electricaldiscountuk.co.uk", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                return 326676;
            }
            else if (Regex.IsMatch(sellerURL, @"play.com", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Returns 484083, which its crawler case passes through unchanged, together with
                // two other ids.
                return 484083;
            }
            else if (Regex.IsMatch(sellerURL, @"Dixons", RegexOptions.IgnoreCase))
            {
                country = Types.CountryTypes.UNITED_KINGDOM;
                // Matching ignores case, so the capitalized pattern matches that word in any
                // casing.
                return 14931;
            }

            // Reached only when no pattern matched, with the country still UNKNOWN. A non-zero id
            // returned above does not guarantee that GetCrawlerURLFromAffiliateLink can handle it,
            // because many of those ids have no case there.
            return 0;
        }

        /// <summary>
        /// Cached retailerURL and retailerID rows. Null means the table has not been loaded yet or
        /// the last load failed, and either state triggers a reload on the next lookup.
        /// </summary>
        private DataTable deriveRetailerDT = null;
        /// <summary>
        /// Time of the last successful load, compared with DateTime.Now to expire the cache after
        /// 60 minutes. A failed load leaves it unchanged.
        /// </summary>
        private DateTime deriveRetailerDT_LoadTime;
        /// <summary>
        /// Returns the retailerID of the first cached row whose pattern matches url, or 0 when url
        /// is empty or nothing matches. The query has no ORDER BY, so when two rows match, the
        /// winner depends on the row order the database returned. Only string.Empty is
        /// short-circuited; a null url reaches Regex.IsMatch and throws there.
        /// </summary>
        public int DeriveSellerIDFromURLUsingDB(string url)
        {
            // Empty URL?
            if (url == string.Empty) { return 0; }

            // Get retailers table from derive retailer db table
            if (deriveRetailerDT == null || DateTime.Now.Subtract(deriveRetailerDT_LoadTime).TotalMinutes >= 60)
                LoadDeriveRetailerDataTable();

            // get the retailer set
            DataView retailerView = deriveRetailerDT.DefaultView;

            // retailerID stays 0 unless a row matches, which gives the not-found result.
            string retailerURL = string.Empty; int retailerID = 0;

            // Scans every cached row on each call, running at least one regex against url per row
            // until the first match.
            for (int i = 0; i < retailerView.Count; i++)
            {
                // Check for regex
                retailerURL = retailerView[i]["retailerURL"].ToString().Trim();

                // Rows whose text starts with !RE, in any casing because of ToUpper, carry an
                // explicit pattern after the prefix. The length must exceed 3, so a value of
                // exactly !RE has no body and falls to the else branch as a plain pattern.
                // Example: !REshop\d+\.com is tested as shop\d+\.com.
                if (retailerURL.Length > 3 && retailerURL.ToUpper().Substring(0, 3) == "!RE")
                {
                    // Better be a pattern match
                    // substring off the prefix
                    try
                    {
                        // Drops the three prefix characters and keeps everything after them.
                        retailerURL = retailerURL.Substring(3, retailerURL.Length - 3);

                        // Singleline lets . match newlines in url. Any exception in this try, such
                        // as an invalid pattern or an id that int.Parse rejects, is swallowed by
                        // the empty catch. The scan then moves to the next row, so one bad row is
                        // skipped instead of failing the lookup.
                        if (Regex.IsMatch(url, retailerURL, RegexOptions.IgnoreCase | RegexOptions.Singleline))
                        {
                            // int.Parse on the text form. A non-numeric value throws into the
                            // catch, and the row counts as no match.
                            retailerID = int.Parse(retailerView[i]["retailerID"].ToString());
                            // The first matching row ends the scan.
                            break;
                        }
                    }
                    catch { }
                }
                else
                {
                    // Are we searching for a match?
                    if (Regex.IsMatch(url, retailerURL, RegexOptions.IgnoreCase))
                    {
                        // Retailer!
                        retailerID = SafeCast.GetDBValue(retailerView[i]["retailerID"], 0);
                        // As in the prefixed branch, the first match ends the scan. This branch
                        // has no try, though, so a malformed pattern stored without the prefix
                        // throws out of the method. The stored text is still a regex here, not
                        // literal text, and the id is read through SafeCast.GetDBValue rather than
                        // int.Parse.
                        break;
                    }
                }
            }

            // 0 when no row matched.
            return retailerID;
        }

        /// <summary>
        /// Replaces the whole cache with the active rows. A failure sets the table to null,
        /// discarding the previous copy even if it was still usable. The next lookup then retries,
        /// and if that retry fails too, that call's DefaultView access throws
        /// NullReferenceException.
        /// </summary>
        private void LoadDeriveRetailerDataTable()
        {
            // A new DbHelper is created for each load; nothing from it is kept afterwards.
            DbHelper dbH = new DbHelper();
            try
            {
                // Only rows with recordStatus=1 are loaded, so activating or deactivating a row
                // takes effect at the next refresh, up to 60 minutes later. NOLOCK is a SQL Server
                // table hint that reads without shared locks, so the loaded rows can include
                // uncommitted changes.
                deriveRetailerDT = dbH.ExecuteCommand("SELECT retailerURL, retailerID FROM Weldemex_dev.dbo.DeriveRetailer (NOLOCK) WHERE recordStatus=1", 90);
                // Stamped only after the query returns, so a failed load never looks fresh.
                deriveRetailerDT_LoadTime = DateTime.Now;
            }
            catch
            {
                // Cleared so the null check in DeriveSellerIDFromURLUsingDB forces another attempt
                // on its next call.
                deriveRetailerDT = null;
            }
        }

        /// <summary>
        /// The actual productURL is stored as a query parameter of affiliate_url.
        /// This method will parse that url as well as return boolean to know if
        /// the affiliate link had to be called to get it.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="sellerID"></param>
        /// <param name="affiliateLinkCalled"></param>
        /// <returns></returns>
        public string GetCrawlerURLFromAffiliateLink(string url, int sellerID, out bool affiliateLinkCalled)
        {
            // URL to return
            string crawlerURL = string.Empty, redirectURL = string.Empty;
            // Starts false and is set true only by cases that make HTTP requests through
            // GetRedirectURLTemp. Cases that just parse the given string leave it false. A few
            // cases explicitly set it false at the end.
            affiliateLinkCalled = false;

			// Set the URL
			redirectURL = url;

            // Dispatch on the numeric seller id. Each case leaves a candidate in crawlerURL, and
            // the checks after the switch decide whether it is returned: an empty value or one
            // containing affiliate-network text throws. An id without a case reaches default and
            // throws. Shared idioms: a greedy ^.+key= finds the last occurrence of key, a lazy
            // ^.+?key= finds the first, and a trailing (marker.+)*$ group optionally cuts a
            // tracking tail.
            switch(sellerID){
                case 1: // Buy.com
                    // Greedy ^.+ means the text after the last &sURL=, in any casing, is taken to
                    // the end. Example: a?x=1&sURL=p%2Fq%3Fid%3D7 captures p%2Fq%3Fid%3D7, which
                    // UrlDecode turns into p/q?id=7. Without &sURL= the match fails, the group is
                    // empty, and the emptiness check after the switch throws.
                    crawlerURL = Regex.Match(redirectURL, @"^.+&sURL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 8: // Best Buy
                    // Same shape as case 1, keyed on &URL=. IgnoreCase lets &url= and &Url= match
                    // too.
                    crawlerURL = Regex.Match(redirectURL, @"^.+&URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 19: // MWAVE
                    // The key has no leading &, so the last URL= anywhere wins, even when it ends
                    // a longer parameter name such as rURL=.
                    crawlerURL = Regex.Match(redirectURL, @"^.+URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Removes one exact tracking fragment after decoding. String.Replace is
                    // case-sensitive, so other casings of it stay in place.
                    crawlerURL = crawlerURL.Replace("&ref=cj", string.Empty);
                    break;
                case 21: // PCMall
                    // Lazy ^.+? takes the first URL= rather than the last. That matters when the
                    // embedded URL itself carries another URL= parameter.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // The &source= marker is required here. Without it the match fails, crawlerURL
                    // becomes empty, and the method throws at the end. Example: p/q&source=z&k=1
                    // becomes p/q.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)&source=.+?$", RegexOptions.IgnoreCase).Groups["result"].ToString();
                    break;
                case 34: // Ecost
                    // Greedy ^.+pid= locks onto the last pid=. The lazy group stops at the first &
                    // after it, because the optional (&.+)* tail can absorb the rest. Example:
                    // x?pid=123&a=b gives 123. With no pid= at all, the group value handed to
                    // SafeCast.GetValue is empty.
                    string itemCode = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (itemCode != string.Empty)
                    {
                        // The crawler URL is rebuilt from the extracted code rather than decoded
                        // from the link.
                        crawlerURL = string.Format("http://www.ecost.com/detail.aspx?edp={0}", itemCode);
                    }
                    else
                    {
                        // Thrown inside the case, before the shared checks after the switch are
                        // reached.
                        throw new Exception("Error pulling out values to create crawler URL!");
                    }
                    break;
                case 36: // CDW
                    crawlerURL = Regex.Match(redirectURL, @"^.+?URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Unlike case 21, the &ref= tail is optional. The (...)*$ group keeps the
                    // whole string when no &ref= exists and cuts at the first &ref= when one does.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&ref=.+?)*$", RegexOptions.IgnoreCase).Groups["result"].ToString();
                    break;
                case 53: // JR
                    affiliateLinkCalled = true;
                    // Issues a live request. GetRedirectURLTemp returns the first hop's redirect
                    // target without following it, and the wanted URL is read from that target.
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // The value must sit between &JRURL= and a still-encoded %26JRSource marker.
                    // If either is missing the result is empty, and the method throws after the
                    // switch.
                    crawlerURL = Regex.Match(crawlerURL, @"&JRURL=(?<result>.+?)%26JRSource", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 71: // Nerds
                    crawlerURL = Regex.Match(redirectURL, @"^.+?&url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 117: // Newegg
                    affiliateLinkCalled = true;
                    // First hop of a two-hop chain. Its result is appended to a fixed host prefix
                    // on the next line and requested again. That forms a valid address only when
                    // the first target is a path starting with /. An empty first result sends the
                    // second request to the bare host.
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    // Removes a dp parameter together with any ampersands around it. Example:
                    // a?x=1&dp=ab12 becomes a?x=1.
                    crawlerURL = Regex.Replace(crawlerURL, @"&*dp=[0-9a-z]+&*", string.Empty, RegexOptions.IgnoreCase);
                    break;
                case 121: // Pricegrabber:
                    // Lazy key takes the first url=. The optional (%26nm_mc.*)* group cuts the
                    // result before a still-encoded &nm_mc tail, so the tail is dropped before
                    // decoding. Example: r?url=p%3Fq%3D1%26nm_mc%3Dz gives p%3Fq%3D1, which
                    // decodes to p?q=1.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // After decoding, strips an optional ?track= suffix and everything after it.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?track=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 135: // eCost.com
                    // Takes the text after the first durl=, stopping before an optional &url=
                    // tail, so a second embedded url= parameter is dropped.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?durl=(?<result>.+?)(&url=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                // The link itself is the target; only percent-encoding is undone.
                case 136: // Palm
                    // NOTE!!! Palm doesn't work off of www, only store!
                    crawlerURL = System.Web.HttpUtility.UrlDecode(redirectURL);
                    break;
                case 143: // Apple
                    // Greedy (.+) keeps everything up to the last &cID in any casing. The marker
                    // is required, with at least one character after it; without it the result is
                    // empty and the method throws.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+)&cID.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 162: // CompUSA
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    // Same two-hop chain as case 117, then an optional &ref= tail is trimmed from
                    // the second target.
                    crawlerURL = SafeCast.GetValue(Regex.Match(crawlerURL, @"^(?<result>.+?)(&ref=.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    break;
                case 165: // Staples
                    crawlerURL = Regex.Match(redirectURL, @"^.+&URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 166: // compsource
                    // Pass-through. Unlike case 136, the link is returned exactly as given, with
                    // no decoding.
                    crawlerURL = redirectURL;
                    break;
                case 167: // Walmart offers
                    // Try regex #1
                    string productNum = SafeCast.GetValue(Regex.Match(redirectURL, @"offerid=\d+\.(?<result>\d+)", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (productNum != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.walmart.com/ip/{0}", productNum);
                    }
                    else
                    {
                        // Try #2: follow the redirect and pull out the product id
                        affiliateLinkCalled = true;
                        // The fallback issues one live request and sets the flag only on this
                        // path, so callers can tell which route was taken.
                        crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);

                        // Requires digits right after product_id=. The lazy \d+? stops where the
                        // optional &... tail can begin, so product_id=42&x=1 gives 42.
                        string ProductID = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+product_id=(?<result>\d+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                        if (ProductID != string.Empty)
                        {
                            crawlerURL = string.Format("http://www.walmart.com/catalog/product.do?product_id={0}", ProductID);
                        }
                        else
                        {
                            // Both the local parse and the redirect route failed to yield an id.
                            throw new Exception("Error pulling out values to create crawler URL!");
                        }

                    }
                    break;
                case 186: // BluRay Primer
                    // Case labels need not be in numeric order in a C# switch, so listing 186
                    // before 184 has no effect. This takes the text after the last &redirect=.
                    crawlerURL = Regex.Match(redirectURL, @"^.+&redirect=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 184: // Circuit City
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // Second hop; the id and key below are read from this second redirect target.
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    string omKeyCtrlID = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+oid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    string omKeyCtrlKey = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+key=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    // Both values must be present; if either is missing the case throws.
                    if (omKeyCtrlID != string.Empty && omKeyCtrlKey != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.circuitcity.com/ccd/productDetail.do?oid={0}&om_keycode={1}", omKeyCtrlID, omKeyCtrlKey);
                    }
                    else
                    {
                        throw new Exception("Error pulling out values to create crawler URL!");
                    }
                    break;
                case 185: // Other World Computing
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);

                    // Cuts at the first &aff= when present and only then decodes, the reverse of
                    // the parse-then-decode order used by most cases.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&aff=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 187: // Bestbuy
                    // Starts like case 121: take the first url=, drop an optional encoded &nm_mc
                    // tail, then decode.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);

                    // If the decoded value still contains a redirector marker, one more hop is
                    // followed. The dot in this pattern is a regex wildcard. The two checks run in
                    // sequence, so a hop that lands on the second kind of redirector is followed
                    // once more.
                    if (Regex.IsMatch(crawlerURL, @"rdr.channel", RegexOptions.IgnoreCase))
                        crawlerURL = GetRedirectURLTemp(crawlerURL, sellerID);

                    if(Regex.IsMatch(crawlerURL, @"emjcd", RegexOptions.IgnoreCase))
                        crawlerURL = GetRedirectURLTemp(crawlerURL, sellerID);

                    // Set to false here whether or not either hop above ran, so this case never
                    // reports that a request was made.
                    affiliateLinkCalled = false;
                    // Trims an optional &ci_src tail from whatever value the hops left.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&ci_src.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 188: // CompUSA (2)
                    // Keeps the text before the first &SRCC marker, which must be present.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&SRCC.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 189: // Target (2)
                    // Takes the text after the first adurl= to the end and decodes it once.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?adurl=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);

                    // The asin key is searched in still-encoded form (asin%3d), so this expects
                    // the adurl value to have been encoded twice. The id is letters and digits up
                    // to the next %26 or &, and at least one more character must follow. Example:
                    // ...asin%3dB00X1%26tag... gives B00X1.
                    string targetID = Regex.Match(crawlerURL, @"^.+asin%3d(?<result>[0-9a-z]+?)(%26|&).+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    if (targetID != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.target.com/gp/detail.html?asin={0}", targetID);                                               
                    }
                    else
                    {
                        // No id means an empty result, which the emptiness check after the switch
                        // turns into an exception.
                        crawlerURL = string.Empty;
                    }
                    // No request is made in this case, so this only restates the initial false.
                    affiliateLinkCalled = false;
                    break;
                case 193: // PC Connection
                    // Same pid= extraction as case 34. The variable holds the bare sku until the
                    // next statement wraps it in a product URL.
                    crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (crawlerURL != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.pcconnection.com/IPA/Shop/Product/Detail.htm?sku={0}", crawlerURL);
                    }
                    else
                    {
                        throw new Exception("Error pulling out values to create crawler URL!");
                    }
                    break;
                case 194: // RadioShack
                    // Looks for digits between two encoded colons. Example: dpj_df%3a4567%3a gives
                    // 4567. There is no explicit throw; with no match crawlerURL stays empty and
                    // the check after the switch throws.
                    string radioShackId = SafeCast.GetValue(Regex.Match(redirectURL, @"dpj_df%3a(?<result>\d+)%3a", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (radioShackId != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.radioshack.com/product/index.jsp?productId={0}", radioShackId);
                    }
                    break;
                case 198: // Target (3)
                    // The greedy group (http.+) runs to the last &usg in the string. Both the http
                    // prefix and an &usg marker with something after it are required.
                    crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+adurl=(?<result>http.+)&usg.+$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 218: // Mwave
                    // Lazy prefix finds the first pid=. The group is greedy and the pattern has no
                    // $, so it captures all text after that pid=.
                    string mwaveSku = Regex.Match(redirectURL, @"^.+?pid=(?<result>.+)(&.+)*", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    if (mwaveSku == string.Empty)
                    {
                        // Checked before formatting, so an empty sku never reaches the search URL.
                        throw new Exception("Error pulling out sku from redirect url!");
                    }

                    crawlerURL = string.Format("http://www.mwave.com/mwave/skusearch.hmx?SCriteria={0}&CartID=done&nextloc", mwaveSku);
                    break;
                case 228: // Target (4)
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 235: // ABT
                    // Digits only: the value must be all digits up to the first & or the end of
                    // the string, or the match fails. Example: pid=789&a=1 gives 789, while
                    // pid=78x gives an empty string and a throw.
                    string pid = Regex.Match(redirectURL, @"^.+pid=(?<result>\d+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value;

                    if (pid == string.Empty)
                    {
                        throw new Exception("Error pulling out sku from redirect url!");
                    }

                    crawlerURL = string.Format("http://www.abt.com/product/{0}.htm", pid);
                    break;
                case 248: // Newegg
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // The nm_mc tail is stripped twice: in encoded form before decoding and in
                    // plain form after, so links carrying it either way are cleaned.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&nm_mc.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 273: // PC Universe
                    // Pass-through with no decoding.
                    crawlerURL = redirectURL;
                    break;
                case 279: // Gateway
                    crawlerURL = Regex.Match(redirectURL, @"^.+&URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 294: // Zipzoomfly
                    // The key may follow & or ?, and the greedy prefix picks the last such
                    // occurrence.
                    crawlerURL = Regex.Match(redirectURL, @"^.+[&\?]URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Exact, case-sensitive removal of one fixed fragment after decoding.
                    crawlerURL = crawlerURL.Replace("&prodlist=cj", string.Empty);
                    break;
                case 298: // Staples?
                    // Greedy match on the last URL=. After decoding, a &cm_ marker is required;
                    // without it the result is empty and the method throws.
                    crawlerURL = Regex.Match(redirectURL, @"^.+URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)&cm_.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;

                case 299: // OfficeDepot
                    crawlerURL = Regex.Match(redirectURL, @"^.+&URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);

                    // After decoding, a value that lacks the store's own domain text is treated as
                    // a site-relative path, and the site root is prepended. IndexOf is
                    // case-sensitive here, so an upper-case domain would also get the prefix.
                    if (crawlerURL.IndexOf("officedepot") < 0)
                    {
                        crawlerURL = "http://www.officedepot.com" + crawlerURL;
                    }
                    break;
                case 300: // OfficeMax
                    // Keeps everything before the first &srccode marker, which must be present.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&srccode.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 306: // OfficeMax (deprecated?)
                    // Same pid= extraction as case 34, reused as a skuId.
                    crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (crawlerURL != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.officemax.com/omax/catalog/sku.jsp?skuId={0}", crawlerURL);
                    }
                    else
                    {
                        throw new Exception("Error pulling out values to create crawler URL!");
                    }
                    break;
                case 315: // Cabelas:
                    // Pass-through with one round of URL decoding.
                    crawlerURL = System.Web.HttpUtility.UrlDecode(redirectURL);
                    break;
                case 322: // PC Rush
                    // Takes the text after the last bp= to the end. The key can also be the tail
                    // of a longer parameter name.
                    crawlerURL = Regex.Match(redirectURL, @"^.+bp=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 345: // Sewell Direct:
                    // The &Source= marker is required; IgnoreCase lets &source= match as well.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&Source=.+?$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 349: // Dell
                    // The key may appear as durl= or as durl%3D when the whole link was encoded
                    // once more. The value arrives double-encoded, so it is decoded twice: %253A
                    // becomes %3A and then a colon. A second decode changes an already plain value
                    // only if it holds a literal %xx sequence or a plus sign, which becomes a
                    // space.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?durl(=|%3D)(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 361: // HP
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // Two hops, as in case 117; the sku is read from the second target.
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);

                    // The lazy group ends only at an &. So a sku that is the last parameter of the
                    // target, with nothing after it, is not found and the case throws.
                    string hpSku = SafeCast.GetValue(Regex.Match(crawlerURL, @"sku=(?<result>.+?)&", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (hpSku == string.Empty)
                    {
                        throw new Exception("Error creating crawlerURL!");
                    }

                    crawlerURL = string.Format("http://h30094.www3.hp.com/product.asp?sku={0}", hpSku);
                    break;
                case 366: // Deal Time
                    // Pass-through with no decoding.
                    crawlerURL = redirectURL;
                    break;
                case 373: // Lenovo
                    // Pass-through with no decoding.
                    crawlerURL = redirectURL;                    
                    break;
                case 386: // OnSale
                    // Accepts the key and its separator in plain or encoded form: dpno=55&x and
                    // dpno%3d55%26x both give 55. A value at the very end of the string, with no
                    // separator after it, is not matched.
                    string itemNum = Regex.Match(redirectURL, @"dpno(=|%3d)(?<result>.+?)(&|%26)", RegexOptions.IgnoreCase).Groups["result"].ToString();
                    if (itemNum != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.onsale.com/shop/detail.aspx?dpno={0}&store=onsale", itemNum);
                    }
                    else
                    {
                        throw new Exception("Error pulling out redirect url!");
                    }
                    break;
                case 466: // Butterfly Capture
                    // Cleared on purpose. Because the emptiness check after the switch throws on
                    // an empty result, this seller always ends in an exception from this method.
                    crawlerURL = string.Empty; // Overwrite this to remove redundant pricing
                    break;
                case 474: // Vann's
                    // Greedy: the text after the last url= to the end.
                    crawlerURL = Regex.Match(redirectURL, @"^.+url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Exact, case-sensitive removal of one fixed query fragment after decoding.
                    crawlerURL = crawlerURL.Replace("?v_c=CJ", string.Empty);
                    break;
                case 478: // Title Boxing
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // After decoding, trims an optional tail that starts with &l=cj.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&l=cj.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 484: // Tweeter
                    // Keeps the text before the first &source=, which must be present.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&source=.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);

                    // Plain substring test, so the dot here is literal, unlike in the regex tests.
                    // The marker must appear after the first character for IndexOf to return more
                    // than 0.
                    if (crawlerURL.IndexOf("entry.point") > 0)
                    {
                        // Pull out the entry point
                        string tweeterID = Regex.Match(crawlerURL, @"^.+?entry=(?<result>\d+)$", RegexOptions.IgnoreCase).Groups["result"].Value.ToString();
                        if (tweeterID != string.Empty)
                        {
                            crawlerURL = string.Format("http://www.tweeter.com/product/index.jsp?productId={0}", tweeterID);
                        }
                        else
                        {
                            // The message includes the decoded value for diagnosis.
                            throw new Exception(string.Format("Error building tweeter product url; original url:{0}", crawlerURL));
                        }
                    }
                    break;
                case 533: // Kodak
                    crawlerURL = Regex.Match(redirectURL, @"^.+URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Removes an &ekref parameter. The class stops at the first character that is
                    // not =, a digit or a letter. Example: p?a=1&ekref=ab12&x=1 becomes p?a=1&x=1.
                    crawlerURL = Regex.Replace(crawlerURL, @"&ekref[=0-9a-z]+", string.Empty, RegexOptions.IgnoreCase);
                    break;
                case 577: // Clubit
                    // The embedded value must start with http and be followed by an encoded %26CMP
                    // marker; otherwise the result is empty.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>http.+?)%26CMP.+?$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 583: // Sony
                    // Takes the text after the first url= to the end, then decodes it.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
                case 813: // Muscle and Strength (Muscle Institute)
					// Keeps the text before the first &source=, which must be present.
					crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&source=.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 1404: // 123Inkjets
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    // Two hops, then trims an optional &pfid= tail.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&pfid=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 1470: // DellOutletStore
                    // Keeps the text before the first &source=, as in case 813.
                    crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&source=.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);                    
                    break;
                case 2146: // Macy's
                    affiliateLinkCalled = true;
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);

                    // Greedy ^.+id= takes the last id= in the redirect target, which can also be
                    // the tail of a longer name such as pid= or productid=. The value must be
                    // digits up to the first & or the end.
                    string productID = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+id=(?<result>\d+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    if (productID != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.macys.com/catalog/product/index.ognc?ID={0}", productID);
                    }
                    else
                    {
                        throw new Exception("Error pulling out values to create crawler URL!");
                    }

                    if (redirectURL == string.Empty) { throw new Exception("Error pulling out values for redirect URL"); }
                    break;
				case 5771: // Motorola US
					// IgnoreCase lets pID= also match pid= and PID=, and the greedy prefix picks
					// the last one.
					crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pID=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (crawlerURL != string.Empty)
					{
						// The extracted value is inserted unencoded as the productID query value.
						crawlerURL = string.Format("http://store.motorola.com/mot/en/US/adirect/motorola?cmd=catProductDetail&showAddButton=true&productID={0}", crawlerURL);
					}
					else
					{
						throw new Exception("Error pulling out values to create crawler URL!");
					}
					break;
				case 14019: // Ballys Fitness
					affiliateLinkCalled = true;
					// One hop, then two levels of url= are peeled from the redirect target.
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // Takes the text after the first &url=, stopping before an optional sourceid
                    // tail in plain or encoded form.
                    crawlerURL = Regex.Match(crawlerURL, @"^.+?&url=(?<result>.+?)((&|%26)sourceid.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// After decoding, takes the text after the first url= inside that value.
					crawlerURL = Regex.Match(crawlerURL, @"^.+?url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					// Turns the first parameter separator after the page name into a query start.
					// Example: x/Details.asp&id=5 becomes x/Details.asp?id=5.
					crawlerURL = crawlerURL.Replace("Details.asp&", "Details.asp?");
					break;

				case 3122: // Petcareplus.com
					// Same pid= extraction as case 34, used as a product id on another host.
					crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (crawlerURL != string.Empty)
					{
						crawlerURL = string.Format("http://www.petfooddirect.com/store/product1.asp?pf_id={0}", crawlerURL);
					}
					else
					{
						throw new Exception("Error pulling out values to create crawler URL!");
					}
					break;
				case 7045: // Toysrus
					// The offerid value has the form digits.digits, and the part after the dot
					// becomes the productId. Example: offerid=12.3456&x gives 3456.
					crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+offerid=\d+\.(?<result>\d+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (crawlerURL != string.Empty)
					{
						crawlerURL = string.Format("http://www.toysrus.com/product/index.jsp?productId={0}", crawlerURL);
					}
					else
					{
						throw new Exception("Error pulling out values to create crawler URL!");
					}
					break;
				case 14018: // Dabs
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // Requires redirecturl= followed later by &tduid. The decoded value is
                    // appended to the site root, so it is expected to be a path starting with /.
                    crawlerURL = Regex.Match(crawlerURL, @"^.+redirecturl=(?<result>.+?)&tduid.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					crawlerURL = string.Format("http://www.dabs.com{0}", crawlerURL);
					break;
				case 35489: // Reebok
					// Pass-through with one round of URL decoding.
					crawlerURL = System.Web.HttpUtility.UrlDecode(redirectURL);
					break;
				case 75017: // Shoemall (new)
					crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// keycode must be followed by an &, while productName may be the last
					// parameter.
					string keycode = SafeCast.GetValue(Regex.Match(crawlerURL, @"keycode=(?<result>.+?)&", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					string prodName = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+?productName=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);

					// Both parts are needed for the path. Example:
					// ...keycode=K1&productName=Red-Shoe gives the segments K1 and Red-Shoe.
					if (keycode == string.Empty || prodName == string.Empty)
					{
						throw new Exception("Error creating crawlerURL!");
					}
					crawlerURL = string.Format("http://www.shoemall.com/product/{0}/{1}/", keycode, prodName);
					break;
				case 8166: // Intermix
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
					// Two hops, then trims an optional &psid= tail.
					crawlerURL = SafeCast.GetValue(Regex.Match(crawlerURL, @"^(?<result>.+?)(&psid=.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					break;
				case 88361: // Fanera
					// If the link already carries a &url= parameter it is parsed directly.
					// Otherwise one hop is followed and its target replaces redirectURL, so the
					// parsing line below serves both routes.
					if (!Regex.IsMatch(redirectURL, @"^.+&url=.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline))
					{
						affiliateLinkCalled = true;
						crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
						redirectURL = crawlerURL;
					}
					crawlerURL = Regex.Match(redirectURL, @"^.+?&url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 89192: // Payless (shoe sale)
					crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// After decoding, trims an optional &cm_mmc tail.
					crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&cm_mmc.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					break;
				case 245991: // Shoemoney
					crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// Same double nm_mc strip as case 248.
					crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&nm_mc.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					break;
				case 98262: // REI (outside source)
					crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// The sku is the digits between style/ and a literal ?, so a style path
					// without a query string yields nothing and the case throws.
					string reiSku = SafeCast.GetValue(Regex.Match(crawlerURL, @"style/(?<result>\d+)\?", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (reiSku == string.Empty)
					{
						throw new Exception("Error pulling out REI sku to build crawlerURL!");
					}
					crawlerURL = string.Format("http://www.rei.com/webservices/rei/DisplayStyle/{0}", reiSku);
					break;
				case 101041: // Activa Sports
					// Reads .Value directly rather than through SafeCast. An empty result stays
					// empty and the method throws after the switch.
					crawlerURL = Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value;
					if (crawlerURL != string.Empty)
					{
						crawlerURL = string.Format("http://www.activasports.com/act/product/product.jsp?id={0}", crawlerURL);
					}
					else
					{
						crawlerURL = string.Empty;
					}
					break;
				case 101144: // EnjoyTech
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					// Two hops with no parsing; the second redirect target is returned as it is.
					crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
					break;
				case 101149: // Earphone Solutions
					// Same pid= extraction as case 34, used as a page name.
					crawlerURL = Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value;
					if (crawlerURL != string.Empty)
					{
						crawlerURL = string.Format("http://www.earphonesolutions.com/{0}.html", crawlerURL);
					}
					else
					{
						throw new Exception("Error pulling out sku for crawler url");
					}
					break;
				case 140481:
					// Keeps the text before the first &aid=, which must be present.
					crawlerURL = Regex.Match(redirectURL, @"^(?<result>.+?)&aid=.+?$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 140638: // Moosejaw
					// Greedy: the text after the last url= to the end.
					crawlerURL = Regex.Match(redirectURL, @"^.+url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 141126: // Adobe UK
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					// In the redirect target, url= must be followed later by &camp_id; otherwise
					// the result is empty.
					crawlerURL = Regex.Match(crawlerURL, @"^.+?url=(?<result>.+?)&camp_id.+?$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 141169:
					// Same parse as case 1: the text after the last &sURL=.
					crawlerURL = Regex.Match(redirectURL, @"^.+&sURL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 141173:
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					// One hop, then keeps the text before the first &srccode, which must be
					// present.
					crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)&srccode.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
				case 140436: // Endless
					crawlerURL = Regex.Match(redirectURL, @"^.+url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// Drops the entire query string: the text up to the first ? is kept, or the
					// whole value when there is none.
					crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value;
					break;
				case 140615: // Argos
					// Cleared on purpose, so like case 466 this ends in the exception thrown for
					// an empty result.
					crawlerURL = string.Empty; // Argos seems to redirect but the reload is a mess.  Let's clear and use the original.
					break;
				case 140712: // Masseys
					crawlerURL = Regex.Match(redirectURL, @"^.+url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					// Same keycode and productName extraction as case 75017, on a different site
					// root.
					string masseyskeycode = SafeCast.GetValue(Regex.Match(crawlerURL, @"keycode=(?<result>.+?)&", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					string masseysprodName = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+?productName=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);

					if (masseyskeycode == string.Empty || masseysprodName == string.Empty)
					{
						throw new Exception("Error creating crawlerURL!");
					}
					crawlerURL = string.Format("http://www.masseys.com/product/{0}/{1}/", masseyskeycode, masseysprodName);
					break;
				case 143255: // Bally's
					// Pass-through with no decoding.
					crawlerURL = redirectURL;
					break;
				case 147445:
					affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
					// Third hop: requests whatever absolute target the second hop returned.
					crawlerURL = GetRedirectURLTemp(crawlerURL, sellerID);
					// Cuts the final target at an optional ?afid tail.
					crawlerURL = SafeCast.GetValue(Regex.Match(crawlerURL, @"^(?<result>.+?)(\?afid.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					break;
				case 161551: // FAO
					// Same pid= extraction as case 34, with an explicit throw when empty.
					crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (crawlerURL == string.Empty)
					{
						throw new Exception("Error creating crawlerURL!");
					}
					crawlerURL = string.Format("http://www.fao.com/catalog/product.jsp?productId={0}", crawlerURL);
					break;
                case 206400: // Newegg mall
					// Greedy: the text after the last URL= to the end.
					crawlerURL =  Regex.Match(redirectURL, @"^.+URL=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
					break;
                case 208869: // GNC
                    // No explicit throw; an empty value falls through to the emptiness check after
                    // the switch.
                    crawlerURL = Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value;
                    if (crawlerURL != string.Empty)
                    {
                        crawlerURL = string.Format("http://www.gnc.com/product/index.jsp?productId={0}", crawlerURL);
                    }
                    else
                    {
                        crawlerURL = string.Empty;
                    }                    
                    break;
                case 141843:
                    // Same as case 121 without the extra ?track= trim.
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;

                case 209030: // UsbGeek
                    // If the link already embeds a plain adurl=http target, it is parsed locally.
                    // That route needs the encoded %26mr%3AtrackingCode marker after the target.
                    if (Regex.IsMatch(redirectURL, @"adurl=http", RegexOptions.IgnoreCase))
                    {
                        crawlerURL = Regex.Match(redirectURL, @"^.+adurl=(?<result>.+?)%26mr%3AtrackingCode.+$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                        crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    }
                    else
                    {
                        crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                        crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                        // Set after both hops here, unlike most cases, which set it before the
                        // first request.
                        affiliateLinkCalled = true;
                        // Trims an optional &prtid= tail from the second target before decoding.
                        crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&prtid=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                        crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    }
                    break;

                case 209041: // Fanseek
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    affiliateLinkCalled = true;
                    // Two hops, then trims an optional ?partner_ID= tail before decoding.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?partner_ID=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;
					
				case 209042: // Nike
					crawlerURL = SafeCast.GetValue(Regex.Match(redirectURL, @"^.+pid=(?<result>.+?)(&.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					if (crawlerURL != string.Empty)
					{
						// The same extracted id fills both {0} slots of the format string.
						crawlerURL = string.Format("http://www.nike.com/index.jhtml?l=nikestore,pdp,_pdp,cid-1/gid-{0}/pid-{0}&re=US&co=US&la=EN", crawlerURL);
					}
					else
					{
						throw new Exception("Error pulling out values to create crawler URL!");
					}
					break;

                case 209050: // Dell
                    affiliateLinkCalled = true;
					crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
					crawlerURL = GetRedirectURLTemp(string.Format("http://clickserve.cc-dt.com{0}", crawlerURL), sellerID);
                    // Two hops, then drops the query string, as in case 140436.
                    crawlerURL = SafeCast.GetValue(Regex.Match(crawlerURL, @"^(?<result>.+?)(\?.+)*$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
                    break;
                    
                case 246204: // Book Dual Price
                    crawlerURL = GetRedirectURLTemp(redirectURL, sellerID);
                    // One hop. Greedy ^.+durl= takes the text after the last durl= in the redirect
                    // target, which is then decoded once.
                    crawlerURL = SafeCast.GetValue(Regex.Match(crawlerURL, @"^.+durl=(?<result>.+)$", RegexOptions.IgnoreCase).Groups["result"].Value, string.Empty);
					crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    affiliateLinkCalled = true;
                    break;
                case 246783:
                    // Pass-through with no decoding.
                    crawlerURL = redirectURL;
                    break;
                case 401218: // Whirlpool
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Same first steps as case 121, then trims an optional &ref= tail.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&ref=.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;
                case 438543: // Overstock.com
                    // This run of cases all pass the link through unchanged.
                    crawlerURL = redirectURL;
                    break;
                case 483906: // Walgreens.com 
                    crawlerURL = redirectURL;
                    break;

                case 483908: // ArborCrest.com 
                    crawlerURL = redirectURL;
                    break;

                case 483907: // 1800Flowers.com
                    crawlerURL = redirectURL;
                    break;

                case 483909: // CompleteFlowers
                    crawlerURL = redirectURL;
                    break;

				case 138941: // Pixmania.co.uk
					case 484083: // Play.com     
					case 727447: // State Express
						// Stacked labels share this one pass-through body.
						crawlerURL = redirectURL;
						break;

				case 989036: // Petsmart
					// Parsed as an int through SafeCast.GetValue with 0 as the fallback, and only
					// a positive value builds a URL. Example: offerid=9.4321 gives 4321.
					int productCode = SafeCast.GetValue(Regex.Match(redirectURL, @"offerid=\d+\.(?<result>\d+)", RegexOptions.IgnoreCase).Groups["result"].Value, 0);
					if (productCode > 0)
					{
						crawlerURL = string.Format("http://www.petsmart.com/product/index.jsp?productId={0}", productCode);
					}
					else
					{
						// Empty means the emptiness check after the switch throws.
						crawlerURL = string.Empty;
					}
					break;

                case 363110: // RedEnvelope
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?cmp.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    // Removes every occurrence of transfer/ from the decoded and trimmed URL.
                    crawlerURL = crawlerURL.Replace("transfer/", string.Empty);
                    break;

                case 576126: // BookLeaks
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Second layer: the text after the last &redirecturl= in the decoded value.
                    crawlerURL = Regex.Match(crawlerURL, @"^.+&redirecturl=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // After a second decode, trims an optional ?cmpid tail.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?cmpid.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;

                case 988558: // HearstEvents.com
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(\?cmp.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    // Same steps as case 363110.
                    crawlerURL = crawlerURL.Replace("transfer/", string.Empty);
                    break;

                case 988999: // HearstCatalogs
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    // First url= with an optional encoded &nm_mc tail dropped, then decoded; no
                    // further trimming.
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    break;

                case 988631: // HearstCatalogs
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // After decoding, trims an optional &naid tail.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&naid.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;

                case 1224128: // North Face
                    crawlerURL = Regex.Match(redirectURL, @"^.+?url=(?<result>.+?)(%26nm_mc.*)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // Second layer: the text after the last &url= in the decoded value.
                    crawlerURL = Regex.Match(crawlerURL, @"^.+&url=(?<result>.+?)$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    crawlerURL = System.Web.HttpUtility.UrlDecode(crawlerURL);
                    // After a second decode, trims an optional &xcid tail.
                    crawlerURL = Regex.Match(crawlerURL, @"^(?<result>.+?)(&xcid.+)*$", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].ToString();
                    break;

                // These ids get past the switch but produce nothing. They reach the emptiness
                // check and throw its message instead of the default branch's missing-seller
                // message.
                case 0:
                case 6796:
                case 197392:
                    break;

                default:
                    // Any seller id without a case lands here, including many ids that
                    // LookupSelveRiaSellerIDBasedOnURL can return.
                    throw new Exception("Missing SellerID for redirect processing!");
            }

            // Also, if we have tradedoubler, linksynergy or commission junction in the message URL that is not good
			if (crawlerURL.IndexOf("tradedoubler") > 0 || crawlerURL.IndexOf("linksynergy") > 0 || crawlerURL.IndexOf("clickserver") > 0 || Regex.IsMatch(crawlerURL, "commission\\-*junction", RegexOptions.IgnoreCase))
			{
				// Rejects a result that still points at an affiliate network. The three IndexOf
				// tests are case-sensitive substring checks. The last test is a case-insensitive
				// regex in which \-* allows zero or more hyphens, so the two words match whether
				// joined directly or by hyphens.
				throw new Exception("Can't have linksynergy or performics in product update url!");
			}

			// Return it
            if (crawlerURL.Trim() == string.Empty) { throw new Exception("Error pulling out product update url!"); }
            // Whitespace-only values count as empty in the check above, but a non-empty result is
            // returned untrimmed.
            return crawlerURL;
        }

        /// <summary>
        /// Makes one GET request without following redirects. It returns the redirect target the
        /// response names, or an empty string when none is found or reading fails inside
        /// GetHTTPResults. Errors from creating the request or from the first GetResponse are not
        /// caught here; they propagate through GetCrawlerURLFromAffiliateLink to its caller. These
        /// include an invalid address, a timeout and an HTTP error status.
        /// </summary>
        private string GetRedirectURLTemp(string productURL, int sellerID)
        {
            // Receives GetHTTPResults' redirectURI out value, which is the only thing this method
            // returns.
            string message = string.Empty;

            System.Net.HttpWebRequest request = null;
            System.Net.HttpWebResponse response = null;
            System.IO.StreamReader sr = null;
            System.IO.Stream ss = null;

            message = string.Empty; ss = null; sr = null;
            string tempAbsoluteURI = string.Empty, tempRawCookieString = string.Empty;

            // Each request may wait up to 2000 milliseconds. Cases in
            // GetCrawlerURLFromAffiliateLink run their hops one after another, so a multi-hop case
            // can wait several times that. GetHTTPResults receives the same request object after
            // the first GetResponse call and reads the response through it.
            try
            {
                // Create the request
                request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(productURL);
                // With auto-redirect off, a 3xx status comes back as a normal response rather than
                // being followed. That is what keeps the Location header readable; with
                // auto-redirect on, the request would end on the final page.
                request.AllowAutoRedirect = false;

                // Set the method
                request.Method = "GET";

                // set the rest of the request parameters
                request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/x-shockwave-flash, */*";
                // Fixed browser-style header values, sent unchanged on every hop.
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322)";
                request.Headers.Add("Accept-Language", "en-us");
                // Accept-Encoding is set by hand and automatic decompression is not enabled, so a
                // compressed body arrives as raw bytes. GetHTTPResults unwraps gzip itself for
                // that reason.
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                // A fixed Referer header is sent with every request made here.
                request.Referer = "http://www.selveria.com";

                // Timeout at 2 seconds
                request.Timeout = 2000;

                // Get response
                // Exception if we don't get a good response
                response = (System.Net.HttpWebResponse)request.GetResponse();

                // Get the redirect location
                GetHTTPResults(ref request, out tempAbsoluteURI, out message, out tempRawCookieString, "GET", string.Empty);
            }
            finally
            {
                // Close all the open connections
                if (response != null)
                { response.Close(); }

                if (ss != null)
                { ss.Close(); }

                if (sr != null)
                { sr.Close(); }
            }

            // Empty when no redirect target was found.
            return message;
        }

        /// <summary>
        /// Sends the request, with an optional UTF-8 POST body, and returns the response body as
        /// text. The final response address and the redirect target come back through out
        /// parameters. Every exception inside is caught and turned into an error-text return value.
        /// The out parameters keep whatever was set before the failure, so redirectURI is empty
        /// when the failure came before the Location lookup.
        /// </summary>
        private string GetHTTPResults(ref System.Net.HttpWebRequest httpWebRequest, out string absoluteURI, out string redirectURI, out string newRawCookieString, string verb, string postPayload)
        {
            string results = "functionality not implemented";
            System.Net.HttpWebResponse httpWebResponse = null;
            System.IO.Stream contentStream = null;
            System.IO.StreamReader encodedStreamReader = null;
            System.IO.Stream requestPayloadStream = null;

            // Out parameters are assigned first, so every exit, including the catch path, leaves
            // them defined.
            absoluteURI = string.Empty; redirectURI = string.Empty; newRawCookieString = string.Empty;
            try
            {
                // Do initial posting if they passed in some data...
                if (verb == "POST")
                {
                    // POST only. The body is written before GetResponse, because ContentLength and
                    // the request body must be complete before the response is requested.
                    try
                    {
                        Byte[] encodedPayLoad = null;
                        // ContentLength comes from the UTF-8 byte count, not the character count.
                        // Example: a two-character payload containing one é is 3 bytes.
                        encodedPayLoad = System.Text.Encoding.UTF8.GetBytes(postPayload.ToString());

                        // Write out the POST command
                        httpWebRequest.ContentLength = encodedPayLoad.Length;

                        // Get the stream from the request
                        requestPayloadStream = httpWebRequest.GetRequestStream();
                        requestPayloadStream.Write(encodedPayLoad, 0, encodedPayLoad.Length);
                    }
                    finally
                    {
                        // Close the stream or no go!
                        requestPayloadStream.Close();
                    }
                }

                // Now do the GET/POST operation on the request
                httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();

                // Get the absolute uri
                absoluteURI = httpWebResponse.ResponseUri.AbsoluteUri;

                // Let's read in the content stream
                contentStream = httpWebResponse.GetResponseStream();

                // Now determine what we need to do to convert to readable HTML
                if (httpWebResponse.Headers["Content-Encoding"] != null)
                {
                    // Only an exact, case-sensitive gzip value is decompressed; any other
                    // Content-Encoding value is read directly as UTF-8 text.
                    if (httpWebResponse.Headers["Content-Encoding"].Equals("gzip"))
                    {
                        // Need to create an internal stream to the contentStream
                        contentStream = new System.IO.Compression.GZipStream(contentStream, System.IO.Compression.CompressionMode.Decompress);
                        // This reader uses StreamReader's default UTF-8 with byte-order-mark
                        // detection. It is not stored in encodedStreamReader, so the finally block
                        // closes the GZipStream through contentStream instead.
                        results = new System.IO.StreamReader(contentStream).ReadToEnd();
                    }
                    else
                    {
                        // Create an encoding object for the stream reader
                        System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                        // Decodes as UTF-8 whatever charset the response declares.
                        encodedStreamReader = new System.IO.StreamReader(contentStream, encode);
                        results = encodedStreamReader.ReadToEnd();
                    }
                }
                else
                {
                    // Create an encoding object for the stream reader
                    System.Text.Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                    // Same UTF-8 read as above, for responses with no Content-Encoding header.
                    encodedStreamReader = new System.IO.StreamReader(contentStream, encode);
                    results = encodedStreamReader.ReadToEnd();
                }

                // Pull out redirect location
                try
                {
                    // A missing Location header makes the indexer return null, so ToString throws,
                    // and the catch below turns that into an empty string.
                    redirectURI = httpWebResponse.Headers["Location"].ToString().Trim();
                }
                catch
                {
                    redirectURI = string.Empty;
                }

                if (redirectURI == string.Empty)
                {
                    redirectURI = Regex.Match(results, @"location\.replace\('(?<result>http://.+?)'\)", RegexOptions.IgnoreCase).Groups["result"].Value;
                }
            }
            catch (Exception e)
            {
                // Failures are folded into the return text. Callers that read only redirectURI, as
                // GetRedirectURLTemp does, just see an empty value.
                results = string.Format("An error occurred while decoding the results: {0} {1}", e.Message, e.StackTrace);
            }
            finally
            {
                // Each close has its own try, so a null reference or a close error on one stream
                // does not stop the others from closing.
                try { encodedStreamReader.Close(); }
                catch { }

                // Closes the response stream, or the GZipStream wrapped around it when the body
                // was gzip-encoded.
                try { contentStream.Close(); }
                catch { }

                // Close the http connection
                try { httpWebResponse.Close(); }
                catch { }
            }

            // Either the decoded body or the error text; GetRedirectURLTemp ignores this value.
            return results;
        }

        #endregion
    }
}
