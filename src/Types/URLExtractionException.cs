using System;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Exception that is thrown when the urls cannot be extracted from alexandria
    /// </summary>
    public class URLExtractionException : Exception
    {
        /// <summary>
        /// Keeps only a message; no inner exception is carried.
        /// </summary>
        public URLExtractionException(string message)
            : base(message)
        {
        }
    }
}
