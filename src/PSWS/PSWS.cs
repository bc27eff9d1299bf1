using System.Xml;
using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using WeldeMex.PriteRel.Types;
using System.Web.Caching;
using System.Web;


namespace WeldeMex.PriteRel.PSWS
{
	#region LocalStoreProduct
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
	public partial class LocalStoreProduct {
		
		private string sellerSKUField;
		
		private string priceField;
		
		private string productNameField;
		
		private string stockField;
		
		private string partNumberField;
		
		private bool setToNoMatchField;
		
		private int manufacturerIDField;
		
		private int pSProductIDField;
		
		public string SellerSKU {
			get {
				return this.sellerSKUField;
			}
			set {
				this.sellerSKUField = value;
			}
		}
		
		public string Price {
			get {
				return this.priceField;
			}
			set {
				this.priceField = value;
			}
		}
		
		public string ProductName {
			get {
				return this.productNameField;
			}
			set {
				this.productNameField = value;
			}
		}
		
		public string Stock {
			get {
				return this.stockField;
			}
			set {
				this.stockField = value;
			}
		}
		
		public string PartNumber {
			get {
				return this.partNumberField;
			}
			set {
				this.partNumberField = value;
			}
		}
		
		public bool SetToNoMatch {
			get {
				return this.setToNoMatchField;
			}
			set {
				this.setToNoMatchField = value;
			}
		}
		
		public int ManufacturerID {
			get {
				return this.manufacturerIDField;
			}
			set {
				this.manufacturerIDField = value;
			}
		}
		
		public int PSProductID {
			get {
				return this.pSProductIDField;
			}
			set {
				this.pSProductIDField = value;
			}
		}
	}
	#endregion
	#region LocalStoreOffer
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
	public partial class LocalStoreOffer {
		
		private OfferAvailibility availibilityField;
		
		private OfferTags[] offerTagsField;
		
		private string offerURLField;
		
		private int sellerIDField;
		
		private string offerPriceDescriptionField;
		
		private string offerTitleField;
		
		private string offerPriceField;
		
		private string bundlePriceField;
		
		private string offerProductPartNumberField;
		
		private string regularPriceField;
		
		private LocalStoreProduct[] bundleProductsField;
		
		private string offerStartDateField;
		
		private string offerEndDateField;
		
		private string offerIdentifierField;
		
		private string offerDescriptionField;
		
		private string offerImageUrlField;
		
		private string finePrintField;
		
		private string offerSellerSKUField;
		
		private OfferSourceTypes offerSourceField;
		
		private bool isBundleField;
		
		private int pSProductIDField;
		
		private bool setToNoMatchField;
		
		private int manufacturerIDField;

		private bool wasOfferAddedField;

		public OfferAvailibility Availibility {
			get {
				return this.availibilityField;
			}
			set {
				this.availibilityField = value;
			}
		}
		
		public OfferTags[] OfferTags {
			get {
				return this.offerTagsField;
			}
			set {
				this.offerTagsField = value;
			}
		}
		
		public string OfferURL {
			get {
				return this.offerURLField;
			}
			set {
				this.offerURLField = value;
			}
		}
		
		public int SellerID {
			get {
				return this.sellerIDField;
			}
			set {
				this.sellerIDField = value;
			}
		}
		
		public string OfferPriceDescription {
			get {
				return this.offerPriceDescriptionField;
			}
			set {
				this.offerPriceDescriptionField = value;
			}
		}
		
		public string OfferTitle {
			get {
				return this.offerTitleField;
			}
			set {
				this.offerTitleField = value;
			}
		}
		
		public string OfferPrice {
			get {
				return this.offerPriceField;
			}
			set {
				this.offerPriceField = value;
			}
		}
		
		public string BundlePrice {
			get {
				return this.bundlePriceField;
			}
			set {
				this.bundlePriceField = value;
			}
		}
		
		public string OfferProductPartNumber {
			get {
				return this.offerProductPartNumberField;
			}
			set {
				this.offerProductPartNumberField = value;
			}
		}
		
		public string RegularPrice {
			get {
				return this.regularPriceField;
			}
			set {
				this.regularPriceField = value;
			}
		}
		
