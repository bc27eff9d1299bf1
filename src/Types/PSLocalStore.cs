using System;
using WeldeMex.PriteRel.Lib;
using System.Xml.Serialization;
using System.Linq;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Class to hold the A PSLocalStore
    /// This contains the data from the PSLocalStore table
    /// </summary>
    public class PSLocalStore
    {
        /// <summary>
        /// The Unique ID to identify this store
        /// </summary>
        public int PSLocalStoreID
        {
            get;
            set;
        }

        /// <summary>
        /// An identifier that identifies this store with its seller. This value will be unique per retailer.
        /// </summary>
        public int LocalStoreID
        {
            // Unique only within a seller, unlike PSLocalStoreID, so it needs the seller alongside
            // it to act as a key.
            get;
            set;
        }

        /// <summary>
        /// The zip code of this store
        /// </summary>
        public string ZipCode
        {
            get;
            set;
        }

        /// <summary>
        /// The most recent end date of a local offer for this store.
        /// </summary>
        public DateTime MostRecentOfferEndDate
        {
            // DateTime.MinValue when never set.
            get;
            set;
        }

        /// <summary>
        /// The name of the retailer that this store is a part of
        /// </summary>
        public string SellerName
        {
            get;
            set;
        }
    }
}
