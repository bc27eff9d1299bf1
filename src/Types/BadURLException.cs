using System;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Thrown when a URL has been encountered that was not expected.
    /// </summary>
    public class BadURLException:Exception
    {
        /// <summary>
        /// Keeps only a message, so put the offending URL in it.
        /// </summary>
        public BadURLException(string message)
            : base(message)
        { }
    }
}