		public LocalStoreProduct[] BundleProducts {
			get {
				return this.bundleProductsField;
			}
			set {
				this.bundleProductsField = value;
			}
		}
		
		public string OfferStartDate {
			get {
				return this.offerStartDateField;
			}
			set {
				this.offerStartDateField = value;
			}
		}
		
		public string OfferEndDate {
			get {
				return this.offerEndDateField;
			}
			set {
				this.offerEndDateField = value;
			}
		}
		
		public string OfferIdentifier {
			get {
				return this.offerIdentifierField;
			}
			set {
				this.offerIdentifierField = value;
			}
		}
		
		public string OfferDescription {
			get {
				return this.offerDescriptionField;
			}
			set {
				this.offerDescriptionField = value;
			}
		}
		
		public string OfferImageUrl {
			get {
				return this.offerImageUrlField;
			}
			set {
				this.offerImageUrlField = value;
			}
		}
		
		public string FinePrint {
			get {
				return this.finePrintField;
			}
			set {
				this.finePrintField = value;
			}
		}
		
		public string OfferSellerSKU {
			get {
				return this.offerSellerSKUField;
			}
			set {
				this.offerSellerSKUField = value;
			}
		}
		
		public OfferSourceTypes OfferSource {
			get {
				return this.offerSourceField;
			}
			set {
				this.offerSourceField = value;
			}
		}
		
		public bool IsBundle {
			get {
				return this.isBundleField;
			}
			set {
				this.isBundleField = value;
			}
		}
		
		public int PSProductID {
			get {
				return this.pSProductIDField;
			}
			set {
				this.pSProductIDField = value;
			}
		}

		public bool SetToNoMatch {
			get {
				return this.setToNoMatchField;
			}
			set {
				this.setToNoMatchField = value;
			}
		}
		
		public int ManufacturerID {
			get {
				return this.manufacturerIDField;
			}
			set {
				this.manufacturerIDField = value;
			}
		}

		public bool WasOfferAdded {
			get {
				return this.wasOfferAddedField;
			}
			set {
				this.wasOfferAddedField = value;
			}
		}
	}
	#endregion
	#region ExternalProductReview
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
	public partial class ExternalProductReview {
		
		private int sellerIDField;
		
		private int plpIDField;
		
		private int expertReviewSourceIDField;
		
		private string uniqueReviewIDField;
		
		private string reviewTitleField;
		
		private string reviewBodyHTMLField;
		
		private System.DateTime reviewDateField;
		
		private ProductReviewTypes productReviewTypeField;
		
		private string reviewerNameField;
		
		private string reviewerLocationField;
		
		private string reviewerDurationOfProductOwnershipField;
		
		private string reviewerLengthOfExperienceField;
		
		private UserGenderTypes reviewerGenderField;
		
		private decimal reviewRatingPointsField;
		
		private decimal reviewRatingPointsPossibleField;
		
		private decimal percentageOfUsersFoundReviewUsefulField;
		
		private int usersFoundReviewHelpfulCountField;
		
		private int usersFoundReviewHelpfulSampleCountField;
		
		private string reviewDetailLinkField;
		
		private string parsedVendorProductIDField;
		
		private int reviewPageNumberField;
		
		public int SellerID {
			get {
				return this.sellerIDField;
			}
			set {
				this.sellerIDField = value;
			}
		}
		
		public int PlpID {
			get {
				return this.plpIDField;
			}
			set {
				this.plpIDField = value;
			}
		}
		
		public int ExpertReviewSourceID {
			get {
				return this.expertReviewSourceIDField;
			}
			set {
				this.expertReviewSourceIDField = value;
			}
		}
		
		public string UniqueReviewID {
			get {
				return this.uniqueReviewIDField;
			}
			set {
				this.uniqueReviewIDField = value;
			}
		}
		
		public string ReviewTitle {
			get {
				return this.reviewTitleField;
			}
			set {
				this.reviewTitleField = value;
			}
		}
		
		public string ReviewBodyHTML {
			get {
				return this.reviewBodyHTMLField;
			}
			set {
				this.reviewBodyHTMLField = value;
			}
		}
		
		public System.DateTime ReviewDate {
			get {
				return this.reviewDateField;
			}
			set {
				this.reviewDateField = value;
			}
		}
		
