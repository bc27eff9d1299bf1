/*
 * Stateless string helpers for text taken from web pages. They normalize addresses, names and
 * phone numbers, pull coordinates and header pairs out of text, convert opening-hour strings
 * between 24-hour and 12-hour forms, and build marker-wrapped output blocks. Several time
 * converters funnel into ConvertMilitaryToStandard, and both TryMPP and createMPP reuse
 * WrapContent or WrapComment for their framing. CheckInvalidStoreContent and InvalidatedLocation
 * write one invalid-location marker in place of the whole content, and CheckValidLocation searches
 * for that same text, so every copy of the marker must stay identical.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using WeldeMex.PriteRel.Types;


namespace WeldeMex.PriteRel.Lib
{   
   public static class LocalStoreHelper
    {        
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        
        /// <summary>
        /// Joins address and postal code and strips every whitespace character, dot, hyphen and
        /// apostrophe while keeping letter case, so "12 Main St." with "K1A-0B1" gives
        /// "12MainStK1A0B1". Null arguments act as empty strings in the concatenation.
        /// </summary>
        public static string GetNormalizedStoreID ( string address, string postalCode )
        {
            return Regex.Replace ( ( address + postalCode ), @"\s", string.Empty ).Replace ( @".", string.Empty ).Replace ( @"-", string.Empty ).Replace ( @"'", "" );
        }

        /// <summary>
        /// Lowercases the text and title-cases it with the current thread culture. A first fix then
        /// uppercases " tv " between spaces, a leading "htc ", " llc", a leading "abc" (even at the
        /// start of a longer first word) and the standalone words sw, se, nw, ne and afb. A second
        /// fix lowercases any standalone word of digits followed by two letters, so "42ND" ends as
        /// "42nd". Null becomes an empty string.
        /// </summary>
        public static string ToProperCase (string content )
        {
           return Regex.Replace ( 
                                        Regex.Replace ( Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase ( content?.ToLower () ?? string.Empty ), @"(\s+tv\s+|^htc\s+|\s+llc|^abc|(^|\s)(sw|se|nw|ne|afb)($|\s))", ( Match x ) => { return x.Value.ToUpper (); }, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase ), 
                                        @"(^|\s)[\d]+[a-z]{2}($|\s)", ( Match x ) => { return x.Value.ToLower (); }, RegexOptions.ExplicitCapture | RegexOptions.IgnoreCase );
        }
        
        /// <summary>
        /// Reads text shaped like "LatLon:&lt;lat&gt;,&lt;lon&gt;" and returns the digits, dots and
        /// minus signs after the first comma, so "LatLon:45.5,-73.6" gives "-73.6". When nothing
        /// matches, the failed group yields an empty string.
        /// </summary>
        public static string GetLon ( string zipCode )
        {
            return Regex.Match ( zipCode, @"LatLon:[^,]+,(?<result>[-\.\d]+)" , RegexOptions.IgnoreCase | RegexOptions.Singleline ).Groups["result"].Value;
        }

		/// <summary>
		/// Turns a block of "Name: value" lines into pairs. Each line starts at its first word
		/// character. The name is everything before the first colon and the value is everything
		/// after it, trimmed, so "Host: a:b" gives ("Host", "a:b"). A line with no colon becomes a
		/// name with an empty value.
		/// </summary>
		public static List<Pair> FormHeaders(string v)
		{
			List<Pair> l = new List<Pair>();
			MatchCollection mc = Regex.Matches(v, @"\w.+?(\n|$)");

			foreach (Match m in mc)
			{
				string header = Regex.Match(m.Value, @"^[^:]+").Value;
				string value = Regex.Match(m.Value, @":(?<result>.+?)$").Groups["result"].Value.Trim();

				l.Add(new Pair(header, value));
			}

			return l;
		}

		/// <summary>
		/// Counterpart of GetLon that returns everything between "LatLon:" and the first comma,
		/// e.g. "45.5" from "LatLon:45.5,-73.6". It returns an empty string when there is no such
		/// text.
		/// </summary>
		public static string GetLat(string zipCode)
        {            
            return Regex.Match(zipCode, @"LatLon:(?<result>[^,]+),", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["result"].Value;
        }

        /// <summary>
        /// Reduces a phone number to digits. Null stays null and blank input becomes empty. The
        /// value "9999999999" maps to null, and a number longer than ten digits loses one leading
        /// "1", so "+1 (555) 123-4567" becomes "5551234567".
        /// </summary>
        public static string CleanPhoneNumber(string phoneNumber)
        {
            if (phoneNumber == null) return null;
            if (string.IsNullOrEmpty(phoneNumber) || string.IsNullOrWhiteSpace(phoneNumber)) return string.Empty;
            string cleanedPhoneNumber = phoneNumber;

            var chars = new[] { '(', ')', ' ', '-', '.', '+', '#', '<', '>', '/', '"', '\'', '[', ']', '{', '}', '\\', '|'};

            foreach (var charToRemove in chars)
            {
                cleanedPhoneNumber = cleanedPhoneNumber.Replace(charToRemove.ToString(), string.Empty);
            }

            // This pass removes every remaining non-digit, including letters and any symbol not in
            // the list above.
            cleanedPhoneNumber = Regex.Replace(cleanedPhoneNumber, "[^0-9]", string.Empty, RegexOptions.IgnoreCase);

            if (cleanedPhoneNumber == "9999999999")
            {
                return null;
            }

            // Only a single leading 1 is dropped, so a twelve-digit value starting with 1 still
            // returns eleven digits.
            if (cleanedPhoneNumber.Length > 10 && cleanedPhoneNumber.StartsWith("1")) 
            {
                cleanedPhoneNumber = cleanedPhoneNumber.Substring(1);    
            }

            return cleanedPhoneNumber;
        }

        /// <summary>
        /// Finds the page id first in a "pr_page_id : '...'" assignment and then in a JSON
        /// "productId" name/value pair, returning it through pr_page_id (empty when neither is
        /// present). The return value is the sum of c*|255-c| over the id's characters, taken
        /// modulo 1023, zero-padded to four digits and split in half. For "A": 65*190 = 12350,
        /// 12350 % 1023 = 74, giving "0074" and then "00/74".
        /// </summary>
        public static string GetPowerReviewsURLParam(string strResult, out string pr_page_id)
        {
            pr_page_id = Regex.Match(strResult, "pr_page_id : '(?<m>[^']+)", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["m"].Value;
            
            if (string.IsNullOrWhiteSpace(pr_page_id))
            {
                pr_page_id = Regex.Match(strResult, "\"name\":\"productId\",\"value\":\"(?<m>[^\"]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups["m"].Value;
            }


            var sum = 0;

            for (var i = 0; i < pr_page_id.Length; i++)
            {
                var c = (int)pr_page_id[i];
                c *= Math.Abs(255 - c);
                sum += c;
            }

            sum = sum % 1023;

            var formatLength = 4;

            var sumString = sum.ToString();

            var formattedSumString = sumString;


            // Prepends zeros up to four digits. For "74", pass 0 builds "074" from sumString and
            // pass 1 builds "0074". A result from 1000 to 1022 already has four digits and skips
            // the loop.
            for (var j = 0; j < (formatLength-sumString.Length); j++)
            {
                if (j == 0)
                {
                    formattedSumString = "0" + sumString;
                }
                else
                {
                    formattedSumString = "0" + formattedSumString;
                }
            }
            
            // Inserts a slash after two characters; an empty id sums to 0 and yields "00/00".
            sumString = formattedSumString.Substring(0, formatLength / 2) + "/" + formattedSumString.Substring(formatLength / 2);
            
            return sumString;
        } // end GetPowerReviewsURLParam

        /// <summary>
        /// Treats num as hours and formats only the hour and minute components, so 1.5 gives
        /// "01:30". TimeSpan.Hours drops whole days, so 25.25 gives "01:15".
        /// </summary>
        public static string ConvertDecimalToTime(decimal num)
        {
            var ts = TimeSpan.FromHours((double)num);
            return string.Format("{0:00}:{1:00}", ts.Hours, ts.Minutes);
        }

		/// <summary>
		/// Adds AM to the opening time and PM to the closing time of an "open-close" range: "9-5"
		/// becomes "9:00AM - 5:00PM" and "9:30-5:45" becomes "9:30AM - 5:45PM". Null, empty, a
		/// hyphen count other than one, or any other shape comes back unchanged.
		/// </summary>
		public static string FormatStandardTimeSpan(string input)
		{
            var formattedTimeSpan = string.Empty;
            string openTime      = string.Empty;
            string closeTime     = string.Empty;

            if (string.IsNullOrEmpty(input)) return input;

            if (input.Split('-').Length == 2)
            {
                openTime = input.Split('-')[0].Trim();
                closeTime = input.Split('-')[1].Trim();

                if(Regex.IsMatch(openTime, @"^(\d+?)$") && Regex.IsMatch(closeTime, @"^(\d+?)$"))
                {
                    formattedTimeSpan = openTime + ":00AM - " + closeTime + ":00PM";
                }
                else if (Regex.IsMatch(openTime, @"^\d{1,2}:\d{2}$") && Regex.IsMatch(closeTime, @"^\d{1,2}:\d{2}$"))
                {
                    formattedTimeSpan = openTime + "AM - " + closeTime + "PM";
                }
                else
                {
                    return input;
                }
            }
            else
            {
                return input;
            }
            
			return formattedTimeSpan;
		}

        /// <summary>
        /// Converts each side of an "open - close" range with ConvertMilitaryToStandard, so "0900 -
        /// 1730" gives "9:00 AM - 5:30 PM". Text containing "closed" in any case, or text with no
        /// hyphen, is returned as is. Parts after a second hyphen are ignored, and a side that
        /// fails to convert becomes empty.
        /// </summary>
        public static string ConvertTimeSpanMilitaryToStandard(string time)
        {
            if (Regex.IsMatch(time, "closed", RegexOptions.IgnoreCase))
            {
                return time;
            }

            var times = time.Split('-');

            var standardOpen = string.Empty;
            var standardClose = string.Empty;

            var standardTime = string.Empty;

            if (times.Length > 1)
            {
                standardOpen = ConvertMilitaryToStandard(times[0].Trim());
                standardClose = ConvertMilitaryToStandard(times[1].Trim());

                standardTime = string.Format("{0} - {1}", standardOpen, standardClose);

                standardTime = Regex.Replace(standardTime, @"\s+", " ");
            }
            else
            {
                standardTime = time;
            }

            return standardTime;
        }

         /// <summary>
         /// Converts one 24-hour value to 12-hour text. With no colon, ":00" is appended first, so
         /// "1530" becomes hour 1530, which is split into 15 and 30 and gives "3:30 PM". Any parse
         /// failure returns an empty string.
         /// </summary>
         public static string ConvertMilitaryToStandard(string time)
        {
            var standardTime = string.Empty;

            if (!string.IsNullOrEmpty(time) && !string.IsNullOrWhiteSpace(time))
            {
                // Also covers plain hours, so "9" becomes "9:00" and gives "9:00 AM".
                if (!(time.Contains(":")))
                {
                    time += ":00";
                }

                var times = time.Split(':');

                var hour = times[0].Trim();

                var lastHour = 24;

                try
                {
                    // Convert.ToInt32 throws on empty or non-numeric hours such as ":30" or "9am";
                    // the catch below turns that into an empty result.
                    int hourToCompare = Convert.ToInt32(hour);

                    // A four-digit value such as 1530 or 0930 without a colon is read as HHMM, so
                    // its last two digits are the minutes and dividing by 100 keeps the hours.
                    if (hourToCompare > lastHour)
                    {
                        // Values from 25 to 99 also land here, so "30:00" is read as 0 hours and
                        // 30 minutes and gives "0:30 AM"; any minutes from the input are replaced.
                        times[1] = (hourToCompare % 100).ToString("00");
                        hourToCompare = hourToCompare / 100;
                    }

                    // Hours 0 to 11 keep their number and the minutes text exactly as given, so
                    // "0:30" gives "0:30 AM" and "9:5" gives "9:5 AM".
                    if (hourToCompare < 12)
                        {
                            if (times.Length > 1)
                            {
                                return string.Format("{0}:{1} AM", hourToCompare, times[1]);
                            }
                            else
                            {
                                if (hour.Length == 4 && hour.StartsWith("1"))
                                {
                                    return string.Format("{0} AM", hour.Insert(hourToCompare.ToString().Length, ":"));
                                }
                                else if (hour.Length == 4 && hour.StartsWith("0"))
                                {
                                    return string.Format("{0} AM", hour.Insert(hourToCompare.ToString().Length + 1, ":").TrimStart('0'));
                                }
                                else if (hour.Length == 4)
                                {
                                    return string.Format("{0} AM", hour.Insert(hourToCompare.ToString().Length + 1, ":"));
                                }

                                return string.Format("{0} AM", hour.Insert(hourToCompare.ToString().Length, ":"));
                            }
                        }
                    else
                    {
                        // For 12 the difference is 12 and stays. For 13 to 24 it becomes |12 -
                        // hour|, so "13:15" gives 1 and "1:15 PM", while "24:00" gives 12 and,
                        // through the next branch, "12:00 AM".
                        var hourDifference = lastHour - hourToCompare;

                        if (hourDifference != 12)
                        {
                            hourDifference = 12 - hourToCompare;
                        }

                        hourDifference = Math.Abs(hourDifference);

                        if (hourToCompare == 24)
                        {
                            standardTime = hourDifference.ToString() + ":" + times[1].Trim() + " AM";
                        }
                        else if (times.Length > 1)
                        {
                            standardTime = hourDifference.ToString() + ":" + times[1].Trim() + " PM";
                        }
                        else
                        {
                            var remaining = hourDifference * 100;
                            standardTime =  string.Format("{0} PM", remaining.ToString().Insert(hourDifference.ToString().Length, ":"));
                        }
                    }
                }
                catch
                {
                    standardTime = string.Empty;
                }
            }

            return standardTime;
        }

        /// <summary>
        /// Trims the text and maps "24:00" to "0:00", because DateTime.Parse does not accept hour
        /// 24, then parses with the current culture. The hour:minute part and the word after the
        /// seconds are read back from the culture's default DateTime text, so under en-US "13:30"
        /// gives "1:30 PM". A culture that prints no word after the seconds leaves both groups
        /// empty and returns a single space, and unparsable text throws FormatException.
        /// </summary>
        public static string ConvertMilitaryTime(string time)
        {            
            time = time.Trim();
            time = time == "24:00" ? "0:00" : time;
            var parseDateTime = DateTime.Parse(time);
            var match = System.Text.RegularExpressions.Regex.Match(parseDateTime.ToString(), @"(?<time>[\d]+:[\d]+):[\d]+\s(?<strTime>\w+)");
            time = string.Format("{0} {1}", match.Groups["time"].Value, match.Groups["strTime"].Value);
            return time;
        }

		/// <summary>
		/// Handles the "9h30 - 17h" style. Each side is split on 'h' into hour and minutes, a
		/// missing minute becomes "00", and both go through ConvertMilitaryToStandard, giving "9:30
		/// AM - 5:00 PM". A side without exactly one 'h', or input without exactly one hyphen,
		/// keeps an empty hour, converts to an empty string and leaves " - " around it. Null input
		/// throws.
		/// </summary>
		public static string ConvertTimeSpanToStandardFormat(string input)
		{
            string formattedTimeSpan = string.Empty;
            string open = string.Empty;
            string close = string.Empty;

            string openTime = string.Empty;
            string openTimeMinute = string.Empty;

            string closeTime = string.Empty;
            string closeTimeMinute = string.Empty;

            if (input.Split('-').Length == 2)
            {
                open = input.Split('-')[0].Trim();
                close = input.Split('-')[1].Trim();

                if (open.Split('h').Length == 2)
                {
                    openTime = open.Split('h')[0].Trim();
                    openTimeMinute = open.Split('h')[1].Trim();
                }

                if (close.Split('h').Length == 2)
                {
                    closeTime = close.Split('h')[0].Trim();
                    closeTimeMinute = close.Split('h')[1].Trim();
                }
            }

            if(string.IsNullOrEmpty(openTimeMinute))
                openTimeMinute = "00";
            if(string.IsNullOrEmpty(closeTimeMinute))
                closeTimeMinute = "00";

            open = openTime + ":" + openTimeMinute;
            close = closeTime + ":" + closeTimeMinute;

            open = ConvertMilitaryToStandard(open);
            close = ConvertMilitaryToStandard(close);

            formattedTimeSpan = open + " - " + close;
            
			return formattedTimeSpan;
		}

		/// <summary>
		/// Expects "&lt;open&gt;h&lt;one character&gt;&lt;close&gt;&lt;one character&gt;", such as
		/// "9h-17h", and returns "9AM-5PM". The open hour is the text before the first h or H; the
		/// close hour skips the character after it and drops the final character. Text with no h is
		/// returned unchanged and non-numeric hours throw. Hour 12 gives PM and hour 0 stays "0AM".
		/// </summary>
		public static string ConvertTimeToStandardFormat(string input)
		{
            StringBuilder builder = new StringBuilder();

            int index = input.ToLower().IndexOf("h");

            if (index < 0)
                return input;

            int openHour = Convert.ToInt16(input.Substring(0, index));
            int closeHour = Convert.ToInt16(input.Substring(index + 2, input.Length - (index + 3)));

            if (openHour >= 12)
            {
                if (openHour == 12)
                {
                    builder.Append(Convert.ToString(openHour));
                }
                else
                {
                    builder.Append(Convert.ToString(openHour - 12));
                }
                builder.Append("PM");
            }
            else
            {
                builder.Append(Convert.ToString(openHour));
                builder.Append("AM");
            }
            builder.Append("-");

            if (closeHour >= 12)
            {
                builder.Append(Convert.ToString(closeHour > 12 ? closeHour - 12 : closeHour));
                builder.Append("PM");
            }
            else
            {
                builder.Append(Convert.ToString(closeHour));
                builder.Append("AM");
            }
            return builder.ToString();
		}

        /// <summary>
        /// Rewrites an "open-close" range into "h:mmAM-h:mmPM" form, so "09h00 - 17h30" gives
        /// "9:00AM-5:30PM". Each side is read as a 24-hour value: below 12 is AM, 12 is PM, and
        /// above 12 loses 12 and is PM. Null or empty input returns "", anything containing
        /// "closed" returns "CLOSED", and text without a hyphen is returned as is.
        /// </summary>
        public static string ConvertMilitaryTimeSpanToStandardFormat(string input)
        {

            if (string.IsNullOrEmpty(input))
            {
                return "";
            }

            if (Regex.IsMatch(input, @"closed", RegexOptions.IgnoreCase))
            {
                return "CLOSED";
            }

            // Whitespace-only input passes the first check but fails this one, so it comes back
            // unchanged.
            if (!string.IsNullOrEmpty(input) && !string.IsNullOrWhiteSpace(input))
            {
                var sb = new StringBuilder();
                var split = input.Split('-');
                
                if (split.Length < 2)
                {
                    return input;
                }

                var matchOne = split[0].Trim();
                var matchTwo = split[1].Trim();

                matchOne = matchOne.ToLower();
                matchOne = matchOne.Replace("h", ":");
                // Removes lowercase am/pm markers with or without dots, such as "a.m." or "pm", so
                // the hour value alone decides AM or PM below.
                matchOne = Regex.Replace(matchOne, @"(a|p)\.?m\.?", "");

                // Text with a colon and more than three characters is read as hour:minute, keeping
                // the minutes text. Shorter or colon-free text, such as "9" or "17h", is read as a
                // bare hour, so "17h" gives "5:00PM". Non-numeric hours throw FormatException.
                if (matchOne.Contains(":") && matchOne.Length > 3)
                {
                    var matchSplitOne = matchOne.Split(':');

                    if (Convert.ToInt32(matchSplitOne[0]) < 12)
                    {
                        matchOne = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitOne[0]), matchSplitOne[1], "AM");
                    }
                    else if (Convert.ToInt32(matchSplitOne[0]) > 12)
                    {
                        matchOne = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitOne[0]) - 12, matchSplitOne[1], "PM");
                    }
                    else
                    {
                        if (matchOne.Contains("12:00"))
                        {
                            matchOne = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitOne[0]), matchSplitOne[1], "PM");
                        }
                        else if (Convert.ToInt32(matchSplitOne[0]) == 12)
                        {
                            matchOne = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitOne[0]), matchSplitOne[1], "PM");
                        }
                    }
                }
                else
                {
                    matchOne = matchOne.Replace(":", string.Empty);

                    if (Convert.ToInt32(matchOne) < 12)
                    {
                        matchOne = matchOne + ":00" + "AM";
                    }
                    else if (Convert.ToInt32(matchOne) > 12)
                    {
                        matchOne = (Convert.ToInt32(matchOne) - 12).ToString() + ":00" + "PM";
                    }
                    else if (Convert.ToInt32(matchOne) == 12)
                    {
                        matchOne = matchOne + ":00" + "PM";
                    }
                }

                // The closing side follows the same rules as the opening side.
                matchTwo = matchTwo.ToLower();
                matchTwo = matchTwo.Replace("h", ":");
                matchTwo = Regex.Replace(matchTwo, @"(a|p)\.?m\.?", "");

                if (matchTwo.Contains(":") && matchTwo.Length > 3)
                {
                    var matchSplitTwo = matchTwo.Split(':');

                    if (Convert.ToInt32(matchSplitTwo[0]) < 12)
                    {
                        matchTwo = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitTwo[0]), matchSplitTwo[1], "AM");
                    }
                    else if (Convert.ToInt32(matchSplitTwo[0]) > 12)
                    {
                        matchTwo = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitTwo[0]) - 12, matchSplitTwo[1], "PM");
                    }
                    else if (Convert.ToInt32(matchSplitTwo[0]) == 12)
                    {
                        matchTwo = string.Format("{0}:{1}{2}", Convert.ToInt32(matchSplitTwo[0]), matchSplitTwo[1], "PM");
                    }
                }
                else
                {
                    matchTwo = matchTwo.Replace(":", string.Empty);

                    if (Convert.ToInt32(matchTwo) < 12)
                    {
                        matchTwo = matchTwo + ":00" + "AM";
                    }
                    else if (Convert.ToInt32(matchTwo) > 12)
                    {
                        matchTwo = (Convert.ToInt32(matchTwo) - 12).ToString() + ":00" + "PM";
                    }
                    else if (Convert.ToInt32(matchTwo) == 12)
                    {
                        matchTwo = matchTwo + ":00" + "PM";
                    }
                }

                sb.AppendFormat("{0}-{1}", matchOne, matchTwo);

                return sb.ToString();
            }

            return input;
        }

        /// <summary>
        /// Removes every tag and each "&amp;nbsp;" and trims the result; other entities such as
        /// "&amp;amp;" stay. Null, empty or blank input gives an empty string.
        /// </summary>
        public static string RemoveAllHTML(string stringToClean)
        {
            if (string.IsNullOrEmpty(stringToClean) || string.IsNullOrWhiteSpace(stringToClean))
            {
                return string.Empty;
            }
            else
            {
                return Regex.Replace(stringToClean, @"<[^>]+>|&nbsp;", "").Trim();
            }
        }


        /// <summary>
        /// Returns the value of the group named by matchKeyword from each match of pattern, in
        /// order and with duplicates. A group name the pattern lacks yields an empty string for
        /// each match.
        /// </summary>
        public static List<string> ScrapeHrefs(string source, string pattern, string matchKeyword)
        {
            var strList = new List<string>();
            var matches = Regex.Matches(source, pattern);
            
            foreach (Match match in matches)
            {
                strList.Add(match.Groups[matchKeyword].Value);
            }
            
            return strList;
        }

        /// <summary>
        /// Returns true in two cases. The first is when the whole text is an "h:mm AM|PM - h:mm PM"
        /// range with an opening hour from 1 to 12 and a closing hour from 0 to 19. The second is
        /// when the text contains two PM times anywhere, as in "1:00 PM - 9:00 PM". "9:00 AM - 5:00
        /// AM" gives false.
        /// </summary>
        public static bool CheckTimeForBadData(string time)
        {
            var regex1 = "#1[0-2]:[0-5][0-9]\\s(AM|PM)\\s-\\s[01]?[0-9]:[0-5][0-9]\\sPM#";
            var regex2 = "#[1-9]:[0-5][0-9]\\s(AM|PM)\\s-\\s[01]?[0-9]:[0-5][0-9]\\sPM#";
            var regex3 = @"\d+:\d+ PM - \d+:\d+ PM";

            // The '#' wrappers anchor the first two patterns, which begin and end with '#'. The
            // third pattern has no '#' and may match anywhere. A null time becomes "##" and gives
            // false.
            var match1 = Regex.IsMatch("#" + time + "#", regex1);
            var match2 = Regex.IsMatch("#" + time + "#", regex2);
            var match3 = Regex.IsMatch("#" + time + "#", regex3);


            return match1 || match2 || match3;
        }

        /// <summary>
        /// Looks for the first match of mppRegex whose text also matches sku, which is applied as a
        /// case-insensitive regex pattern, not as a literal. On success, mppString holds that match
        /// wrapped by WrapContent under "MPP Matches" and the method returns true. A blank sku or
        /// pattern, no hit, or an empty hit leaves mppString empty and returns false.
        /// </summary>
        public static bool TryMPP(string strResult, string sku, string mppRegex, out string mppString )
        {
            var returnValue = false;
            mppString = string.Empty;

            if (!string.IsNullOrWhiteSpace(sku) && !string.IsNullOrWhiteSpace(mppRegex))
            {
                var matches = Regex.Matches(strResult, mppRegex, RegexOptions.Singleline | RegexOptions.IgnoreCase);

                var sb = new StringBuilder();

                foreach (Match match in matches)
                {
                    if (Regex.IsMatch(match.Value, sku, RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    {
                        sb.Append(match.Value);
                        break;
                    }
                }

                if (sb.Length != 0)
                {
                    mppString =  WrapContent("MPP Matches", sb.ToString());

                    returnValue = true;
                }
            }

            return returnValue;
        }

        //use to geenrate message section for price insert/update
        public static string createMPP(string strResult, string sku, string mppRegex)
        {
            // Defaults to the "MPP Matches" boundary in WrapContent form.
            return createMPP(strResult, sku, mppRegex, "MPP Matches", false);
        }

        //use to geenrate message section for price insert/update
        public static string createMPP(string strResult, string sku, string mppRegex, string boundaryName)
        {
            return createMPP(strResult, sku, mppRegex, boundaryName, false);
        }

        //use to geenrate message section for price insert/update
        public static string createMPP(string strResult, string sku, string mppRegex, bool useComment)
        {
            return createMPP(strResult, sku, mppRegex, "MPP Matches", useComment);
        }

        //use to geenrate message section for price insert/update, send false useComment for MPP
        public static string createMPP(string strResult, string sku, string mppRegex, string boundaryName, bool useComment)
        {
            // Runs the same search as TryMPP, but a miss writes "No MPP Matches" inside the block
            // instead of reporting it by return value. useComment selects WrapComment over
            // WrapContent. Only a blank sku or mppRegex gives an empty string.
            StringBuilder messageContainer = new StringBuilder();
            
            RegexOptions regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;

            if (!string.IsNullOrWhiteSpace(sku) && !string.IsNullOrWhiteSpace(mppRegex))
            {
                MatchCollection matches = Regex.Matches(strResult, mppRegex, regexOptions);

                StringBuilder matchFound = new StringBuilder();

                foreach (Match match in matches)
                {
                    if (Regex.IsMatch(match.Value, sku, regexOptions))
                    {
                        matchFound.Append(match.Value);
                        break;
                    }
                }

                if (matchFound.Length == 0)
                {
                    matchFound.Append("No MPP Matches");
                }

                if (useComment)
                {
                    messageContainer.Append(WrapComment(boundaryName, matchFound.ToString()));
                }
                else
                {
                    messageContainer.Append(WrapContent(boundaryName, matchFound.ToString()));
                }
            }

            return messageContainer.ToString();
        }

        /// <summary>
        /// Frames content between "&lt;----- START name -----&gt;" and "&lt;----- END name
        /// -----&gt;" marker lines, each surrounded by newlines. Null or empty content is replaced
        /// with "Content is empty.  Check crawler." so the frame is never empty inside.
        /// </summary>
        public static string WrapContent(string boundaryName, string content)
        {
            StringBuilder messageContainer = new StringBuilder();

            messageContainer.Append(string.Format("\n<----- START {0} ----->\n", boundaryName));

            if (string.IsNullOrEmpty(content))
            {
                messageContainer.Append("Content is empty.  Check crawler.");
            }
            else
            {
                messageContainer.Append(content);
            }

            messageContainer.Append(string.Format("\n<----- END {0} ----->\n", boundaryName));

            return messageContainer.ToString();
        }

        /// <summary>
        /// Same framing as WrapContent, but the markers "&lt;!-- SELVERIA START name" and "SELVERIA
        /// END name --&gt;" open and close an HTML comment, so the block is hidden when the output
        /// is read as HTML.
        /// </summary>
        public static string WrapComment(string boundaryName, string content)
        {
            StringBuilder messageContainer = new StringBuilder();

            messageContainer.Append(string.Format("\n<!-- SELVERIA START {0}\n", boundaryName));

            if (string.IsNullOrEmpty(content))
            {
                messageContainer.Append("Content is empty.  Check crawler.");
            }
            else
            {
                messageContainer.Append(content);
            }

            messageContainer.Append(string.Format("\nSELVERIA END {0} -->\n", boundaryName));

            return messageContainer.ToString();
        }

        /// <summary>
        /// Emits each distinct whole match of the pattern as a URL line with no domain prefix.
        /// </summary>
        public static string GenerateUrls(string webcontent, string urlMatchCollectionPattern)
        {
            return GenerateUrls(webcontent, urlMatchCollectionPattern, string.Empty, false);
        }

        /// <summary>
        /// Prefixes urlDomain and emits each distinct match's "result" group instead of the whole
        /// match.
        /// </summary>
        public static string GenerateUrls(string webcontent, string urlMatchCollectionPattern, string urlDomain)
        {
            return GenerateUrls(webcontent, urlMatchCollectionPattern, urlDomain, true);
        }

        /// <summary>
        /// Builds one "&lt;SelveRiaURL&gt;" line per distinct match text, in first-seen order, so
        /// the domain "/shop" with the value "/p/1" gives a line holding "/shop/p/1". When
        /// useMatchingGroup is true and the pattern has no "result" group, each line holds just the
        /// domain.
        /// </summary>
        public static string GenerateUrls(string webcontent, string urlMatchCollectionPattern, string urlDomain, bool useMatchingGroup)
        {
            StringBuilder messageContainer = new StringBuilder();
            List<Match> uniqueList = GetUniqueMatches(Regex.Matches(webcontent, urlMatchCollectionPattern, RegexOptions.Singleline | RegexOptions.IgnoreCase));
            string urlLineFormat = "\n<SelveRiaURL>{0}{1}</SelveRiaURL>";
            
            foreach (Match item in uniqueList)
            {
                // A pattern that can match empty text yields empty matches. The first empty match
                // appends an error block and stops the loop, keeping only the lines already
                // written.
                if (!(string.IsNullOrEmpty(item.Value)))
                {
                    if (useMatchingGroup)
                    {
                        messageContainer.Append(string.Format(urlLineFormat, urlDomain, item.Groups["result"].Value));
                    }
                    else
                    {
                        messageContainer.Append(string.Format(urlLineFormat, urlDomain, item.Value));
                    }
                }
                else
                {
                    messageContainer.Append("\n<!-- Error -->\nCheck Crawler\n<!-- Error -->");
                    break;
                }
            }

            return messageContainer.ToString();
        }

        /// <summary>
        /// Returns false if any entry is null or empty and true otherwise, including for an empty
        /// list; whitespace-only entries count as present.
        /// </summary>
        public static bool CheckForVariables(List<string> variableList)
        {
            var messageBuilder = new StringBuilder();

            var hasVariables = true;

            foreach (var variable in variableList)
            {
                if (string.IsNullOrEmpty(variable))
                {
                    hasVariables = false;
                }
            }

            return hasVariables;
        }

        /// <summary>
        /// Keeps the first match for each distinct matched text and preserves the original order,
        /// comparing text with ordinal, case-sensitive equality. Each new match is compared with
        /// every kept one, so the cost grows with the square of the count.
        /// </summary>
        public static List<Match> GetUniqueMatches(MatchCollection m)
        {

            var matchList = new List<Match>();

            for (var i = 0; i < m.Count; i++)
            {
                bool inList = false;

                for (var j = 0; j < matchList.Count; j++)
                {
                    if(matchList[j].ToString() == m[i].ToString())
                    {
                        inList = true;
                    }
                }

                if(!inList)
                {
                    matchList.Add(m[i]);
                }
            }
            return matchList;            
        }

        /// <summary>
        /// Applies the same filtering to a list of matches, stopping each scan at the first
        /// duplicate found.
        /// </summary>
        public static List<Match> GetUniqueMatches(List<Match> m)
        {

            var matchList = new List<Match>();

            for (var i = 0; i < m.Count; i++)
            {
                bool inList = false;

                for (var j = 0; j < matchList.Count; j++)
                {
                    if (matchList[j].ToString() == m[i].ToString())
                    {
                        inList = true;
                        break;
                    }
                }

                if (!inList)
                {
                    matchList.Add(m[i]);
                }
            }
            return matchList;
        }

        /// <summary>
        /// Returns the current UTC time as Unix seconds in decimal text.
        /// </summary>
        public static string GetUnixTimestamp()
        {   
            return GetUnixTimestamp(DateTime.UtcNow);
        }

        /// <summary>
        /// Counts whole seconds from the Unix epoch, and the int cast truncates any fraction.
        /// DateTime subtraction ignores Kind, so dt must already be UTC for the result to be a true
        /// Unix timestamp.
        /// </summary>
        public static string GetUnixTimestamp(DateTime dt)
        {
            int secondsSinceEpoch = (int)dt.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
            return secondsSinceEpoch.ToString();
        }        
        /// <summary>
        /// Maps fifteen exact, case-sensitive full state names to two-letter codes. Any other
        /// value, including a different casing, returns unchanged, and null returns null.
        /// </summary>
        public static string GetStateAbbreviation(string state)
        {
            switch (state)
            {
                case @"Montana": state = "MT"; break;
                case @"North Dakota": state = "ND"; break;
                case @"Wyoming": state = "WY"; break;
                case @"Idaho": state = "ID"; break;
                case @"Washington": state = "WA"; break;
                case @"Louisiana": state = "LA"; break;
                case @"Texas": state = "TX"; break;
                case @"Arkansas": state = "AR"; break;
                case @"New Mexico": state = "NM"; break;
                case @"Colorado": state = "CO"; break;
                case @"Oregon": state = "OR"; break;
                case @"Utah": state = "UT"; break;
                case @"Arizona": state = "AZ"; break;
                case @"California": state = "CA"; break;
                case @"Nevada": state = "NV"; break;
            }
            return state;
        }

        /**
         * Converts Spanish or French day names to the corresponding english day abbreviations.
         * Returns an empty string for any other input.
         * */
        public static string ConvertDayToEnglish ( string day )
        {
            // Matching is exact and case-sensitive, so names must be uppercase and carry their
            // accents; "Lunes" or "MIERCOLES" give an empty string.
            switch ( day )
            {
                case @"LUNES":
                case @"LUNDI":
                    return @"MO";
                case @"MARTES":
                case @"MARDI":
                    return @"TU";
                case @"MIÉRCOLES":
                case @"MERCREDI":
                    return @"WE";
                case @"JUEVES":
                case @"JEUDI":
                    return @"TH";
                case @"VIERNES":
                case @"VENDREDI":
                    return @"FR";
                case @"SÁBADO":
                case @"SAMEDI":
                    return @"SA";
                case @"DOMINGO":
                case @"DIMANCHE":
                    return @"SU";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns false for the ten countries listed and true for every other value.
        /// </summary>
        public static bool CheckCountryIfZipRequired(CountryTypes country)
        {
            switch (country)
            {
                case CountryTypes.CHILE: return false;
                case CountryTypes.HONG_KONG:  return false;
                case CountryTypes.NEW_ZEALAND: return false;
                case CountryTypes.IRELAND: return false;
                case CountryTypes.ROMANIA: return false;
                case CountryTypes.UKRAINE: return false;
                case CountryTypes.COLOMBIA: return false;
                case CountryTypes.PERU: return false;
                case CountryTypes.ARGENTINA: return false;
                case CountryTypes.SAUDI_ARABIA: return false;
                default: return true;
            }
        }

        /// <summary>
        /// When the content matches regex, replaces all of it with the invalid-location marker that
        /// CheckValidLocation searches for; otherwise strResult is left as it was.
        /// </summary>
        public static void CheckInvalidStoreContent(ref string strResult, string regex)
        {
            if (Regex.IsMatch(strResult, regex, RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                strResult = "<SelveRia>INVALID LOCATION</SelveRia>";
            }
        }
        /// <summary>
        /// Decodes Base64 and reads the bytes as UTF-8. Null, empty or blank input gives an empty
        /// string, and malformed Base64 throws FormatException.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            if (!string.IsNullOrWhiteSpace(base64EncodedData))
            {
                var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
                return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            return "";
        }
        
        /// <summary>
        /// Replaces the content with the invalid-location marker unconditionally.
        /// </summary>
        public static void InvalidatedLocation(ref string webContent)
        {
            webContent = "<SelveRia>INVALID LOCATION</SelveRia>";
        }

        /// <summary>
        /// Works like CheckInvalidStoreContent but also reports whether the marker was written.
        /// </summary>
        public static bool InvalidatedLocation(ref string webContent, string regex)
        {
            var invalidated = false;

            if (Regex.IsMatch(webContent, regex, RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                webContent = "<SelveRia>INVALID LOCATION</SelveRia>";
                invalidated = true;
            }
            return invalidated;
        }

        /// <summary>
        /// Returns false when the content contains the exact marker text anywhere; the check is
        /// case-sensitive and null content throws.
        /// </summary>
        public static bool CheckValidLocation(string webContent)
        {
            var validLocation = true;
            if (Regex.IsMatch(webContent, "<SelveRia>INVALID LOCATION</SelveRia>"))
            {
                validLocation = false;
            }
            return validLocation;
        }
        
        /// <summary>
        /// Casts the country value to ShortCountryTypes and returns that member's name, so the two
        /// must line up by underlying value.
        /// </summary>
        public static string GetCountryAbbreviations(CountryTypes country)
        {
            return ((ShortCountryTypes)country).ToString();
        }

        /// <summary>
        /// Returns all matches, duplicates included, in random order by sorting each one on a
        /// random key from a new Random instance.
        /// </summary>
        public static List<Match> GenerateRandomListFromMatchCollection(string content, string regexPattern)
        {
            var rng = new Random();
            return Regex.Matches(content, regexPattern, RegexOptions.Singleline | RegexOptions.IgnoreCase).Cast<Match>().OrderBy(item => rng.Next()).ToList();
        }

    /// <summary>
    /// Maps thirteen province and territory names to two-letter codes, comparing after uppercasing
    /// so casing does not matter. Unknown names return unchanged in their original casing, and null
    /// throws.
    /// </summary>
    public static string GetCanadaProvinceAbbreviation(string province)
    {
        var provinceAbbreviation = province;
        switch (province.ToUpper())
        {
            case "ALBERTA": provinceAbbreviation = "AB"; break;
            case "BRITISH COLUMBIA": provinceAbbreviation = "BC"; break;
            case "MANITOBA": provinceAbbreviation = "MB"; break;
            case "NEW BRUNSWICK": provinceAbbreviation = "NB"; break;
            case "NEWFOUNDLAND AND LABRADOR": provinceAbbreviation = "NL"; break;
            case "NORTHWEST TERRITORIES": provinceAbbreviation = "NT"; break;
            case "NOVA SCOTIA": provinceAbbreviation = "NS"; break;
            case "NUNAVUT": provinceAbbreviation = "NU"; break;
            case "ONTARIO": provinceAbbreviation = "ON"; break;
            case "PRINCE EDWARD ISLAND": provinceAbbreviation = "PE"; break;
            case "QUEBEC": provinceAbbreviation = "QC"; break;
            case "SASKATCHEWAN": provinceAbbreviation = "SK"; break;
            case "YUKON": provinceAbbreviation = "YT"; break;
        }
        return provinceAbbreviation;
    }

    }
}
