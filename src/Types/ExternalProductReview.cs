/*
 * A serializable record of one externally sourced product review. It holds the seller and plpID it
 * belongs to, the review's title, HTML body and date, and details about the reviewer. It also
 * holds rating and helpfulness figures, and where the review was found: a detail link, the parsed
 * vendor ID and a page number. Each member is a plain field behind a pass-through property, so
 * nothing is checked or derived. ExternalProductReviewParsedData keeps a list of these.
 */
#region Using Directives

using System;
using WeldeMex.PriteRel.PSWS;

#endregion

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Serializable lets the runtime serializers copy every private field below, so a field of a
    /// non-serializable type would make serializing the whole review fail.
    /// </summary>
    [Serializable]
    public class ExternalProductReview
    {
        /// <summary>
        /// Leaves every field at its default: 0 for numbers, null for strings, DateTime.MinValue
        /// for the date and the zero value of each enum.
        /// </summary>
        public ExternalProductReview()
        {
        }

        private int sellerID;

        private int plpID;

        private int expertReviewSourceID;

        /// <summary>
        /// No format or uniqueness is enforced here, so two instances may carry the same value.
        /// </summary>
        private string uniqueReviewID;

        private string reviewTitle;

        /// <summary>
        /// Holds the body as raw markup text; nothing here encodes or strips it.
        /// </summary>
        private string reviewBodyHTML;

        private DateTime reviewDate;

        private ProductReviewTypes productReviewType;

        private string reviewerName;

        private string reviewerLocation;

        private string reviewerDurationOfProductOwnership;

        private string reviewerLengthOfExperience;

        private UserGenderTypes reviewerGender;

        /// <summary>
        /// Not checked against reviewRatingPointsPossible. A 4-out-of-5 rating stores 4 and 5, and
        /// any ratio, such as 4/5 = 0.8, is left to the reader.
        /// </summary>
        private decimal reviewRatingPoints;

        private decimal reviewRatingPointsPossible;

        /// <summary>
        /// Stored on its own; nothing keeps it equal to the ratio of the two helpful counts below.
        /// </summary>
        private decimal percentageOfUsersFoundReviewUseful;

        private int usersFoundReviewHelpfulCount;

        /// <summary>
        /// No check keeps usersFoundReviewHelpfulCount at or below this sample count.
        /// </summary>
        private int usersFoundReviewHelpfulSampleCount;

        private string reviewDetailLink;

        private string parsedVendorProductID;

        /// <summary>
        /// Zero until set; nothing here fixes whether page numbering starts at 0 or 1.
        /// </summary>
        private int reviewPageNumber;

        #region Properties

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

        public int ExpertReviewSourceID
        {
            get { return this.expertReviewSourceID; }
            set { this.expertReviewSourceID = value; }
        }

        public string UniqueReviewID
        {
            get { return this.uniqueReviewID; }
            set { this.uniqueReviewID = value; }
        }

        public string ReviewTitle
        {
            get { return this.reviewTitle; }
            set { this.reviewTitle = value; }
        }

        public string ReviewBodyHTML
        {
            get { return this.reviewBodyHTML; }
            set { this.reviewBodyHTML = value; }
        }

        public DateTime ReviewDate
        {
            get { return this.reviewDate; }
            set { this.reviewDate = value; }
        }

        public ProductReviewTypes ProductReviewType
        {
            get { return this.productReviewType; }
            set { this.productReviewType = value; }
        }

        public string ReviewerName
        {
            get { return this.reviewerName; }
            set { this.reviewerName = value; }
        }

        public string ReviewerLocation
        {
            get { return this.reviewerLocation; }
            set { this.reviewerLocation = value; }
        }

        public string ReviewerDurationOfProductOwnership
        {
            get { return this.reviewerDurationOfProductOwnership; }
            set { this.reviewerDurationOfProductOwnership = value; }
        }

        public string ReviewerLengthOfExperience
        {
            get { return this.reviewerLengthOfExperience; }
            set { this.reviewerLengthOfExperience = value; }
        }

        public UserGenderTypes ReviewerGender
        {
            get { return this.reviewerGender; }
            set { this.reviewerGender = value; }
        }

        public decimal ReviewRatingPoints
        {
            get { return this.reviewRatingPoints; }
            set { this.reviewRatingPoints = value; }
        }

        public decimal ReviewRatingPointsPossible
        {
            get { return this.reviewRatingPointsPossible; }
            set { this.reviewRatingPointsPossible = value; }
        }

        public decimal PercentageOfUsersFoundReviewUseful
        {
            get { return this.percentageOfUsersFoundReviewUseful; }
            set { this.percentageOfUsersFoundReviewUseful = value; }
        }

        public int UsersFoundReviewHelpfulCount
        {
            get { return this.usersFoundReviewHelpfulCount; }
            set { this.usersFoundReviewHelpfulCount = value; }
        }

        public int UsersFoundReviewHelpfulSampleCount
        {
            get { return this.usersFoundReviewHelpfulSampleCount; }
            set { this.usersFoundReviewHelpfulSampleCount = value; }
        }

        public string ReviewDetailLink
        {
            get { return this.reviewDetailLink; }
            set { this.reviewDetailLink = value; }
        }

        /// <summary>
        /// String representing the Vendor Product ID on the website
        /// Can be multiple values concatenated together
        /// </summary>
        public string ParsedVendorProductID
        {
            get => parsedVendorProductID;
            set => parsedVendorProductID = value;
        }

        public int ReviewPageNumber
        {
            get => reviewPageNumber;
            set => reviewPageNumber = value;
        }
        #endregion Properties
    }
}