		public ProductReviewTypes ProductReviewType {
			get {
				return this.productReviewTypeField;
			}
			set {
				this.productReviewTypeField = value;
			}
		}
		
		public string ReviewerName {
			get {
				return this.reviewerNameField;
			}
			set {
				this.reviewerNameField = value;
			}
		}
		
		public string ReviewerLocation {
			get {
				return this.reviewerLocationField;
			}
			set {
				this.reviewerLocationField = value;
			}
		}
		
		public string ReviewerDurationOfProductOwnership {
			get {
				return this.reviewerDurationOfProductOwnershipField;
			}
			set {
				this.reviewerDurationOfProductOwnershipField = value;
			}
		}
		
		public string ReviewerLengthOfExperience {
			get {
				return this.reviewerLengthOfExperienceField;
			}
			set {
				this.reviewerLengthOfExperienceField = value;
			}
		}
		
		public UserGenderTypes ReviewerGender {
			get {
				return this.reviewerGenderField;
			}
			set {
				this.reviewerGenderField = value;
			}
		}
		
		public decimal ReviewRatingPoints {
			get {
				return this.reviewRatingPointsField;
			}
			set {
				this.reviewRatingPointsField = value;
			}
		}
		
		public decimal ReviewRatingPointsPossible {
			get {
				return this.reviewRatingPointsPossibleField;
			}
			set {
				this.reviewRatingPointsPossibleField = value;
			}
		}
		
		public decimal PercentageOfUsersFoundReviewUseful {
			get {
				return this.percentageOfUsersFoundReviewUsefulField;
			}
			set {
				this.percentageOfUsersFoundReviewUsefulField = value;
			}
		}
		
		public int UsersFoundReviewHelpfulCount {
			get {
				return this.usersFoundReviewHelpfulCountField;
			}
			set {
				this.usersFoundReviewHelpfulCountField = value;
			}
		}
		
		public int UsersFoundReviewHelpfulSampleCount {
			get {
				return this.usersFoundReviewHelpfulSampleCountField;
			}
			set {
				this.usersFoundReviewHelpfulSampleCountField = value;
			}
		}
		
		public string ReviewDetailLink {
			get {
				return this.reviewDetailLinkField;
			}
			set {
				this.reviewDetailLinkField = value;
			}
		}
		
		public string ParsedVendorProductID {
			get {
				return this.parsedVendorProductIDField;
			}
			set {
				this.parsedVendorProductIDField = value;
			}
		}
		
		public int ReviewPageNumber {
			get {
				return this.reviewPageNumberField;
			}
			set {
				this.reviewPageNumberField = value;
			}
		}
	}
	#endregion
	#region ExternalProductReviewParsedData
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
	public partial class ExternalProductReviewParsedData {
		
		private int sellerIDField;
		
		private int plpIDField;
		
		private string crawlerIDField;
		
		private string errorDescriptionField;
		
		private ExternalProductReview[] externalProductReviewsField;
		
		private int parseTimeMillisecondsField;
		
		private int downloadTimeMillisecondsField;
		
		private int totalRawDataSizeField;
		
		private System.DateTime dateCollectedField;
		
		private string parsedVendorProductIDField;
		
		private int reviewPageNumberField;
		
		public int SellerID {
			get {
				return this.sellerIDField;
			}
			set {
				this.sellerIDField = value;
			}
		}
		
		public int PlpID {
			get {
				return this.plpIDField;
			}
			set {
				this.plpIDField = value;
			}
		}
		
		public string CrawlerID {
			get {
				return this.crawlerIDField;
			}
			set {
				this.crawlerIDField = value;
			}
		}
		
		public string ErrorDescription {
			get {
				return this.errorDescriptionField;
			}
			set {
				this.errorDescriptionField = value;
			}
		}
		
		public ExternalProductReview[] ExternalProductReviews {
			get {
				return this.externalProductReviewsField;
			}
			set {
				this.externalProductReviewsField = value;
			}
		}
		
		public int ParseTimeMilliseconds {
			get {
				return this.parseTimeMillisecondsField;
			}
			set {
				this.parseTimeMillisecondsField = value;
			}
		}
		
