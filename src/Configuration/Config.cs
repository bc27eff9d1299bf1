/*
 * Reads three settings from the application configuration on every access, with no caching or
 * defaults.
 */
using System.Configuration;

using WeldeMex.PriteRel.Log;
using WeldeMex.PriteRel.Lib;
using System.Data.Common;

namespace WeldeMex.PriteRel.Configuration
{
    public static class Config
    {
        public static string WebServerID
        {
            get
            {
                return ConfigurationManager.AppSettings["webserverid"];
            }
        }
        public static string ProcessID
        {
            get
            {
                return ConfigurationManager.AppSettings["processid"];
            }
        }
        public static string AvalonConnectionString
        {
            get
            {
                // A missing "Avalon" entry makes the indexer return null, so reading
                // ConnectionString then throws a NullReferenceException.
                return ConfigurationManager.
                    ConnectionStrings["Avalon"].ConnectionString;
            }
        }
    }
}
