namespace WeldeMex.PriteRel.PSWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using WeldeMex.PriteRel.Types;
    using MessagePriority = System.Messaging.MessagePriority;
    
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OnAddToRFLPSQueueV2OperationCompleted(object arg) {
            if ((this.AddToRFLPSQueueV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToRFLPSQueueV2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFLPSQueueV3", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFLPSQueueV3(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest, bool isForceUpdate) {
            this.Invoke("AddToRFLPSQueueV3", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID,
                        isSpidoRequest,
                        isForceUpdate});
        }
        
        public void AddToRFLPSQueueV3Async(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest, bool isForceUpdate) {
            this.AddToRFLPSQueueV3Async(plpID, zipCode, latitude, longitude, rangeRadiusKilometers, priority, messageLabel, processID, idGUID, isSpidoRequest, isForceUpdate, null);
        }
        
        public void AddToRFLPSQueueV3Async(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest, bool isForceUpdate, object userState) {
            if ((this.AddToRFLPSQueueV3OperationCompleted == null)) {
                this.AddToRFLPSQueueV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFLPSQueueV3OperationCompleted);
            }
            this.InvokeAsync("AddToRFLPSQueueV3", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID,
                        isSpidoRequest,
                        isForceUpdate}, this.AddToRFLPSQueueV3OperationCompleted, userState);
        }
        
        private void OnAddToRFLPSQueueV3OperationCompleted(object arg) {
            if ((this.AddToRFLPSQueueV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToRFLPSQueueV3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToProductReviewQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToProductReviewQueue(int[] productMatchList, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID) {
            this.Invoke("AddToProductReviewQueue", new object[] {
                        productMatchList,
                        messagePriority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        public void AddToProductReviewQueueAsync(int[] productMatchList, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToProductReviewQueueAsync(productMatchList, messagePriority, messageLabel, processID, idGUID, null);
        }
        
        public void AddToProductReviewQueueAsync(int[] productMatchList, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            if ((this.AddToProductReviewQueueOperationCompleted == null)) {
                this.AddToProductReviewQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToProductReviewQueueOperationCompleted);
            }
            this.InvokeAsync("AddToProductReviewQueue", new object[] {
                        productMatchList,
                        messagePriority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToProductReviewQueueOperationCompleted, userState);
        }
        
        private void OnAddToProductReviewQueueOperationCompleted(object arg) {
            if ((this.AddToProductReviewQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToProductReviewQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFEPRQueueV2", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFEPRQueueV2(int[] productIDs, int sellerID, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID) {
            this.Invoke("AddToRFEPRQueueV2", new object[] {
                        productIDs,
                        sellerID,
                        messagePriority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        public void AddToRFEPRQueueV2Async(int[] productIDs, int sellerID, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFEPRQueueV2Async(productIDs, sellerID, messagePriority, messageLabel, processID, idGUID, null);
        }
        
        public void AddToRFEPRQueueV2Async(int[] productIDs, int sellerID, MessagePriority messagePriority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            if ((this.AddToRFEPRQueueV2OperationCompleted == null)) {
                this.AddToRFEPRQueueV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFEPRQueueV2OperationCompleted);
            }
            this.InvokeAsync("AddToRFEPRQueueV2", new object[] {
                        productIDs,
                        sellerID,
                        messagePriority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFEPRQueueV2OperationCompleted, userState);
        }
        
        private void OnAddToRFEPRQueueV2OperationCompleted(object arg) {
            if ((this.AddToRFEPRQueueV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToRFEPRQueueV2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFLPSQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFLPSQueue(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.Invoke("AddToRFLPSQueue", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        public void AddToRFLPSQueueAsync(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFLPSQueueAsync(plpID, zipCode, latitude, longitude, rangeRadiusKilometers, priority, messageLabel, processID, idGUID, null);
        }
        
        public void AddToRFLPSQueueAsync(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            if ((this.AddToRFLPSQueueOperationCompleted == null)) {
                this.AddToRFLPSQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFLPSQueueOperationCompleted);
            }
            this.InvokeAsync("AddToRFLPSQueue", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFLPSQueueOperationCompleted, userState);
        }
        
        private void OnAddToRFLPSQueueOperationCompleted(object arg) {
            if ((this.AddToRFLPSQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddToRFLPSQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/ExecuteAmazonQuickSearch", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExecuteAmazonQuickSearch(string searchTerm, System.Guid idGUID) {
            this.Invoke("ExecuteAmazonQuickSearch", new object[] {
                        searchTerm,
                        idGUID});
        }
        
        public void ExecuteAmazonQuickSearchAsync(string searchTerm, System.Guid idGUID) {
            this.ExecuteAmazonQuickSearchAsync(searchTerm, idGUID, null);
        }
        
        public void ExecuteAmazonQuickSearchAsync(string searchTerm, System.Guid idGUID, object userState) {
            if ((this.ExecuteAmazonQuickSearchOperationCompleted == null)) {
                this.ExecuteAmazonQuickSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteAmazonQuickSearchOperationCompleted);
            }
            this.InvokeAsync("ExecuteAmazonQuickSearch", new object[] {
                        searchTerm,
                        idGUID}, this.ExecuteAmazonQuickSearchOperationCompleted, userState);
        }
        
        private void OnExecuteAmazonQuickSearchOperationCompleted(object arg) {
            if ((this.ExecuteAmazonQuickSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteAmazonQuickSearchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/ExecuteAmazonQuickSearchUK", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExecuteAmazonQuickSearchUK(string searchTerm, System.Guid idGUID) {
            this.Invoke("ExecuteAmazonQuickSearchUK", new object[] {
                        searchTerm,
                        idGUID});
        }
        
        public void ExecuteAmazonQuickSearchUKAsync(string searchTerm, System.Guid idGUID) {
            this.ExecuteAmazonQuickSearchUKAsync(searchTerm, idGUID, null);
        }
        
        public void ExecuteAmazonQuickSearchUKAsync(string searchTerm, System.Guid idGUID, object userState) {
            if ((this.ExecuteAmazonQuickSearchUKOperationCompleted == null)) {
                this.ExecuteAmazonQuickSearchUKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteAmazonQuickSearchUKOperationCompleted);
            }
            this.InvokeAsync("ExecuteAmazonQuickSearchUK", new object[] {
                        searchTerm,
                        idGUID}, this.ExecuteAmazonQuickSearchUKOperationCompleted, userState);
        }
        
        private void OnExecuteAmazonQuickSearchUKOperationCompleted(object arg) {
            if ((this.ExecuteAmazonQuickSearchUKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteAmazonQuickSearchUKCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/ExecuteAmazonQuickSearchCA", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExecuteAmazonQuickSearchCA(string searchTerm, System.Guid idGUID) {
            this.Invoke("ExecuteAmazonQuickSearchCA", new object[] {
                        searchTerm,
                        idGUID});
        }
        
        public void ExecuteAmazonQuickSearchCAAsync(string searchTerm, System.Guid idGUID) {
            this.ExecuteAmazonQuickSearchCAAsync(searchTerm, idGUID, null);
        }
        
        public void ExecuteAmazonQuickSearchCAAsync(string searchTerm, System.Guid idGUID, object userState) {
            if ((this.ExecuteAmazonQuickSearchCAOperationCompleted == null)) {
                this.ExecuteAmazonQuickSearchCAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteAmazonQuickSearchCAOperationCompleted);
            }
            this.InvokeAsync("ExecuteAmazonQuickSearchCA", new object[] {
                        searchTerm,
                        idGUID}, this.ExecuteAmazonQuickSearchCAOperationCompleted, userState);
        }
        
        private void OnExecuteAmazonQuickSearchCAOperationCompleted(object arg) {
            if ((this.ExecuteAmazonQuickSearchCACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteAmazonQuickSearchCACompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetRegularExpressionList", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataSet GetRegularExpressionList(int sellerID, System.Guid idGUID) {
            object[] results = this.Invoke("GetRegularExpressionList", new object[] {
                        sellerID,
                        idGUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetRegularExpressionListAsync(int sellerID, System.Guid idGUID) {
            this.GetRegularExpressionListAsync(sellerID, idGUID, null);
        }
        
        public void GetRegularExpressionListAsync(int sellerID, System.Guid idGUID, object userState) {
            if ((this.GetRegularExpressionListOperationCompleted == null)) {
                this.GetRegularExpressionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegularExpressionListOperationCompleted);
            }
            this.InvokeAsync("GetRegularExpressionList", new object[] {
                        sellerID,
                        idGUID}, this.GetRegularExpressionListOperationCompleted, userState);
        }
        
        private void OnGetRegularExpressionListOperationCompleted(object arg) {
            if ((this.GetRegularExpressionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegularExpressionListCompleted(this, new GetRegularExpressionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetLocalStockRegularExpressionList", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataSet GetLocalStockRegularExpressionList(int sellerID, System.Guid idGUID) {
            object[] results = this.Invoke("GetLocalStockRegularExpressionList", new object[] {
                        sellerID,
                        idGUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetLocalStockRegularExpressionListAsync(int sellerID, System.Guid idGUID) {
            this.GetLocalStockRegularExpressionListAsync(sellerID, idGUID, null);
        }
        
        public void GetLocalStockRegularExpressionListAsync(int sellerID, System.Guid idGUID, object userState) {
            if ((this.GetLocalStockRegularExpressionListOperationCompleted == null)) {
                this.GetLocalStockRegularExpressionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocalStockRegularExpressionListOperationCompleted);
            }
            this.InvokeAsync("GetLocalStockRegularExpressionList", new object[] {
                        sellerID,
                        idGUID}, this.GetLocalStockRegularExpressionListOperationCompleted, userState);
        }
        
        private void OnGetLocalStockRegularExpressionListOperationCompleted(object arg) {
            if ((this.GetLocalStockRegularExpressionListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocalStockRegularExpressionListCompleted(this, new GetLocalStockRegularExpressionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetCrawlerProtocol", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataSet GetCrawlerProtocol(int sellerID, System.Guid idGUID) {
            object[] results = this.Invoke("GetCrawlerProtocol", new object[] {
                        sellerID,
                        idGUID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetCrawlerProtocolAsync(int sellerID, System.Guid idGUID) {
            this.GetCrawlerProtocolAsync(sellerID, idGUID, null);
        }
        
        public void GetCrawlerProtocolAsync(int sellerID, System.Guid idGUID, object userState) {
            if ((this.GetCrawlerProtocolOperationCompleted == null)) {
                this.GetCrawlerProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCrawlerProtocolOperationCompleted);
            }
            this.InvokeAsync("GetCrawlerProtocol", new object[] {
                        sellerID,
                        idGUID}, this.GetCrawlerProtocolOperationCompleted, userState);
        }
        
        private void OnGetCrawlerProtocolOperationCompleted(object arg) {
            if ((this.GetCrawlerProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCrawlerProtocolCompleted(this, new GetCrawlerProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
    public partial class Product {
        
        private string barcodeField;
        
        private bool bypassCategoryAutoAssignField;
        
        private string shortDescriptionField;
        
        private string longDescriptionField;
        
        private string uPCField;
        
        private string iSBN10Field;
        
        private string eAN13Field;
        
        private string modelField;
        
        private decimal listPriceField;

        private int newerVersionProductIDField;

        private string manufacturerPartNumberField;
        
        private string sortManufacturerPartNumberField;
        
        private _Manufacturer manufacturerField;
        
        private _Developer developerField;
        
        private _ManufacturerPartNumber[] alternateManufacturerPartNumbersField;
        
        private bool recordStatusField;
        
        private System.DateTime dateAddedField;
        
        private System.DateTime dateModifiedField;
        
        private int plpIDField;
        
        private string searchTextField;
        
        private string manufacturerWebSiteURIField;
        
        private SellerStatistics sellersStatsField;
        
        private int rankField;

        private int retailerRankField;
        
        private int productReviewCountTotalField;
        
        private decimal averageProductReviewField;
        
        private int scheduledUpdateTypeIDField;
        
        private int scheduledAutoMatchTypeIDField;
        
        private System.DateTime lastAutoMatchField;
        
        private bool queuedForAutoMatchField;
        
        private bool privateProductField;
        
        private bool hardDeleteField;
        
        private int createdByField;
        
        private int modifiedByField;
        
        private string manufacturerContentField;
        
        private _Category[] categoryField;
        
        private CountryTypes countryField;
        
        private _ProductAttribute[] productAttributeField;
        
        private ProductVersionItem[] productVersionsField;
        
        private string productTitleField;
        
        private int commentsCountField;
        
        private bool hasLocalSellersField;
        
        private bool enableAutoMatchField;
        
        private _AdditionalSearchTerms[] additionalSearchTermsField;

        private System.DateTime releaseDateField;

        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public bool BypassCategoryAutoAssign {
            get {
                return this.bypassCategoryAutoAssignField;
            }
            set {
                this.bypassCategoryAutoAssignField = value;
            }
        }
        
        public string ShortDescription {
            get {
                return this.shortDescriptionField;
            }
            set {
                this.shortDescriptionField = value;
            }
        }
        
        public string LongDescription {
            get {
                return this.longDescriptionField;
            }
            set {
                this.longDescriptionField = value;
            }
        }
        
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        public string ISBN10 {
            get {
                return this.iSBN10Field;
            }
            set {
                this.iSBN10Field = value;
            }
        }
        
        public string EAN13 {
            get {
                return this.eAN13Field;
            }
            set {
                this.eAN13Field = value;
            }
        }
        
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        public decimal ListPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        public int NewerVersionProductID {
            get {
                return this.newerVersionProductIDField;
            }
            set {
                this.newerVersionProductIDField = value;
            }
        }
        
        public string ManufacturerPartNumber {
            get {
                return this.manufacturerPartNumberField;
            }
            set {
                this.manufacturerPartNumberField = value;
            }
        }
        
        public string SortManufacturerPartNumber {
            get {
                return this.sortManufacturerPartNumberField;
            }
            set {
                this.sortManufacturerPartNumberField = value;
            }
        }
        
        public _Manufacturer Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        public _Developer Developer {
            get {
                return this.developerField;
            }
            set {
                this.developerField = value;
            }
        }
        
        public _ManufacturerPartNumber[] AlternateManufacturerPartNumbers {
            get {
                return this.alternateManufacturerPartNumbersField;
            }
            set {
                this.alternateManufacturerPartNumbersField = value;
            }
        }
        
        public bool RecordStatus {
            get {
                return this.recordStatusField;
            }
            set {
                this.recordStatusField = value;
            }
        }
        
        public System.DateTime DateAdded {
            get {
                return this.dateAddedField;
            }
            set {
                this.dateAddedField = value;
            }
        }
        
        public System.DateTime DateModified {
            get {
                return this.dateModifiedField;
            }
            set {
                this.dateModifiedField = value;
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
        
        public string SearchText {
            get {
                return this.searchTextField;
            }
            set {
                this.searchTextField = value;
            }
        }
        
        public string ManufacturerWebSiteURI {
            get {
                return this.manufacturerWebSiteURIField;
            }
            set {
                this.manufacturerWebSiteURIField = value;
            }
        }
        
        public SellerStatistics SellersStats {
            get {
                return this.sellersStatsField;
            }
            set {
                this.sellersStatsField = value;
            }
        }
        
        public int Rank {
            get {
                return this.rankField;
            }
            set {
                this.rankField = value;
            }
        }
        
        public int RetailerRank {
            get {
                return this.retailerRankField;
            }
            set {
                this.retailerRankField = value;
            }
        }

        public int ProductReviewCountTotal {
            get {
                return this.productReviewCountTotalField;
            }
            set {
                this.productReviewCountTotalField = value;
            }
        }
        
        public decimal AverageProductReview {
            get {
                return this.averageProductReviewField;
            }
            set {
                this.averageProductReviewField = value;
            }
        }
        
        public int ScheduledUpdateTypeID {
            get {
                return this.scheduledUpdateTypeIDField;
            }
            set {
                this.scheduledUpdateTypeIDField = value;
            }
        }
        
        public int ScheduledAutoMatchTypeID {
            get {
                return this.scheduledAutoMatchTypeIDField;
            }
            set {
                this.scheduledAutoMatchTypeIDField = value;
            }
        }
        
        public System.DateTime LastAutoMatch {
            get {
                return this.lastAutoMatchField;
            }
            set {
                this.lastAutoMatchField = value;
            }
        }
        
        public bool QueuedForAutoMatch {
            get {
                return this.queuedForAutoMatchField;
            }
            set {
                this.queuedForAutoMatchField = value;
            }
        }
        
        public bool PrivateProduct {
            get {
                return this.privateProductField;
            }
            set {
                this.privateProductField = value;
            }
        }
        
        public bool HardDelete {
            get {
                return this.hardDeleteField;
            }
            set {
                this.hardDeleteField = value;
            }
        }
        
        public int CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        public int ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                this.modifiedByField = value;
            }
        }
        
        public string ManufacturerContent {
            get {
                return this.manufacturerContentField;
            }
            set {
                this.manufacturerContentField = value;
            }
        }
        
        public _Category[] Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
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
        
        public _ProductAttribute[] ProductAttribute {
            get {
                return this.productAttributeField;
            }
            set {
                this.productAttributeField = value;
            }
        }
        
        public ProductVersionItem[] ProductVersions {
            get {
                return this.productVersionsField;
            }
            set {
                this.productVersionsField = value;
            }
        }
        
        public string ProductTitle {
            get {
                return this.productTitleField;
            }
            set {
                this.productTitleField = value;
            }
        }
        
        public int CommentsCount {
            get {
                return this.commentsCountField;
            }
            set {
                this.commentsCountField = value;
            }
        }
        
        public bool HasLocalSellers {
            get {
                return this.hasLocalSellersField;
            }
            set {
                this.hasLocalSellersField = value;
            }
        }
        
        public bool EnableAutoMatch {
            get {
                return this.enableAutoMatchField;
            }
            set {
                this.enableAutoMatchField = value;
            }
        }
        
        public _AdditionalSearchTerms[] AdditionalSearchTerms {
            get {
                return this.additionalSearchTermsField;
            }
            set {
                this.additionalSearchTermsField = value;
            }
        }
        
        public System.DateTime ReleaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
    public partial class _Manufacturer {
        
        private int manufacturerIDField;
        
        private string manufacturerNameField;
        
        private string manufacturerFilterNameField;
        
        private string manufacturerWebSiteURIField;
        
        public int ManufacturerID {
            get {
                return this.manufacturerIDField;
            }
            set {
                this.manufacturerIDField = value;
            }
        }
        
        public string ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public string ManufacturerFilterName {
            get {
                return this.manufacturerFilterNameField;
            }
            set {
                this.manufacturerFilterNameField = value;
            }
        }
        
        public string ManufacturerWebSiteURI {
            get {
                return this.manufacturerWebSiteURIField;
            }
            set {
                this.manufacturerWebSiteURIField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
    public partial class LocalStoreOfferParseStatistics {
        
        private System.DateTime parseDateTimeField;
        
        private int timeToParseField;
        
        private int sellerIDField;
        
        private string crawlerIDField;
        
        private string crawlerVersionField;
        
        private int offersFoundField;
        
        private string[] failedParseOfferUrlsField;
        
        public System.DateTime ParseDateTime {
            get {
                return this.parseDateTimeField;
            }
            set {
                this.parseDateTimeField = value;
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
        
        public int SellerID {
            get {
                return this.sellerIDField;
            }
            set {
                this.sellerIDField = value;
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
        
        public int OffersFound {
            get {
                return this.offersFoundField;
            }
            set {
                this.offersFoundField = value;
            }
        }
        
        public string[] FailedParseOfferUrls {
            get {
                return this.failedParseOfferUrlsField;
            }
            set {
                this.failedParseOfferUrlsField = value;
            }
        }
    }
}