		public int DownloadTimeMilliseconds {
			get {
				return this.downloadTimeMillisecondsField;
			}
			set {
				this.downloadTimeMillisecondsField = value;
			}
		}
		
		public int TotalRawDataSize {
			get {
				return this.totalRawDataSizeField;
			}
			set {
				this.totalRawDataSizeField = value;
			}
		}
		
		public System.DateTime DateCollected {
			get {
				return this.dateCollectedField;
			}
			set {
				this.dateCollectedField = value;
			}
		}
		
		public string ParsedVendorProductID {
			get {
				return this.parsedVendorProductIDField;
			}
			set {
				this.parsedVendorProductIDField = value;
			}
		}
		
		public int ReviewPageNumber {
			get {
				return this.reviewPageNumberField;
			}
			set {
				this.reviewPageNumberField = value;
			}
		}
	}
	#endregion
	#region SellerLocation
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
	public partial class SellerLocation {
		
		private string storeIDField;
		
		private int storeRankField;
		
		private string storeNameField;
		
		private string storeAddress1Field;
		
		private string storeAddress2Field;
		
		private string storeCityField;
		
		private string storeStateField;
		
		private string storeZipField;
		
		private string storePhone1Field;
		
		private string storePhone2Field;
		
		private string storeStockDescriptionField;
		
		private bool notAvailableForInStorePickupField;
		
		private string storeHoursMondayField;
		
		private string storeHoursTuesdayField;
		
		private string storeHoursWednesdayField;
		
		private string storeHoursThursdayField;
		
		private string storeHoursFridayField;
		
		private string storeHoursSaturdayField;
		
		private string storeHoursSundayField;
		
		private string storeMiscText1Field;
		
		private string storeMiscText2Field;
		
		private decimal geoPointXField;
		
		private decimal geoPointYField;
		
		private LocalStoreAccessibilityTypes localStoreAccessibilityTypeField;
		
		private int numberOfDaysMinField;
		
		private int numberOfDaysMaxField;

		public string StoreID {
			get {
				return this.storeIDField;
			}
			set {
				this.storeIDField = value;
			}
		}
		
		public int StoreRank {
			get {
				return this.storeRankField;
			}
			set {
				this.storeRankField = value;
			}
		}
		
		public string StoreName {
			get {
				return this.storeNameField;
			}
			set {
				this.storeNameField = value;
			}
		}
		
		public string StoreAddress1 {
			get {
				return this.storeAddress1Field;
			}
			set {
				this.storeAddress1Field = value;
			}
		}
		
		public string StoreAddress2 {
			get {
				return this.storeAddress2Field;
			}
			set {
				this.storeAddress2Field = value;
			}
		}
		
		public string StoreCity {
			get {
				return this.storeCityField;
			}
			set {
				this.storeCityField = value;
			}
		}
		
		public string StoreState {
			get {
				return this.storeStateField;
			}
			set {
				this.storeStateField = value;
			}
		}
		
		public string StoreZip {
			get {
				return this.storeZipField;
			}
			set {
				this.storeZipField = value;
			}
		}
		
		public string StorePhone1 {
			get {
				return this.storePhone1Field;
			}
			set {
				this.storePhone1Field = value;
			}
		}
		
		public string StorePhone2 {
			get {
				return this.storePhone2Field;
			}
			set {
				this.storePhone2Field = value;
			}
		}
		
		public string StoreStockDescription {
			get {
				return this.storeStockDescriptionField;
			}
			set {
				this.storeStockDescriptionField = value;
			}
		}

		public bool NotAvailableForInStorePickup {
			get {
				return this.notAvailableForInStorePickupField;
			}
			set {
				this.notAvailableForInStorePickupField = value;
			}
		}

		public string StoreHoursMonday {
			get {
				return this.storeHoursMondayField;
			}
			set {
				this.storeHoursMondayField = value;
			}
		}
		
		public string StoreHoursTuesday {
			get {
				return this.storeHoursTuesdayField;
			}
			set {
				this.storeHoursTuesdayField = value;
			}
		}
		
		public string StoreHoursWednesday {
			get {
				return this.storeHoursWednesdayField;
			}
			set {
				this.storeHoursWednesdayField = value;
			}
		}
		
