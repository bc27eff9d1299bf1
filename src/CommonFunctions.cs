/*
 * Groups static helpers: freshness labels and styles for an update time, bot classification of
 * requests, session logging, HTML stripping and trimming, search-key normalization, temporary
 * passwords and regular-expression checks. GetRequestClassification reads two static
 * AsyncDBDictionary lists, one of excluded IPs and one of excluded user agents, shared by every
 * caller. LogNewSession calls it first and writes a tracking row only for NotBot requests.
 * GenerateTempPassword draws from one shared static random generator. The other text helpers keep
 * no state between calls.
 */
using System;
using System.Web;
using System.Collections;
using System.ComponentModel;
using System.Web.Caching;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using WeldeMex.PriteRel;
using WeldeMex.PriteRel.Types;
using WeldeMex.PriteRel.Lib;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WeldeMex.PriteRel
{
    public class CommonFunctions
    {
        internal string avalonConnectionString;
        public const string PostLoginClick = "PostLoginClick";
        public const string ClosedConnectionExceptionMessage =
            "The underlying connection was closed: The connection was closed unexpectedly.";

        public CommonFunctions()
        {
            // ConnectionStrings returns null for a missing "Avalon" entry, so constructing the
            // class then throws NullReferenceException.
            avalonConnectionString = ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;
        }

        /// <summary>
        /// Uses the local clock; the overload that takes now gives repeatable results.
        /// </summary>
        public static void GetUpdatedText(DateTime lastUpdated, out string text, out string style)
        {
            GetUpdatedText(lastUpdated, DateTime.Now, out text, out style);
        }

        /// <summary>
        /// Maps the minutes between lastUpdated and now onto fixed bands, each with a label and a
        /// CSS class name. A lastUpdated later than now counts as zero minutes. Returns true only
        /// for the band under 20 minutes. For example, 100 minutes is past 90 but under 270, so it
        /// gives "Past 3 Hours" with "Updated_Past3Hours" and false; 15 minutes gives "JUST
        /// UPDATED" and true.
        /// </summary>
        public static bool GetUpdatedText(DateTime lastUpdated, DateTime now, out string text, out string style)
        {
            double difference = now > lastUpdated ? now.Subtract(lastUpdated).TotalMinutes : 0;

            if (difference < 20)
            {
                text = "JUST UPDATED";
                style = "Updated_Just";
                return true;
            }
            else if (difference < 45)
            {
                text = "Past 30 Minutes";
                style = "Updated_Past30Min";
            }
            else if (difference < 90)
            {
                text = "Past Hour";
                style = "Updated_PastHour";
            }
            else if (difference < 270)
            {
                text = "Past 3 Hours";
                style = "Updated_Past3Hours";
            }
            else if (difference < 540)
            {
                text = "Past 6 Hours";
                style = "Updated_Past6Hours";
            }
            else if (difference < 1080)
            {
                text = "Past 12 Hours";
                style = "Updated_Past12Hours";
            }
            else if (difference < 2160)
            {
                text = "Past Day";
                style = "Updated_PastDay";
            }
            else if (difference < 6480)
            {
                text = "Past 3 Days";
                style = "Updated_Past3Days";
            }
            else if (difference < 14400)
            {
                text = "Past week";
                style = "Updated_PastWeek";
            }
            else if (difference < 60480)
            {
                text = "Past 4 week";
                style = "Updated_Past4Weeks";
            }
            else if (lastUpdated > DateTime.MinValue)
            {
                // Formatted with the current thread culture, so the month abbreviation follows
                // that culture.
                text = lastUpdated.ToString("MMM yyyy");
                style = "Updated_VeryOld";
            }
            else
            {
                text = "No Data";
                style = "Updated_VeryOld";
            }
            return false;
        }

        /// <summary>
        /// Keeps only the label; the style and the just-updated flag are dropped.
        /// </summary>
        public static string GetUpdatedText(DateTime lastUpdated, DateTime now)
        {
            string text;
            string style;
            GetUpdatedText(lastUpdated, now, out text, out style);
            return text;
        }

        /// <summary>
        /// True only when now is less than 20 minutes after lastUpdated, or lastUpdated is later
        /// than now.
        /// </summary>
        public static bool IsJustUpdated(DateTime lastUpdated, DateTime now)
        {
            string text;
            string style;
            return GetUpdatedText(lastUpdated, now, out text, out style);
        }

        /// <summary>
        /// Uses the same band edges and class names as GetUpdatedText; only the labels differ, so
        /// 100 minutes gives "3 Hours Ago".
        /// </summary>
        public static bool GetLastUpdatedText(DateTime lastUpdated, DateTime now, out string text, out string style)
        {
            double difference = now > lastUpdated ? now.Subtract(lastUpdated).TotalMinutes : 0;

            if (difference < 20)
            {
                text = "JUST NOW!";
                style = "Updated_Just";
                return true;
            }
            else if (difference < 45)
            {
                text = "30 Minutes Ago";
                style = "Updated_Past30Min";
            }
            else if (difference < 90)
            {
                text = "An Hour Ago";
                style = "Updated_PastHour";
            }
            else if (difference < 270)
            {
                text = "3 Hours Ago";
                style = "Updated_Past3Hours";
            }
            else if (difference < 540)
            {
                text = "6 Hours Ago";
                style = "Updated_Past6Hours";
            }
            else if (difference < 1080)
            {
                text = "12 Hours Ago";
                style = "Updated_Past12Hours";
            }
            else if (difference < 2160)
            {
                text = "A Day Ago";
                style = "Updated_PastDay";
            }
            else if (difference < 6480)
            {
                text = "3 Days Ago";
                style = "Updated_Past3Days";
            }
            else if (difference < 14400)
            {
                text = "Week Ago";
                style = "Updated_PastWeek";
            }
            else if (difference < 60480)
            {
                text = "4 Weeks Ago";
                style = "Updated_Past4Weeks";
            }
            else if (lastUpdated > DateTime.MinValue)
            {
                text = lastUpdated.ToString("MMM yyyy");
                style = "Updated_VeryOld";
            }
            else
            {
                text = "No Data";
                style = "Updated_VeryOld";
            }
            return false;
        }

        /// <summary>
        /// Uses the same bands and labels as GetLastUpdatedText, but style holds an inline CSS
        /// declaration instead of a class name. Bands under 1080 minutes are bold; from there on
        /// only the colour is set, ending in grey for very old or missing data.
        /// </summary>
        public static bool GetLastUpdatedTextNoStyleSheet(DateTime lastUpdated, DateTime now, out string text, out string style)
        {
            double difference = now > lastUpdated ? now.Subtract(lastUpdated).TotalMinutes : 0;

            if (difference < 20)
            {
                text = "JUST NOW!";
                style = "font-weight: bold; color: #F8981D;";
                return true;
            }
            else if (difference < 45)
            {
                text = "30 Minutes Ago";
                style = "font-weight: bold; color: #0A9824;";
            }
            else if (difference < 90)
            {
                text = "An Hour Ago";
                style = "font-weight: bold; color: #14932B;";
            }
            else if (difference < 270)
            {
                text = "3 Hours Ago";
                style = "font-weight: bold; color: #1E8E32;";
            }
            else if (difference < 540)
            {
                text = "6 Hours Ago";
                style = "font-weight: bold; color: #288939;";
            }
            else if (difference < 1080)
            {
                text = "12 Hours Ago";
                style = "font-weight: bold; color: #328440;";
            }
            else if (difference < 2160)
            {
                text = "A Day Ago";
                style = "color: #3C7F47;";
            }
            else if (difference < 6480)
            {
                text = "3 Days Ago";
                style = "color: #467A4E;";
            }
            else if (difference < 14400)
            {
                text = "Week Ago";
                style = "color: #507555;";
            }
            else if (difference < 60480)
            {
                text = "4 Weeks Ago";
                style = "color: #5A705C;";
            }
            else if (lastUpdated > DateTime.MinValue)
            {
                text = lastUpdated.ToString("MMM yyyy");
                style = "color: #666666;";
            }
            else
            {
                text = "No Data";
                style = "color: #666666;";
            }
            return false;
        }

        /// <summary>
        /// The IP check comes first, so a listed IP decides the result whatever the user agent. In
        /// both lists a stored true gives Forbidden and false gives Bot. A list whose Initializing
        /// flag is set is skipped, so requests seen while it loads come out NotBot. The agent is
        /// lowercased to match the keys lowercased on load, and it must equal a listed agent
        /// exactly. A null agent is looked up as an empty string, and an empty IP skips the IP
        /// check.
        /// </summary>
        public static RequestClassification GetRequestClassification(string ip, string userAgent)
        {
            bool action;
            if (!excludedIPCollection.Initializing && !string.IsNullOrEmpty(ip) && excludedIPCollection.Dictionary.TryGetValue(ip, out action))
            {
                return action ? RequestClassification.Forbidden : RequestClassification.Bot;
            }
            else
            {
                if (!excludedUserAgentsCollection.Initializing)
                {
                    if (excludedUserAgentsCollection.Dictionary.TryGetValue(userAgent != null ? userAgent.ToLower() : string.Empty, out action))
                    {
                        return action ? RequestClassification.Forbidden : RequestClassification.Bot;
                    }
                    else
                    {
                        return RequestClassification.NotBot;
                    }
                }
                else
                {
                    return RequestClassification.NotBot;
                }
            }
        }

        public static uint GetIP(string ipStr)
        {
            if (ipStr == "::1")
                ipStr = "127.0.0.1";
            string[] ipParts = ipStr.Split('.');
            return (uint.Parse(ipParts[0]) << 24) + (uint.Parse(ipParts[1]) << 16) + (uint.Parse(ipParts[2]) << 8) + uint.Parse(ipParts[3]);
        }

        /// <summary>
        /// Parameters arrive as an untyped array in a fixed order: tracking GUID, nullable account
        /// ID, user agent, IP, session ID, Cache, referring URL and landing page. A missing entry
        /// or a value of another type throws when cast. Only NotBot requests are written, so bot
        /// and forbidden requests leave no tracking row.
        /// </summary>
        public static void LogNewSession(params object[] parameters)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Avalon"];
            Guid trackingGuid = (Guid)parameters[0];
            int? userAccountID = (int?)parameters[1];
            string userAgent = (string)parameters[2];
            string ip = (string)parameters[3];
            int pstSessionID = (int)parameters[4];
            Cache cache = (Cache)parameters[5];
            string inboundReferringUrl = (string)parameters[6];
            string inboundLandingPage = (string)parameters[7];

            RequestClassification requestClass = GetRequestClassification(ip, userAgent);
            if (requestClass == RequestClassification.NotBot)
            {
                using (SqlConnection cn = new SqlConnection(settings.ConnectionString))
                {
                    cn.Open();
                    using (SqlCommand cmd = new SqlCommand("spUserTrackingInsert", cn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("TrackingGuid", trackingGuid);

                        // Optional values are added only when present: a positive account ID, a
                        // positive session ID and non-empty text. Anything else is left out of the
                        // call.
                        if (userAccountID.HasValue && userAccountID.Value > 0)
                            cmd.Parameters.AddWithValue("userAccountId", userAccountID.Value);

                        if (pstSessionID > 0)
                            cmd.Parameters.AddWithValue("pstid", pstSessionID);

                        // Text is cut to 200, 1000 and 500 characters before sending, so a
                        // 250-character user agent is sent as its first 200.
                        if (userAgent != null && userAgent != "")
                            cmd.Parameters.AddWithValue("userAgent", userAgent.Length > 200 ? userAgent.Substring(0, 200) : userAgent);

                        if (inboundReferringUrl != null && inboundReferringUrl != string.Empty)
                            cmd.Parameters.AddWithValue("inboundReferrer", inboundReferringUrl.Length > 1000 ? inboundReferringUrl.Substring(0, 1000) : inboundReferringUrl);

                        if (inboundLandingPage != null && inboundLandingPage != string.Empty)
                            cmd.Parameters.AddWithValue("inboundLandingPage", inboundLandingPage.Length > 500 ? inboundLandingPage.Substring(0, 500) : inboundLandingPage);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// The lazy ".*?" after each word matches nothing, so only the word itself becomes "~",
        /// case-insensitively and also inside longer words. The text after it stays.
        /// </summary>
        public static string ReplaceInappropriateTokens(string data)
        {
            string cleansed = Regex.Replace(data, @"shit.*?", "~", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            cleansed = Regex.Replace(cleansed, @"fuck.*?", "~", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return cleansed;
        }

        /// <summary>
        /// A maxLength of -1 turns off truncation.
        /// </summary>
        public static string RemoveHTMLTags(string content)
        {
            return RemoveHTMLTags(content, -1);
        }

        /// <summary>
        /// Removes one tag name in up to three case-insensitive passes: opening tags with
        /// attributes, closing tags, then bare opening tags. The first pass matches the name as a
        /// prefix, so "b" also removes tags such as &lt;br&gt;. For "p" that pass is skipped, so
        /// "&lt;p class=x&gt;" stays until the attribute strip in RemoveHTMLTags reduces it to
        /// "&lt;p&gt;".
        /// </summary>
        private static string RemoveTag(string content, string tagName)
        {
            string temp;
            if (content.IndexOf("<" + tagName) > 0 && !tagName.Equals("p"))
            {
                temp = Regex.Replace(content, string.Format("<{0}.*?>", tagName), string.Empty, RegexOptions.IgnoreCase);
                temp = Regex.Replace(temp, string.Format("<{0}[^>]*>", tagName), string.Empty, RegexOptions.IgnoreCase);
            }
            else
            {
                temp = content;
            }

            if (temp.IndexOf(string.Format("</{0}>", tagName), 0, StringComparison.InvariantCultureIgnoreCase) > 0)
            {
                temp = Regex.Replace(temp, string.Format("</{0}>", tagName), string.Empty, RegexOptions.IgnoreCase);
            }

            if (temp.IndexOf(string.Format("<{0}>", tagName), 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                temp = Regex.Replace(temp, string.Format("<{0}>", tagName), string.Empty, RegexOptions.IgnoreCase);
            }

            return temp;
        }

        /// <summary>
        /// If content has no '&lt;' followed later by '&gt;', it is only truncated. Otherwise XML
        /// declarations and DOCTYPE lines go, a fixed list of tags goes through RemoveTag, img,
        /// span, s-prefixed and sup tags are dropped, and remaining tags keep their names but lose
        /// attributes. A positive maxLength that is exceeded cuts the text at the last space at or
        /// before that index: "red steel pipe" with 6 finds the space at 3 and gives "red".
        /// </summary>
        public static string RemoveHTMLTags(string content, int maxLength)
        {
            int startIndex = content.IndexOf('<');
            if (startIndex > -1 && content.IndexOf('>', startIndex + 1) > -1)
            {
                // Without Singleline, ".+" stops at a line break, so each removal runs from the
                // declaration to the end of its line.
                string temp = Regex.Replace(content, @"<\?xml.+", string.Empty, RegexOptions.IgnoreCase);
                temp = Regex.Replace(temp, @"<!DOCTYPE.+", string.Empty, RegexOptions.IgnoreCase);

                temp = RemoveTag(temp, "html");
                temp = RemoveTag(temp, "body");
                temp = RemoveTag(temp, "form");
                temp = RemoveTag(temp, "script");
                temp = RemoveTag(temp, "style");
                temp = RemoveTag(temp, "table");
                temp = RemoveTag(temp, "tr");
                temp = RemoveTag(temp, "td");
                temp = RemoveTag(temp, "div");
                temp = RemoveTag(temp, "h1");
                temp = RemoveTag(temp, "h2");
                temp = RemoveTag(temp, "h3");
                temp = RemoveTag(temp, "h4");
                temp = RemoveTag(temp, "a");
                temp = RemoveTag(temp, "b");
                temp = RemoveTag(temp, "p");
                temp = RemoveTag(temp, "e");
                temp = RemoveTag(temp, "em");

                temp = Regex.Replace(temp, @"<img[^>]*>", string.Empty, RegexOptions.IgnoreCase);
                temp = Regex.Replace(temp, @"<span[^>]*>", string.Empty, RegexOptions.IgnoreCase);
                temp = temp.Replace("</span>", string.Empty);
                // This matches every tag whose name starts with s, such as <strong> or <sup>, not
                // only <s>.
                temp = Regex.Replace(temp, @"<s[^>]*>", string.Empty, RegexOptions.IgnoreCase);
                temp = temp.Replace("</s>", string.Empty);
                temp = temp.Replace("<sup>", string.Empty);
                temp = temp.Replace("</sup>", string.Empty);

                // Strips attributes from any tag still left, so "<li class=x>" becomes "<li>".
                temp = Regex.Replace(temp, "(?<=<[a-zA-Z]+\\b)[^>]+", string.Empty, RegexOptions.IgnoreCase);

                if (maxLength > 0 && temp.Length > maxLength)
                {
                    return temp.Substring(0, temp.LastIndexOf(' ', maxLength));
                }
                else
                {
                    return temp;
                }
            }
            else
            {
                if (maxLength > 0 && content.Length > maxLength)
                {
                    return content.Substring(0, content.LastIndexOf(' ', maxLength));
                }
                else
                {
                    return content;
                }
            }
        }

        /// <summary>
        /// Tabs, carriage returns and line feeds are deleted, not turned into spaces, so
        /// "red\nsteel" becomes "redsteel".
        /// </summary>
        public static string RemoveWhiteSpace(string content)
        {
            string temp = Regex.Replace(content, @"\t", string.Empty, RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"\r", string.Empty, RegexOptions.Singleline);
            temp = Regex.Replace(temp, @"\n", string.Empty, RegexOptions.Singleline);
            return temp;
        }

        public static string RemoveAllHTMLTags(string content)
        {
            return RemoveAllHTMLTags(content, -1);
        }

        /// <summary>
        /// Null or empty content is returned unchanged. If the stripped text is longer than a
        /// positive maxLength, it is cut at the last space at or before maxLength and "..." is
        /// appended.
        /// </summary>
        public static string RemoveAllHTMLTags(string content, int maxLength)
        {
            if (!string.IsNullOrEmpty(content))
            {
                string temp = Regex.Replace(content, "</?.+/?>?", string.Empty, RegexOptions.IgnoreCase);
                if (maxLength > 0 && temp.Length > maxLength)
                {
                    return temp.Substring(0, temp.LastIndexOf(' ', maxLength)) + "...";
                }
                else
                {
                    return temp;
                }
            }
            return content;
        }

        /// <summary>
        /// The lazy ".+?" ends each match at the nearest '&gt;', so "&lt;b&gt;red&lt;/b&gt; pipe"
        /// becomes "red pipe". Because '.' does not match a line break, a tag split across lines is
        /// left in place.
        /// </summary>
        public static string RemoveBadHTML(string content)
        {
            return Regex.Replace(content, "</?.+?>", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// value must be a named enum member that carries a DescriptionAttribute, and the first
        /// attribute's text is returned. An unnamed value, such as a combination of flags, or a
        /// member without the attribute throws.
        /// </summary>
        public static string GetEnumValueDescription(object value)
        {
            Type type = value.GetType();
            DescriptionAttribute[] attr = (DescriptionAttribute[])type.GetField(Enum.GetName(type, value)).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attr[0].Description;
        }

        /// <summary>
        /// Builds one key for searches that differ only in case, punctuation, word order or a
        /// word-final s. For example, "Steel Pipes, 2in" with country 1 gives "2in pipe steel#1".
        /// Every word-final s is dropped, so "glass" becomes "glas".
        /// </summary>
        public static string GetNormalizedSearchString(string friendlySearch, int countryID)
        {
            // lower case, kill non alphanumeric characters, kill plurals
            string[] normalized = Regex.Replace(friendlySearch.ToLower(), @"([^\w\s]|s\b)", "").Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            Array.Sort(normalized); // alphebetize
            return string.Join(" ", normalized) + '#' + countryID;
        }

        #region GenerateTempPassword
        /// <summary>
        /// One generator serves all threads; GetRandomCharacter locks on it around each read.
        /// </summary>
        private static RandomNumberGenerator randomSeed = RandomNumberGenerator.Create();
        /// <summary>
        /// Holds 48 characters. The digits 0 and 1 and the letters i, l, o, q, v and y in either
        /// case are not in the set.
        /// </summary>
        private static char[] possibleCharacters = { '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'r', 's', 't', 'u', 'w', 'x', 'z', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'M', 'N', 'P', 'R', 'S', 'T', 'U', 'W', 'X', 'Z' };


        /// <summary>
        /// Each character is drawn on its own from possibleCharacters; a length of zero or less
        /// gives an empty string.
        /// </summary>
        public static string GenerateTempPassword(int passwordLength)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < passwordLength; i++)
            {
                builder.Append(GetRandomCharacter());
            }

            return builder.ToString();
        }

        private static char GetRandomCharacter()
        {
            byte[] buffer = new byte[4];
            lock (randomSeed)
            {
                randomSeed.GetBytes(buffer);
            }
            // Four random bytes form an unsigned 32-bit number, and the remainder after dividing
            // by the set size is an index from 0 to 47.
            int character = (int)(BitConverter.ToUInt32(buffer, 0) % possibleCharacters.Length);

            return possibleCharacters[character];
        }
        #endregion

        /// <summary>
        /// Returns true only when every key equals one of the space-separated words of content,
        /// ignoring case. "Red Steel pipe" with keys "steel" and "PIPE" gives true. The split is on
        /// spaces only, so the word "pipe," does not match the key "pipe". Empty or whitespace
        /// content, or no keys, gives false. Repeated keys make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        public static bool CheckStringForKeys(string content, params string[] keys)
        {
            if (string.IsNullOrWhiteSpace(content) || keys == null || keys.Length == 0)
            {
                return false;
            }

            var contentCheck = keys.ToDictionary(x => x, y => false);

            List<string> contentParts = content.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (var key in contentCheck.Keys.ToList())
            {
                contentCheck[key] = contentParts.Any(x => x.Equals(key, StringComparison.InvariantCultureIgnoreCase));
            }
            return contentCheck.Values.All(x => x);

        }

        #region Exclude dictionaries

        /// <summary>
        /// Static, so one copy of each list serves every caller of GetRequestClassification.
        /// </summary>
        private static ExcludedIPDictionary excludedIPCollection = new ExcludedIPDictionary();
        private static ExcludedUserAgentsDictionary excludedUserAgentsCollection = new ExcludedUserAgentsDictionary();

        /// <summary>
        /// Loads IP rules from spAutoProcessExcludeIPList. Column 0 is the IP text and column 1 the
        /// flag that GetRequestClassification turns into Forbidden when true and Bot when false.
        /// </summary>
        private sealed class ExcludedIPDictionary : AsyncDBDictionary<string, bool>
        {
            protected override IDictionary<string, bool> LoadDictionary()
            {
                try
                {
                    IDictionary<string, bool> ips = new Dictionary<string, bool>();
                    using (SqlConnection cn = new SqlConnection(AvalonConnStr))
                    using (SqlCommand cmd = new SqlCommand("spAutoProcessExcludeIPList", cn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cn.Open();
                        using (var rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // Add throws on a repeated IP, which sends the whole load to the
                                // catch block.
                                ips.Add(rdr.GetString(0), rdr.GetBoolean(1));
                            }
                        }
                    }
                    // The rows are copied into a SortedList, whose lookups are binary searches
                    // over the ordered keys.
                    return new SortedList<string, bool>(ips);
                }
                catch (Exception e)
                {
                    ErrorManager.ErrorManager.LogError(new Exception("An error occured during " + GetType().Name + " loading. See inner exception for details.", e));
                    // On any failure the error is logged and the base class's dictionary field is
                    // returned when it is not null, otherwise an empty list. Classification then
                    // goes on with that data.
                    return dictionary ?? (new SortedList<string, bool>());
                }
            }

            /// <summary>
            /// The duration comes from the DefaultCacheDurationSeconds app setting through
            /// SafeCast.GetValue with 600 as the fallback, and is passed to the base constructor.
            /// </summary>
            public ExcludedIPDictionary() : base(SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["DefaultCacheDurationSeconds"], 600)) { }
        }

        private sealed class ExcludedUserAgentsDictionary : AsyncDBDictionary<string, bool>
        {
            protected override IDictionary<string, bool> LoadDictionary()
            {
                try
                {
                    IDictionary<string, bool> userAgents = new Dictionary<string, bool>();
                    using (SqlConnection cn = new SqlConnection(AvalonConnStr))
                    using (SqlCommand cmd = new SqlCommand("spAutoProcessExcludeListAll_v2", cn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cn.Open();
                        using (var rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // Keys are lowercased to match the lowercased lookup in
                                // GetRequestClassification. Two agents differing only in case
                                // collide in Add and fail the load, like a repeated key.
                                userAgents.Add(rdr.GetString(0).ToLower(), rdr.GetBoolean(1));
                            }
                        }
                    }
                    return new SortedList<string, bool>(userAgents);
                }
                catch (Exception e)
                {
                    ErrorManager.ErrorManager.LogError(new Exception("An error occured during " + GetType().Name + " loading. See inner exception for details.", e));
                    return dictionary ?? (new SortedList<string, bool>());
                }
            }

            public ExcludedUserAgentsDictionary() : base(SafeCast.GetValue(System.Configuration.ConfigurationManager.AppSettings["DefaultCacheDurationSeconds"], 600)) { }
        }

        #endregion

        #region Expression related

        /// <summary>
        /// This class implements client-side type regular expressions.
        /// </summary>
        public class Expression
        {
            //define methods to call regular expressions
            #region user name
            /// <summary>
            /// valid user name
            /// </summary>
            public static bool IsValidUserName(string s)
            {
                // Anchored at both ends, so the whole name must be six or more characters from the
                // class; "ab" fails, and so does a name with a space.
                Regex regex = new Regex(@"^[\w\.-@]{6,}$");
                return regex.IsMatch(s);
            }
            #endregion

            #region user password
            /// <summary>
            /// valid user password
            /// </summary>
            public static bool IsValidUserPassword(string s)
            {
                // Only a space character is rejected, so an empty string, tabs and other
                // whitespace pass.
                Regex regex = new Regex(@" ");
                return !regex.IsMatch(s);
            }
            #endregion

            #region valid name
            /// <summary>
            /// valid user name
            /// </summary>
            public static bool IsValidName(string s)
            {
                // Unanchored, so one letter, digit or underscore anywhere is enough: "!!a" passes
                // and "!!!" fails.
                Regex regex = new Regex(@"[\w]");
                return regex.IsMatch(s);
            }
            #endregion

            #region E-mail validation
            /// <summary>
            /// whether it is a valid email
            /// </summary>
            public static bool IsValidEmail(string s)
            {

                Regex regex = new Regex(@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");


                return regex.IsMatch(s);
            }
            #endregion

            #region zipcode validation

            /// <summary>
            /// the zipcode validation
            /// </summary>
            public static bool IsValidZipCode(string s)
            {
                // Unanchored, so any run of five digits passes: "12345-6789" and "123456" pass,
                // "1234" fails.
                Regex regex = new Regex(@"\d\d\d\d\d");

                return regex.IsMatch(s);
            }
            #endregion
        }

        #endregion

    }


}
