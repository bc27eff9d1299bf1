/*
 * Describes one seller product link and its affiliate version: the plain product URL and the URL
 * that carries an affiliate code. It records whether an affiliate was found, whether the link was
 * updated, the affiliate type, and seller and product identifiers. All members are plain
 * field-backed properties; nothing derives one value from another.
 */
namespace WeldeMex.PriteRel.Types
{
    public class _Affiliate
    {
        private string productURL;

        public string ProductURL
        {
            get { return productURL; }
            set { productURL = value; }
        }

        /// <summary>
        /// Gets/Sets whether an affiliate article exists for this URL
        /// </summary>
        private bool affiliateFound;

        public bool AffiliateFound
        {
            get { return affiliateFound; }
            set { affiliateFound = value; }
        }

        /// <summary>
        /// Gets/Sets whether an affiliate link has been updated in the seller package site
        /// </summary>
        private bool affiliateLinkUpdated;

        public bool AffiliateLinkUpdated
        {
            get { return affiliateLinkUpdated; }
            set { affiliateLinkUpdated = value; }
        }

        /// <summary>
        /// Defaults to 0 until set; no lookup fills it in.
        /// </summary>
        private int selveRiaSellerID;

        public int SelveRiaSellerID
        {
            get { return selveRiaSellerID; }
            set { selveRiaSellerID = value; }
        }

        /// <summary>
        /// Defaults to the enum's zero value until set.
        /// </summary>
        private AffiliateTypes affiliateType;

        public AffiliateTypes AffiliateType
        {
            get { return affiliateType; }
            set { affiliateType = value; }
        }

        /// <summary>
        /// Stored apart from productURL; nothing here builds it from the product URL and the
        /// affiliate ID.
        /// </summary>
        private string urlWithAffiliateCode;

        public string URLWithAffiliateCode
        {
            get { return urlWithAffiliateCode; }
            set { urlWithAffiliateCode = value; }
        }

        /// <summary>
        /// Product ID in the SelveRia catalog, distinct from SellerProductID, which is the seller's
        /// own ID.
        /// </summary>
        private int productMatchID;

        /// <summary>
        /// SelveRia's ProductID
        /// </summary>
        public int ProductMatchID
        {
            get { return productMatchID; }
            set { productMatchID = value; }
        }

        private string sellerName;
        public string SellerName
        {
            get { return sellerName; }
            set { sellerName = value; }
        }

        private string sellerPartNumber;
        public string SellerPartNumber
        {
            get { return sellerPartNumber; }
            set { sellerPartNumber = value; }
        }

        private string sellerProductID;

        public string SellerProductID
        {
            get { return sellerProductID; }
            set { sellerProductID = value; }
        }

        /// <summary>
        /// Kept as a string with no format check.
        /// </summary>
        private string sellerAffiliateID;

        public string SellerAffiliateID
        {
            get { return sellerAffiliateID; }
            set { sellerAffiliateID = value; }
        }
    }
}