		public string StoreHoursThursday {
			get {
				return this.storeHoursThursdayField;
			}
			set {
				this.storeHoursThursdayField = value;
			}
		}
		
		public string StoreHoursFriday {
			get {
				return this.storeHoursFridayField;
			}
			set {
				this.storeHoursFridayField = value;
			}
		}
		
		public string StoreHoursSaturday {
			get {
				return this.storeHoursSaturdayField;
			}
			set {
				this.storeHoursSaturdayField = value;
			}
		}
		
		public string StoreHoursSunday {
			get {
				return this.storeHoursSundayField;
			}
			set {
				this.storeHoursSundayField = value;
			}
		}
		
		public string StoreMiscText1 {
			get {
				return this.storeMiscText1Field;
			}
			set {
				this.storeMiscText1Field = value;
			}
		}
		
		public string StoreMiscText2 {
			get {
				return this.storeMiscText2Field;
			}
			set {
				this.storeMiscText2Field = value;
			}
		}
		
		public decimal GeoPointX {
			get {
				return this.geoPointXField;
			}
			set {
				this.geoPointXField = value;
			}
		}
		
		public decimal GeoPointY {
			get {
				return this.geoPointYField;
			}
			set {
				this.geoPointYField = value;
			}
		}
		
		public LocalStoreAccessibilityTypes LocalStoreAccessibilityType {
			get {
				return this.localStoreAccessibilityTypeField;
			}
			set {
				this.localStoreAccessibilityTypeField = value;
			}
		}
		
		public int NumberOfDaysMin {
			get {
				return this.numberOfDaysMinField;
			}
			set {
				this.numberOfDaysMinField = value;
			}
		}
		
		public int NumberOfDaysMax {
			get {
				return this.numberOfDaysMaxField;
			}
			set {
				this.numberOfDaysMaxField = value;
			}
		}
	}
	#endregion
	#region ShopLocalParsedData
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.quanelor.com")]
	public partial class ShopLocalParsedData
	{
		private int sellerIDField;

		private int plpIDField;

		private string crawlerIDField;

		private string zipCodeField;

		private string errorDescriptionField;

		private SellerLocation[] localProductInfoField;

		private int parseTimeMillisecondsField;

		private int downloadTimeMillisecondsField;

		private int totalRawDataSizeField;

		private System.DateTime dateCollectedField;

		private string deliveryEstimateDescriptionField;

		private int numberOfDaysMinField;

		private int numberOfDaysMaxField;

		private bool isSpidoProductField;

		private bool isProductDiscontinuedField;

		private string outOfStockCheckZipcodeField;

		private int outOfStockCheckRadiusMilesField;

		private bool isSoldInStoreField;

		private string sendEmailOnErrorEmailAddressField;

		private int localStockTotalRequestCountField;

		private string localStockIpAddressField;

		private string localStockCrawlerVersionField;

		private string productURLField;

		private System.Guid trackingNumberField;

		private bool isBypassField;

		private int countryIDField;

		private string storeIDsField;

		public int SellerID
		{
			get
			{
				return this.sellerIDField;
			}
			set
			{
				this.sellerIDField = value;
			}
		}

		public int PlpID
		{
			get
			{
				return this.plpIDField;
			}
			set
			{
				this.plpIDField = value;
			}
		}

		public string CrawlerID
		{
			get
			{
				return this.crawlerIDField;
			}
			set
			{
				this.crawlerIDField = value;
			}
		}

		public string ZipCode
		{
			get
			{
				return this.zipCodeField;
			}
			set
			{
				this.zipCodeField = value;
			}
		}

		public string ErrorDescription
		{
			get
			{
				return this.errorDescriptionField;
			}
			set
			{
				this.errorDescriptionField = value;
			}
		}

		public SellerLocation[] LocalProductInfo
		{
			get
			{
				return this.localProductInfoField;
			}
			set
			{
				this.localProductInfoField = value;
			}
		}

		public int ParseTimeMilliseconds
		{
			get
			{
				return this.parseTimeMillisecondsField;
			}
			set
			{
				this.parseTimeMillisecondsField = value;
			}
		}

		public int DownloadTimeMilliseconds
		{
			get
			{
				return this.downloadTimeMillisecondsField;
			}
			set
			{
				this.downloadTimeMillisecondsField = value;
			}
		}

