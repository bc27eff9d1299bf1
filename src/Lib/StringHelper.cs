/*
 * Offers string truncation and two object conversions; the conversions catch any exception and
 * return an empty string or 0.
 */
using System;

namespace WeldeMex.PriteRel.Lib
{
    public static class StringHelper
    {
        /// <summary>
        /// The indicator is added after the cut, so "abcdef" with 3 and "..." gives "abc...",
        /// longer than maxLength.
        /// </summary>
        public static string MaxLength(string data, int maxLength, string truncatedTextIndicator = "")
        {
            if (data.Length > maxLength)
            {
                data = data.Substring(0, maxLength);
                data += truncatedTextIndicator;
            }
            return data;
        }

        public static string GetStringValue(object obj)
        {
            try
            {
                return Convert.ToString(obj);
            }
            catch
            {
                return string.Empty;
            }
        }
        public static decimal GetDecimalValue(object obj)
        {
            try
            {
                return decimal.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }
    }

}
