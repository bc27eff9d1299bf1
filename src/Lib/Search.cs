/*
 * Runs product searches against a SOAP text-index service and adds per-session result caching,
 * retries, search logging and no-result alerts around them. The GetProductMatches overloads fill
 * in defaults and pass everything to the last overload. That overload builds a cache key, checks
 * the ASP.NET cache and calls Search3 inside a retry loop. It then hands LogSearch and
 * SendNoResultsEmail to ParallelExecutor as positional object arrays, and each array must match
 * the index order its worker unpacks. The static sorted list noResultsNotifications is shared
 * across calls and remembers which query texts have already been mailed, and SyncProducts queues
 * an index sync for each product ID in the same background way.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Web;
using System.Web.Caching;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WeldeMex.PriteRel.PSTextIndex;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net;

namespace WeldeMex.PriteRel.Lib
{
    public static class Search
    {
        #region Local
        /// <summary>
        /// Retries happen only when a WebException's Message equals this text exactly; any other
        /// WebException message is rethrown at once.
        /// </summary>
        private const string ClosedConnectionExceptionMessage = "The underlying connection was closed: The connection was closed unexpectedly.";
        public static Regex NoiseWordsFilter { get { return noiseWordsFilter; } }
        public static Regex QuerySpecialCharectersFilter { get { return querySpecialCharectersFilter; } }
        /// <summary>
        /// Both regexes are built once, when the class is first initialised, and every caller
        /// shares them through the two read-only properties above.
        /// </summary>
        private static Regex noiseWordsFilter = TextProcessor.GetNoiseWordsRegex();
        private static Regex querySpecialCharectersFilter = TextProcessor.GetQuerySpecialCharectersFilter();
        /// <summary>
        /// The insertion loop in SendNoResultsEmail keeps this list in ascending string order so
        /// that BinarySearch can find earlier entries. Entries are only added, so each distinct
        /// query text is mailed at most once while this list is held.
        /// </summary>
        private static List<string> noResultsNotifications = new List<string>();

        /// <summary>
        /// Default endpoint for GetProductMatches and _SyncProducts, read once when the class is
        /// initialised.
        /// </summary>
        static string textIndexURL = ConfigurationManager.AppSettings["PSTextIndex"];
        static string offerTextIndexURL = ConfigurationManager.AppSettings["OfferPSTextIndex"];

        /// <summary>
        /// Writes a '|' separator before the IDs, so each of the three ID lists in the cache key
        /// keeps its own segment in a fixed position.
        /// </summary>
        private static void AddIDs(StringBuilder sb, int[] ids)
        {
            sb.Append("|");
            TextProcessor.AddAsDelimitedList(sb, ids, ',');
        }
        #endregion

        #region Log Search Histories
        /// <summary>
        /// Looked up from the connection strings section on every access rather than stored.
        /// </summary>
        internal static string AvalonConnectionString
        {
            get
            {
                return ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;
            }
        }

        /// <summary>
        /// Runs on ParallelExecutor with the object array built in GetProductMatches, so the
        /// indexes below must stay in step with that array's order. Optional filters are left out
        /// of the procedure call when they are absent or not positive. The new history row's ID
        /// goes to the handler once the connection is closed.
        /// </summary>
        private static void LogSearch(params object[] parameters)
        {
            string searchText = (string)parameters[0];
            string[] keywords = (string[])parameters[1];
            int countryID = (int)parameters[2];
            int[] manufacturerIDs = (int[])parameters[3];
            // A category of 0 means no category filter; the caller passes the first category, or 0
            // when there is none.
            int categoryID = SafeCast.GetDBValue<int>(parameters[4], 0);
            int[] attributeIDs = (int[])parameters[5];
            // -1 is the fallback when the value can't be read; like 0, it fails the > 0 checks
            // below and is not sent.
            decimal minPrice = SafeCast.GetDBValue<decimal>(parameters[6], -1);
            decimal maxPrice = SafeCast.GetDBValue<decimal>(parameters[7], -1);
            int queryTime = (int)parameters[8];
            int userAccountID = (int)parameters[9];
            SearchSource searchSource = (SearchSource)parameters[10];
            SearchLoggedHandler searchLoggedHandler = (SearchLoggedHandler)parameters[11];

            int searchHistoryId;
            using (SqlConnection conn = new SqlConnection(AvalonConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("spSearchHistory2LogSearch", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Gives the procedure 90 seconds instead of the 30-second SqlCommand default.
                    cmd.CommandTimeout = 90;

                    cmd.Parameters.AddWithValue("@searchText", searchText);

                    if (keywords != null)
                    {
                        // Keywords are stored as one comma-delimited string.
                        cmd.Parameters.AddWithValue("@keywords", TextProcessor.GetDelimitedList(keywords, ','));
                    }

                    cmd.Parameters.AddWithValue("@countryID", countryID);

                    if (manufacturerIDs != null)
                    {
                        cmd.Parameters.AddWithValue("@manufacturerIDs", TextProcessor.GetDelimitedList(manufacturerIDs, ','));
                    }

                    if (categoryID > 0)
                    {
                        cmd.Parameters.AddWithValue("@categoryID", categoryID);
                    }

                    if (attributeIDs != null)
                    {
                        cmd.Parameters.AddWithValue("@attributeIDs", TextProcessor.GetDelimitedList(attributeIDs, ','));
                    }

                    if (minPrice > 0)
                    {
                        cmd.Parameters.AddWithValue("@minPrice", minPrice);
                    }

                    if (maxPrice > 0)
                    {
                        cmd.Parameters.AddWithValue("@maxPrice", maxPrice);
                    }

                    // queryTime is in milliseconds, measured by the caller from before the first
                    // Search3 attempt.
                    cmd.Parameters.AddWithValue("@queryTime", queryTime);

                    if (userAccountID > 0)
                    {
                        cmd.Parameters.AddWithValue("@userAccountID", userAccountID);
                    }
                    // The enum goes to the procedure as its byte value.
                    cmd.Parameters.AddWithValue("@searchSource", (byte)searchSource);

                    // Output parameter through which the procedure returns the ID of the row it
                    // logged.
                    SqlParameter searchHistoryIdParameter = cmd.Parameters.Add("@searchHistoryId", SqlDbType.Int);
                    searchHistoryIdParameter.Direction = ParameterDirection.Output;


                    cmd.ExecuteNonQuery();

                    // Read only after ExecuteNonQuery, once the output value has been filled in;
                    // the cast requires the procedure to set it to an integer.
                    searchHistoryId = (int)searchHistoryIdParameter.Value;
                }
            }

            // The handler is optional, and it runs on the same worker after logging completes.
            if (searchLoggedHandler != null)
            {
                searchLoggedHandler(searchHistoryId);
            }
        }

        /// <summary>
        /// Mails a description of a search that returned nothing to the configured list, at most
        /// once per query text. GetProductMatches passes searchTerms in both of the first two
        /// slots.
        /// </summary>
        private static void SendNoResultsEmail(params object[] parameters)
        {
            string origSearchTerm = (string)parameters[0];
            string searchTerms = (string)parameters[1];
            string[] keywords = (string[])parameters[2];
            CountryTypes countryID = (CountryTypes)parameters[3];
            int[] manufacturers = (int[])parameters[4];
            int category = SafeCast.GetDBValue<int>(parameters[5], 0);
            int[] attributes = (int[])parameters[6];
            decimal minPrice = SafeCast.GetDBValue<decimal>(parameters[7], -1);
            decimal maxPrice = SafeCast.GetDBValue<decimal>(parameters[8], -1);
            // With no recipient list configured, alerts are off and nothing is recorded.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["0SearchResultsEMailList"]))
            {
                return;
            }

            //Check to see if we've already sent an e-mail for this search
            if (noResultsNotifications.BinarySearch(searchTerms) > -1)
            {
                // BinarySearch returns a non-negative index only when the text is already in the
                // sorted list.
                return;
            }

            //Place the email together
            StringBuilder messageBody = new StringBuilder("No results were found for the search term: '");
            messageBody.Append(origSearchTerm);
            messageBody.AppendLine("'");
            messageBody.Append("search query: ");
            messageBody.AppendLine(searchTerms);
            messageBody.Append("search keywords: ");
            if (keywords != null)
            {
                foreach (string keyword in keywords)
                {
                    messageBody.Append(keyword);
                    messageBody.Append(' ');
                }
            }
            messageBody.AppendLine();
            messageBody.AppendLine();
            messageBody.AppendLine("Filters:");
            messageBody.Append("\tCountry: ");
            messageBody.AppendLine(countryID.ToString());
            if (manufacturers != null)
            {
                messageBody.Append("\tManufacturer IDs: ");
                foreach (int id in manufacturers)
                {
                    messageBody.Append(id);
                    // Each ID is followed by a comma, so IDs 3 and 5 print as "3,5,".
                    messageBody.Append(',');
                }
                messageBody.AppendLine();
            }
            if (category > 0)
            {
                messageBody.Append("\tCategory: ");
                messageBody.AppendLine(category.ToString());
            }
            if (attributes != null)
            {
                messageBody.Append("\tAttribute IDs: ");
                foreach (int id in attributes)
                {
                    messageBody.Append(id);
                    messageBody.Append(',');
                }
                messageBody.AppendLine();
            }
            // Non-positive bounds count as unset. Min 10 and max 50 print "From 10 to 50", min 10
            // alone prints ">= 10", and with both unset no price line is written.
            if (minPrice > 0 && maxPrice > 0)
            {
                messageBody.Append("\tPrice filter: From ");
                messageBody.Append(minPrice);
                messageBody.Append(" to ");
                messageBody.AppendLine(maxPrice.ToString());

            }
            else if (minPrice > 0)
            {
                messageBody.Append("\tPrice filter: >= ");
                messageBody.AppendLine(minPrice.ToString());
            }
            else if (maxPrice > 0)
            {
                messageBody.Append("\tPrice filter: <= ");
                messageBody.AppendLine(maxPrice.ToString());
            }


            //Send the e-mail
            SmtpClient smtpClient = new SmtpClient(ConfigurationManager.AppSettings["smtpServer"]);
            // If sending throws, the exception leaves before the query text is recorded, so the
            // same search can try to send the mail again later.
            smtpClient.Send(
                "systems@searchnotify.example",
                ConfigurationManager.AppSettings["0SearchResultsEMailList"],
                "No Results found for: '" + origSearchTerm + "'",
                messageBody.ToString()
            );

            //Store the fact that we've sent an e-mail
            int noResultNotificationsCount = noResultsNotifications.Count;
            bool insert = false;
            // Inserts before the first entry that sorts after the new text, which keeps the order
            // ascending. For example, adding "drill" to ["apple","pear"] stops at "pear" (index 1)
            // and gives ["apple","drill","pear"].
            for (int i = 0; i < noResultNotificationsCount; i++)
            {
                if (string.Compare(noResultsNotifications[i], searchTerms) > 0)
                {
                    noResultsNotifications.Insert(i, searchTerms);
                    insert = true;
                    break;
                }
            }
            if (!insert)
            {
                // Reached when no entry sorts after the new text, including when the list is
                // empty, so the text goes at the end.
                noResultsNotifications.Add(searchTerms);
            }
        }
        #endregion

        /// <summary>
        /// Reads the result cap from the SearchResultRetrieveBasketSize setting; int.Parse throws
        /// if that setting is missing or not a number. No endpoint override and no logging handler
        /// are passed.
        /// </summary>
        public static SearchJobResults GetProductMatches(
            HttpContext context,
            string sessionID,
            CountryTypes countryID,
            string[] keywords,
            int[] manufacturers,
            IDListType manufacturersListType,
            int[] categories,
            IDListType categoriesListType,
            int[] attributes,
            IDListType attributesListType,
            decimal minPrice,
            decimal maxPrice,
            string searchTerms,
            int userAccountID,
            SearchSource searchSource,
            bool admin)
        {
            return GetProductMatches(context, sessionID, countryID, keywords, manufacturers, manufacturersListType,
                categories, categoriesListType, attributes, attributesListType, minPrice, maxPrice, searchTerms,
                userAccountID, searchSource, admin, int.Parse(ConfigurationManager.AppSettings["SearchResultRetrieveBasketSize"]),
                null, null);
        }
        /// <summary>
        /// Same as above, with the result cap supplied by the caller.
        /// </summary>
        public static SearchJobResults GetProductMatches(
            HttpContext context,
            string sessionID,
            CountryTypes countryID,
            string[] keywords,
            int[] manufacturers,
            IDListType manufacturersListType,
            int[] categories,
            IDListType categoriesListType,
            int[] attributes,
            IDListType attributesListType,
            decimal minPrice,
            decimal maxPrice,
            string searchTerms,
            int userAccountID,
            SearchSource searchSource,
            bool admin,
            int maxResults)
        {
            return GetProductMatches(context, sessionID, countryID, keywords, manufacturers, manufacturersListType,
                categories, categoriesListType, attributes, attributesListType, minPrice, maxPrice, searchTerms,
                userAccountID, searchSource, admin, maxResults, null, null);
        }
        /// <summary>
        /// Adds an endpoint override; a null or empty value falls back to the PSTextIndex setting.
        /// </summary>
        public static SearchJobResults GetProductMatches(
            HttpContext context,
            string sessionID,
            CountryTypes countryID,
            string[] keywords,
            int[] manufacturers,
            IDListType manufacturersListType,
            int[] categories,
            IDListType categoriesListType,
            int[] attributes,
            IDListType attributesListType,
            decimal minPrice,
            decimal maxPrice,
            string searchTerms,
            int userAccountID,
            SearchSource searchSource,
            bool admin,
            int maxResults,
            string overrideTextIndexURL)
        {
            return GetProductMatches(context, sessionID, countryID, keywords, manufacturers, manufacturersListType,
                categories, categoriesListType, attributes, attributesListType, minPrice, maxPrice, searchTerms,
                userAccountID, searchSource, admin, maxResults, overrideTextIndexURL, null);
        }

        #region GetProductMatches
        /// <summary>
        /// Full search path. Admin searches skip the cache both ways, while other searches are
        /// looked up by a key built from the session and every filter. On a miss, Search3 is called
        /// with retries and the search may be logged in the background. Only non-empty result sets
        /// are stored, and an empty result triggers the no-results mail.
        /// </summary>
        public static SearchJobResults GetProductMatches(
            HttpContext context,
            string sessionID,
            CountryTypes countryID,
            string[] keywords,
            int[] manufacturers,
            IDListType manufacturersListType,
            int[] categories,
            IDListType categoriesListType,
            int[] attributes,
            IDListType attributesListType,
            decimal minPrice,
            decimal maxPrice,
            string searchTerms,
            int userAccountID,
            SearchSource searchSource,
            bool admin,
            int maxResults,
            string overrideTextIndexURL,
            SearchLoggedHandler searchLoggedHandler)
        {
            // Declared outside the try so the finally can dispose it; the retry path replaces it,
            // and the finally then disposes the replacement.
            TextIndexServiceSoapClient textIndexService = new TextIndexServiceSoapClient();
            try
            {
                textIndexService.Endpoint.Address = new System.ServiceModel.EndpointAddress((overrideTextIndexURL != null && overrideTextIndexURL != string.Empty ?
                    overrideTextIndexURL : textIndexURL));

                string cacheKey;
                // Admin searches get a null key, which turns off both the lookup and the storage
                // below.
                if (!admin)
                {
                    // Key segments in order are the session ID with the keywords, the country
                    // number, the manufacturer, category and attribute lists, then min and max
                    // price. A zero or negative price leaves its segment empty, so it shares an
                    // entry with an unset price. The leading sessionID scopes each entry to that
                    // value.
                    StringBuilder sb = new StringBuilder(sessionID);
                    TextProcessor.AddAsDelimitedList(sb, keywords, ' ');
                    sb.Append('|');
                    sb.Append((int)countryID);
                    sb.Append('|');
                    AddIDs(sb, manufacturers);
                    AddIDs(sb, categories);
                    AddIDs(sb, attributes);
                    sb.Append('|');
                    if (minPrice > 0)
                    {
                        sb.Append(minPrice);
                    }
                    sb.Append('|');
                    if (maxPrice > 0)
                    {
                        sb.Append(maxPrice);
                    }
                    cacheKey = sb.ToString();
                }
                else
                {
                    cacheKey = null;
                }

                // No cache lookup is done without an HttpContext or for admin searches.
                object results = context != null && cacheKey != null ? context.Cache[cacheKey] : null;

                SearchJobResults searchResults;
                if (results != null)
                {
                    searchResults = (SearchJobResults)results;
                }
                else
                {
                    // Timing starts before the first attempt, so retry sleeps count toward the
                    // logged query time; two failed attempts followed by a success add at least
                    // 1000 ms.
                    DateTime start = DateTime.Now;
                    // The do-while runs once, then repeats while attempts-- > 0 holds, so up to
                    // six calls are made: the checks that pass read 5, 4, 3, 2 and 1, and 0 stops
                    // the loop. A success sets the counter to 0 so the loop ends after that pass.
                    int attempts = 5;
                    Exception ex = null;

                    do
                    {
                        try
                        {
                            // The first argument is always string.Empty; the keywords and filters
                            // carry the query.
                            searchResults = textIndexService.Search3(string.Empty, keywords, countryID, maxResults, manufacturers,
                                manufacturersListType, categories, categoriesListType, attributes, attributesListType, minPrice,
                                maxPrice, admin);
                            // Clears an error stored by an earlier failed attempt so that a later
                            // success isn't followed by a throw.
                            ex = null;
                            attempts = 0;
                        }
                        catch (WebException e)
                        {
                            if (e.Message == ClosedConnectionExceptionMessage)
                            {
                                //Give the svc a chance to recover
                                Thread.Sleep(500);
                                //Store the last exception for throwing
                                ex = e;
                                //Reset the connection
                                textIndexService.Abort();
                                // An aborted client can't be opened again, so the next pass goes
                                // through a new client for the same address.
                                System.ServiceModel.EndpointAddress address = textIndexService.Endpoint.Address;
                                textIndexService = new TextIndexServiceSoapClient();
                                textIndexService.Endpoint.Address = address;

                                // Keeps searchResults definitely assigned when the loop ends after
                                // this branch.
                                searchResults = null;
                            }
                            else
                            {
                                // Any other WebException is rethrown at once without further
                                // attempts; exceptions that aren't WebExceptions are not caught
                                // here.
                                throw e;
                            }
                        }
                    }
                    while (attempts-- > 0);
                    // Set only when the last attempt failed with the closed-connection message. In
                    // that case, using up all six passes rethrows that last exception, and nothing
                    // is logged, cached or mailed.
                    if (ex != null)
                    {
                        throw ex;
                    }

                    // Searches are logged only when there is a request, the Debug setting is not
                    // true and the request is classified as NotBot.
                    if (context != null && !SafeCast.GetValue(ConfigurationManager.AppSettings["Debug"], false))
                    {
                        string hostAddress = context.Request.UserHostAddress;
                        string userAgent;
                        // Reading UserAgent can throw; an empty string is used instead so that
                        // classification still runs.
                        try
                        {
                            userAgent = context.Request.UserAgent;
                        }
                        catch
                        {
                            userAgent = string.Empty;
                        }
                        RequestClassification requestClassification = CommonFunctions.GetRequestClassification(hostAddress, userAgent);
                        if (requestClassification == RequestClassification.NotBot)
                        {
                            int millisecondsTaken = (int)Math.Round(DateTime.Now.Subtract(start).TotalMilliseconds);

                            // The array order must match LogSearch's indexes. The search text slot
                            // gets string.Empty, and only the first category (or 0) is logged.
                            ParallelExecutor.Execute(context, LogSearch, new object[]{string.Empty, keywords, countryID, manufacturers,
                                categories != null && categories.Length > 0 ? categories[0] : 0, attributes, minPrice, maxPrice, millisecondsTaken, userAccountID, searchSource, searchLoggedHandler
                            });
                        }
                    }

                    // Only non-empty results are cached, so a search with no hits goes to the
                    // index again each time.
                    if (searchResults != null && searchResults.ProductIds != null && searchResults.ProductIds.Length > 0)
                    {
                        if (context != null && !admin)
                        {
                            // The entry uses sliding expiry: it stays cached as long as it is read
                            // at least once every cacheDuration seconds, with 60 passed as the
                            // fallback. Cache.Add leaves any existing entry under the same key in
                            // place.
                            int cacheDuration = SafeCast.GetValue(ConfigurationManager.AppSettings["CACHE_TIME_SECONDS_SEARCHRESULTS_Listing"], 60);
                            context.Cache.Add(cacheKey, searchResults, null, Cache.NoAbsoluteExpiration, TimeSpan.FromSeconds(cacheDuration),
                                CacheItemPriority.Normal, null);
                        }
                    }
                    else
                    {
                        // Runs even for admin searches or when context is null; the mail itself is
                        // skipped when the recipient setting is empty or the text was already
                        // mailed.
                        ParallelExecutor.Execute(context, SendNoResultsEmail, new object[]{searchTerms, searchTerms, keywords, countryID,
                            manufacturers, categories != null && categories.Length > 0 ? categories[0] : 0, attributes, minPrice, maxPrice});
                    }
                }

                return searchResults;
            }
            finally
            {
                ((IDisposable)textIndexService).Dispose();
            }
        }
        #endregion

        #region SyncProducts
        /// <summary>
        /// Background worker for SyncProducts. It opens one client against the default endpoint and
        /// asks the index to start syncing each product, in the sequence's order.
        /// </summary>
        private static void _SyncProducts(params object[] parameters)
        {
            IEnumerable<int> productIDs = (IEnumerable<int>)parameters[0];
            using (TextIndexServiceSoapClient textIndexService = new TextIndexServiceSoapClient())
            {
                textIndexService.Endpoint.Address = new System.ServiceModel.EndpointAddress(textIndexURL);
                foreach (int productID in productIDs)
                {
                    textIndexService.StartSyncProductInfo(productID);
                }
            }
        }

        public static void SyncProducts(HttpContext context, IEnumerable<int> productIDs)
        {
            // The ID sequence is enumerated inside _SyncProducts when ParallelExecutor runs it,
            // not here, so a lazy sequence is evaluated at that point.
            ParallelExecutor.Execute(context, _SyncProducts, new object[] { productIDs });
        }
        #endregion
    }
}