		public int TotalRawDataSize
		{
			get
			{
				return this.totalRawDataSizeField;
			}
			set
			{
				this.totalRawDataSizeField = value;
			}
		}

		public System.DateTime DateCollected
		{
			get
			{
				return this.dateCollectedField;
			}
			set
			{
				this.dateCollectedField = value;
			}
		}

		public string DeliveryEstimateDescription
		{
			get
			{
				return this.deliveryEstimateDescriptionField;
			}
			set
			{
				this.deliveryEstimateDescriptionField = value;
			}
		}

		public int NumberOfDaysMin
		{
			get
			{
				return this.numberOfDaysMinField;
			}
			set
			{
				this.numberOfDaysMinField = value;
			}
		}

		public int NumberOfDaysMax
		{
			get
			{
				return this.numberOfDaysMaxField;
			}
			set
			{
				this.numberOfDaysMaxField = value;
			}
		}

		public bool IsSpidoProduct
		{
			get
			{
				return this.isSpidoProductField;
			}
			set
			{
				this.isSpidoProductField = value;
			}
		}

		public bool IsProductDiscontinued
		{
			get
			{
				return this.isProductDiscontinuedField;
			}
			set
			{
				this.isProductDiscontinuedField = value;
			}
		}

		public string OutOfStockCheckZipcode
		{
			get
			{
				return this.outOfStockCheckZipcodeField;
			}
			set
			{
				this.outOfStockCheckZipcodeField = value;
			}
		}

		public int OutOfStockCheckRadiusMiles
		{
			get
			{
				return this.outOfStockCheckRadiusMilesField;
			}
			set
			{
				this.outOfStockCheckRadiusMilesField = value;
			}
		}

		public bool IsSoldInStore
		{
			get
			{
				return this.isSoldInStoreField;
			}
			set
			{
				this.isSoldInStoreField = value;
			}
		}

		public string SendEmailOnErrorEmailAddress
		{
			get
			{
				return this.sendEmailOnErrorEmailAddressField;
			}
			set
			{
				this.sendEmailOnErrorEmailAddressField = value;
			}
		}

		public int LocalStockTotalRequestCount
		{
			get
			{
				return this.localStockTotalRequestCountField;
			}
			set
			{
				this.localStockTotalRequestCountField = value;
			}
		}

		public string LocalStockIpAddress
		{
			get
			{
				return this.localStockIpAddressField;
			}
			set
			{
				this.localStockIpAddressField = value;
			}
		}

		public string LocalStockCrawlerVersion
		{
			get
			{
				return this.localStockCrawlerVersionField;
			}
			set
			{
				this.localStockCrawlerVersionField = value;
			}
		}

		public string ProductURL
		{
			get
			{
				return this.productURLField;
			}
			set
			{
				this.productURLField = value;
			}
		}

		public System.Guid TrackingNumber
		{
			get
			{
				return this.trackingNumberField;
			}
			set
			{
				this.trackingNumberField = value;
			}
		}

		public bool IsBypass
		{
			get
			{
				return this.isBypassField;
			}
			set
			{
				this.isBypassField = value;
			}
		}

		public int CountryID
		{
			get
			{
				return this.countryIDField;
			}
			set
			{
				this.countryIDField = value;
			}
		}

		public string StoreIDs
		{
			get
			{
				return this.storeIDsField;
			}
			set
			{
				this.storeIDsField = value;
			}
		}
	}
	#endregion
	#region ParseStatistics
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
	public partial class ParseStatistics {
		
		private long alexandriaContentStoreItemIDField;
		
		private int timeToParseField;
		
		private int timeToDownloadField;
		
		private int timeToFetchPacketField;
		
		private int timeGettingRetailerField;
		
		private int timeToSaveToAlexandriaField;
		
		private int timeToSaveScreenshotField;
		
		private int timeSleepingField;
		
		private System.DateTime parseDateTimeField;
		
		private int pageSizeField;
		
		private int plpIDField;
		
		private int productMatchIDField;
		
		private int productUpdateIDField;
		
		private int retailerIDField;
		
		private string originalURLField;
		
		private string newURLField;
		
		private string crawlerIDField;
		
		private string crawlerVersionField;
		
