/*
 * A plain record of a manufacturer: ID, name, filter name and website URI.
 */
namespace WeldeMex.PriteRel.Types
{
    public class _Manufacturer
    {
        private string manufacturerName;
        private int manufacturerID;
        private string manufacturerFilterName;
        private string manufacturerWebsiteURI;

        /// <summary>
        /// Starts the strings as empty rather than null, so Trim or Length can be used on a new
        /// instance without a null check; the ID starts at 0.
        /// </summary>
        public _Manufacturer()
        {
            this.manufacturerName = string.Empty;
            this.manufacturerID = 0;
            this.manufacturerFilterName = string.Empty;
            this.manufacturerWebsiteURI = string.Empty;
        }

        public int ManufacturerID
        {
            get { return manufacturerID; }
            set { manufacturerID = value; }
        }

        public string ManufacturerName
        {
            get { return manufacturerName; }
            set { manufacturerName = value; }
        }

        public string ManufacturerFilterName
        {
            get { return manufacturerFilterName; }
            set { manufacturerFilterName = value; }
        }

        /// <summary>
        /// The URI is kept as a string; nothing parses or checks it.
        /// </summary>
        public string ManufacturerWebSiteURI
        {
            get { return manufacturerWebsiteURI; }
            set { manufacturerWebsiteURI = value; }
        }
    }
}
