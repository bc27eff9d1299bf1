/*
 * Collapses text onto one line by turning each Environment.NewLine sequence into a space; other
 * line-break forms stay in place.
 */
using System;

namespace WeldeMex.PriteRel.Extensions
{
    public static class StringExtensions
    {
        public static string SingleLine(this string multiline)
        {
            if (string.IsNullOrEmpty(multiline))
            {
                return String.Empty;
            }

            return multiline.Replace(Environment.NewLine, " ").Trim();
        }
    }
}
