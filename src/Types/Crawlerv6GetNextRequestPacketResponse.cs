/*
 * Data contract for the reply a crawler receives when it asks for its next product page. It names
 * the seller, the product and the match, the URL to fetch and whether to save a screenshot. It
 * also carries control signals: an empty-queue flag, a sleep time, a self-destruct flag, and a
 * server-side error flag with its description. An update threshold in minutes, a MAP flag and the
 * time the seller's parse definitions last changed come with them.
 */
using System;
using System.Runtime.Serialization;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold the response of a Crawler6 request to process a product page
    /// </summary>
    [DataContract]
    public class Crawlerv6GetNextRequestPacketResponse
    {
        private int sellerID;
        private int productID;
        private long productMatchID;
        private string originalURL;
        private bool saveScreenShot;
        private bool queueEmpty;
        private int crawlerSleepMS;
        private bool crawlerSelfDestructInitiate;
        private bool serverSideErrorOccured;
        private string serverSideErrorDescription;
        private int updateThresholdMinutes;
        private bool _MAPenabled;
        private DateTime sellerParseDefinitionsLastUpdated;

        [DataMember]
        public int SellerID
        {
            get { return sellerID; }
            set { sellerID = value; }
        }
        [DataMember]
        public int ProductID
        {
            get { return productID; }
            set { productID = value; }
        }
        /// <summary>
        /// A long, wider than the int seller and product IDs, so narrowing it to int can lose
        /// values.
        /// </summary>
        [DataMember]
        public long ProductMatchID
        {
            get { return productMatchID; }
            set { productMatchID = value; }
        }
        [DataMember]
        public string OriginalURL
        {
            get { return originalURL; }
            set { originalURL = value; }
        }
        [DataMember]
        public bool SaveScreenShot
        {
            get { return saveScreenShot; }
            set { saveScreenShot = value; }
        }
        [DataMember]
        public bool QueueEmpty
        {
            get { return queueEmpty; }
            set { queueEmpty = value; }
        }
        [DataMember]
        public int CrawlerSleepMS
        {
            get { return crawlerSleepMS; }
            set { crawlerSleepMS = value; }
        }
        /// <summary>
        /// Serialized as CrawlerSelfDestruct, the property name, even though the backing field is
        /// crawlerSelfDestructInitiate; renaming the property changes the wire name.
        /// </summary>
        [DataMember]
        public bool CrawlerSelfDestruct
        {
            get { return crawlerSelfDestructInitiate; }
            set { crawlerSelfDestructInitiate = value; }
        }
        [DataMember]
        public bool ServerSideErrorOccured
        {
            get { return serverSideErrorOccured; }
            set { serverSideErrorOccured = value; }
        }
        [DataMember]
        public string ServerSideErrorDescription
        {
            get { return serverSideErrorDescription; }
            set { serverSideErrorDescription = value; }
        }
        [DataMember]
        public int UpdateThresholdMinutes
        {
            get { return updateThresholdMinutes; }
            set { updateThresholdMinutes = value; }
        }
        [DataMember]
        public bool MAPenabled
        {
            get { return _MAPenabled; }
            set { _MAPenabled = value; }
        }
        /// <summary>
        /// Not nullable, so a reply that never set it carries DateTime.MinValue, not an absent
        /// value.
        /// </summary>
        [DataMember]
        public DateTime SellerParseDefinitionsLastUpdated
        {
            get { return sellerParseDefinitionsLastUpdated; }
            set { sellerParseDefinitionsLastUpdated = value; }
        }
    }
}
