/*
 * Groups the reviews parsed for one seller and product with the crawler ID, error text, parse and
 * download times in milliseconds, raw data size, collection date, parsed vendor product ID and
 * page number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WeldeMex.PriteRel.Types
{
    [DataContract]
    public class ProductReviewParsedData
    {
        [DataMember]public int SellerId { get; set; }
        [DataMember]public int ProductId { get; set; }
        [DataMember]public string CrawlerId { get; set; }
        [DataMember]public string ErrorDescription { get; set; }
        /// <summary>
        /// Null until assigned; nothing here creates an empty list.
        /// </summary>
        [DataMember]public List<ProductReview> ProductReviews { get; set; }
        [DataMember]public int ParseTimeMilliseconds { get; set; }
        [DataMember]public int DownloadTimeMilliseconds { get; set; }
        [DataMember]public int TotalRawDataSize { get; set; }
        [DataMember]public DateTime DateCollected { get; set; }
        [DataMember]public string ParsedVendorProductId { get; set; }
        [DataMember] public int ReviewPageNumber { get; set; }
    }
}
