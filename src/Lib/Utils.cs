/*
 * Helpers for normalizing manufacturer part numbers, reading app settings with a fallback, and
 * stripping one pair of matching quotes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib
{
    public class Utils
    {
        public List<_ManufacturerPartNumber> CleanManufacturerPartNumbers(List<_ManufacturerPartNumber> manufacturerPartNumbers)
        {
            List<_ManufacturerPartNumber> returnValue = new List<_ManufacturerPartNumber>();

            return returnValue;
        }

        /// <summary>
        /// Lowercases the value, trims it, and removes '-', '.', '&amp;', space, '*', '/' and '\'.
        /// For example, " AB-12.3/x " gives "ab123x".
        /// </summary>
        public static string CleanManufacturerPartNumberString(string manufacturerPartNumber)
        {
            return manufacturerPartNumber.Trim().ToLower().Replace("-", string.Empty).Replace(".", string.Empty).Replace("&", string.Empty).Replace(" ", string.Empty).Replace("*", string.Empty).Replace("/", string.Empty).Replace("\\", string.Empty);
        }

        public static string GetAppValue(string appValue, string altValue)
        {
            string returnValue = string.Empty;
            try
            {
                // A missing key makes the indexer return null, so ToString throws and altValue is
                // returned instead.
                returnValue = ConfigurationManager.AppSettings[appValue].ToString();
            }
            catch
            {
                returnValue = altValue;
            }
            return returnValue;
        }

        public static bool DoGTINsMatch(string GTIN1, string GTIN2)
        {
            throw new Exception("this funtion is not longer valid - use barcodes instead");
        }

        public static string Unquote(string val)
        {
            // Strips one outer pair only when both ends are the same kind of quote. For example,
            // "'a'" gives "a", while "'a\"" is unchanged.
            if (!String.IsNullOrEmpty(val) && val.Length > 1)
            {
                if (val[0] == '\"' && val[val.Length - 1] == '\"' || val[0] == '\'' && val[val.Length - 1] == '\'')
                    return val.Substring(1, val.Length - 2);
            }
            return val;
        }
    }
}
