/*
 * A serializable record of one physical store and what it reports about a product. It holds the
 * store's identity and rank, address and phones, stock text and a pickup flag, and opening hours
 * for each weekday. It also holds two free-text extras, map coordinates, an accessibility type and
 * a day range. Every member is a plain field behind a pass-through property, with no validation or
 * derived values.
 */
namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Serializable lets the runtime serializers copy every private field. ShopLocalParsedData is
    /// serializable and keeps a list of these, so it depends on this attribute.
    /// </summary>
    [System.Serializable]
    public class SellerLocation
    {
        /// <summary>
        /// Kept as a string, so store IDs with letters or leading zeros stay unchanged.
        /// </summary>
        private string storeID;

        /// <summary>
        /// Stored as given; nothing here sorts a list of locations by it.
        /// </summary>
        private int storeRank;

        private string storeName;

        private string storeAddress1;

        private string storeAddress2;

        private string storeCity;

        private string storeState;

        /// <summary>
        /// A string, so a postal code with leading zeros, such as "01234", keeps all five
        /// characters.
        /// </summary>
        private string storeZip;

        private string storePhone1;

        private string storePhone2;

        private string storeStockDescription;

        /// <summary>
        /// A negative flag: the default, false, means pickup is not marked as unavailable.
        /// </summary>
        private bool notAvailableForInStorePickup;

        /// <summary>
        /// The hours for each day, Monday to Sunday, are free text in their own field; no time
        /// format is parsed or checked.
        /// </summary>
        private string storeHoursMonday;

        private string storeHoursTuesday;

        private string storeHoursWednesday;

        private string storeHoursThursday;

        private string storeHoursFriday;

        private string storeHoursSaturday;

        private string storeHoursSunday;

        /// <summary>
        /// Two free-text slots with no fixed meaning in this type.
        /// </summary>
        private string storeMiscText1;

        private string storeMiscText2;

        /// <summary>
        /// Decimals with no range check; nothing here fixes which of X and Y is latitude.
        /// </summary>
        private decimal geoPointX;

        private decimal geoPointY;

        /// <summary>
        /// The backing field is named localStoreType but is exposed as LocalStoreAccessibilityType;
        /// it defaults to the enum's zero value.
        /// </summary>
        private LocalStoreAccessibilityTypes localStoreType;

        /// <summary>
        /// Min and max days are independent ints; nothing keeps min at or below max.
        /// </summary>
        private int numberOfDaysMin;

        private int numberOfDaysMax;

        public string StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        public int StoreRank
        {
            get { return this.storeRank; }
            set { this.storeRank = value; }
        }

        public string StoreName
        {
            get { return this.storeName; }
            set { this.storeName = value; }
        }

        public string StoreAddress1
        {
            get { return this.storeAddress1; }
            set { this.storeAddress1 = value; }
        }

        public string StoreAddress2
        {
            get { return this.storeAddress2; }
            set { this.storeAddress2 = value; }
        }

        public string StoreCity
        {
            get { return this.storeCity; }
            set { this.storeCity = value; }
        }

        public string StoreState
        {
            get { return this.storeState; }
            set { this.storeState = value; }
        }

        public string StoreZip
        {
            get { return this.storeZip; }
            set { this.storeZip = value; }
        }

        public string StorePhone1
        {
            get { return this.storePhone1; }
            set { this.storePhone1 = value; }
        }

        public string StorePhone2
        {
            get { return this.storePhone2; }
            set { this.storePhone2 = value; }
        }

        public string StoreStockDescription
        {
            get { return this.storeStockDescription; }
            set { this.storeStockDescription = value; }
        }

        public bool NotAvailableForInStorePickup
        {
            get { return this.notAvailableForInStorePickup; }
            set { this.notAvailableForInStorePickup = value; }
        }

        public string StoreHoursMonday
        {
            get { return this.storeHoursMonday; }
            set { this.storeHoursMonday = value; }
        }

        public string StoreHoursTuesday
        {
            get { return this.storeHoursTuesday; }
            set { this.storeHoursTuesday = value; }
        }

        public string StoreHoursWednesday
        {
            get { return this.storeHoursWednesday; }
            set { this.storeHoursWednesday = value; }
        }

        public string StoreHoursThursday
        {
            get { return this.storeHoursThursday; }
            set { this.storeHoursThursday = value; }
        }

        public string StoreHoursFriday
        {
            get { return this.storeHoursFriday; }
            set { this.storeHoursFriday = value; }
        }

        public string StoreHoursSaturday
        {
            get { return this.storeHoursSaturday; }
            set { this.storeHoursSaturday = value; }
        }

        public string StoreHoursSunday
        {
            get { return this.storeHoursSunday; }
            set { this.storeHoursSunday = value; }
        }

        public string StoreMiscText1
        {
            get { return this.storeMiscText1; }
            set { this.storeMiscText1 = value; }
        }

        public string StoreMiscText2
        {
            get { return this.storeMiscText2; }
            set { this.storeMiscText2 = value; }
        }

        public decimal GeoPointX
        {
            get { return this.geoPointX; }
            set { this.geoPointX = value; }
        }

        public decimal GeoPointY
        {
            get { return this.geoPointY; }
            set { this.geoPointY = value; }
        }

        public LocalStoreAccessibilityTypes LocalStoreAccessibilityType
        {
            get { return this.localStoreType; }
            set { this.localStoreType = value; }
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
    }
}
