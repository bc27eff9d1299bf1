using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold a collection of LocalStoreOffer objects.
    /// </summary>
    [Serializable]
    [XmlRootAttribute(Namespace = "www.quanelor.com")]
    public class LocalStoreOfferDataCollectionObject
    {
        /// <summary>
        /// Both members start null. A deserialized object with no offers element keeps
        /// LocalStoreOffers null rather than empty.
        /// </summary>
        private List<LocalStoreOffer> localStoreOffers;
        private LocalStoreOfferParseStatistics parseStatistics;

        /// <summary>
        /// The local store offers
        /// </summary>
        public List<LocalStoreOffer> LocalStoreOffers
        {
            get { return localStoreOffers; }
            set { localStoreOffers = value; }
        }
        /// <summary>
        /// The parse statistics
        /// </summary>
        public LocalStoreOfferParseStatistics ParseStatistics
        {
            get { return parseStatistics; }
            set { parseStatistics = value; }
        }
    }
}