		private CountryTypes countryField;
		
		private string externalRequestIPField;
		
		private bool hasMAPSetField;
		
		private bool hasComplianceField;
		
		private int totalRequestCountField;
		
		private string successfulParseDefsField;
		
		private int totalCaptchaCountField;

		private int parseDefTimeField;

		private long screenCaptureIDField;

		private bool reprocessField;

		private int screenshotCountField;

		private int sellerConfigurationVersionField;

		private bool maintenanceModeCheckRequestField;

		private long batchIdField;

		public long AlexandriaContentStoreItemID {
			get {
				return this.alexandriaContentStoreItemIDField;
			}
			set {
				this.alexandriaContentStoreItemIDField = value;
			}
		}
		
		public int TimeToParse {
			get {
				return this.timeToParseField;
			}
			set {
				this.timeToParseField = value;
			}
		}
		
		public int TimeToDownload {
			get {
				return this.timeToDownloadField;
			}
			set {
				this.timeToDownloadField = value;
			}
		}
		
		public int TimeToFetchPacket {
			get {
				return this.timeToFetchPacketField;
			}
			set {
				this.timeToFetchPacketField = value;
			}
		}
		
		public int TimeGettingRetailer {
			get {
				return this.timeGettingRetailerField;
			}
			set {
				this.timeGettingRetailerField = value;
			}
		}
		
		public int TimeToSaveToAlexandria {
			get {
				return this.timeToSaveToAlexandriaField;
			}
			set {
				this.timeToSaveToAlexandriaField = value;
			}
		}
		
		public int TimeToSaveScreenshot {
			get {
				return this.timeToSaveScreenshotField;
			}
			set {
				this.timeToSaveScreenshotField = value;
			}
		}
		
		public int TimeSleeping {
			get {
				return this.timeSleepingField;
			}
			set {
				this.timeSleepingField = value;
			}
		}
		
		public System.DateTime ParseDateTime {
			get {
				return this.parseDateTimeField;
			}
			set {
				this.parseDateTimeField = value;
			}
		}
		
		public int PageSize {
			get {
				return this.pageSizeField;
			}
			set {
				this.pageSizeField = value;
			}
		}
		
		public int PlpID {
			get {
				return this.plpIDField;
			}
			set {
				this.plpIDField = value;
			}
		}
		
		public int ProductMatchID {
			get {
				return this.productMatchIDField;
			}
			set {
				this.productMatchIDField = value;
			}
		}
		
		public int ProductUpdateID {
			get {
				return this.productUpdateIDField;
			}
			set {
				this.productUpdateIDField = value;
			}
		}
		
		public int RetailerID {
			get {
				return this.retailerIDField;
			}
			set {
				this.retailerIDField = value;
			}
		}
		
		public string OriginalURL {
			get {
				return this.originalURLField;
			}
			set {
				this.originalURLField = value;
			}
		}
		
		public string NewURL {
			get {
				return this.newURLField;
			}
			set {
				this.newURLField = value;
			}
		}
		
		public string CrawlerID {
			get {
				return this.crawlerIDField;
			}
			set {
				this.crawlerIDField = value;
			}
		}
		
		public string CrawlerVersion {
			get {
				return this.crawlerVersionField;
			}
			set {
				this.crawlerVersionField = value;
			}
		}
		
		public CountryTypes Country {
			get {
				return this.countryField;
			}
			set {
				this.countryField = value;
			}
		}
		
		public string ExternalRequestIP {
			get {
				return this.externalRequestIPField;
			}
			set {
				this.externalRequestIPField = value;
			}
		}

		public bool HasMAPSet {
			get {
				return this.hasMAPSetField;
			}
			set {
				this.hasMAPSetField = value;
			}
		}

		public bool HasCompliance {
			get {
				return this.hasComplianceField;
			}
			set {
				this.hasComplianceField = value;
			}
		}

		public int TotalRequestCount {
			get {
				return this.totalRequestCountField;
			}
			set {
				this.totalRequestCountField = value;
			}
		}

		public string SuccessfulParseDefs {
			get {
				return this.successfulParseDefsField;
			}
			set {
				this.successfulParseDefsField = value;
			}
		}
		
