/*
 * A serializable record of one local-stock crawl result for a seller's product at a zip code. It
 * carries identity (seller, plpID, crawler, tracking GUID, country) and the outcome: error text, a
 * list of SellerLocation stores, and sold-in-store, discontinued and bypass flags. It also holds a
 * delivery estimate with a day range, the settings of the out-of-stock check, and the timing and
 * size of the download and parse. Every member is a plain field behind a pass-through property;
 * nothing is computed or validated here.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Serializable requires every field's type to be serializable as well, including
    /// SellerLocation inside the list.
    /// </summary>
    [Serializable()]
    public class ShopLocalParsedData
    {
        private int sellerID;

        private int plpID;

        private string crawlerID;

        private string zipCode;

        private string errorDescription;

        /// <summary>
        /// Null until assigned, so reading LocalProductInfo.Count on a new instance throws
        /// NullReferenceException.
        /// </summary>
        private List<SellerLocation> localProductInfo;

        /// <summary>
        /// These three flags all start as false until the crawl result sets them.
        /// </summary>
        private bool isSpidoProduct;

        private bool isSoldInStore;

        private bool isProductDiscontinued;

        /// <summary>
        /// Free text kept beside the numeric NumberOfDaysMin and NumberOfDaysMax; nothing ties the
        /// text to the numbers.
        /// </summary>
        private string deliveryEstimateDescription;

        /// <summary>
        /// Independent of the day range on each SellerLocation, with no check that min is at or
        /// below max.
        /// </summary>
        private int numberOfDaysMin;

        private int numberOfDaysMax;

        /// <summary>
        /// The zip code and radius of the out-of-stock check are stored apart from zipCode; a
        /// radius of 0 is stored as it is.
        /// </summary>
        private string outOfStockCheckZipcode;

        private int outOfStockCheckRadiusMiles;

        private DateTime dateCollected;

        private int parseTimeMilliseconds;

        private int downloadTimeMilliseconds;

        private int totalRawDataSize;

        /// <summary>
        /// The request count, IP address and crawler version are plain values about the fetch; the
        /// IP address is a string with no format check.
        /// </summary>
        private int localStockTotalRequestCount;

        private string localStockIpAddress;

        private string localStockCrawlerVersion;

        /// <summary>
        /// The field name differs from the property SendEmailOnErrorEmailAddress; serializers that
        /// copy fields write this field name.
        /// </summary>
        private string sendEmailOnErrorAddress;

        private string productURL;

        /// <summary>
        /// Guid.Empty until set, because no constructor generates a value.
        /// </summary>
        private Guid trackingNumber;

        private bool isBypass;

        private int countryID;

        /// <summary>
        /// Holds all store IDs in one string; no delimiter is defined here.
        /// </summary>
        private string storeIDs;

        public int SellerID
        {
            get { return this.sellerID; }
            set { this.sellerID = value; }
        }

        public int PlpID
        {
            get { return this.plpID; }
            set { this.plpID = value; }
        }

        public string CrawlerID
        {
            get { return this.crawlerID; }
            set { this.crawlerID = value; }
        }

        public string ZipCode
        {
            get { return this.zipCode; }
            set { this.zipCode = value; }
        }

        public string ErrorDescription
        {
            get { return this.errorDescription; }
            set { this.errorDescription = value; }
        }

        public List<SellerLocation> LocalProductInfo
        {
            get { return this.localProductInfo; }
            set { this.localProductInfo = value; }
        }

        /// <summary> 
        /// Gets/Sets the number of miliseconds it took to parse the data from the seller Web site
        /// </summary>
        public int ParseTimeMilliseconds
        {
            get { return this.parseTimeMilliseconds; }
            set { this.parseTimeMilliseconds = value; }
        }

        /// <summary> 
        /// Gets/Sets the number of miliseconds it took to download the data from the seller Web site
        /// </summary>
        public int DownloadTimeMilliseconds
        {
            get { return this.downloadTimeMilliseconds; }
            set { this.downloadTimeMilliseconds = value; }
        }

        public int TotalRawDataSize
        {
            get { return this.totalRawDataSize; }
            set { this.totalRawDataSize = value; }
        }

        public DateTime DateCollected
        {
            get { return this.dateCollected; }
            set { this.dateCollected = value; }
        }

        public string DeliveryEstimateDescription
        {
            get { return this.deliveryEstimateDescription; }
            set { this.deliveryEstimateDescription = value; }
        }

        public int NumberOfDaysMin
        {
            get { return this.numberOfDaysMin; }
            set { this.numberOfDaysMin = value; }
        }

        public int NumberOfDaysMax
        {
            get { return this.numberOfDaysMax; }
            set { this.numberOfDaysMax = value; }
        }

        public bool IsSpidoProduct
        {
            get { return this.isSpidoProduct; }
            set { this.isSpidoProduct = value; }
        }

        public bool IsProductDiscontinued
        {
            get { return this.isProductDiscontinued; }
            set { this.isProductDiscontinued = value; }
        }

        public string OutOfStockCheckZipcode
        {
            get { return this.outOfStockCheckZipcode; }
            set { this.outOfStockCheckZipcode = value; }
        }

        public int OutOfStockCheckRadiusMiles
        {
            get { return this.outOfStockCheckRadiusMiles; }
            set { this.outOfStockCheckRadiusMiles = value; }
        }

        /// <summary>
        /// Gets/Sets if the seller product is sold in store
        /// </summary>
        public bool IsSoldInStore
        {
            get { return this.isSoldInStore; }
            set { this.isSoldInStore = value; }
        }

        public string SendEmailOnErrorEmailAddress
        {
            get { return this.sendEmailOnErrorAddress; }
            set { this.sendEmailOnErrorAddress = value; }
        }

        public int LocalStockTotalRequestCount
        {
            get { return this.localStockTotalRequestCount; }
            set { this.localStockTotalRequestCount = value; }
        }

        public string LocalStockIpAddress
        {
            get { return this.localStockIpAddress; }
            set { this.localStockIpAddress = value; }
        }

        public string LocalStockCrawlerVersion
        {
            get { return this.localStockCrawlerVersion; }
            set { this.localStockCrawlerVersion = value; }
        }

        public string ProductURL
        {
            get { return this.productURL; }
            set { this.productURL = value; }
        }

        public Guid TrackingNumber
        {
            get { return this.trackingNumber; }
            set { this.trackingNumber = value; }
        }

        public bool IsBypass
        {
            get { return this.isBypass; }
            set { this.isBypass = value; }
        }

        public int CountryID
        {
            get { return this.countryID; }
            set { this.countryID = value; }
        }

        public string StoreIDs
        {
            get { return this.storeIDs; }
            set { this.storeIDs = value; }
        }
    }
}
