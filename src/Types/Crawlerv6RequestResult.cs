/*
 * Holds the result a crawler reports for one processed request. Newtonsoft attributes fix each
 * JSON name: most are camelCase, while CrawlerResponseCode keeps its Pascal-case name. ToString
 * turns a subset of the fields into one description through the DescribeMeta extension. That
 * extension receives a label and then alternating name and value arguments.
 */
using System;
using Newtonsoft.Json;
using WeldeMex.PriteRel.Lib;

namespace WeldeMex.PriteRel.Types
{
    public class Crawlerv6RequestResult
    {
        [JsonProperty(PropertyName = "processID")]
        public string ProcessID { get; set; }
        [JsonProperty(PropertyName = "externalProcessIPAddress")]
        public string ExternalProcessIPAddress { get; set; }
        /// <summary>
        /// Nullable, so a missing or null JSON value stays null instead of becoming 0. The same
        /// holds for the other int? and long? members. Non-nullable members fall back to 0, false
        /// or DateTime.MinValue when absent.
        /// </summary>
        [JsonProperty(PropertyName = "processTimeMS")]
        public int? ProcessTimeMS { get; set; }
        [JsonProperty(PropertyName = "processDateTime")]
        public DateTime ProcessDateTime { get; set; }
        [JsonProperty(PropertyName = "productID")]
        public int? ProductID { get; set; }
        [JsonProperty(PropertyName = "sellerID")]
        public int SellerID { get; set; }
        [JsonProperty(PropertyName = "productMatchID")]
        public long? ProductMatchID { get; set; }
        [JsonProperty(PropertyName = "originalURL")]
        public string OriginalURL { get; set; }
        [JsonProperty(PropertyName = "screenShotID")]
        public long? ScreenShotID { get; set; }
        [JsonProperty(PropertyName = "contentStoreID")]
        public long? ContentStoreID { get; set; }
        [JsonProperty(PropertyName = "contentLength")]
        public long? ContentLength { get; set; }
        /// <summary>
        /// Its JSON name keeps the Pascal case of the property, unlike its neighbours; changing
        /// PropertyName changes what is read and written.
        /// </summary>
        [JsonProperty(PropertyName = "CrawlerResponseCode")]
        public string CrawlerResponseCode { get; set; }
        [JsonProperty(PropertyName = "errorOccured")]
        public bool ErrorOccured { get; set; }
        [JsonProperty(PropertyName = "errorDescription")]
        public string ErrorDescription { get; set; }
        [JsonProperty(PropertyName = "parseDefinitionsLastUpdated")]
        public DateTime ParseDefinitionsLastUpdated { get; set; }
        [JsonProperty(PropertyName = "crawlerVersion")]
        public string CrawlerVersion { get; set; }
        [JsonProperty(PropertyName = "hasMAPSet")]
        public bool HasMAPSet { get; set; }
        [JsonProperty(PropertyName = "hasCompliance")]
        public bool HasCompliance { get; set; }
        [JsonProperty(PropertyName = "reprocess")]
        public bool Reprocess { get; set; }
        /// <summary>
        /// Timing values stay nullable all the way into ToString, so how a null timing is printed
        /// depends on DescribeMeta.
        /// </summary>
        [JsonProperty(PropertyName = "timeToFetchPacket")]
        public int? TimeToFetchPacket { get; set; }        
        [JsonProperty(PropertyName = "timeToSaveToAlexandria")]
        public int? TimeToSaveToAlexandria { get; set; }
        [JsonProperty(PropertyName = "timeToSaveScreenshot")]
        public int? TimeToSaveScreenshot { get; set; }
        [JsonProperty(PropertyName = "screenshotCount")]
        public int ScreenshotCount { get; set; }
        [JsonProperty(PropertyName = "sellerConfigurationVersion")]
        public int? SellerConfigurationVersion { get; set; }
        [JsonProperty(PropertyName = "maintenanceModeCheckRequest")]
        public bool MaintenanceModeCheckRequest { get; set; }
        [JsonProperty(PropertyName = "batchId")]
        public long? BatchId { get; set; }

        /// <summary>
        /// The Error pair is added only when ErrorOccured is true and ErrorDescription has text.
        /// For example, ErrorOccured true with an empty description takes the second branch and
        /// shows no error text. Both branches leave out ProcessDateTime, ProductID,
        /// ParseDefinitionsLastUpdated, HasMAPSet, HasCompliance, Reprocess, ScreenshotCount,
        /// SellerConfigurationVersion and MaintenanceModeCheckRequest. A field added to the class
        /// must go into both argument lists to appear.
        /// </summary>
        public override string ToString()
        {
            string result;
            if (ErrorOccured && !string.IsNullOrEmpty(ErrorDescription))
                result = "Crawler6 Request Result".DescribeMeta(
                    "CrawlerVersion", CrawlerVersion, "ProcessID", ProcessID, "Error", ErrorDescription,
                    "TimeToFetchPacket", TimeToFetchPacket, "TimeToSaveToAlexandria", TimeToSaveToAlexandria, "TimeToSaveScreenshot", TimeToSaveScreenshot, "BatchId", BatchId,
                    "ExternalProcessIPAddress", ExternalProcessIPAddress, "ProcessTimeMS", ProcessTimeMS, "SellerID", SellerID, "ProductMatchID", ProductMatchID,
                    "OriginalURL", OriginalURL, "ScreenShotID", ScreenShotID, "ContentStoreID", ContentStoreID, "ContentLength", ContentLength, "CrawlerResponseCode", CrawlerResponseCode);
            else
                result = "Crawler6 Request Result".DescribeMeta(
                    "CrawlerVersion", CrawlerVersion, "ProcessID", ProcessID, "TimeToFetchPacket", TimeToFetchPacket,
                    "TimeToSaveToAlexandria", TimeToSaveToAlexandria, "TimeToSaveScreenshot", TimeToSaveScreenshot, "BatchId", BatchId,
                    "ExternalProcessIPAddress", ExternalProcessIPAddress, "ProcessTimeMS", ProcessTimeMS, "SellerID", SellerID, "ProductMatchID", ProductMatchID,
                    "OriginalURL", OriginalURL, "ScreenShotID", ScreenShotID, "ContentStoreID", ContentStoreID, "ContentLength", ContentLength, "CrawlerResponseCode", CrawlerResponseCode);
            return result;
        }
    }
}
