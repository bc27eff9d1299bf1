using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold the statistics from an offer feed parse
    /// </summary>
    [Serializable]
    [XmlRootAttribute(Namespace = "www.quanelor.com")]
    public class LocalStoreOfferParseStatistics
    {
        /// <summary>
        /// TimeToParse is backed by timeToProcess. The XML element name follows the property.
        /// </summary>
        private DateTime parseDateTime;
        private int timeToProcess;
        private int sellerID;
        private string crawlerID;
        private string crawlerVersion;
        /// <summary>
        /// Set independently; not computed from any list.
        /// </summary>
        private int offersFound;
        /// <summary>
        /// Null until set.
        /// </summary>
        private List<string> failedParseOfferUrls;

        /// <summary>
        /// Constructor
        /// </summary>
        public LocalStoreOfferParseStatistics()
        {

        }

        /// <summary>
        /// When the offer feed parse took place
        /// </summary>
        public DateTime ParseDateTime
        {
            get { return parseDateTime; }
            set { parseDateTime = value; }
        }
        
        /// <summary>
        /// How long the time took to parse the feed
        /// </summary>
        public int TimeToParse
        {
            get { return timeToProcess; }
            set { timeToProcess = value; }
        }

        /// <summary>
        /// The seller id for the offers
        /// </summary>
        public int SellerID
        {
            get { return sellerID; }
            set { sellerID = value; }
        }

        /// <summary>
        /// The crawler id of the process that found the offers
        /// </summary>
        public string CrawlerID
        {
            get { return crawlerID; }
            set { crawlerID = value; }
        }

        /// <summary>
        /// Crawler version
        /// </summary>
        public string CrawlerVersion
        {
            get { return crawlerVersion; }
            set { crawlerVersion = value; }
        }
        
        /// <summary>
        /// The number of offers found
        /// </summary>
        public int OffersFound
        {
            get { return offersFound; }
            set { offersFound = value; }
        }
        
        /// <summary>
        /// URLs that failed on parse
        /// </summary>
        public List<string> FailedParseOfferUrls
        {
            get { return failedParseOfferUrls; }
            set { failedParseOfferUrls = value; }
        }
    }
}