		public int TotalCaptchaCount {
			get {
				return this.totalCaptchaCountField;
			}
			set {
				this.totalCaptchaCountField = value;
			}
		}
		
		public int ParseDefTime {
			get {
				return this.parseDefTimeField;
			}
			set {
				this.parseDefTimeField = value;
			}
		}
		
		public long ScreenCaptureID {
			get {
				return this.screenCaptureIDField;
			}
			set {
				this.screenCaptureIDField = value;
			}
		}
		
		public bool Reprocess {
			get {
				return this.reprocessField;
			}
			set {
				this.reprocessField = value;
			}
		}
		
		public int ScreenshotCount {
			get {
				return this.screenshotCountField;
			}
			set {
				this.screenshotCountField = value;
			}
		}
		
		public int SellerConfigurationVersion {
			get {
				return this.sellerConfigurationVersionField;
			}
			set {
				this.sellerConfigurationVersionField = value;
			}
		}
		
		public bool MaintenanceModeCheckRequest {
			get {
				return this.maintenanceModeCheckRequestField;
			}
			set {
				this.maintenanceModeCheckRequestField = value;
			}
		}
		
		public long BatchId {
			get {
				return this.batchIdField;
			}
			set {
				this.batchIdField = value;
			}
		}
	}
	#endregion
	#region ParseError
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
	public partial class ParseError {
		
		private string parseErrorDescriptionField;
		
		private ParseDefinitionFieldTypes parseFieldTypeField;
		
		private string parseDefinitionNameField;
		
		private System.Guid parseDefinitionIDField;
		
		private int parseDefinitionRecordIDField;
		
		private int sequenceIDField;
		
		public string ParseErrorDescription {
			get {
				return this.parseErrorDescriptionField;
			}
			set {
				this.parseErrorDescriptionField = value;
			}
		}
		
		public ParseDefinitionFieldTypes ParseFieldType {
			get {
				return this.parseFieldTypeField;
			}
			set {
				this.parseFieldTypeField = value;
			}
		}
		
		public string ParseDefinitionName {
			get {
				return this.parseDefinitionNameField;
			}
			set {
				this.parseDefinitionNameField = value;
			}
		}
		
		public System.Guid ParseDefinitionID {
			get {
				return this.parseDefinitionIDField;
			}
			set {
				this.parseDefinitionIDField = value;
			}
		}
		
		public int ParseDefinitionRecordID {
			get {
				return this.parseDefinitionRecordIDField;
			}
			set {
				this.parseDefinitionRecordIDField = value;
			}
		}
		
		public int SequenceID {
			get {
				return this.sequenceIDField;
			}
			set {
				this.sequenceIDField = value;
			}
		}
	}
	#endregion
	#region Offer
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
	public partial class Offer {
		
		private string titleField;
		
		private string detailsField;
		
		private string startDateField;
		
		private string endDateField;
		
		private string landingPageField;
		
		private string restrictionsField;
		
		private string[] tagsField;
		
		private bool isProductSpecificField;
		
		private string linkToOfferDetailsField;
		
		public string Title {
			get {
				return this.titleField;
			}
			set {
				this.titleField = value;
			}
		}
		
		public string Details {
			get {
				return this.detailsField;
			}
			set {
				this.detailsField = value;
			}
		}
		
		public string StartDate {
			get {
				return this.startDateField;
			}
			set {
				this.startDateField = value;
			}
		}
		
		public string EndDate {
			get {
				return this.endDateField;
			}
			set {
				this.endDateField = value;
			}
		}
		
		public string LandingPage {
			get {
				return this.landingPageField;
			}
			set {
				this.landingPageField = value;
			}
		}
		
		public string Restrictions {
			get {
				return this.restrictionsField;
			}
			set {
				this.restrictionsField = value;
			}
		}
		
		public string[] Tags {
			get {
				return this.tagsField;
			}
			set {
				this.tagsField = value;
			}
		}
		
		public bool IsProductSpecific {
			get {
				return this.isProductSpecificField;
			}
			set {
				this.isProductSpecificField = value;
			}
		}
		
		public string LinkToOfferDetails {
			get {
				return this.linkToOfferDetailsField;
			}
			set {
				this.linkToOfferDetailsField = value;
			}
		}
	}
	#endregion
}
