/*
 * Wraps regex calls as string extensions. Each call builds a new case-insensitive, single-line
 * Regex with a three-second match timeout. A null or empty source or pattern returns at once with
 * an empty string, null or false, and no Regex is built. The MatchCollection from
 * TryMatchCollection can be copied into a List through ToMatchList.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WeldeMex.PriteRel.Extensions
{
    public static class RegexExtensions
    {
        // Define with max matching timeout
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(3);

        /// <summary>
        /// Singleline lets "." match newline characters, so one pattern can span several lines of
        /// the source.
        /// </summary>
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string TryMatch(this string source, string regex)
        {
            if (string.IsNullOrEmpty(regex) || string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            var re = new Regex(regex, Options, Timeout);
            // When nothing matches, Match.Value is empty, so the result is an empty string, not
            // null.
            return re.Match(source).Value.Trim();
        }

        public static string TryMatch(this string source, string regex, string group)
        {
            if (string.IsNullOrEmpty(regex) || string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            var re = new Regex(regex, Options, Timeout);
            // An unmatched or unknown group name gives a group with an empty Value, so this also
            // returns an empty string.
            return re.Match(source).Groups[group].Value.Trim();
        }

        public static MatchCollection TryMatchCollection(this string source, string regex)
        {
            if (string.IsNullOrEmpty(regex) || string.IsNullOrEmpty(source))
            {
                return null;
            }

            var re = new Regex(regex, Options, Timeout);
            // The collection is evaluated lazily, so the timeout can fire later, when the caller
            // enumerates it.
            return re.Matches(source);
        }

        public static bool TestMatch(this string source, string regex)
        {
            if (string.IsNullOrEmpty(regex) || string.IsNullOrEmpty(source))
            {
                return false;
            }

            var re = new Regex(regex, Options, Timeout);
            return re.IsMatch(source);
        }

        public static List<Match> ToMatchList(this MatchCollection source)
        {
            if (source == null)
            {
                // TryMatchCollection returns null for empty input, so chaining it into this method
                // with an empty source ends in this exception.
                throw new ArgumentNullException();
            }

            var res = new List<Match>();
            foreach (Match item in source)
            {
                res.Add(item);
            }

            return res;
        }
    }
}
