/*
 * Cleans free-text search input and turns it into a boolean prefix query, and also holds a set of
 * general string helpers. The noise-word list is read from the dbo.spNoiseTokenList stored
 * procedure when the type is initialized, and it is kept sorted so it can be binary-searched.
 * GetNoiseWordsRegex reads the same procedure again to build a pattern. GetProcessedKeywords
 * drives the search path: it rejects input that matches the injection pattern, cleans the text
 * with KeepOnlyAlphaNumericAndQuotes, and strips noise words with the supplied regex until the
 * text stops changing. It then keeps quoted phrases together and expands words that contain
 * separators through GeneratePermutations.
 */
#region Using directives
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace WeldeMex.PriteRel.Lib
{
    /// <summary>
    /// Filters for extracting the search tokens from a search string
    /// </summary>
   public static  class TextProcessor
    {
       /// <summary>
       /// Matches the three separators ('-', '/', '\') that GeneratePermutations removes, one at a
       /// time and all together, to build alternative spellings.
       /// </summary>
       private static Regex permutationsRegex = new Regex(@"(-|/|\\)");
       /// <summary>
       /// Characters that IncludePermutations turns into spaces. Unlike permutationsRegex, this set
       /// also includes '.'.
       /// </summary>
       private static char[] punctuations = { '-', '\\', '/', '.' };
       private static Regex sqlInjectionRegex = new Regex(@"exec\((@[a-z][a-z0-9_]*|'.*'|cast\(.+\)|convert\(.+\))\)", RegexOptions.IgnoreCase);
       /// <summary>
       /// Filled by a database call in the static initializer, so the first use of any
       /// TextProcessor member opens a connection. If that call fails, the runtime raises
       /// TypeInitializationException, and the type stays unusable for the rest of the process.
       /// </summary>
       private static string[] noiseWords = GetNoiseWords();
       /// <summary>
       /// Regular Expresssion filter to detect sql-injection
       /// </summary>
       public static Regex SQLInjectionRegex { get { return sqlInjectionRegex; } }
       /// <summary>
       /// Puts a backslash in front of a regex metacharacter, so a noise word is matched literally
       /// inside the alternation built by GetNoiseWordsRegex.
       /// </summary>
       private static string ReplaceMatch(System.Text.RegularExpressions.Match m)
       {
          return @"\" + m.Value;
       }
        /// <summary>
        /// Removes all chars except letters and digits
        /// </summary>       
        public static string KeepOnlyAlphaNumeric(string value)
        {
            return KeepOnlyAlphaNumeric(value, false, null);
        }
       /// <summary>
        /// Removes all chars except letters and digits
        /// </summary>       
       public static string KeepOnlyAlphaNumeric(string value, bool includePermutations, string[] units)
       {
          // Works in a single pass: it lowercases each character, keeps letters, digits, symbols
          // and some separators, and writes one space for a run of dropped characters. A dropped
          // character in the last position writes nothing, so a trailing separator adds no
          // trailing space.
          StringBuilder sb = new StringBuilder(value.Length);
          // Holds the current word, including the dropped non-space characters that became spaces
          // in sb. IncludePermutations uses it when the word ends.
          StringBuilder permutation = includePermutations ? new StringBuilder(40) : null;
          bool digitsPresentInWord = false;
          // pc is the last character that was written. It starts as '_' rather than a space, so a
          // dropped first character still writes one space: " a" gives " a".
          char c, pc = '_';
          int i = 0, l = value == null || value == String.Empty ? 0 : value.Length;

          while (i < l)
          {
             char cc = value[i++];
             c = Char.ToLower(cc);
             // Skips a markup tag and writes at most one space in its place, and only when there
             // is no space on either side. For example, "a<b>c" gives "a c". If no '>' follows,
             // the '<' falls through and is kept, because it is a math symbol.
             if (c == '<' && (i + 1 < l))
             {
                // remove tags
                int ind = value.IndexOf('>', i + 1);
                if (ind > -1)
                {
                   i = ind + 1;
                   if (pc != ' ' && (i < l && value[i] != ' '))
                      sb.Append(' ');
                   continue;
                }
             }
             // i has already been advanced, so value[i] is the next character. perm is false only
             // when the previous output is a space and the next character is also a space, which
             // means the separator stands alone.
             bool perm = (i == 0 || pc != ' ') || (i == l || value[i] != ' ');
             // With these rules "a - b" gives "a b" while "a-b" stays. A '.' is kept only between
             // a digit (or a space) and a digit: "1.5" and " .5" keep it, and "v.2" gives "v 2".
             bool shouldKeep = Char.IsLetterOrDigit(c) || Char.IsSymbol(c) || (c == '-' && perm)
                   || (c == '\\' && perm) || (c == '/' && perm) || (c == '.' && perm && (Char.IsDigit(pc) || pc == ' ') && (i < l && Char.IsDigit(value[i])));
             if (shouldKeep)
             {
                // Tracks whether the word contains digits, because only such words are checked for
                // a unit suffix in IncludePermutations.
                if (includePermutations)
                {
                   permutation.Append(c);
                   digitsPresentInWord |= Char.IsDigit(c);
                }
                sb.Append(c);
                pc = c;
             }
             else if (pc != ' ' && i < l)
             {
                // A space ends the current word. The word's variants are appended straight into sb
                // before the separating space is written. For example, with units {"gb"}, "usb-c
                // cable" gives "usb-c usb c usbc cable".
                if (includePermutations)
                {
                   if (c == ' ')
                   {
                      IncludePermutations(sb, permutation.ToString(), digitsPresentInWord, includePermutations, units);
                      permutation = new StringBuilder();
                      digitsPresentInWord = false;
                   }
                   else
                      permutation.Append(c);
                }
                sb.Append(' ');
                pc = c;
             }
          }
          // The last word is not followed by a space, so it is expanded here.
          if (includePermutations)
             IncludePermutations(sb, permutation.ToString(), digitsPresentInWord, includePermutations, units);
          return sb.ToString();
       }

       /// <summary>
       /// Appends variants of one finished word to sb. units must not be null, because its Length
       /// is read even when the word has no digits. A variant is skipped when its text already
       /// appears anywhere in sb, even inside another word.
       /// </summary>
       private static void IncludePermutations(StringBuilder sb, string lastWord, bool wordHasNumbers, bool includePermutations, string[] units )
       {
          int unitsLen = units.Length;
          // Words without digits start past the end of units, so the unit search is skipped
          // entirely.
          int i = wordHasNumbers? 0: unitsLen;
          for (; i < unitsLen; i++)
          {
             //handles `128` and `GB`.. "128 GB, since unit has numbers - we only need to check for the case where the number is not followed by unit` - 
             //the caller knows if he stripped the unit - in this case he just doesnt include unit ... anyway  it is up to the caller to call includePermutation if
             // the unit is being stripped
             double td;
             // Stops at the first unit whose removal leaves a number. For example, "128gb" with
             // units {"gb"} leaves "128", which parses.
             if (lastWord.EndsWith(units[i]) && Double.TryParse(lastWord.Substring(0, lastWord.Length - units[i].Length), out td))
                break;
          }
          // i < unitsLen only when a unit matched. In that case the number and the unit are
          // appended as separate words, so "128gb" adds " 128 gb".
          if (i < unitsLen)
          {
             string unit = units[i];
             sb.Append(' ');
             sb.Append(lastWord.Substring(0, lastWord.Length - unit.Length));
             sb.Append(' ');
             sb.Append(unit);
          }
          else if (lastWord.IndexOfAny(punctuations) > -1)
          {
             // Turns every '-', '\', '/' and '.' into a space. For example, "usb-c" becomes "usb
             // c".
             foreach (char p in punctuations)
                lastWord = lastWord.Replace(p, ' ');

             if (sb.ToString().IndexOf(lastWord) < 0)
             {
                sb.Append(' ');
                sb.Append(lastWord);
             }
             // This recursive call builds its own builder, so any variants it finds end up inside
             // wsp rather than being written directly into sb.
             string wsp = KeepOnlyAlphaNumeric(lastWord, includePermutations, units);
             if (wsp != lastWord && sb.ToString().IndexOf(wsp) < 0)
             {
                sb.Append(' ');
                sb.Append(wsp);
             }
             // The spaceless form joins the parts back together: "usb c" becomes "usbc".
             string wwsp = lastWord.Replace(" ", String.Empty);
             if ( wwsp != wsp && sb.ToString().IndexOf(wwsp) < 0)
             {
                sb.Append(' ');
                sb.Append(wwsp);
             }
             // This is added only when recursive cleaning of the joined form produces something
             // new.
             string replwsp = KeepOnlyAlphaNumeric(wwsp, includePermutations, units);
             if (replwsp != wwsp && replwsp != wsp && sb.ToString().IndexOf(replwsp) < 0)
             {
                sb.Append(' ');
                sb.Append(replwsp);
             }
          }
       }

       /// <summary>
        /// Removes all chars except letters and digits
        /// </summary>			
       public static string KeepPureAlphaNumeric(string value, bool keepSpaces)
        {
           // Keeps only lowercase letters and digits, and, if keepSpaces is set, single spaces.
           // Other separators are removed without leaving a space. For example, "USB-C
           // <b>Cable</b>" with keepSpaces gives "usbc cable".
           StringBuilder sb = new StringBuilder(value.Length);
           char c, pc = '_';
            int i = 0, l = value == null || value == String.Empty ? 0 : value.Length;
            while (i < l)
            {
                c = Char.ToLower(value[i++]);
                if (c == '<' && (i + 1 < l))
                {
                    // remove tags
                    int ind = value.IndexOf('>', i + 1);
                    if (ind > -1)
                    {
                        i = ind + 1;
                        if (pc != ' ' && (i < l && value[i] != ' '))
                            sb.Append(' ');
                        continue;
                    }
                }
                if (Char.IsLetterOrDigit(c))
                {
                    sb.Append(c);
                    pc = c;
                }
                else if (keepSpaces && c == ' ' && pc != ' ' && i < l)
                {
                    sb.Append(' ');
                    pc = c;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns true if the specified value consist of letters and digits only.
        /// </summary>
        public static bool IsPureAlphaNumeric(string value)
        {
            // Null and empty input return false rather than true.
            int i = 0, l = value == null || value == String.Empty ? 0 : value.Length;
            if (l == 0)
                return false;
            while (i < l)
            {
                if (!Char.IsLetterOrDigit(value[i++]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Removes all chars except letters, digits and quotes
        /// </summary>
        public static string KeepOnlyAlphaNumericAndQuotes(string value)
        {
           // Applies the same keep rules as KeepOnlyAlphaNumeric. It also keeps quoted phrases,
           // rewrapping their cleaned content in double quotes.
           StringBuilder sb = new StringBuilder(value.Length);
           char c, pc = '_';
           int i = 0, l = value == null || value == String.Empty ? 0 : value.Length;
           while (i < l)
           {
              char cc = value[i++];
              c = Char.ToLower(cc);
              if (c == '<' && (i + 1 < l))
              {
                 // remove tags
                 int ind = value.IndexOf('>', i + 1);
                 if (ind > -1)
                 {
                    i = ind + 1;
                    if (pc != ' ' && (i < l && value[i] != ' '))
                       sb.Append(' ');
                    continue;
                 }
              }
              bool perm = (i == 0 || pc != ' ') || (i == l || value[i] != ' ');
              bool shouldKeep = Char.IsLetterOrDigit(c) || Char.IsSymbol(c) || (c == '-' && perm)
                    || (c == '\\' && perm) || (c == '/' && perm) || (c == '.' && perm && (Char.IsDigit(pc) || pc == ' ') && (i < l && Char.IsDigit(value[i])));
              if (shouldKeep)
              {
                 sb.Append(c);
                 pc = c;
              }
              else 
              {
                 char sl = '"';
                 // A quote opens a phrase only as the first character or after a written space. A
                 // quote in the middle of a word falls through and becomes a space.
                 if (c == sl && ((i == 1) ||(pc == ' ')))
                 // extract "stuff within quotes"
                 {                    
                    // The search starts at i + 1, so the phrase has at least one character between
                    // the quotes.
                    int ql = value.Length > 1 && i < value.Length - 1? value.IndexOf(sl, i + 1): -1;
                    if (ql > -1)
                    {
                       // The phrase content is cleaned recursively. If the cleaned content is
                       // empty, the quotes are dropped along with it.
                       string s = KeepOnlyAlphaNumericAndQuotes(value.Substring(i, ql - i)).Trim();
                       if (s != null && s != String.Empty)
                       {
                          sb.Append(sl);
                          sb.Append(s);
                          sb.Append(sl);
                       }
                       i = ql + 1;
                       continue;
                    }
                    // When no closing quote exists, the opening quote is dropped and scanning
                    // continues after it.
                    continue;
                 }
                 sl = '\'';
                 // Single-quoted phrases are written with double quotes. For example, "buy 'red
                 // car'" gives "buy \"red car\"".
                 if (c == sl && ((i == 1) || (pc == ' ')))
                 // extract "stuff within quotes"
                 {
                    int ql = value.Length > 1 && i < value.Length - 1 ? value.IndexOf(sl, i + 1) : -1;
                    if (ql > -1)
                    {
                       string s = KeepOnlyAlphaNumericAndQuotes(value.Substring(i, ql - i)).Trim();
                       if (s != null && s != String.Empty)
                       {
                          sb.Append('"');
                          sb.Append(s);
                          sb.Append('"');
                       }
                       i = ql + 1;
                       continue;
                    }
                    continue;
                 }
                 // Any other dropped character becomes one space, under the same rules as in
                 // KeepOnlyAlphaNumeric.
                 if (pc != ' ' && i < l)
                 {
                    sb.Append(' ');
                    pc = c;
                 }
              }
              
           }
           return sb.ToString();
        }

        /// <summary>
        /// Reads the noise tokens from dbo.spNoiseTokenList. When the "Weldemex_dev" connection
        /// string is absent, "Avalon" is used instead and the procedure name is prefixed with the
        /// WeldeMex_dev database.
        /// </summary>
        private static string[] GetNoiseWords()
        {
           // Reads column 0 of each row as a string.
           List<string> res = new List<string>();
           var dbconnection = ConfigurationManager.ConnectionStrings["Weldemex_dev"];
           bool isDev = dbconnection == null;
           if (isDev)
              dbconnection = ConfigurationManager.ConnectionStrings["Avalon"];
           using (SqlConnection c = new SqlConnection(dbconnection.ConnectionString))
           {
              c.Open();
              using (SqlCommand cmd = new SqlCommand((isDev? "WeldeMex_dev.":String.Empty) + "dbo.spNoiseTokenList", c))
              {
                 cmd.CommandType = System.Data.CommandType.StoredProcedure;
                 using (SqlDataReader reader = cmd.ExecuteReader())
                 {
                    while (reader.Read())
                    {
                       res.Add(reader.GetString(0));
                    }
                 }
              }
           }
           // The sort is required because RemoveNoiseWords finds entries with Array.BinarySearch.
           res.Sort();
           return res.ToArray();
        }

        /// <summary>
        /// Removes noise words
        /// </summary>  
        public static string RemoveNoiseWords(string str)
        {
            return RemoveNoiseWords(str, false);
        }
        /// <summary>
        /// Removes noise words
        /// </summary>   
        public static string RemoveNoiseWords(string str, bool toLower)
        {
            // Null input throws, and empty input returns empty before the split loop runs.
            if (str == null)
                throw new ArgumentNullException("str");
            if (str == string.Empty)
                return string.Empty;
            StringBuilder sb = new StringBuilder(str.Length);
            int i = 0;
            do
            {
                // Words are split on single spaces, so two spaces in a row produce an empty word.
                // For example, if "the" is listed, "the red car" gives "red car".
                int j = str.IndexOf(' ', i);
                if (j < 0)
                    j = str.Length;
                string word = str.Substring(i, j - i);
                // The word is looked up exactly as written, and lowercasing happens only on
                // output. A word that differs from the list only in case is therefore kept.
                if (Array.BinarySearch(noiseWords, word) < 0)
                {
                    if (sb.Length > 0)
                        sb.Append(' ');
                    if (toLower)
                        sb.Append(word.ToLower());
                    else
                        sb.Append(word);
                }
                i = j + 1;
            }
            while (i < str.Length);
            return sb.ToString();
        }

        /// <summary>
        /// Builds the regular expression for noise words replacement
        /// </summary>
        public static Regex GetNoiseWordsRegex()
        {
            // Reads the procedure again on every call rather than using the noiseWords array.
            StringBuilder sb = new StringBuilder();
            // Matches the regex metacharacters that ReplaceMatch escapes.
            Regex repl = new Regex(@"\[|\\|\^|\$|\.|\||\?|\*|\+|\(|\)");
           bool first = true;
            string noiseWord;
            var dbconnection = ConfigurationManager.ConnectionStrings["Weldemex_dev"];
            bool isDev = dbconnection == null;
            if (isDev)
               dbconnection = ConfigurationManager.ConnectionStrings["Avalon"];

            using (SqlConnection c = new SqlConnection(dbconnection.ConnectionString))
            {
               c.Open();
               using (SqlCommand cmd = new SqlCommand((isDev ? "WeldeMex_dev." : String.Empty) + "dbo.spNoiseTokenList", c))
               {
                  cmd.CommandType = System.Data.CommandType.StoredProcedure;
                  using (SqlDataReader reader = cmd.ExecuteReader())
                  {
                     while (reader.Read())
                     {

                        // Puts '|' between alternatives but not before the first one.
                        if (first)
                           first = false;
                        else
                           sb.Append(@"|");
                        noiseWord = reader.GetString(0);
                        // Each alternative consumes its leading space (or string start) and its
                        // trailing space or '&'. For example, "a.b" becomes "(^| )a\.b( |&)".
                        sb.Append(@"(^| )");
                        sb.Append(repl.Replace(noiseWord, new MatchEvaluator(ReplaceMatch)));
                        sb.Append(@"( |&)");
                     }
                  }
               }
            }                 
            if (sb != null)
                return new Regex(sb.ToString());
            return null;
        }

        /// <summary>
        /// Builds the regular expression for replacing some QueryParser special charectors
        /// </summary>	
        public static Regex GetQuerySpecialCharectersFilter()
        {
            // Matches characters that are special to the query parser. GetProcessedKeywords
            // escapes each one with a backslash, so "c++" becomes "c\+\+".
            return new Regex(@"\\|\+|-|!|\(|\)|:|\^|]|{|}|~|\*|\?|\.");
        }

        /// <summary>
        /// Appends a list the values to a StringBuilder each value delimited by the a specified delimiter.
        /// </summary>		
		public static void AddAsDelimitedList<T>(StringBuilder sb, IEnumerable<T> values, char delimiter)
        {
            // Null values append nothing. For example, [1, 2, 3] with ',' appends "1,2,3".
            if (values == null)
                return;
            bool first = true;
            foreach (T result in values)
            {
                if (!first)
                    sb.Append(delimiter);
                else
                    first = false;
                sb.Append(result.ToString());
            }
        }

        /// <summary>
        /// Converts a list of values to delimited string.
        /// </summary>		
		public static string GetDelimitedList<T>(IEnumerable<T> values, char delimiter)
        {
            // Null values return null rather than an empty string.
            if (values == null)
                return null;
            StringBuilder sb = new StringBuilder();
            AddToDelimitedList(sb, values, delimiter);
            return sb.ToString();
        }

        /// <summary>
        /// Converts a list of values to delimited string.
        /// </summary>		
        public static string GetDelimitedList<T>(IEnumerable<T> values, string delimiter)
        {
            if (values == null)
                return null;
            StringBuilder sb = new StringBuilder();
            AddToDelimitedList<T>(sb, values, delimiter);
            return sb.ToString();
        }

        /// <summary>
        /// Appends a list the values to a StringBuilder each value delimited by the a specified delimiter.
        /// </summary>		
        public static void AddToDelimitedList<T>(StringBuilder sb, IEnumerable<T> values, char delimiter)
        {
            // Writes the delimiter before every value except the first one.
            bool first = true;
            foreach (T result in values)
            {
                if (!first)
                    sb.Append(delimiter);
                else
                    first = false;
                sb.Append(result.ToString());
            }
        }

        /// <summary>
        /// Appends a list the values to a StringBuilder each value delimited by the a specified delimiter.
        /// </summary>		
        public static void AddToDelimitedList<T>(StringBuilder sb, IEnumerable<T> values, string delimiter)
        {
            bool first = true;
            foreach (T result in values)
            {
                if (!first)
                    sb.Append(delimiter);
                else
                    first = false;
                sb.Append(result.ToString());
            }
        }

        /// <summary>
        /// Generates alternative spellings for a word.
        /// </summary>	
        public static string[] GeneratePermutations(string word)
        {
            // Returns null when the word has no separator. It returns one variant for each single
            // separator removed and, for two to four separators, further combinations plus the
            // fully joined form.
            if (word == null)
                throw new ArgumentNullException("word");
            if (word == string.Empty)
                throw new ArgumentException("word is empty");
			
            MatchCollection matches = permutationsRegex.Matches(word);
            int n = matches.Count;
            if (n == 0)
                return null;
            List<string> lst = new List<string>(n * n/*safe guess*/);
            // For example, "a-b/c" gives "ab/c" and "a-bc" here, and then "abc" below.
            for (int i = 0; i < n; i++)
                lst.Add(word.Remove(matches[i].Index, 1));
            if (matches.Count > 1)
            {
                if (matches.Count == 3)
                {
                    // After the first removal, later separators sit one position to the left, so
                    // their indexes are reduced by 1. This depends on the matches being in
                    // ascending order.
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[1].Index - 1, 1));
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[2].Index - 1, 1));
                    lst.Add(word.Remove(matches[1].Index, 1).Remove(matches[2].Index - 1, 1));
                }
                else if (matches.Count == 4)
                {
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[1].Index - 1, 1));
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[2].Index - 1, 1));
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[3].Index - 1, 1));
                    lst.Add(word.Remove(matches[1].Index, 1).Remove(matches[2].Index - 1, 1));
                    lst.Add(word.Remove(matches[1].Index, 1).Remove(matches[3].Index - 1, 1));
                    lst.Add(word.Remove(matches[2].Index, 1).Remove(matches[3].Index - 1, 1));

                    // After two removals, the third separator sits two positions to the left, so
                    // its index is reduced by 2.
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[1].Index - 1, 1).Remove(matches[2].Index - 2, 1));
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[1].Index - 1, 1).Remove(matches[3].Index - 2, 1));
                    lst.Add(word.Remove(matches[0].Index, 1).Remove(matches[2].Index - 1, 1).Remove(matches[3].Index - 2, 1));
                    lst.Add(word.Remove(matches[1].Index, 1).Remove(matches[2].Index - 1, 1).Remove(matches[3].Index - 2, 1));
                }
                // Words with more than four separators throw, after the single removals have
                // already been generated.
                if (matches.Count > 4)
                    throw new Exception("Unable to generate word permutations for '" + word + "'");
                // The fully joined form is added whenever there are at least two separators. With
                // one separator, the single removal is already that form.
                lst.Add(permutationsRegex.Replace(word, string.Empty));
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Converts a word and its alternative speling to a single string
        /// </summary>	
        public static string PermutationsString(string word, string[] permutations)
        {
            if (word == null)
                throw new ArgumentNullException("word");
            if (word == string.Empty)
                throw new ArgumentException("word is empty");
            // Null or empty permutations return the word alone. Otherwise the values are joined
            // with spaces, so "a-b" with ["ab"] gives "a-b ab".
            if (permutations == null || permutations.Length == 0)
                return word;
            int n = permutations.Length;
            StringBuilder sb = new StringBuilder(word, n * 2 + 1);
            for (int i = 0; i < n; i++)
            {
                sb.Append(' ');
                sb.Append(permutations[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Puts a backslash in front of the matched query-parser character.
        /// </summary>
        private static string ReplaceSpecialCharecter(System.Text.RegularExpressions.Match match)
        {
            return @"\" + match.Value;
        }

        /// <summary>
        /// Builds the query from the keywords
        /// </summary>
        public static string GetProcessedKeywords(string keywords, out string[] words, Regex noiseWordsFilter, Regex querySpecialCharectersFilter)
        {
           // Builds a query joined with AND, in which each word becomes a prefix term. words
           // receives the tokens that were used, including generated alternatives, or null when
           // the result is empty.
           words = null;
           if (keywords == null || keywords == string.Empty)
              return string.Empty;
           // Input that matches the injection pattern yields an empty query, the same as empty
           // input.
           if (TextProcessor.SQLInjectionRegex.Match(keywords).Success)
              return string.Empty;
           // take care of manuf item numbers - they should not be filtered.
           int intV;
           // A '$' followed by an integer, such as "$12345", is returned unchanged as both the
           // query and the only token.
           if (keywords[0] == '$' && Int32.TryParse(keywords.Substring(1), out intV))
           {
              words = new string[1] { keywords };
              return keywords;
           }
           string processedKeyWords = KeepOnlyAlphaNumericAndQuotes(keywords).Trim();
           string processedKeyWordsPrev = null;
           // Adjacent noise words need more than one pass, so the replacement repeats until stable.
           while (processedKeyWords != processedKeyWordsPrev)
           {
              processedKeyWordsPrev = processedKeyWords;
              processedKeyWords = noiseWordsFilter.Replace(processedKeyWordsPrev, " ").Trim();
           }
           // Collapsing double spaces, after trimming, keeps Split from producing empty tokens,
           // which the word[0] reads below could not handle.
           while (processedKeyWords.Contains("  "))
              processedKeyWords = processedKeyWords.Replace("  ", " ");
           if (processedKeyWords == null || processedKeyWords == string.Empty)
           {
              words = null;
              return string.Empty;
           }
           List<string> tokens = new List<string>(processedKeyWords.Split(' '));
           // if there's a quote - then the quoted part of the phrase is not to be split
           int tokensLen = tokens.Count; 
           string word;
           double doubleV;
           if (processedKeyWords.IndexOf('"') > -1)
           {
              // Merges tokens from an opening quote up to the token that ends with a quote, so
              // "\"red" and "car\"" become "\"red car\"". startquote always points at the last
              // token that was kept in the list.
              bool inquote = false;
              int startquote = -1;
              for (int i = 0; i < tokens.Count; )
              {
                 word = tokens[i];
                 if (inquote)
                 {
                    tokens[startquote] = tokens[startquote] + " " + word;
                    tokens.RemoveAt(i);
                    inquote = word[word.Length - 1] != '\"';
                 }
                 else
                 {
                    inquote = word[0] == '\"' && word[word.Length - 1] != '\"';
                    startquote += 1;
                    i += 1;
                 }
              }
              // Only the original tokens are turned into terms. Alternatives added to tokens
              // further down are not processed again.
              tokensLen = tokens.Count;
           }
           if (tokens.Count > 0)
           {
              StringBuilder sb = new StringBuilder();
              bool isQuoted;
              for (int i = 0; i < tokensLen; i++)
              {
                 word = tokens[i];
                 if (sb.Length > 0)
                    sb.Append( " AND ");
                 isQuoted = word[0] == '\"';
                // Whole numbers and decimals become quoted prefix phrases. For example, 12 gives
                // "\"12*\"".
                bool hasFractionOrNumber = !isQuoted && (Int32.TryParse(word, out intV) || Double.TryParse(word, out doubleV));
                string[] alts = isQuoted? null: TextProcessor.GeneratePermutations(word);
                if (alts == null || alts.Length == 0)
                {
                   if (hasFractionOrNumber)
                      sb.Append('"');
                   sb.Append(hasFractionOrNumber ? word : querySpecialCharectersFilter.Replace(word,
                      new MatchEvaluator(ReplaceSpecialCharecter)));
                   if (hasFractionOrNumber)
                      sb.Append("*\"");
                   else if (!isQuoted)
                    sb.Append("*");
                }
                else
                {
                   // A word with separators becomes an OR group of prefixes. For example, if
                   // neither word is a noise word, "usb-c cable" gives "(usb-c* OR usbc*) AND
                   // cable*" and words ["usb-c", "cable", "usbc"].
                   sb.Append( '(');
                   sb.Append(word);
                   sb.Append('*');
                   foreach (string perm in alts)
                   {
                      sb.Append(" OR ");
                      sb.Append(perm);
                      sb.Append('*');
                    }
                     sb.Append(')');
                   // A word with more than four separators makes GeneratePermutations throw, and
                   // that exception propagates out of this method.
                   tokens.AddRange(alts);
                } 
              }
              words = tokens.ToArray();
              return sb.ToString();
           }
           return string.Empty;
        }


        /// <summary>
        /// Builds the query and returns the tokens array
        /// </summary>
        public static string[] GetProcessedKeywords(string keywords, Regex noiseWordsFilter, Regex querySpecialCharectersFilter)
        {
            // Returns the cleaned tokens with quoted phrases kept together and duplicates removed,
            // or null when nothing remains. No query or permutations are built.
            if (keywords == null || keywords == string.Empty)
                return null;
            if (TextProcessor.SQLInjectionRegex.Match(keywords).Success)
                return null;
            // take care of manuf item numbers - they should not be filtered.
            int intv;
            if (keywords[0] == '$' && Int32.TryParse(keywords.Substring(1), out intv))
                return new string[1] { keywords };


            // The roles of the two variables are swapped compared with the other overload, but the
            // loop still stops once a pass changes nothing. If the cleaned text is empty, the loop
            // never runs and the method returns null.
            string processedKeyWords = string.Empty;
            string processedKeyWordsPrev = KeepOnlyAlphaNumericAndQuotes(keywords).Trim();
            while (processedKeyWords != processedKeyWordsPrev)
            {
               processedKeyWords = processedKeyWordsPrev;
               processedKeyWordsPrev = noiseWordsFilter.Replace(processedKeyWords, " ").Trim();
            }
            while (processedKeyWords.Contains("  "))
                processedKeyWords = processedKeyWords.Replace("  ", " ");

            if (processedKeyWords == null || processedKeyWords == string.Empty)
                return null;

            List<string> tokens = new List<string>(processedKeyWords.Split(' '));
            // if there's a quote - then the quoted part of the phrase is not to be split
            if (processedKeyWords.IndexOf('"') > -1)
            {
               bool inquote = false;
               int startquote = -1;
               for (int i = 0; i < tokens.Count; )
               {
                  string word = tokens[i];
                  if (inquote)
                  {
                     tokens[startquote] = tokens[startquote] + " " + word;
                     tokens.RemoveAt(i);
                    inquote = word[word.Length - 1] != '\"';
                  }
                  else
                  {
                    inquote = word[0] == '\"' && word[word.Length - 1] != '\"';
                    startquote += 1;
                    i += 1;
                  }
               }
            }


            // Removes later duplicates, keeping the first occurrence and the original order. For
            // example, "red car red" gives ["red", "car"].
            for (int i = 1; i < tokens.Count; )
            {
               string word = tokens[i];
               bool isdup = false;
               for (int j = 0; j < i; j++)
               {
                  if (word == tokens[j])
                  {
                     isdup = true;
                     break;
                  }
               }
               if (isdup)
                  tokens.RemoveAt(i);
               else
                  i += 1;
            }
            return tokens.ToArray();
        }

        /// <summary>
        /// Null or empty values give defaultValue, and so do values that fail to parse. The parse
        /// calls use the current culture.
        /// </summary>
        private static T CastValue<T>(string value, T defaultValue)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // The dispatch uses the simple type name, so any type not listed, including
                // nullable types, throws ArgumentException for a non-empty value.
                switch (typeof(T).Name)
                {
                    case "String": return (T)((object)value);
                    case "Int32":
                        int intResult;
                        bool isParsed = int.TryParse(value, out intResult);
                        return isParsed ? (T)((object)intResult) : defaultValue;
                    case "Double":
                        double doubleResult;
                        isParsed = double.TryParse(value, out doubleResult);
                        return isParsed ? (T)((object)doubleResult) : defaultValue;
                    case "Decimal":
                        decimal descimalResult;
                        isParsed = decimal.TryParse(value, out descimalResult);
                        return isParsed ? (T)((object)descimalResult) : defaultValue;
                    case "DateTime":
                        DateTime dateResult;
                        isParsed = DateTime.TryParse(value, out dateResult);
                        return isParsed ? (T)((object)dateResult) : defaultValue;
                    case "Boolean":
                        bool booleanResult;
                        isParsed = bool.TryParse(value, out booleanResult);
                        return isParsed ? (T)((object)booleanResult) : defaultValue;
                    default: throw new ArgumentException("Unsupported Type");
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Converts a delimited list of values to an array.
        /// </summary>
        /// <typeparam name="T">Element type</typeparam>
        /// <param name="delimitedList">String containing comma separated list of values</param>
        /// <param name="delimiter">list separator</param>
        /// <param name="defaultValue">A default value to be used if there is no corresponding value in specified string</param>
        /// <returns></returns>
        public static T[] ParseList<T>(string delimitedList, char delimiter, T defaultValue)
        {
            if (string.IsNullOrEmpty(delimitedList))
                return null;
            // Converts each part separately. For example, "1,,x" with ',' and default 0 gives [1,
            // 0, 0] for int. Null or empty input returns null.
            string[] splits = delimitedList.Split(delimiter);
            int n = splits.Length;
            T[] result = new T[n];
            for (int i = 0; i < n; i++)
                result[i] = CastValue<T>(splits[i], defaultValue);
            return result;
        }

        /// <summary>
        /// Removes any control chars from a string.
        /// </summary>		
		public static string RemoveControlChars(string str)
        {
            string val = null;
            // Replaces codes 14 through 31 with spaces. Tab, line feed and carriage return fall
            // within 0 through 13 and are left as they are. Each control character that is found
            // is replaced throughout the accumulated string.
            for (int i = 0, l = str.Length; i < l; i++)
            {
                int character = str[i];

                if (character > 13 && character < 32) // chars 0-13 don't indicate an end of tag. 14-31 are control characters.
                    val = val != null ? val.Replace(str[i], ' ') : str.Replace(str[i], ' ');
            }

            // Returns the original instance when no control character was found.
            return val ?? str;
        }

        /// <summary>
        /// Returns a max length trunkated string with empty truncated text indication
        /// </summary>
        /// <param name="str">originalstirng</param>
        /// <param name="maxLength">max length to trunkate</param>
        /// <returns></returns>
        public static string GetMaxLengthTrunkatedString(string str, int maxLength)
        {
            return GetMaxLengthTrunkatedString(str, maxLength, string.Empty, false);
        }

        /// <summary>
        /// Returns a max length trunkated string
        /// </summary>
        /// <param name="str">originalstirng</param>
        /// <param name="maxLength">max length to trunkate</param>
        /// <param name="truncatedTextIndicator">Indiator to show that the origingal string is trunkated</param>
        /// <returns></returns>
        public static string GetMaxLengthTrunkatedString(string str, int maxLength, string truncatedTextIndicator)
        {
            return GetMaxLengthTrunkatedString(str, maxLength, truncatedTextIndicator, false);
        }

        public static string GetMaxLengthTrunkatedString(string str, int maxLength, string truncatedTextIndicator, bool breakOnSpacesOnly)
        {
            // A string no longer than maxLength is returned unchanged. For example, "hello world"
            // with 3 and "..." gives "hel...", or "hello..." when breakOnSpacesOnly makes it cut
            // at the first space at or after index 3. If there is no such space, the whole string
            // is returned without the indicator.
            int indx = str.Length > maxLength ? breakOnSpacesOnly ? str.IndexOf(' ', maxLength) : maxLength : -1;
            return indx > -1 ? str.Substring(0, indx) + truncatedTextIndicator : str;
        }

        /// <summary>
        /// Escape the single quote.
        /// </summary>		
        /// <param name="rawString">Raw string to escape</param>
        /// <returns></returns>
        public static string EscapeSingleQuote(string rawString)
        {
            // A doubled single quote becomes a double quote before the remaining single quotes are
            // replaced. So "it''s" gives "it\"s", and "it's" gives "it&rsquo;s".
            rawString = rawString.Replace("''", "\"");
            return rawString.Replace("'", "&rsquo;");
        }

        /// <summary>
        /// Cleans a phone number.
        /// </summary>		
		public static string CleanPhoneNumber(string phoneNumber)
        {
            if (phoneNumber == null)
                return null;
            string cln = phoneNumber;
            // Only these separators are removed, so letters and other characters stay. For
            // example, "(555) 123-4567" gives "5551234567".
            string[] toRemove = new string[] { "(", ")", " ", "-", ".", "+", "#", "<", ">", "/", "\"", "'", "[", "]", "{", "}", "\\", "|" };
            foreach (string s in toRemove)
                cln = cln.Replace(s, string.Empty);
            if (cln == "9999999999") // dummy - this phone NOT VALID
                cln = null;
            return cln;
        }

        /// <summary>
        /// Compresses a string into byte array.
        /// </summary>		
        public static byte[] Compress(string textToCompress)
        {
            // Encoding.Default depends on the runtime and the system, so Decompress must use the
            // same encoding for the text to round-trip.
            byte[] uncompBytes = Encoding.Default.GetBytes(textToCompress);
            using (MemoryStream compStream = new MemoryStream())
            {
                // leaveOpen keeps compStream usable after the gzip stream is disposed. Disposing
                // the gzip stream writes the final block, which is why ToArray comes after this
                // using block.
                using (GZipStream zipStream = new GZipStream(compStream, CompressionMode.Compress, true))
                {
                    zipStream.Write(uncompBytes, 0, uncompBytes.Length);
                }
                return compStream.ToArray();
            }
        }

        /// <summary>
        /// Decompresses a compressed bytes to string.
        /// </summary>		
        public static string Decompress(byte[] compressedBytes)
        {
            using (MemoryStream inStream = new MemoryStream(compressedBytes))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream zipStream = new GZipStream(inStream, CompressionMode.Decompress, true))
                    {
                        // Copies the data in 4096-byte chunks until Read returns 0, which marks
                        // the end of the compressed data.
                        byte[] buffer = new byte[4096];
                        int n = 0;
                        do
                        {
                            n = zipStream.Read(buffer, 0, 4096);
                            if (n > 0)
                                outStream.Write(buffer, 0, n);
                        } while (n > 0);
                    }
                    return Encoding.Default.GetString(outStream.ToArray());
                }
            }
        }
    }

}
