using System;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Thrown when a crawler code throws any uncontrollable since-we're-dealing-with-other-companies' code error
    /// </summary>
    public class BadCrawlerCodeException : Exception
    {
        /// <summary>
        /// Keeps only a message; no inner exception is carried.
        /// </summary>
        public BadCrawlerCodeException(string message) : base(message)
        {
        }
    }
}
