#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Result of one review crawl for a seller and product, with timing and size metrics. Marked
    /// Serializable so it can be passed between processes.
    /// </summary>
    [Serializable]
    public class ExternalProductReviewParsedData
    {
        private int sellerID;

        private int plpID;

        private string crawlerID;

        /// <summary>
        /// Set when the crawl failed. The review list may then be null or empty.
        /// </summary>
        private string errorDescription;

        /// <summary>
        /// Never initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        private List<ExternalProductReview> externalProductReviews;

        private DateTime dateCollected;

        private int parseTimeMilliseconds;

        private int downloadTimeMilliseconds;

        /// <summary>
        /// Counts the raw data downloaded for this crawl.
        /// </summary>
        private int totalRawDataSize;

        /// <summary>
        /// May hold several vendor IDs concatenated together.
        /// </summary>
        private string parsedVendorProductID;

        /// <summary>
        /// Page of the review listing this result covers. It matches
        /// ExternalProductReview.ReviewPageNumber.
        /// </summary>
        private int reviewPageNumber;

        //Properties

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

        public string ErrorDescription
        {
            get { return this.errorDescription; }
            set { this.errorDescription = value; }
        }

        public List<ExternalProductReview> ExternalProductReviews
        {
            get { return this.externalProductReviews; }
            set { this.externalProductReviews = value; }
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

        /// <summary>
        /// String representing the Vendor Product ID on the website
        /// Can be multiple values concatenated together
        /// </summary>
        public string ParsedVendorProductID
        {
            get { return parsedVendorProductID; }
            set { parsedVendorProductID = value; }
        }

        public int ReviewPageNumber
        {
            get => reviewPageNumber;
            set => reviewPageNumber = value;
        }
    }
}
