namespace WeldeMex.PriteRel.Lib
{
    using System;

    /// <summary>
    /// Utility helper class of static methods to work with URI
    /// </summary>
    public static class UrlProcessor
    {
        /// <summary>
        /// Remove the query parameter and value from a given url.
        /// </summary>
        /// <param name="url">
        /// The url to process.
        /// </param>
        /// <param name="queryParam">
        /// The query param to be removed.
        /// </param>
        /// <param name="value">
        /// The value to be removed.
        /// </param>
        /// <returns>
        /// The url with the removed querystring parameter and value.
        /// </returns>
        public static string RemoveQueryParameter(string url, string queryParam, string value)
        {
            if (url == null)
            {
                throw new System.ArgumentNullException("url");
            }

            if (queryParam == null)
            {
                throw new System.ArgumentNullException("queryParam");
            }

            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }

            if (url == string.Empty)
            {
                throw new System.ArgumentException("url cannot be empty string");
            }

            if (queryParam == string.Empty)
            {
                throw new System.ArgumentException("queryParam cannot be empty string");
            }

            if (value == string.Empty)
            {
                throw new System.ArgumentException("value cannot be empty string");
            }

            // Only the part after the first '?' is searched, so a matching text in the path is
            // never removed.
            int qIndex = url.IndexOf('?');
            if (qIndex > -1)
            {
                // The value is escaped before matching, so the url must hold it in escaped form;
                // the match ignores case.
                string param = queryParam + "=" + Uri.EscapeDataString(value);
                int indx = FindPair(url, param, qIndex);
                if (indx > -1)
                {
                    int paramLength = param.Length;
                    bool end = (indx + paramLength >= url.Length);
                    // A match not right after '?' is preceded by a separator, which is dropped
                    // together with the pair. For "a?x=1&y=2" removing y=2 gives "a?x=1".
                    if (url[indx - 1] != '?')
                    {
                        return url.Substring(0, indx - 1) + (end ? string.Empty : url.Substring(indx + paramLength));
                    }
                    else
                    {
                        // For the first pair, the '&' after it is skipped too; if it is the only
                        // pair, the '?' is dropped as well. "a?y=2&x=1" gives "a?x=1", "a?y=2"
                        // gives "a".
                        return url.Substring(0, indx - (end ? 1 : 0)) + (end ? string.Empty : url.Substring(indx + paramLength + 1));
                    }
                }
                else
                {
                    return url;
                }
            }
            else
            {
                return url;
            }
        }

        /// <summary>
        /// Change the querystring param value of an given url.
        /// </summary>
        /// <param name="url">
        /// The specified url.
        /// </param>
        /// <param name="queryParam">
        /// The specified querystring parameter to be replaced.
        /// </param>
        /// <param name="oldValue">
        /// The old value to be replaced.
        /// </param>
        /// <param name="newValue">
        /// The new value to be applied.
        /// </param>
        /// <returns>
        /// The url with a new value assigned to the given querystring parameter.
        /// </returns>
        public static string ReplaceQueryParameter(string url, string queryParam, string oldValue, string newValue)
        {
            if (url == null)
            {
                throw new System.ArgumentNullException("url");
            }

            if (queryParam == null)
            {
                throw new System.ArgumentNullException("queryParam");
            }

            if (oldValue == null)
            {
                throw new System.ArgumentNullException("oldValue");
            }

            if (url == string.Empty)
            {
                throw new System.ArgumentException("url cannot be empty string");
            }

            if (queryParam == string.Empty)
            {
                throw new System.ArgumentException("queryParam cannot be empty string");
            }

            if (oldValue == string.Empty)
            {
                throw new System.ArgumentException("oldValue cannot be empty string");
            }

            // A null or empty new value means the pair is removed rather than replaced.
            if (newValue == null || newValue == string.Empty)
            {
                return RemoveQueryParameter(url, queryParam, oldValue);
            }

            int qIndex = url.IndexOf('?');
            if (qIndex > -1)
            {
                string param = queryParam + "=" + Uri.EscapeDataString(oldValue);
                int indx = FindPair(url, param, qIndex);
                if (indx > -1)
                {
                    // Keeps the parameter name as passed, not the casing found in the url, and
                    // keeps everything after the old pair.
                    return url.Substring(0, indx) + queryParam + "=" + Uri.EscapeDataString(newValue) + (url.Length > (indx + param.Length) ? url.Substring(indx + param.Length): string.Empty);
                }
                else
                {
                    // When the old pair is not found, the new pair is appended even if the
                    // parameter exists with another value.
                    return url + "&" + queryParam + "=" + Uri.EscapeDataString(newValue);
                }
            }
            else
            {
                return url + "?" + queryParam + "=" + Uri.EscapeDataString(newValue);
            }
        }

        private static int FindPair(string url, string param, int qIndex)
        {
            int indx = url.IndexOf(param, qIndex + 1, StringComparison.InvariantCultureIgnoreCase);
            while (indx > -1)
            {
                int after = indx + param.Length;
                if ((url[indx - 1] == '?' || url[indx - 1] == '&') && (after >= url.Length || url[after] == '&' || url[after] == '#'))
                {
                    return indx;
                }

                indx = url.IndexOf(param, indx + 1, StringComparison.InvariantCultureIgnoreCase);
            }

            return -1;
        }
    }
}
