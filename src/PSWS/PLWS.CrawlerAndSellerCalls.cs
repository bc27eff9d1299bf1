/*
 * Client-side proxy calls to a SOAP web service. The operations cover product auto-matching, two
 * message queues, seller stock and store lookups, logging, review data and seller tuner settings.
 * Most operations come three ways: a blocking method that passes its arguments to the base class's
 * Invoke and casts the first returned value, async overloads that start the same request through
 * InvokeAsync, and a private handler that turns the finished call into the operation's Completed
 * event. An operation's callback delegate is built on its first async call and reused after that.
 * Four save and merge operations are declared one-way, so callers get no reply data from them.
 */
namespace WeldeMex.PriteRel.PSWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using WeldeMex.PriteRel.Types;
    
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchCheckIfMPNExistsInAltProduct", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool AutoMatchCheckIfMPNExistsInAltProduct(int productID, string possibleManufacturerPartNumber, int manufacturerID, CountryTypes country, System.Guid idGUID) {
            // Invoke looks up this class's method by the name string and serializes the array
            // against that method's parameters and SOAP attribute. The string must therefore equal
            // the C# method name, and the array must list the arguments in signature order. For
            // example, productID 42, part number "AB-1", manufacturerID 7, a country and a guid go
            // out as five wrapped elements in exactly that order.
            object[] results = this.Invoke("AutoMatchCheckIfMPNExistsInAltProduct", new object[] {
                        productID,
                        possibleManufacturerPartNumber,
                        manufacturerID,
                        country,
                        idGUID});
            // results holds the reply's return value first, followed by any out values. A SOAP
            // fault makes Invoke throw before this line, so reaching it means the server answered,
            // and its boolean is unboxed here.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Starts the same check without blocking and without a caller token. The answer is
        /// delivered only through AutoMatchCheckIfMPNExistsInAltProductCompleted.
        /// </summary>
        public void AutoMatchCheckIfMPNExistsInAltProductAsync(int productID, string possibleManufacturerPartNumber, int manufacturerID, CountryTypes country, System.Guid idGUID) {
            // Passing null as userState means the Completed handlers cannot tell this call apart
            // from other calls started through this overload.
            this.AutoMatchCheckIfMPNExistsInAltProductAsync(productID, possibleManufacturerPartNumber, manufacturerID, country, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchCheckIfMPNExistsInAltProductAsync(int productID, string possibleManufacturerPartNumber, int manufacturerID, CountryTypes country, System.Guid idGUID, object userState) {
            // The callback is built once and kept in the field, so later async calls reuse the
            // same delegate instead of creating a new one each time.
            if ((this.AutoMatchCheckIfMPNExistsInAltProductOperationCompleted == null)) {
                this.AutoMatchCheckIfMPNExistsInAltProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchCheckIfMPNExistsInAltProductOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the base class
            // posts the stored callback with an InvokeCompletedEventArgs to the synchronization
            // context captured at the start, so a UI caller gets its event on its own thread.
            this.InvokeAsync("AutoMatchCheckIfMPNExistsInAltProduct", new object[] {
                        productID,
                        possibleManufacturerPartNumber,
                        manufacturerID,
                        country,
                        idGUID}, this.AutoMatchCheckIfMPNExistsInAltProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as that posted callback and repackages the generic completion data into the
        /// operation's own event args type.
        /// </summary>
        private void OnAutoMatchCheckIfMPNExistsInAltProductOperationCompleted(object arg) {
            // With no subscriber, the outcome is simply dropped, including any exception in Error.
            // Async callers must attach a handler before starting the call if they need the answer
            // or the failure.
            if ((this.AutoMatchCheckIfMPNExistsInAltProductCompleted != null)) {
                // The base class hands an InvokeCompletedEventArgs to this callback, which is why
                // the plain object argument can be cast here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged, so a handler
                // should check Error and Cancelled before it reads the result.
                this.AutoMatchCheckIfMPNExistsInAltProductCompleted(this, new AutoMatchCheckIfMPNExistsInAltProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchGetAdditionalTermsForSearch", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataTable AutoMatchGetAdditionalTermsForSearch(int productID, System.Guid idGUID) {
            // Only productID and then idGUID are sent, in that order. Here the guid comes last, as
            // in the other AutoMatch calls.
            object[] results = this.Invoke("AutoMatchGetAdditionalTermsForSearch", new object[] {
                        productID,
                        idGUID});
            // The reply's first element is deserialized as a DataTable and returned as is. A null
            // in the reply reaches the caller as a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchGetAdditionalTermsForSearchAsync(int productID, System.Guid idGUID) {
            // Convenience overload that forwards with a null userState, so results cannot be
            // matched to a specific caller token.
            this.AutoMatchGetAdditionalTermsForSearchAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchGetAdditionalTermsForSearchAsync(int productID, System.Guid idGUID, object userState) {
            // Lazy creation of the shared callback: the first async call creates it, and every
            // later call uses the stored one.
            if ((this.AutoMatchGetAdditionalTermsForSearchOperationCompleted == null)) {
                this.AutoMatchGetAdditionalTermsForSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchGetAdditionalTermsForSearchOperationCompleted);
            }
            // The arguments must match the order used by the blocking method, because both calls
            // are serialized against the same method signature.
            this.InvokeAsync("AutoMatchGetAdditionalTermsForSearch", new object[] {
                        productID,
                        idGUID}, this.AutoMatchGetAdditionalTermsForSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the additional-terms request, run through the context captured
        /// when InvokeAsync was called.
        /// </summary>
        private void OnAutoMatchGetAdditionalTermsForSearchOperationCompleted(object arg) {
            // If nobody subscribed, the DataTable and any error are discarded without notice.
            if ((this.AutoMatchGetAdditionalTermsForSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results into the typed args that the Completed event exposes. A
                // handler reading the table while Error is set would get no valid data.
                this.AutoMatchGetAdditionalTermsForSearchCompleted(this, new AutoMatchGetAdditionalTermsForSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchDeactivate", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void AutoMatchDeactivate(int productID, int sellerID, string sellerName, int reasonID, string productURL, string processID, System.Guid idGUID) {
            // Nothing is returned, yet this operation is not one-way. Invoke therefore blocks
            // until the server replies, and a SOAP fault still surfaces here as an exception,
            // unlike the one-way SaveLogRecord further down.
            this.Invoke("AutoMatchDeactivate", new object[] {
                        productID,
                        sellerID,
                        sellerName,
                        reasonID,
                        productURL,
                        processID,
                        idGUID});
        }
        
        /// <remarks/>
        public void AutoMatchDeactivateAsync(int productID, int sellerID, string sellerName, int reasonID, string productURL, string processID, System.Guid idGUID) {
            // Forwards all seven values with a null userState.
            this.AutoMatchDeactivateAsync(productID, sellerID, sellerName, reasonID, productURL, processID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchDeactivateAsync(int productID, int sellerID, string sellerName, int reasonID, string productURL, string processID, System.Guid idGUID, object userState) {
            // Builds the deactivate callback only once, on the first async request.
            if ((this.AutoMatchDeactivateOperationCompleted == null)) {
                this.AutoMatchDeactivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchDeactivateOperationCompleted);
            }
            // Seven values are sent in signature order. For example, productID 42, sellerID 7,
            // sellerName, reasonID 3, productURL, processID and idGUID fill positions one to
            // seven.
            this.InvokeAsync("AutoMatchDeactivate", new object[] {
                        productID,
                        sellerID,
                        sellerName,
                        reasonID,
                        productURL,
                        processID,
                        idGUID}, this.AutoMatchDeactivateOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler for a call that returns nothing, so it raises the plain
        /// AsyncCompletedEventArgs rather than a typed result.
        /// </summary>
        private void OnAutoMatchDeactivateOperationCompleted(object arg) {
            // If no handler is attached, even a failed deactivation goes unreported on the async
            // path.
            if ((this.AutoMatchDeactivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are passed on; only the error, the cancellation flag and the caller's
                // userState reach subscribers.
                this.AutoMatchDeactivateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddMessageToCrawlerV6Queue", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool AddMessageToCrawlerV6Queue(string body) {
            // body is sent as a single string element, and the service's boolean reply is returned
            // unchanged. What true means is decided by the service.
            object[] results = this.Invoke("AddMessageToCrawlerV6Queue", new object[] {
                        body});
            // Unboxes the service's boolean. A transport failure or SOAP fault has already thrown
            // inside Invoke before this point.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddMessageToCrawlerV6QueueAsync(string body) {
            // Queues the message asynchronously with no caller token.
            this.AddMessageToCrawlerV6QueueAsync(body, null);
        }
        
        /// <remarks/>
        public void AddMessageToCrawlerV6QueueAsync(string body, object userState) {
            // Callback for the crawler queue add, created on first use and stored for reuse.
            if ((this.AddMessageToCrawlerV6QueueOperationCompleted == null)) {
                this.AddMessageToCrawlerV6QueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddMessageToCrawlerV6QueueOperationCompleted);
            }
            // The single body string is the whole request payload. The boolean reply arrives later
            // through AddMessageToCrawlerV6QueueCompleted.
            this.InvokeAsync("AddMessageToCrawlerV6Queue", new object[] {
                        body}, this.AddMessageToCrawlerV6QueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed completion event for the crawler queue add.
        /// </summary>
        private void OnAddMessageToCrawlerV6QueueOperationCompleted(object arg) {
            // Without a subscriber, the accepted-or-not answer is lost.
            if ((this.AddMessageToCrawlerV6QueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the full Results array and the error state together.
                this.AddMessageToCrawlerV6QueueCompleted(this, new AddMessageToCrawlerV6QueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetMessageFromCrawlerV6Queue", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public string GetMessageFromCrawlerV6Queue() {
            // An empty argument array is passed because the operation takes no parameters. The
            // wrapped request still carries the operation element.
            object[] results = this.Invoke("GetMessageFromCrawlerV6Queue", new object[0]);
            // The reply's string is returned as given. A null or empty reply passes straight to
            // the caller without checks.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMessageFromCrawlerV6QueueAsync() {
            // Async read from the crawler queue, with null as userState.
            this.GetMessageFromCrawlerV6QueueAsync(null);
        }
        
        /// <remarks/>
        public void GetMessageFromCrawlerV6QueueAsync(object userState) {
            // First async read creates the callback; later reads reuse it.
            if ((this.GetMessageFromCrawlerV6QueueOperationCompleted == null)) {
                this.GetMessageFromCrawlerV6QueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessageFromCrawlerV6QueueOperationCompleted);
            }
            // Uses an empty argument array, like the blocking version.
            this.InvokeAsync("GetMessageFromCrawlerV6Queue", new object[0], this.GetMessageFromCrawlerV6QueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the queued message string to subscribers when the read finishes.
        /// </summary>
        private void OnGetMessageFromCrawlerV6QueueOperationCompleted(object arg) {
            // An unobserved read still completes on the server, so a message returned there never
            // reaches client code if no handler is attached.
            if ((this.GetMessageFromCrawlerV6QueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw Results so the typed args can give back the message string.
                this.GetMessageFromCrawlerV6QueueCompleted(this, new GetMessageFromCrawlerV6QueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddMessageToAxSellerQueue", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool AddMessageToAxSellerQueue(string body) {
            // Sends one string to the seller queue. The structure is the same as the crawler queue
            // add, but the action and operation name differ.
            object[] results = this.Invoke("AddMessageToAxSellerQueue", new object[] {
                        body});
            // Returns the service's boolean for the seller queue add.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddMessageToAxSellerQueueAsync(string body) {
            // Starts the seller queue add without blocking and with no caller token.
            this.AddMessageToAxSellerQueueAsync(body, null);
        }
        
        /// <remarks/>
        public void AddMessageToAxSellerQueueAsync(string body, object userState) {
            // Seller queue add callback, built once.
            if ((this.AddMessageToAxSellerQueueOperationCompleted == null)) {
                this.AddMessageToAxSellerQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddMessageToAxSellerQueueOperationCompleted);
            }
            // The body string is the only argument. Completion arrives through
            // AddMessageToAxSellerQueueCompleted.
            this.InvokeAsync("AddMessageToAxSellerQueue", new object[] {
                        body}, this.AddMessageToAxSellerQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the seller queue add.
        /// </summary>
        private void OnAddMessageToAxSellerQueueOperationCompleted(object arg) {
            // Skips raising anything when no handler is attached, so failures are silent on this
            // path.
            if ((this.AddMessageToAxSellerQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState into the typed args.
                this.AddMessageToAxSellerQueueCompleted(this, new AddMessageToAxSellerQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetMesageFromAxSellerQueue", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMesageFromAxSellerQueue() {
            // This operation carries no WSCompression attribute, unlike most of its neighbours.
            // Its name string must keep the exact spelling shared by the SOAP action and the C#
            // method, or Invoke will not find the method.
            object[] results = this.Invoke("GetMesageFromAxSellerQueue", new object[0]);
            // The string from the seller queue is returned unchecked, including null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMesageFromAxSellerQueueAsync() {
            // Async read from the seller queue, with null userState.
            this.GetMesageFromAxSellerQueueAsync(null);
        }
        
        /// <remarks/>
        public void GetMesageFromAxSellerQueueAsync(object userState) {
            // Callback for the seller queue read, created lazily.
            if ((this.GetMesageFromAxSellerQueueOperationCompleted == null)) {
                this.GetMesageFromAxSellerQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMesageFromAxSellerQueueOperationCompleted);
            }
            // Empty argument array, as in the blocking call.
            this.InvokeAsync("GetMesageFromAxSellerQueue", new object[0], this.GetMesageFromAxSellerQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the seller queue string when the async read finishes.
        /// </summary>
        private void OnGetMesageFromAxSellerQueueOperationCompleted(object arg) {
            // With no subscriber, the fetched message is discarded on the client.
            if ((this.GetMesageFromAxSellerQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args take the raw Results so the message can be read from them.
                this.GetMesageFromAxSellerQueueCompleted(this, new GetMesageFromAxSellerQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SetLocalStockToDefault", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool SetLocalStockToDefault(System.Guid idGUID, int productID, int sellerID, string sellerLocalStoreIDString, string stockDescription) {
            // Five values are sent, and idGUID comes first here, unlike the AutoMatch calls where
            // it comes last. The array order has to follow this signature, not a common pattern.
            object[] results = this.Invoke("SetLocalStockToDefault", new object[] {
                        idGUID,
                        productID,
                        sellerID,
                        sellerLocalStoreIDString,
                        stockDescription});
            // Unboxes the service's boolean result for the stock reset.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetLocalStockToDefaultAsync(System.Guid idGUID, int productID, int sellerID, string sellerLocalStoreIDString, string stockDescription) {
            // Forwards the five stock arguments with null userState.
            this.SetLocalStockToDefaultAsync(idGUID, productID, sellerID, sellerLocalStoreIDString, stockDescription, null);
        }
        
        /// <remarks/>
        public void SetLocalStockToDefaultAsync(System.Guid idGUID, int productID, int sellerID, string sellerLocalStoreIDString, string stockDescription, object userState) {
            // Stock reset callback, created on the first async call.
            if ((this.SetLocalStockToDefaultOperationCompleted == null)) {
                this.SetLocalStockToDefaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLocalStockToDefaultOperationCompleted);
            }
            // Same five values in the same order as the blocking call: guid, productID, sellerID,
            // store ID string and description.
            this.InvokeAsync("SetLocalStockToDefault", new object[] {
                        idGUID,
                        productID,
                        sellerID,
                        sellerLocalStoreIDString,
                        stockDescription}, this.SetLocalStockToDefaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the stock reset.
        /// </summary>
        private void OnSetLocalStockToDefaultOperationCompleted(object arg) {
            // If unsubscribed, the result and any error of the reset are dropped.
            if ((this.SetLocalStockToDefaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw result array to the typed args for this operation.
                this.SetLocalStockToDefaultCompleted(this, new SetLocalStockToDefaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetSellerDetails", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public SellerLocalStockDetails GetSellerDetails(System.Guid idGUID, int sellerID) {
            // Sends idGUID then sellerID. The reply's first element is deserialized into the
            // SellerLocalStockDetails type.
            object[] results = this.Invoke("GetSellerDetails", new object[] {
                        idGUID,
                        sellerID});
            // The cast succeeds only because XmlSerializer builds results[0] as that type from the
            // method's return signature.
            return ((SellerLocalStockDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetSellerDetailsAsync(System.Guid idGUID, int sellerID) {
            // Async seller details request with null userState.
            this.GetSellerDetailsAsync(idGUID, sellerID, null);
        }
        
        /// <remarks/>
        public void GetSellerDetailsAsync(System.Guid idGUID, int sellerID, object userState) {
            // Seller details callback, created once.
            if ((this.GetSellerDetailsOperationCompleted == null)) {
                this.GetSellerDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSellerDetailsOperationCompleted);
            }
            // Arguments go in guid, seller order, matching the blocking method.
            this.InvokeAsync("GetSellerDetails", new object[] {
                        idGUID,
                        sellerID}, this.GetSellerDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that exposes the seller details to subscribers.
        /// </summary>
        private void OnGetSellerDetailsOperationCompleted(object arg) {
            // No handler means the details object is never seen by the client.
            if ((this.GetSellerDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry Results so the details object can be read after checking Error.
                this.GetSellerDetailsCompleted(this, new GetSellerDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetStoresInRadiusByZip", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public string GetStoresInRadiusByZip(System.Guid idGUID, int sellerID, string zipCode, decimal lat, decimal lng, decimal radiusKM) {
            // Six values in signature order. For example, (g, 7, "12345", 19.43m, -99.13m, 5m)
            // sends the guid, seller 7, zip "12345", latitude 19.43, longitude -99.13 and a 5 km
            // radius. Decimals travel as xsd decimal values, not as binary floating point.
            object[] results = this.Invoke("GetStoresInRadiusByZip", new object[] {
                        idGUID,
                        sellerID,
                        zipCode,
                        lat,
                        lng,
                        radiusKM});
            // The service answers with one string, returned unchanged. Its inner format is defined
            // by the service.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetStoresInRadiusByZipAsync(System.Guid idGUID, int sellerID, string zipCode, decimal lat, decimal lng, decimal radiusKM) {
            // Forwards the six radius-search arguments with null userState.
            this.GetStoresInRadiusByZipAsync(idGUID, sellerID, zipCode, lat, lng, radiusKM, null);
        }
        
        /// <remarks/>
        public void GetStoresInRadiusByZipAsync(System.Guid idGUID, int sellerID, string zipCode, decimal lat, decimal lng, decimal radiusKM, object userState) {
            // Radius search callback, built on first async use.
            if ((this.GetStoresInRadiusByZipOperationCompleted == null)) {
                this.GetStoresInRadiusByZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStoresInRadiusByZipOperationCompleted);
            }
            // The argument order must match the blocking call, and latitude and longitude must not
            // be swapped, since both are plain decimals.
            this.InvokeAsync("GetStoresInRadiusByZip", new object[] {
                        idGUID,
                        sellerID,
                        zipCode,
                        lat,
                        lng,
                        radiusKM}, this.GetStoresInRadiusByZipOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the radius search.
        /// </summary>
        private void OnGetStoresInRadiusByZipOperationCompleted(object arg) {
            // Without a subscriber, the returned string and any error are dropped.
            if ((this.GetStoresInRadiusByZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results on to the typed args.
                this.GetStoresInRadiusByZipCompleted(this, new GetStoresInRadiusByZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveLogRecord", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void SaveLogRecord(string logMessage, string processID, string processExternalIPAddress, System.Guid idGUID) {
            // One-way operation: Invoke sends the request and returns without waiting for a SOAP
            // reply. Server-side failures are not reported here; only transport errors can
            // surface.
            this.Invoke("SaveLogRecord", new object[] {
                        logMessage,
                        processID,
                        processExternalIPAddress,
                        idGUID});
        }
        
        /// <remarks/>
        public void SaveLogRecordAsync(string logMessage, string processID, string processExternalIPAddress, System.Guid idGUID) {
            // Async log write with null userState.
            this.SaveLogRecordAsync(logMessage, processID, processExternalIPAddress, idGUID, null);
        }
        
        /// <remarks/>
        public void SaveLogRecordAsync(string logMessage, string processID, string processExternalIPAddress, System.Guid idGUID, object userState) {
            // Log callback, created lazily and then reused.
            if ((this.SaveLogRecordOperationCompleted == null)) {
                this.SaveLogRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLogRecordOperationCompleted);
            }
            // Four values: the message, process ID, external IP address and guid, in that order.
            this.InvokeAsync("SaveLogRecord", new object[] {
                        logMessage,
                        processID,
                        processExternalIPAddress,
                        idGUID}, this.SaveLogRecordOperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion of a one-way call signals only that the send finished, not that the log
        /// record was stored.
        /// </summary>
        private void OnSaveLogRecordOperationCompleted(object arg) {
            // Unsubscribed completions are ignored, which is usually harmless here because there
            // is no result to read.
            if ((this.SaveLogRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain args with no Results, since one-way calls return no data.
                this.SaveLogRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/MergeActiveExternalProductReview", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void MergeActiveExternalProductReview(System.Guid idGUID, int sellerID, int productID) {
            // One-way: returns once the request is sent, so the caller learns nothing about
            // whether the merge succeeded.
            this.Invoke("MergeActiveExternalProductReview", new object[] {
                        idGUID,
                        sellerID,
                        productID});
        }
        
        /// <remarks/>
        public void MergeActiveExternalProductReviewAsync(System.Guid idGUID, int sellerID, int productID) {
            // Async merge with null userState.
            this.MergeActiveExternalProductReviewAsync(idGUID, sellerID, productID, null);
        }
        
        /// <remarks/>
        public void MergeActiveExternalProductReviewAsync(System.Guid idGUID, int sellerID, int productID, object userState) {
            // Merge callback, created on first use.
            if ((this.MergeActiveExternalProductReviewOperationCompleted == null)) {
                this.MergeActiveExternalProductReviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeActiveExternalProductReviewOperationCompleted);
            }
            // Sends guid, sellerID and productID in that order. The guid comes first, as in the
            // other seller-detail calls.
            this.InvokeAsync("MergeActiveExternalProductReview", new object[] {
                        idGUID,
                        sellerID,
                        productID}, this.MergeActiveExternalProductReviewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the one-way merge request.
        /// </summary>
        private void OnMergeActiveExternalProductReviewOperationCompleted(object arg) {
            // Nothing is raised without a handler.
            if ((this.MergeActiveExternalProductReviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain args only, because the service sends no reply data.
                this.MergeActiveExternalProductReviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveExternalProductReviewListed", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void SaveExternalProductReviewListed(int sellerID, int productID, decimal listedRating, int totalReviews) {
            // One-way save of a listed rating. For example, seller 7, product 42, rating 4.5 and
            // 120 reviews go out as those four elements in that order, with the rating as a
            // decimal.
            this.Invoke("SaveExternalProductReviewListed", new object[] {
                        sellerID,
                        productID,
                        listedRating,
                        totalReviews});
        }
        
        /// <remarks/>
        public void SaveExternalProductReviewListedAsync(int sellerID, int productID, decimal listedRating, int totalReviews) {
            // Async rating save with null userState.
            this.SaveExternalProductReviewListedAsync(sellerID, productID, listedRating, totalReviews, null);
        }
        
        /// <remarks/>
        public void SaveExternalProductReviewListedAsync(int sellerID, int productID, decimal listedRating, int totalReviews, object userState) {
            // Rating save callback, built once.
            if ((this.SaveExternalProductReviewListedOperationCompleted == null)) {
                this.SaveExternalProductReviewListedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveExternalProductReviewListedOperationCompleted);
            }
            // Keeps the seller, product, rating, reviews order of the blocking call.
            this.InvokeAsync("SaveExternalProductReviewListed", new object[] {
                        sellerID,
                        productID,
                        listedRating,
                        totalReviews}, this.SaveExternalProductReviewListedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the one-way rating save.
        /// </summary>
        private void OnSaveExternalProductReviewListedOperationCompleted(object arg) {
            // Skipped entirely when no handler is attached.
            if ((this.SaveExternalProductReviewListedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results exist for a one-way call, so only the error, cancellation flag and
                // state are passed on.
                this.SaveExternalProductReviewListedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveCrawlerIdleTime", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void SaveCrawlerIdleTime(string crawlerID, string ipAddress, int idleTypeID, int timeIdling) {
            // One-way report of crawler idle time: crawlerID and ipAddress as strings, then
            // idleTypeID and timeIdling as integers. The unit of timeIdling is set by the service.
            this.Invoke("SaveCrawlerIdleTime", new object[] {
                        crawlerID,
                        ipAddress,
                        idleTypeID,
                        timeIdling});
        }
        
        /// <remarks/>
        public void SaveCrawlerIdleTimeAsync(string crawlerID, string ipAddress, int idleTypeID, int timeIdling) {
            // Async idle time report with null userState.
            this.SaveCrawlerIdleTimeAsync(crawlerID, ipAddress, idleTypeID, timeIdling, null);
        }
        
        /// <remarks/>
        public void SaveCrawlerIdleTimeAsync(string crawlerID, string ipAddress, int idleTypeID, int timeIdling, object userState) {
            // Idle time callback, created on the first async report.
            if ((this.SaveCrawlerIdleTimeOperationCompleted == null)) {
                this.SaveCrawlerIdleTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCrawlerIdleTimeOperationCompleted);
            }
            // The four values follow signature order, with the two strings before the two
            // integers.
            this.InvokeAsync("SaveCrawlerIdleTime", new object[] {
                        crawlerID,
                        ipAddress,
                        idleTypeID,
                        timeIdling}, this.SaveCrawlerIdleTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the one-way idle time report.
        /// </summary>
        private void OnSaveCrawlerIdleTimeOperationCompleted(object arg) {
            // No event is raised when nobody listens.
            if ((this.SaveCrawlerIdleTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args, since the service returns no data.
                this.SaveCrawlerIdleTimeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetSellerTuner", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public SellerTuner GetSellerTuner(int sellerID, System.Guid idGUID) {
            // Sends sellerID then idGUID, and expects a SellerTuner object as the reply's first
            // element.
            object[] results = this.Invoke("GetSellerTuner", new object[] {
                        sellerID,
                        idGUID});
            // The deserialized SellerTuner is returned directly to the caller.
            return ((SellerTuner)(results[0]));
        }
        
        /// <remarks/>
        public void GetSellerTunerAsync(int sellerID, System.Guid idGUID) {
            // Async tuner fetch with null userState.
            this.GetSellerTunerAsync(sellerID, idGUID, null);
        }
        
        /// <remarks/>
        public void GetSellerTunerAsync(int sellerID, System.Guid idGUID, object userState) {
            // Tuner callback, created lazily.
            if ((this.GetSellerTunerOperationCompleted == null)) {
                this.GetSellerTunerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSellerTunerOperationCompleted);
            }
            // Keeps the seller, guid order of the blocking method.
            this.InvokeAsync("GetSellerTuner", new object[] {
                        sellerID,
                        idGUID}, this.GetSellerTunerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that exposes the fetched tuner.
        /// </summary>
        private void OnGetSellerTunerOperationCompleted(object arg) {
            // Without a subscriber, the tuner object is discarded.
            if ((this.GetSellerTunerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive the raw Results for reading the tuner.
                this.GetSellerTunerCompleted(this, new GetSellerTunerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetSellerTunerLastUpdated", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetSellerTunerLastUpdated(int sellerID) {
            // Like GetMesageFromAxSellerQueue, this operation has no WSCompression attribute. Only
            // sellerID is sent.
            object[] results = this.Invoke("GetSellerTunerLastUpdated", new object[] {
                        sellerID});
            // Unboxes the reply's dateTime value into System.DateTime. XmlSerializer's parsing
            // rules for that type decide its Kind.
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetSellerTunerLastUpdatedAsync(int sellerID) {
            // Async timestamp fetch with null userState.
            this.GetSellerTunerLastUpdatedAsync(sellerID, null);
        }
        
        /// <remarks/>
        public void GetSellerTunerLastUpdatedAsync(int sellerID, object userState) {
            // Timestamp callback, built once.
            if ((this.GetSellerTunerLastUpdatedOperationCompleted == null)) {
                this.GetSellerTunerLastUpdatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSellerTunerLastUpdatedOperationCompleted);
            }
            // The single sellerID is the whole request.
            this.InvokeAsync("GetSellerTunerLastUpdated", new object[] {
                        sellerID}, this.GetSellerTunerLastUpdatedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the timestamp fetch.
        /// </summary>
        private void OnGetSellerTunerLastUpdatedOperationCompleted(object arg) {
            // No handler means the timestamp and any error are dropped.
            if ((this.GetSellerTunerLastUpdatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results to the typed args so the DateTime can be read there.
                this.GetSellerTunerLastUpdatedCompleted(this, new GetSellerTunerLastUpdatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SaveParseDefintionStats", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool SaveParseDefintionStats(System.Guid[] parseDefintionStats, System.Guid idGUID) {
            // The guid array is serialized as one array element, followed by idGUID. An empty
            // array still sends an empty element.
            object[] results = this.Invoke("SaveParseDefintionStats", new object[] {
                        parseDefintionStats,
                        idGUID});
            // Returns the service's boolean answer for the saved statistics.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveParseDefintionStatsAsync(System.Guid[] parseDefintionStats, System.Guid idGUID) {
            // Forwards the guid array and idGUID with a null userState to the overload that takes
            // a caller token.
            this.SaveParseDefintionStatsAsync(parseDefintionStats, idGUID, null);
        }
    }
}
