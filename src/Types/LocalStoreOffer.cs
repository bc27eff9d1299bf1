/*
 * Holds one local store offer, laid out for XmlSerializer under an XML root namespace. Prices and
 * dates stay as strings, so nothing here parses or validates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold a local store offer
    /// Data from the local offer feed gets streamlined into this type
    /// </summary>
    [Serializable]
    [XmlRootAttribute(Namespace = "www.quanelor.com")]
    public class LocalStoreOffer
    {
        /// <summary>
        /// XmlSerializer builds objects through this constructor and then sets only the elements
        /// present. An offer read without PSProductID therefore keeps -1, distinct from an ID of 0,
        /// and Availibility defaults to OfflineOnly.
        /// </summary>
        public LocalStoreOffer()
        {
            PSProductID = -1;
            Availibility = OfferAvailibility.OfflineOnly;
        }
        public OfferAvailibility Availibility { get; set; }
        public List<OfferTags> OfferTags { get; set; }
        public string OfferURL { get; set; }
        public int SellerID { get; set; }
        public string OfferPriceDescription { get; set; }
        public string OfferTitle { get; set; }
        public string OfferPrice { get; set; }
        public string BundlePrice { get; set; }
        public string OfferProductPartNumber { get; set; }
        public string RegularPrice { get; set; }
        public List<LocalStoreProduct> BundleProducts { get; set; }
        public string OfferStartDate { get; set; }
        public string OfferEndDate { get; set; }
        public string OfferIdentifier { get; set; }
        public string OfferDescription { get; set; }
        public string OfferImageUrl { get; set; }
        public string FinePrint { get; set; }
        public string OfferSellerSKU { get; set; }

        public OfferSourceTypes OfferSource { get; set; }
        public bool IsBundle { get; set; }
        public int PSProductID { get; set; }
        public bool SetToNoMatch { get; set; }

        public int ManufacturerID { get; set; }

        /// <summary>
        /// MemberwiseClone copies shallowly: the clone shares the OfferTags and BundleProducts list
        /// instances, so adding to one offer's list changes the other's.
        /// </summary>
        public LocalStoreOffer Clone()
        {
            return (LocalStoreOffer)this.MemberwiseClone();
        }
        public bool WasOfferAdded { get; set; }
    }
}
