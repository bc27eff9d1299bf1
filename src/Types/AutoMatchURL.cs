/*
 * Data contract pairing a URL with content store and screenshot IDs, a page fetch time held as an
 * int, and optional parsed content whose type comes from the PSWS namespace.
 */
using System.Runtime.Serialization;
using System.Web.Services;
using WeldeMex.PriteRel.PSWS;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Struct structure to hold a url to pass to the virtual store.
    /// Has added fields for parsed content
    /// </summary>
    [DataContract]
    public class AutoMatchURL
    {
        private string url;
        private long contentStoreID;
        private long screenShotID;
        private int productPageFetchTimeMS;
        /// <summary>
        /// Starts null, so ParsedContent returns null until a caller assigns it; the IDs and the
        /// fetch time start at 0.
        /// </summary>
        private PriteRel.PSWS.ParsedContentData parsedContentData = null;

        /// <summary>
        /// All five properties carry DataMember, so each is part of the serialized contract under
        /// its property name.
        /// </summary>
        [DataMember]
        public string URL
        {
            get { return url; }
            set { url = value; }
        }
        [DataMember]
        public long ContentStoreID
        {
            get { return contentStoreID; }
            set { contentStoreID = value; }
        }
        [DataMember]
        public long ScreenShotID
        {
            get { return screenShotID; }
            set { screenShotID = value; }
        }
        [DataMember]
        public int ProductPageFetchTimeMS
        {
            get { return productPageFetchTimeMS; }
            set { productPageFetchTimeMS = value; }
        }
        [DataMember]
        public ParsedContentData ParsedContent
        {
            get { return parsedContentData; }
            set { parsedContentData = value; }
        }

    }
}
