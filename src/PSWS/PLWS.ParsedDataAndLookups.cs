/*
 * Wraps a set of remote SOAP operations as client methods: three save calls that upload parsed
 * offer, review and store data, and a group of lookups that turn names or seller details into
 * numeric IDs or return a version string. Each operation comes as a blocking method that calls
 * Invoke and unboxes the first result, a pair of Async overloads that start InvokeAsync, and a
 * private completion handler that InvokeAsync calls back. The Async methods create their
 * SendOrPostCallback field lazily and reuse it after that. When a call finishes, the handler
 * raises the matching Completed event, and only if something has subscribed to it.
 */
namespace WeldeMex.PriteRel.PSWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using WeldeMex.PriteRel.Types;
    using WSSoapCompression;
    
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler that InvokeAsync runs when a SaveShopLocalParsedData call ends. If no
        /// handler is attached to SaveShopLocalParsedDataCompleted, the outcome is dropped without
        /// notice. Unlike the other handlers in this class, it builds a plain
        /// AsyncCompletedEventArgs, so subscribers get the error, the cancellation flag and the
        /// user state but no result value.
        /// </summary>
        private void OnSaveShopLocalParsedDataOperationCompleted(object arg) {
            if ((this.SaveShopLocalParsedDataCompleted != null)) {
                // The cast holds because SoapHttpClientProtocol hands its completion callback an
                // InvokeCompletedEventArgs, which carries Results, Error, Cancelled and the
                // caller's UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raising the event with this as sender lets a subscriber tell which client
                // instance finished the call when several instances share one handler.
                this.SaveShopLocalParsedDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal, wrapped binding: the framework wraps the parameters in one element
        /// named after the operation and sends the first string as the SOAP action. WSCompression
        /// at the High level marks this operation and the two other save operations below; none of
        /// the lookups carry it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveLocalStockParsedData", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSCompression(CompressionLevels.High)]
        public bool SaveLocalStockParsedData(ShopLocalParsedData shopLocalParsedData, string processName, System.Guid idGUID) {
            // Invoke uses the method name to find this method's SOAP metadata and serializes the
            // array by position, so the order here must match the parameter list: data, then
            // processName, then idGUID. A SOAP fault from the server comes back as an exception
            // from Invoke, not as a false return.
            object[] results = this.Invoke("SaveLocalStockParsedData", new object[] {
                        shopLocalParsedData,
                        processName,
                        idGUID});
            // The reply has one output, the operation's return value, so it sits at index 0 and is
            // unboxed to bool here.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Overload for callers that do not need to match completions to requests; it forwards null
        /// as the user state, which comes back unchanged in the event args.
        /// </summary>
        public void SaveLocalStockParsedDataAsync(ShopLocalParsedData shopLocalParsedData, string processName, System.Guid idGUID) {
            this.SaveLocalStockParsedDataAsync(shopLocalParsedData, processName, idGUID, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the result arrives later through
        /// SaveLocalStockParsedDataCompleted.
        /// </summary>
        public void SaveLocalStockParsedDataAsync(ShopLocalParsedData shopLocalParsedData, string processName, System.Guid idGUID, object userState) {
            // The callback delegate is created on the first async call only and kept in the field,
            // so later calls reuse one instance instead of building a new delegate each time.
            if ((this.SaveLocalStockParsedDataOperationCompleted == null)) {
                this.SaveLocalStockParsedDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLocalStockParsedDataOperationCompleted);
            }
            // InvokeAsync does not throw server or transport failures to this caller; they reach
            // the handler through InvokeCompletedEventArgs.Error. The argument array must follow
            // the same order as in the blocking method.
            this.InvokeAsync("SaveLocalStockParsedData", new object[] {
                        shopLocalParsedData,
                        processName,
                        idGUID}, this.SaveLocalStockParsedDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on completion of a SaveLocalStockParsedData call started through the Async
        /// overloads and forwards Results, so the typed event args can expose the bool the server
        /// returned.
        /// </summary>
        private void OnSaveLocalStockParsedDataOperationCompleted(object arg) {
            if ((this.SaveLocalStockParsedDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args get the raw Results array along with error, cancellation and user
                // state. Reading the result from args that carry an Error is left to the event
                // args type.
                this.SaveLocalStockParsedDataCompleted(this, new SaveLocalStockParsedDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding and compression setup as the stock save above, but this operation takes
        /// only the review data and idGUID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveExternalProductReview", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSCompression(CompressionLevels.High)]
        public bool SaveExternalProductReview(ExternalProductReviewParsedData externalProductReviewParsedData, System.Guid idGUID) {
            // Two-element argument array in parameter order: the review data first, then idGUID.
            object[] results = this.Invoke("SaveExternalProductReview", new object[] {
                        externalProductReviewParsedData,
                        idGUID});
            // The single return value comes back at index 0 and is unboxed to bool.
            return ((bool)(results[0]));
        }
        
        public void SaveExternalProductReviewAsync(ExternalProductReviewParsedData externalProductReviewParsedData, System.Guid idGUID) {
            // Forwards a null user state to the full overload.
            this.SaveExternalProductReviewAsync(externalProductReviewParsedData, idGUID, null);
        }
        
        /// <summary>
        /// Async form of the review save. It reports through SaveExternalProductReviewCompleted
        /// instead of returning a value.
        /// </summary>
        public void SaveExternalProductReviewAsync(ExternalProductReviewParsedData externalProductReviewParsedData, System.Guid idGUID, object userState) {
            // The callback is built on the first use and reused by every later review save started
            // from this instance.
            if ((this.SaveExternalProductReviewOperationCompleted == null)) {
                this.SaveExternalProductReviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExternalProductReviewOperationCompleted);
            }
            // The parameters are packed in the same order as in the blocking method, because the
            // framework maps them by position to the signature of SaveExternalProductReview.
            this.InvokeAsync("SaveExternalProductReview", new object[] {
                        externalProductReviewParsedData,
                        idGUID}, this.SaveExternalProductReviewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveExternalProductReviewCompleted if anything is subscribed; otherwise the
        /// completion is ignored.
        /// </summary>
        private void OnSaveExternalProductReviewOperationCompleted(object arg) {
            if ((this.SaveExternalProductReviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveExternalProductReviewCompleted(this, new SaveExternalProductReviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here without an idGUID parameter. The statistics parameter has its
        /// own XmlElement attribute, with a namespace different from the request namespace.
        /// IsNullable=true makes a null statistics object go out as an element marked nil, not as a
        /// missing element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveLocalStoreParsedData", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSCompression(CompressionLevels.High)]
        public bool SaveLocalStoreParsedData(LocalStoreOffer[] localStoreOffers, [System.Xml.Serialization.XmlElementAttribute(Namespace="www.quanelor.com", IsNullable=true)] LocalStoreOfferParseStatistics localStoreOfferParseStatistics) {
            // The whole offer array travels as the first parameter; XmlSerializer writes it as a
            // sequence of offer elements inside one parameter element. An empty array is sent as
            // an empty element, and a null array is not rejected here.
            object[] results = this.Invoke("SaveLocalStoreParsedData", new object[] {
                        localStoreOffers,
                        localStoreOfferParseStatistics});
            // The server's answer is unboxed from index 0 of the results.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The Async overloads carry no XmlElement attribute on the statistics parameter. They need
        /// none, because InvokeAsync serializes through the metadata of the blocking method with
        /// the same operation name.
        /// </summary>
        public void SaveLocalStoreParsedDataAsync(LocalStoreOffer[] localStoreOffers, LocalStoreOfferParseStatistics localStoreOfferParseStatistics) {
            this.SaveLocalStoreParsedDataAsync(localStoreOffers, localStoreOfferParseStatistics, null);
        }
        
        /// <summary>
        /// Full async form. The userState given here is handed back unchanged in
        /// SaveLocalStoreParsedDataCompleted, which lets a caller with several uploads in flight
        /// tell them apart.
        /// </summary>
        public void SaveLocalStoreParsedDataAsync(LocalStoreOffer[] localStoreOffers, LocalStoreOfferParseStatistics localStoreOfferParseStatistics, object userState) {
            // The completion callback is created lazily, once for this instance.
            if ((this.SaveLocalStoreParsedDataOperationCompleted == null)) {
                this.SaveLocalStoreParsedDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLocalStoreParsedDataOperationCompleted);
            }
            // Same two-element positional array as the blocking call: offers, then statistics.
            this.InvokeAsync("SaveLocalStoreParsedData", new object[] {
                        localStoreOffers,
                        localStoreOfferParseStatistics}, this.SaveLocalStoreParsedDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished store-data save to its subscribers, with the returned bool in
        /// Results.
        /// </summary>
        private void OnSaveLocalStoreParsedDataOperationCompleted(object arg) {
            if ((this.SaveLocalStoreParsedDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveLocalStoreParsedDataCompleted(this, new SaveLocalStoreParsedDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has no WSCompression attribute. It sends an integer seller ID, a string
        /// store ID and idGUID, and gets back a single bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AdditionalShopLocalInformationNeeded", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AdditionalShopLocalInformationNeeded(int sellerID, string localStoreID, System.Guid idGUID) {
            // Position matters: sellerID is serialized first, then localStoreID, then idGUID,
            // matching the method signature.
            object[] results = this.Invoke("AdditionalShopLocalInformationNeeded", new object[] {
                        sellerID,
                        localStoreID,
                        idGUID});
            // The bool answer is read from index 0.
            return ((bool)(results[0]));
        }
        
        public void AdditionalShopLocalInformationNeededAsync(int sellerID, string localStoreID, System.Guid idGUID) {
            // Convenience overload that passes null as the user state.
            this.AdditionalShopLocalInformationNeededAsync(sellerID, localStoreID, idGUID, null);
        }
        
        /// <summary>
        /// Non-blocking form. The answer reaches the caller only through
        /// AdditionalShopLocalInformationNeededCompleted, so a caller that subscribes to nothing
        /// gets no answer.
        /// </summary>
        public void AdditionalShopLocalInformationNeededAsync(int sellerID, string localStoreID, System.Guid idGUID, object userState) {
            // Lazy creation of the shared completion callback for this operation.
            if ((this.AdditionalShopLocalInformationNeededOperationCompleted == null)) {
                this.AdditionalShopLocalInformationNeededOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdditionalShopLocalInformationNeededOperationCompleted);
            }
            // The three parameters are packed in declared order so the framework can map them onto
            // the operation's signature.
            this.InvokeAsync("AdditionalShopLocalInformationNeeded", new object[] {
                        sellerID,
                        localStoreID,
                        idGUID}, this.AdditionalShopLocalInformationNeededOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished call in typed event args that carry the returned bool, and raises the
        /// event if it has subscribers.
        /// </summary>
        private void OnAdditionalShopLocalInformationNeededOperationCompleted(object arg) {
            if ((this.AdditionalShopLocalInformationNeededCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AdditionalShopLocalInformationNeededCompleted(this, new AdditionalShopLocalInformationNeededCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Resolves a manufacturer name to an integer ID on the server. It differs from
        /// LookupManufacturerIDWithoutAutoInsert below only in the operation name sent; the
        /// parameters are identical.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupManufacturerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupManufacturerID(System.Guid idGUID, string manufacturerName) {
            // idGUID first, then the name, in signature order.
            object[] results = this.Invoke("LookupManufacturerID", new object[] {
                        idGUID,
                        manufacturerName});
            // The integer ID is unboxed from index 0. An int cast from a boxed value of another
            // numeric type would throw InvalidCastException, but the serializer builds the value
            // from this method's declared int return type.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupManufacturerIDAsync(System.Guid idGUID, string manufacturerName) {
            this.LookupManufacturerIDAsync(idGUID, manufacturerName, null);
        }
        
        /// <summary>
        /// Async form. The ID reaches the caller through LookupManufacturerIDCompleted.
        /// </summary>
        public void LookupManufacturerIDAsync(System.Guid idGUID, string manufacturerName, object userState) {
            // The callback field is filled on the first async lookup and then reused.
            if ((this.LookupManufacturerIDOperationCompleted == null)) {
                this.LookupManufacturerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupManufacturerIDOperationCompleted);
            }
            // Same positional order as the blocking lookup.
            this.InvokeAsync("LookupManufacturerID", new object[] {
                        idGUID,
                        manufacturerName}, this.LookupManufacturerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LookupManufacturerIDCompleted with typed args holding the returned int, if a
        /// handler is attached.
        /// </summary>
        private void OnLookupManufacturerIDOperationCompleted(object arg) {
            if ((this.LookupManufacturerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupManufacturerIDCompleted(this, new LookupManufacturerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs and int result as LookupManufacturerID. Only the operation name, and so the
        /// SOAP action, differs, so any difference in server behavior is chosen by that name alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupManufacturerIDWithoutAutoInsert", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupManufacturerIDWithoutAutoInsert(System.Guid idGUID, string manufacturerName) {
            // The argument order is unchanged from LookupManufacturerID: idGUID, then the name.
            object[] results = this.Invoke("LookupManufacturerIDWithoutAutoInsert", new object[] {
                        idGUID,
                        manufacturerName});
            // The ID is unboxed from the first result slot.
            return ((int)(results[0]));
        }
        
        public void LookupManufacturerIDWithoutAutoInsertAsync(System.Guid idGUID, string manufacturerName) {
            // Forwards a null user state to the full async overload.
            this.LookupManufacturerIDWithoutAutoInsertAsync(idGUID, manufacturerName, null);
        }
        
        /// <summary>
        /// Async form. The completion goes to LookupManufacturerIDWithoutAutoInsertCompleted, a
        /// separate event from the plain manufacturer lookup, so handlers of one never see the
        /// other's results.
        /// </summary>
        public void LookupManufacturerIDWithoutAutoInsertAsync(System.Guid idGUID, string manufacturerName, object userState) {
            // The callback for this operation is created on first use and kept.
            if ((this.LookupManufacturerIDWithoutAutoInsertOperationCompleted == null)) {
                this.LookupManufacturerIDWithoutAutoInsertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupManufacturerIDWithoutAutoInsertOperationCompleted);
            }
            // Serialized in declared order, as in the blocking version.
            this.InvokeAsync("LookupManufacturerIDWithoutAutoInsert", new object[] {
                        idGUID,
                        manufacturerName}, this.LookupManufacturerIDWithoutAutoInsertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event if it has subscribers.
        /// </summary>
        private void OnLookupManufacturerIDWithoutAutoInsertOperationCompleted(object arg) {
            if ((this.LookupManufacturerIDWithoutAutoInsertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupManufacturerIDWithoutAutoInsertCompleted(this, new LookupManufacturerIDWithoutAutoInsertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the manufacturer lookups, this one sends its insert choice as an explicit bool
        /// parameter instead of using a separate operation. The flag is passed through as given and
        /// is not checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupGameDeveloperID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupGameDeveloperID(System.Guid idGUID, string developerName, bool autoInsert) {
            // Order must stay idGUID, developerName, autoInsert. Swapping the string and the bool
            // would not compile, but reordering the parameters in the signature without the array
            // would send the wrong values.
            object[] results = this.Invoke("LookupGameDeveloperID", new object[] {
                        idGUID,
                        developerName,
                        autoInsert});
            // The developer ID is unboxed from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state to the full overload.
        /// </summary>
        public void LookupGameDeveloperIDAsync(System.Guid idGUID, string developerName, bool autoInsert) {
            this.LookupGameDeveloperIDAsync(idGUID, developerName, autoInsert, null);
        }
        
        /// <summary>
        /// Async form that reports through LookupGameDeveloperIDCompleted.
        /// </summary>
        public void LookupGameDeveloperIDAsync(System.Guid idGUID, string developerName, bool autoInsert, object userState) {
            // Lazy, one-time creation of the completion callback.
            if ((this.LookupGameDeveloperIDOperationCompleted == null)) {
                this.LookupGameDeveloperIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupGameDeveloperIDOperationCompleted);
            }
            // Same three-argument positional array as the blocking call.
            this.InvokeAsync("LookupGameDeveloperID", new object[] {
                        idGUID,
                        developerName,
                        autoInsert}, this.LookupGameDeveloperIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished lookup, with its int in Results, to any subscribers.
        /// </summary>
        private void OnLookupGameDeveloperIDOperationCompleted(object arg) {
            if ((this.LookupGameDeveloperIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupGameDeveloperIDCompleted(this, new LookupGameDeveloperIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the developer lookup: idGUID, a name and an autoInsert flag, with an int
        /// result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupGameFormatID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupGameFormatID(System.Guid idGUID, string gameFormatName, bool autoInsert) {
            // Positional arguments in signature order.
            object[] results = this.Invoke("LookupGameFormatID", new object[] {
                        idGUID,
                        gameFormatName,
                        autoInsert});
            // The format ID is read from index 0 and unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void LookupGameFormatIDAsync(System.Guid idGUID, string gameFormatName, bool autoInsert) {
            this.LookupGameFormatIDAsync(idGUID, gameFormatName, autoInsert, null);
        }
        
        /// <summary>
        /// Non-blocking form. The result comes back through LookupGameFormatIDCompleted.
        /// </summary>
        public void LookupGameFormatIDAsync(System.Guid idGUID, string gameFormatName, bool autoInsert, object userState) {
            // The callback is created once per instance.
            if ((this.LookupGameFormatIDOperationCompleted == null)) {
                this.LookupGameFormatIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupGameFormatIDOperationCompleted);
            }
            // Same order as the blocking method.
            this.InvokeAsync("LookupGameFormatID", new object[] {
                        idGUID,
                        gameFormatName,
                        autoInsert}, this.LookupGameFormatIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event if any handler is attached.
        /// </summary>
        private void OnLookupGameFormatIDOperationCompleted(object arg) {
            if ((this.LookupGameFormatIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupGameFormatIDCompleted(this, new LookupGameFormatIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only idGUID and returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetIDAVersion", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIDAVersion(System.Guid idGUID) {
            object[] results = this.Invoke("GetIDAVersion", new object[] {
                        idGUID});
            // A string cast on a null object gives null instead of throwing. So if the reply
            // deserializes to no value, this returns null, not an empty string.
            return ((string)(results[0]));
        }
        
        public void GetIDAVersionAsync(System.Guid idGUID) {
            // Forwards a null user state.
            this.GetIDAVersionAsync(idGUID, null);
        }
        
        /// <summary>
        /// Async form. The string arrives through GetIDAVersionCompleted.
        /// </summary>
        public void GetIDAVersionAsync(System.Guid idGUID, object userState) {
            // The callback is created on first use and reused after that.
            if ((this.GetIDAVersionOperationCompleted == null)) {
                this.GetIDAVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIDAVersionOperationCompleted);
            }
            // A single-element argument array holding idGUID.
            this.InvokeAsync("GetIDAVersion", new object[] {
                        idGUID}, this.GetIDAVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in typed event args and raises the event if it has subscribers.
        /// </summary>
        private void OnGetIDAVersionOperationCompleted(object arg) {
            if ((this.GetIDAVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIDAVersionCompleted(this, new GetIDAVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only seller lookup in this file that sends its seller details as one sellerData
        /// string; the lookups below send a unique ID, a name and a country separately.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupAmazonMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupAmazonMarketplaceSellerID(System.Guid idGUID, string sellerData) {
            // idGUID first, then sellerData.
            object[] results = this.Invoke("LookupAmazonMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerData});
            // The seller ID is unboxed from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupAmazonMarketplaceSellerIDAsync(System.Guid idGUID, string sellerData) {
            this.LookupAmazonMarketplaceSellerIDAsync(idGUID, sellerData, null);
        }
        
        /// <summary>
        /// Async form of the single-string seller lookup.
        /// </summary>
        public void LookupAmazonMarketplaceSellerIDAsync(System.Guid idGUID, string sellerData, object userState) {
            // Lazy creation of this operation's callback.
            if ((this.LookupAmazonMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupAmazonMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupAmazonMarketplaceSellerIDOperationCompleted);
            }
            // Packed in the same order as the blocking call.
            this.InvokeAsync("LookupAmazonMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerData}, this.LookupAmazonMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the matching typed completion event if anything is subscribed.
        /// </summary>
        private void OnLookupAmazonMarketplaceSellerIDOperationCompleted(object arg) {
            if ((this.LookupAmazonMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupAmazonMarketplaceSellerIDCompleted(this, new LookupAmazonMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four-argument seller lookup. The country goes out as a CountryTypes enum, which
        /// XmlSerializer writes as the text name of the enum member, not as its numeric value. The
        /// four lookups after this one share this exact parameter list and differ only in operation
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupAmazonMarketplaceSellerID2", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupAmazonMarketplaceSellerID2(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Order is idGUID, sellerUniqueID, sellerName, country. The two strings have the same
            // type, so swapping them in the array would still compile but would send the ID where
            // the name belongs.
            object[] results = this.Invoke("LookupAmazonMarketplaceSellerID2", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The integer seller ID is unboxed from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupAmazonMarketplaceSellerID2Async(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupAmazonMarketplaceSellerID2Async(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form. The result comes back through this operation's own Completed event.
        /// </summary>
        public void LookupAmazonMarketplaceSellerID2Async(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // The callback is created once and reused.
            if ((this.LookupAmazonMarketplaceSellerID2OperationCompleted == null)) {
                this.LookupAmazonMarketplaceSellerID2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupAmazonMarketplaceSellerID2OperationCompleted);
            }
            // The four values are packed in the same order as the blocking method.
            this.InvokeAsync("LookupAmazonMarketplaceSellerID2", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupAmazonMarketplaceSellerID2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event if it has subscribers.
        /// </summary>
        private void OnLookupAmazonMarketplaceSellerID2OperationCompleted(object arg) {
            if ((this.LookupAmazonMarketplaceSellerID2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupAmazonMarketplaceSellerID2Completed(this, new LookupAmazonMarketplaceSellerID2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same four parameters and int result as the lookup above, sent under a different
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupFroogleMarketplaceSellerID2", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupFroogleMarketplaceSellerID2(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // The array order must match the signature: idGUID, unique ID, name, country.
            object[] results = this.Invoke("LookupFroogleMarketplaceSellerID2", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The ID is read from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupFroogleMarketplaceSellerID2Async(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupFroogleMarketplaceSellerID2Async(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form. It reports through LookupFroogleMarketplaceSellerID2Completed.
        /// </summary>
        public void LookupFroogleMarketplaceSellerID2Async(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // The callback is built on first use.
            if ((this.LookupFroogleMarketplaceSellerID2OperationCompleted == null)) {
                this.LookupFroogleMarketplaceSellerID2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupFroogleMarketplaceSellerID2OperationCompleted);
            }
            // Same positional packing as the blocking call.
            this.InvokeAsync("LookupFroogleMarketplaceSellerID2", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupFroogleMarketplaceSellerID2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event if a handler is attached.
        /// </summary>
        private void OnLookupFroogleMarketplaceSellerID2OperationCompleted(object arg) {
            if ((this.LookupFroogleMarketplaceSellerID2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupFroogleMarketplaceSellerID2Completed(this, new LookupFroogleMarketplaceSellerID2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another four-argument seller lookup with the same parameter list and int result. Only
        /// the operation name tells it apart from the lookups around it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupBuyMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupBuyMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Arguments in signature order.
            object[] results = this.Invoke("LookupBuyMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // Unboxes the returned ID from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void LookupBuyMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupBuyMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form. The completion goes to LookupBuyMarketplaceSellerIDCompleted.
        /// </summary>
        public void LookupBuyMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // The callback is created once per instance.
            if ((this.LookupBuyMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupBuyMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupBuyMarketplaceSellerIDOperationCompleted);
            }
            // Same four-element order as the blocking method.
            this.InvokeAsync("LookupBuyMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupBuyMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event if it has subscribers.
        /// </summary>
        private void OnLookupBuyMarketplaceSellerIDOperationCompleted(object arg) {
            if ((this.LookupBuyMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupBuyMarketplaceSellerIDCompleted(this, new LookupBuyMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four-argument seller lookup under the LookupPGSellerID operation name. Its inputs and
        /// output match the other four-argument seller lookups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupPGSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupPGSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Positional order: idGUID, sellerUniqueID, sellerName, country.
            object[] results = this.Invoke("LookupPGSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // Returns the int from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupPGSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupPGSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form reporting through LookupPGSellerIDCompleted.
        /// </summary>
        public void LookupPGSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // Lazy callback creation.
            if ((this.LookupPGSellerIDOperationCompleted == null)) {
                this.LookupPGSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupPGSellerIDOperationCompleted);
            }
            // Packed in signature order.
            this.InvokeAsync("LookupPGSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupPGSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event if a handler is attached.
        /// </summary>
        private void OnLookupPGSellerIDOperationCompleted(object arg) {
            if ((this.LookupPGSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupPGSellerIDCompleted(this, new LookupPGSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four-argument seller lookup under the LookupNTSellerID operation name, with the same
        /// parameters and int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupNTSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupNTSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Same positional order as the other four-argument lookups.
            object[] results = this.Invoke("LookupNTSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The ID comes from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void LookupNTSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupNTSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form. The result arrives through LookupNTSellerIDCompleted.
        /// </summary>
        public void LookupNTSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // The callback is created on first use.
            if ((this.LookupNTSellerIDOperationCompleted == null)) {
                this.LookupNTSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupNTSellerIDOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("LookupNTSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupNTSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event if it has subscribers.
        /// </summary>
        private void OnLookupNTSellerIDOperationCompleted(object arg) {
            if ((this.LookupNTSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupNTSellerIDCompleted(this, new LookupNTSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The last of the four-argument seller lookups, with the same parameter list and int
        /// result as the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupWalmartMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupWalmartMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // idGUID, unique ID, name and country, in that order.
            object[] results = this.Invoke("LookupWalmartMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The seller ID is unboxed from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state to the full overload.
        /// </summary>
        public void LookupWalmartMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupWalmartMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Async form. The result reaches the caller through this operation's own Completed event.
        /// </summary>
        public void LookupWalmartMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // The callback is created once per instance and reused.
            if ((this.LookupWalmartMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupWalmartMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupWalmartMarketplaceSellerIDOperationCompleted);
            }
            // Four-element array in signature order.
            this.InvokeAsync("LookupWalmartMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupWalmartMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like every other handler here, it does nothing when no subscriber is attached, so the
        /// returned ID, or any error, is lost unless something subscribes before the call
        /// completes.
        /// </summary>
        private void OnLookupWalmartMarketplaceSellerIDOperationCompleted(object arg) {
            if ((this.LookupWalmartMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupWalmartMarketplaceSellerIDCompleted(this, new LookupWalmartMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
