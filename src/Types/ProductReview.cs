/*
 * Data contract for one parsed review of a product at a seller. It holds source and unique review
 * IDs, title, HTML body, date and review type. It also holds reviewer details including a gender
 * enum, rating points against points possible, helpfulness counts, a detail link, tags, vendor
 * product ID, page number and a syndication flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WeldeMex.PriteRel.PSWS;

namespace WeldeMex.PriteRel.Types
{
    [DataContract]
    public class ProductReview
    {
        [DataMember]public int SellerId { get; set; }
        [DataMember]public int ProductId { get; set; }
        [DataMember]public int ExpertReviewSourceId { get; set; }
        [DataMember]public string UniqueReviewId { get; set; }
        [DataMember]public string ReviewTitle { get; set; }
        [DataMember]public string ReviewBodyHtml { get; set; }
        [DataMember]public DateTime ReviewDate { get; set; }
        [DataMember]public ProductReviewTypes ProductReviewType { get; set; }
        [DataMember]public string ReviewerName { get; set; }
        [DataMember]public string ReviewerLocation { get; set; }
        [DataMember]public string ReviewerDurationOfProductOwnership { get; set; }
        [DataMember]public string ReviewerLengthOfExperience { get; set; }
        [DataMember]public UserGenderTypes ReviewerGender { get; set; }
        /// <summary>
        /// The rating is kept as two decimals, points and points possible, so 4 of 5 and 8 of 10
        /// stay distinct; nothing here normalises them.
        /// </summary>
        [DataMember]public decimal ReviewRatingPoints { get; set; }
        [DataMember]public decimal ReviewRatingPointsPossible { get; set; }
        [DataMember]public decimal PercentageOfUsersFoundReviewUseful { get; set; }
        [DataMember]public int UsersFoundReviewHelpfulCount { get; set; }
        [DataMember]public int UsersFoundReviewHelpfulSampleCount { get; set; }
        [DataMember]public string ReviewDetailLink { get; set; }
        [DataMember]public List<string> ReviewTag { get; set; }
        [DataMember]public string ParsedVendorProductId { get; set; }
        [DataMember] public int ReviewPageNumber { get; set; }
        /// <summary>
        /// Nullable, so an unknown syndication state stays null instead of reading as false.
        /// </summary>
        [DataMember] public bool? IsSyndicated { get; set; }
    }
}
