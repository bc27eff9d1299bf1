/*
 * Sends cache expiry from this web instance to its peer instances, then applies it to the local
 * ASP.NET cache. Each public overload checks its keys and passes ExpireCacheKeyTask to
 * ParallelExecutor.Execute with an object array holding the keys, the action and a peer-group
 * override. It then sets or removes the keys in context.Cache. The task reads the peer list from a
 * stored procedure and skips this instance and any peer that failed within the last ten minutes.
 * It filters keys for each peer by regex lists and calls that peer's CacheControl.asmx. Failures
 * are timestamped in the shared failedCalls map and reported together in one exception after every
 * peer has been handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Data;
using System.Web;

namespace WeldeMex.PriteRel.Lib
{
    using WeldeMex.PriteRel.CacheControlServices;
    using System.Net;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public static class CacheControl
    {
        /// <summary>
        /// Chooses which remote call is made for each peer: the ExpireCacheKey overloads pass the
        /// first value and the ExpireCachedObject overloads pass the second.
        /// </summary>
        private enum CacheExpireAction
        {
            ExpireCacheKey,
            ExpireCachedObject
        }

        /// <summary>
        /// Maps a peer's ControlServices base URL to the time of its last failed call. Every run of
        /// the task shares this map, so each read and write of it is done inside lock(failedCalls).
        /// </summary>
        static Dictionary<string, DateTime> failedCalls = new Dictionary<string, DateTime>();

        /// <summary>
        /// parameters must hold, in order, an IEnumerable&lt;string&gt; of keys, a
        /// CacheExpireAction and, if present, an int peer group. The casts throw if the order or
        /// the types differ.
        /// </summary>
        private static void ExpireCacheKeyTask(params object[] parameters)
        {
            IEnumerable<string> keys = (IEnumerable<string>)parameters[0];
            CacheExpireAction action = (CacheExpireAction)parameters[1];
            // -1 means no override, so the PeerGroup app setting selects the peers; only values
            // above -1 replace it.
            int peerGroupOverwrite = parameters.Length > 2 ? (int)parameters[2] : -1;

            DataView peers;

            ConnectionStringSettings connSettings = ConfigurationManager.ConnectionStrings["Avalon"];
            using(SqlDataSource dataSource = new SqlDataSource(
                connSettings.ProviderName,
                connSettings.ConnectionString,
                "spPeersList"))
            {
                dataSource.SelectCommandType = SqlDataSourceCommandType.StoredProcedure;
                dataSource.EnableCaching = true;
                dataSource.CacheExpirationPolicy = DataSourceCacheExpiry.Absolute;
                // CacheDuration is in seconds, so with the absolute policy the stored-procedure
                // result is reused for ten minutes, and changes to the peer list can take that
                // long to be seen.
                dataSource.CacheDuration = 600;
                dataSource.SelectParameters.Add("PeerGroup", peerGroupOverwrite > -1 ? peerGroupOverwrite.ToString() : ConfigurationManager.AppSettings["PeerGroup"]);
                peers = (DataView)dataSource.Select(new DataSourceSelectArguments());
            }
            // This GUID is sent with every peer call. The constructor throws if the
            // ControlServicesKey setting is missing or is not a GUID.
            Guid key = new Guid(ConfigurationManager.AppSettings["ControlServicesKey"]);
            
            List<string> errors = new List<string>();
            string webControlServices = ConfigurationManager.AppSettings["ControlServices"];

            // One proxy serves all peers; only its Url is changed before each peer's call.
            using (CacheControlServices.CacheControl cacheControl = new CacheControlServices.CacheControl())
            {
                cacheControl.AllowAutoRedirect = true;
                cacheControl.Timeout = 3000;

                foreach (DataRowView peer in peers)
                {
                    // The case-insensitive match against this instance's own ControlServices
                    // setting skips the local instance, whose cache the public methods update
                    // directly.
                    string peerWebControlServices = (string)peer["ControlServices"];
                    if (String.Compare(peerWebControlServices, webControlServices, true) != 0)
                    {
                        bool peerWasUnavailable; bool peerIsStillUnavailable;
                        lock (failedCalls)
                        {
                            peerWasUnavailable = failedCalls.ContainsKey(peerWebControlServices);
                            // A peer counts as still unavailable if its last failure is at most 10
                            // minutes old. For example, a failure 9 minutes ago skips the peer,
                            // while one 11 minutes ago removes its entry and tries the peer again.
                            peerIsStillUnavailable = peerWasUnavailable && (DateTime.Now.Subtract(failedCalls[peerWebControlServices]).TotalMinutes <= 10);
                        }
                        if (peerWasUnavailable == false || (peerWasUnavailable == true && peerIsStillUnavailable == false))
                        {
                            if (peerWasUnavailable)
                            {
                                lock (failedCalls) failedCalls.Remove(peerWebControlServices);
                            }
                            

                            // Each column holds comma-separated regular expressions. When the
                            // column yields String.Empty, the list stays null and its count is 0.
                            string explicitCacheKeys = SafeCast.GetDBValue(peer["ExplicitCacheKeys"], String.Empty);
                            string[] explicitCacheKeysList = (explicitCacheKeys != String.Empty ? explicitCacheKeys.Split(',') : null);
                            int explicitCacheKeysCount = (explicitCacheKeys != String.Empty ? explicitCacheKeysList.Length : 0);

                            string excludedCacheKeys = SafeCast.GetDBValue(peer["ExcludedCacheKeys"], String.Empty);
                            string[] excludedCacheKeysList = (excludedCacheKeys != String.Empty ? excludedCacheKeys.Split(',') : null);
                            int excludedCacheKeysCount = (excludedCacheKeys != String.Empty ? excludedCacheKeysList.Length : 0);

                            // Explicit patterns take priority: when a peer has any, its excluded
                            // patterns are ignored. A peer with neither list gets every key,
                            // through the retrying path below.
                            if (explicitCacheKeysCount > 0 || excludedCacheKeysCount > 0)
                            {
                                #region expire cache by key (explicit or exception)
                                List<string> peerKeys = new List<string>();

                                foreach (string cacheKey in keys)
                                {
                                    if (explicitCacheKeysCount > 0)
                                    {
                                        for (int i = 0; i < explicitCacheKeysCount; i++)
                                        {
                                            // Regex.Match is not anchored, so a pattern matches
                                            // anywhere in the key unless it uses ^ or $. For
                                            // example, the pattern User matches both UserMenu and
                                            // AdminUser.
                                            if (System.Text.RegularExpressions.Regex.Match(cacheKey, explicitCacheKeysList[i]).Success)
                                            {
                                                peerKeys.Add(cacheKey);
                                            }
                                        }
                                    }
                                    else if (excludedCacheKeysCount > 0)
                                    {
                                        bool isExcluded = false;
                                        for (int i = 0; i < excludedCacheKeysCount; i++)
                                        {
                                            if (System.Text.RegularExpressions.Regex.Match(cacheKey, excludedCacheKeysList[i]).Success)
                                            {
                                                isExcluded = true;
                                                break;
                                            }
                                        }
                                        // A key is sent only if no excluded pattern matches it.
                                        // The loop above stops at the first match.
                                        if (!isExcluded)
                                        {
                                            peerKeys.Add(cacheKey);
                                        }
                                    }
                                }

                                // When filtering leaves no keys, the peer is not called and so
                                // cannot be marked as failed.
                                if (peerKeys.Count > 0)
                                {
                                    cacheControl.Url = peerWebControlServices + "CacheControl.asmx";
                                    // This filtered path makes a single attempt. Any exception
                                    // marks the peer as failed and is recorded for the combined
                                    // error.
                                    try
                                    {
                                        switch (action)
                                        {
                                            case CacheExpireAction.ExpireCacheKey:
                                                cacheControl.ExpireCacheKey(key, peerKeys.ToArray());
                                                break;
                                            case CacheExpireAction.ExpireCachedObject:
                                                cacheControl.ExpireCachedObject(key, peerKeys.ToArray());
                                                break;
                                        }
                                    }
                                    catch (Exception webEx)
                                    {
                                        lock (failedCalls)
                                        {
                                            if (!failedCalls.ContainsKey(peerWebControlServices))
                                            {
                                                failedCalls.Add(peerWebControlServices, DateTime.Now);
                                            }
                                            else
                                            {
                                                failedCalls[peerWebControlServices] = DateTime.Now;
                                            }
                                        }
                                        // Errors are collected rather than thrown, so the
                                        // remaining peers are still tried.
                                        errors.Add(cacheControl.Url + "\n" + webEx.Message);
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                #region expire cache by key

                                // keys is enumerated once for every peer that gets a call and
                                // again by the public method for the local cache, so it must yield
                                // the same sequence each time.
                                List<string> peerKeys = new List<string>(keys);

                                cacheControl.Url = peerWebControlServices + "CacheControl.asmx";
                                int retries = 3;
                                try
                                {
                                    Exception errorCaptured;
                                    // With retries at 3, the test retries-- > 0 passes for 3, 2
                                    // and 1, which allows at most four attempts. Success sets
                                    // retries to 0, which ends the loop after one pass.
                                    do
                                    {
                                        try
                                        {
                                            switch (action)
                                            {
                                                case CacheExpireAction.ExpireCacheKey:
                                                    cacheControl.ExpireCacheKey(key, peerKeys.ToArray());
                                                    break;
                                                case CacheExpireAction.ExpireCachedObject:
                                                    cacheControl.ExpireCachedObject(key, peerKeys.ToArray());
                                                    break;
                                            }
                                            errorCaptured = null;
                                            retries = 0;
                                        }
                                        catch (WebException webEx)
                                        {
                                            // Only a WebException with exactly this message is
                                            // retried, after a 100 ms pause. Any other
                                            // WebException is rethrown at once to the outer catch,
                                            // and other exception types reach that catch directly.
                                            if (webEx.Message == @"The underlying connection was closed: The connection was closed unexpectedly.")
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                errorCaptured = webEx;
                                            }
                                            else throw webEx;
                                        }

                                    } while (retries-- > 0);

                                    // If every attempt hit the closed connection, the last
                                    // captured exception is rethrown so that the outer catch
                                    // records the peer as failed.
                                    if (errorCaptured != null) throw errorCaptured;
                                }
                                catch (Exception peerEx)
                                {
                                    // Adds or refreshes the failure time, which restarts the
                                    // ten-minute skip window for this peer.
                                    lock (failedCalls)
                                    {
                                        if (!failedCalls.ContainsKey(peerWebControlServices))
                                        {
                                            failedCalls.Add(peerWebControlServices, DateTime.Now);
                                        }
                                        else
                                        {
                                            failedCalls[peerWebControlServices] = DateTime.Now;
                                        }
                                    }
                                    errors.Add(cacheControl.Url + "  :  " + peerEx.Message);
                                }

                                #endregion
                            }
                        }
                    }
                }
            }
            // Thrown only after all peers have been handled. It holds one entry per failed call,
            // each followed by a blank line.
            if (errors.Count > 0)
            {
                StringBuilder errorBuilder = new StringBuilder("Failed to connect to the following peers:\n");
                foreach (string error in errors)
                {
                    errorBuilder.AppendLine(error);
                    errorBuilder.AppendLine();
                }
                throw new Exception(errorBuilder.ToString());
            }
        }

        #region public static void ExpireCacheKey
        public static void ExpireCacheKey(HttpContext context, IEnumerable<string> keys)
        {
            ExpireCacheKey(context, keys, -1);
        }

        public static void ExpireCacheKey(HttpContext context, IEnumerable<string> keys, int peerGroupOverwrite)
        {
            // A null sequence throws before any peer is contacted. An empty sequence is not
            // rejected: peers without key lists still receive a call with an empty array.
            if (keys == null) throw new ArgumentNullException("keys");
            
            ParallelExecutor.Execute(
                context,
                ExpireCacheKeyTask,
                new object[] { keys, CacheExpireAction.ExpireCacheKey, peerGroupOverwrite });

            // With a null context only the peers are told. Otherwise each key is overwritten with
            // the current time instead of being removed, which ASP.NET treats as a change for any
            // CacheDependency built on that key.
            if (context != null)
            {
                foreach (string key in keys)
                {
                    context.Cache[key] = DateTime.Now;
                }
            }
        }

        public static void ExpireCacheKey(HttpContext context, string key)
        {
            ExpireCacheKey(context, key, -1);
        }

        public static void ExpireCacheKey(HttpContext context, string key, int peerGroupOverwrite)
        {
            // Null and empty keys are rejected. The key is then wrapped in a one-element array so
            // the task handles it the same way as the multi-key form.
            if (key == null) throw new ArgumentNullException("key");
            if (key == String.Empty) throw new ArgumentException("key cannot be empty");
            
            ParallelExecutor.Execute(
                context,
                ExpireCacheKeyTask,
                new object[] { new string[] { key }, CacheExpireAction.ExpireCacheKey, peerGroupOverwrite });

            if (context != null)
            {
                context.Cache[key] = DateTime.Now;
            }
        }
        #endregion

        #region public static void ExpireCachedObject
        public static void ExpireCachedObject(HttpContext context, string key)
        {
            ExpireCachedObject(context, key, -1);
        }

        /// <summary>
        /// Follows the same flow as the single-key ExpireCacheKey, but peers receive the
        /// ExpireCachedObject call and the local entry is removed instead of overwritten.
        /// </summary>
        public static void ExpireCachedObject(HttpContext context, string key, int peerGroupOverwrite)
        {
            if (key == null) throw new ArgumentNullException("key");
            if (key == String.Empty) throw new ArgumentException("key cannot be empty");
            
            ParallelExecutor.Execute(
                context,
                ExpireCacheKeyTask,
                new object[] { new string[] { key }, CacheExpireAction.ExpireCachedObject, peerGroupOverwrite });

            if (context != null)
            {
                context.Cache.Remove(key);
            }
        }

        public static void ExpireCachedObject(HttpContext context, IEnumerable<string> keys)
        {
            ExpireCachedObject(context, keys, -1);
        }

        public static void ExpireCachedObject(HttpContext context, IEnumerable<string> keys, int peerGroupOverwrite)
        {
            if (keys == null) throw new ArgumentNullException("keys");
            
            ParallelExecutor.Execute(
                context,
                ExpireCacheKeyTask,
                new object[] { keys, CacheExpireAction.ExpireCachedObject, peerGroupOverwrite });

            if (context != null)
            {
                foreach (string key in keys)
                {
                    context.Cache.Remove(key);
                }
            }
        }
        #endregion
    }
}
