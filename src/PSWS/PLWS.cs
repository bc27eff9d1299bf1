/*
 * Wraps the operations of a remote SOAP web service as methods of a SoapHttpClientProtocol proxy,
 * so callers can run each operation synchronously or start it in the background and learn the
 * outcome through an event. Each operation follows the same path. The synchronous method packs its
 * arguments into an object array and passes it to the base class's Invoke under the operation's
 * method name. The Async overloads send the same array through InvokeAsync along with a
 * SendOrPostCallback created on first use. When an async call ends, the base class posts to that
 * callback, which casts its argument to InvokeCompletedEventArgs and raises the matching Completed
 * event if any handler is attached. The callback fields and events are per-instance state shared
 * by every async call of one operation on the same proxy, and every operation carries an idGUID
 * argument.
 */
namespace WeldeMex.PriteRel.PSWS {
    using System.Data;
    using System;
    using System.Xml.Serialization;
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SubmitProductMatchIPURequest", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductMatchIPURequest(int[] productMatchIDs, int thresholdMinutes, int messagePriority, string customLabel, bool forceUpdate, System.Guid idGUID) {
            // Invoke looks up the operation's metadata by this name string, so it must equal the
            // method's own name. It pairs array entries with the declared parameters by position,
            // so the order here must match the signature. OneWay is set in the attribute, so no
            // reply is read and no result of the service's processing comes back. For example,
            // productMatchIDs {4, 9} with forceUpdate true is sent as one wrapped element named
            // after the operation, holding the two ids first and then the other five values in
            // this order.
            this.Invoke("SubmitProductMatchIPURequest", new object[] {
                        productMatchIDs,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        forceUpdate,
                        idGUID});
        }
        
        /// <remarks/>
        public void SubmitProductMatchIPURequestAsync(int[] productMatchIDs, int thresholdMinutes, int messagePriority, string customLabel, bool forceUpdate, System.Guid idGUID) {
            // Passing null as userState means each completion event from this overload carries a
            // null UserState, so concurrent calls made this way cannot be told apart by state.
            this.SubmitProductMatchIPURequestAsync(productMatchIDs, thresholdMinutes, messagePriority, customLabel, forceUpdate, idGUID, null);
        }
        
        /// <remarks/>
        public void SubmitProductMatchIPURequestAsync(int[] productMatchIDs, int thresholdMinutes, int messagePriority, string customLabel, bool forceUpdate, System.Guid idGUID, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // of this operation reuse it. Two threads arriving together can at most build two
            // equivalent delegates to the same handler.
            if ((this.SubmitProductMatchIPURequestOperationCompleted == null)) {
                // The delegate points at the private handler below, not at the public event, so
                // handlers attached to the event later still see completions of calls already in
                // flight.
                this.SubmitProductMatchIPURequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductMatchIPURequestOperationCompleted);
            }
            // InvokeAsync returns at once. It resolves the same method name, so the synchronous
            // method's attribute, including OneWay and the namespaces, governs this call too. When
            // the exchange ends, the base class posts the callback through the synchronization
            // context captured at this call.
            this.InvokeAsync("SubmitProductMatchIPURequest", new object[] {
                        productMatchIDs,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        forceUpdate,
                        idGUID}, this.SubmitProductMatchIPURequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted context, for example the UI thread when the call began there, and
        /// turns the base class's InvokeCompletedEventArgs into the public event's argument type.
        /// </summary>
        private void OnSubmitProductMatchIPURequestOperationCompleted(object arg) {
            // With no handler subscribed, the outcome, including any Error, is dropped without
            // notice.
            if ((this.SubmitProductMatchIPURequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A one-way operation yields no results, so only Error, Cancelled and UserState
                // travel on in a plain AsyncCompletedEventArgs. Nothing is thrown here, so a
                // failure is visible only through Error.
                this.SubmitProductMatchIPURequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SubmitProductIPURequestMultipleForSeller", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductIPURequestMultipleForSeller(int[] plpIDs, int sellerIDFilter, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID) {
            // Nine values, in the declared order: plpIDs, sellerIDFilter, userAgent, userIP,
            // thresholdMinutes, messagePriority, customLabel, messageExpiresMinutes and idGUID.
            // Adding or moving a parameter means changing this array to match. Like the request
            // above, this operation is one-way and returns nothing.
            this.Invoke("SubmitProductIPURequestMultipleForSeller", new object[] {
                        plpIDs,
                        sellerIDFilter,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID});
        }
        
        /// <remarks/>
        public void SubmitProductIPURequestMultipleForSellerAsync(int[] plpIDs, int sellerIDFilter, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID) {
            // Forwards every argument unchanged and adds a null userState, so this overload
            // differs from the next only in the state handed back to the event.
            this.SubmitProductIPURequestMultipleForSellerAsync(plpIDs, sellerIDFilter, userAgent, userIP, thresholdMinutes, messagePriority, customLabel, messageExpiresMinutes, idGUID, null);
        }
        
        /// <remarks/>
        public void SubmitProductIPURequestMultipleForSellerAsync(int[] plpIDs, int sellerIDFilter, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID, object userState) {
            // This field belongs to this operation alone, which keeps its completions routed to
            // its own event rather than to another operation's.
            if ((this.SubmitProductIPURequestMultipleForSellerOperationCompleted == null)) {
                this.SubmitProductIPURequestMultipleForSellerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductIPURequestMultipleForSellerOperationCompleted);
            }
            // Carries the same nine-value array as the synchronous call, with the cached callback
            // and the caller's userState appended as separate arguments rather than inside the
            // array.
            this.InvokeAsync("SubmitProductIPURequestMultipleForSeller", new object[] {
                        plpIDs,
                        sellerIDFilter,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID}, this.SubmitProductIPURequestMultipleForSellerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per completed async call of this operation.
        /// </summary>
        private void OnSubmitProductIPURequestMultipleForSellerOperationCompleted(object arg) {
            // Reading the event field here decides whether anything is raised. Subscribing after
            // this check misses the current completion.
            if ((this.SubmitProductIPURequestMultipleForSellerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The one-way reply has no payload, so the event argument carries only status and
                // the caller's state.
                this.SubmitProductIPURequestMultipleForSellerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SubmitProductIPURequestMultipleForMultipleSellers", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductIPURequestMultipleForMultipleSellers(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID) {
            // Eight values: the same list as the single-seller variant minus sellerIDFilter, so
            // every value after plpIDs sits one position earlier. userAgent is at index 1 here but
            // at index 2 there, which matters when copying code between the two.
            this.Invoke("SubmitProductIPURequestMultipleForMultipleSellers", new object[] {
                        plpIDs,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID});
        }
        
        /// <remarks/>
        public void SubmitProductIPURequestMultipleForMultipleSellersAsync(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID) {
            // Same forwarding pattern, with a null userState appended after idGUID.
            this.SubmitProductIPURequestMultipleForMultipleSellersAsync(plpIDs, userAgent, userIP, thresholdMinutes, messagePriority, customLabel, messageExpiresMinutes, idGUID, null);
        }
        
        /// <remarks/>
        public void SubmitProductIPURequestMultipleForMultipleSellersAsync(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, System.Guid idGUID, object userState) {
            // First use creates and caches the callback for this operation on this proxy instance.
            if ((this.SubmitProductIPURequestMultipleForMultipleSellersOperationCompleted == null)) {
                this.SubmitProductIPURequestMultipleForMultipleSellersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductIPURequestMultipleForMultipleSellersOperationCompleted);
            }
            // One-way like the synchronous method, so the completion marks the end of sending
            // rather than a reply from the service.
            this.InvokeAsync("SubmitProductIPURequestMultipleForMultipleSellers", new object[] {
                        plpIDs,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID}, this.SubmitProductIPURequestMultipleForMultipleSellersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into this operation's public event.
        /// </summary>
        private void OnSubmitProductIPURequestMultipleForMultipleSellersOperationCompleted(object arg) {
            if ((this.SubmitProductIPURequestMultipleForMultipleSellersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded, because a one-way exchange
                // produces no results to pass on.
                this.SubmitProductIPURequestMultipleForMultipleSellersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SubmitAmazonWishListSynchRequest", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitAmazonWishListSynchRequest(int userAccountID, System.Guid idGUID) {
            // This call is not one-way, so Invoke blocks until the reply is read, and a SOAP fault
            // returned by the service surfaces here as a SoapException.
            object[] results = this.Invoke("SubmitAmazonWishListSynchRequest", new object[] {
                        userAccountID,
                        idGUID});
            // The return value sits at index 0 of the results array. A reply holding true yields
            // results {true}, and the unboxing cast gives true.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitAmazonWishListSynchRequestAsync(int userAccountID, System.Guid idGUID) {
            // Delegates to the state-taking overload with a null userState.
            this.SubmitAmazonWishListSynchRequestAsync(userAccountID, idGUID, null);
        }
        
        /// <remarks/>
        public void SubmitAmazonWishListSynchRequestAsync(int userAccountID, System.Guid idGUID, object userState) {
            // Lazily creates the completion callback for the wish-list sync operation.
            if ((this.SubmitAmazonWishListSynchRequestOperationCompleted == null)) {
                this.SubmitAmazonWishListSynchRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitAmazonWishListSynchRequestOperationCompleted);
            }
            // The two arguments keep the order userAccountID, then idGUID, matching the
            // synchronous signature that InvokeAsync reflects on.
            this.InvokeAsync("SubmitAmazonWishListSynchRequest", new object[] {
                        userAccountID,
                        idGUID}, this.SubmitAmazonWishListSynchRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the async wish-list sync and hands its result on.
        /// </summary>
        private void OnSubmitAmazonWishListSynchRequestOperationCompleted(object arg) {
            if ((this.SubmitAmazonWishListSynchRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the one-way handlers, this passes invokeArgs.Results to a typed argument
                // class, so the boolean travels to subscribers still unconverted at this point.
                this.SubmitAmazonWishListSynchRequestCompleted(this, new SubmitAmazonWishListSynchRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetNextLocalStoreOfferRequestPacket", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextLocalStoreOfferRequestPacket(System.Guid idGUID) {
            // The only argument is idGUID, so the service decides which packet comes next.
            object[] results = this.Invoke("GetNextLocalStoreOfferRequestPacket", new object[] {
                        idGUID});
            // The cast to string passes a null through unchanged when results[0] is null, so
            // callers should allow for a null packet.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextLocalStoreOfferRequestPacketAsync(System.Guid idGUID) {
            // Uses null as userState, so the completion cannot be matched to a specific call by
            // state.
            this.GetNextLocalStoreOfferRequestPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextLocalStoreOfferRequestPacketAsync(System.Guid idGUID, object userState) {
            // Builds the callback once per proxy instance and reuses it for every later call of
            // this operation.
            if ((this.GetNextLocalStoreOfferRequestPacketOperationCompleted == null)) {
                this.GetNextLocalStoreOfferRequestPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextLocalStoreOfferRequestPacketOperationCompleted);
            }
            // Starts the call without blocking. The reply's string reaches subscribers only
            // through the completion event's arguments.
            this.InvokeAsync("GetNextLocalStoreOfferRequestPacket", new object[] {
                        idGUID}, this.GetNextLocalStoreOfferRequestPacketOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async packet request completes.
        /// </summary>
        private void OnGetNextLocalStoreOfferRequestPacketOperationCompleted(object arg) {
            if ((this.GetNextLocalStoreOfferRequestPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed to the typed event arguments together with the
                // error, cancel flag and user state.
                this.GetNextLocalStoreOfferRequestPacketCompleted(this, new GetNextLocalStoreOfferRequestPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/SendEmail", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendEmail(System.Guid idGUID, string to, string subject, string messageBody) {
            // Here idGUID comes first, unlike the other operations where it comes last or alone,
            // and Invoke pairs values by position. The operation is not one-way, so the call waits
            // for the reply even though nothing is returned, and a service fault is thrown here.
            this.Invoke("SendEmail", new object[] {
                        idGUID,
                        to,
                        subject,
                        messageBody});
        }
        
        /// <remarks/>
        public void SendEmailAsync(System.Guid idGUID, string to, string subject, string messageBody) {
            // Passes null as userState after the four message arguments.
            this.SendEmailAsync(idGUID, to, subject, messageBody, null);
        }
        
        /// <remarks/>
        public void SendEmailAsync(System.Guid idGUID, string to, string subject, string messageBody, object userState) {
            // Caches the completion callback for the email operation.
            if ((this.SendEmailOperationCompleted == null)) {
                this.SendEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendEmailOperationCompleted);
            }
            // The array repeats the synchronous order, idGUID, to, subject, messageBody, so both
            // paths send an identical request body.
            this.InvokeAsync("SendEmail", new object[] {
                        idGUID,
                        to,
                        subject,
                        messageBody}, this.SendEmailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the async email call.
        /// </summary>
        private void OnSendEmailOperationCompleted(object arg) {
            if ((this.SendEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No return value exists, so a plain AsyncCompletedEventArgs is enough, and any
                // failure is reported only through Error.
                this.SendEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/GetProductInformation", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public Product GetProductInformation(int productID, System.Guid idGUID) {
            // This method also carries the WSCompression attribute at level High, alongside the
            // SOAP attribute that InvokeAsync shares by name.
            object[] results = this.Invoke("GetProductInformation", new object[] {
                        productID,
                        idGUID});
            // XmlSerializer builds the Product from the literal reply. The cast yields null if the
            // reply holds no product element.
            return ((Product)(results[0]));
        }
        
        /// <remarks/>
        public void GetProductInformationAsync(int productID, System.Guid idGUID) {
            // Forwards to the overload that takes state, supplying null.
            this.GetProductInformationAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void GetProductInformationAsync(int productID, System.Guid idGUID, object userState) {
            // Sets up the callback that will later raise GetProductInformationCompleted.
            if ((this.GetProductInformationOperationCompleted == null)) {
                this.GetProductInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductInformationOperationCompleted);
            }
            // Sends productID and idGUID in that order, as the synchronous signature declares.
            this.InvokeAsync("GetProductInformation", new object[] {
                        productID,
                        idGUID}, this.GetProductInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished async product lookup.
        /// </summary>
        private void OnGetProductInformationOperationCompleted(object arg) {
            if ((this.GetProductInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Product inside Results reaches subscribers through the typed event argument
                // class built here.
                this.GetProductInformationCompleted(this, new GetProductInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/UpdateProductAutoMatchStatus", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateProductAutoMatchStatus(int productID, int sellerID, string process, int resultStatusCode, int totalProcessTimeMS, System.Guid idGUID) {
            // Six values: productID, sellerID, the process string, resultStatusCode,
            // totalProcessTimeMS and idGUID. The two ints in the middle have the same type, so
            // swapping them would still compile but would send the wrong fields.
            this.Invoke("UpdateProductAutoMatchStatus", new object[] {
                        productID,
                        sellerID,
                        process,
                        resultStatusCode,
                        totalProcessTimeMS,
                        idGUID});
        }
        
        /// <remarks/>
        public void UpdateProductAutoMatchStatusAsync(int productID, int sellerID, string process, int resultStatusCode, int totalProcessTimeMS, System.Guid idGUID) {
            // Supplies a null userState after the six status arguments.
            this.UpdateProductAutoMatchStatusAsync(productID, sellerID, process, resultStatusCode, totalProcessTimeMS, idGUID, null);
        }
        
        /// <remarks/>
        public void UpdateProductAutoMatchStatusAsync(int productID, int sellerID, string process, int resultStatusCode, int totalProcessTimeMS, System.Guid idGUID, object userState) {
            // First async status update creates this callback, and later ones reuse it.
            if ((this.UpdateProductAutoMatchStatusOperationCompleted == null)) {
                this.UpdateProductAutoMatchStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateProductAutoMatchStatusOperationCompleted);
            }
            // Same six-value order as the synchronous call, followed by the callback and state.
            this.InvokeAsync("UpdateProductAutoMatchStatus", new object[] {
                        productID,
                        sellerID,
                        process,
                        resultStatusCode,
                        totalProcessTimeMS,
                        idGUID}, this.UpdateProductAutoMatchStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the async status update.
        /// </summary>
        private void OnUpdateProductAutoMatchStatusOperationCompleted(object arg) {
            if ((this.UpdateProductAutoMatchStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so only status and user state are forwarded.
                this.UpdateProductAutoMatchStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchIsAuditOK", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool AutoMatchIsAuditOK(int productID, System.Guid idGUID) {
            // Compressed at level High like the product lookup, and the call blocks for a boolean
            // reply.
            object[] results = this.Invoke("AutoMatchIsAuditOK", new object[] {
                        productID,
                        idGUID});
            // Unboxes the reply's boolean from the first results slot.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchIsAuditOKAsync(int productID, System.Guid idGUID) {
            // Starts the audit check without state.
            this.AutoMatchIsAuditOKAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchIsAuditOKAsync(int productID, System.Guid idGUID, object userState) {
            // Creates the audit-check callback on first use.
            if ((this.AutoMatchIsAuditOKOperationCompleted == null)) {
                this.AutoMatchIsAuditOKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchIsAuditOKOperationCompleted);
            }
            // The same two-value array as the synchronous form, so both forms send the same
            // request.
            this.InvokeAsync("AutoMatchIsAuditOK", new object[] {
                        productID,
                        idGUID}, this.AutoMatchIsAuditOKOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the audit-check event once the async reply arrives.
        /// </summary>
        private void OnAutoMatchIsAuditOKOperationCompleted(object arg) {
            if ((this.AutoMatchIsAuditOKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries the boolean to the typed event arguments.
                this.AutoMatchIsAuditOKCompleted(this, new AutoMatchIsAuditOKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchUpdateLastAuditDate", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void AutoMatchUpdateLastAuditDate(int productID, System.Guid idGUID) {
            // Not one-way despite returning nothing, so Invoke waits for the service's reply
            // before returning.
            this.Invoke("AutoMatchUpdateLastAuditDate", new object[] {
                        productID,
                        idGUID});
        }
        
        /// <remarks/>
        public void AutoMatchUpdateLastAuditDateAsync(int productID, System.Guid idGUID) {
            // Null userState variant of the async audit-date update.
            this.AutoMatchUpdateLastAuditDateAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchUpdateLastAuditDateAsync(int productID, System.Guid idGUID, object userState) {
            // Caches the callback for the audit-date update.
            if ((this.AutoMatchUpdateLastAuditDateOperationCompleted == null)) {
                this.AutoMatchUpdateLastAuditDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchUpdateLastAuditDateOperationCompleted);
            }
            // Sends productID then idGUID asynchronously.
            this.InvokeAsync("AutoMatchUpdateLastAuditDate", new object[] {
                        productID,
                        idGUID}, this.AutoMatchUpdateLastAuditDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Ends the async audit-date update.
        /// </summary>
        private void OnAutoMatchUpdateLastAuditDateOperationCompleted(object arg) {
            if ((this.AutoMatchUpdateLastAuditDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState matter because no value is returned.
                this.AutoMatchUpdateLastAuditDateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchIsOK", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool AutoMatchIsOK(int productID, System.Guid idGUID) {
            // Another compressed boolean check that takes a product id and idGUID.
            object[] results = this.Invoke("AutoMatchIsOK", new object[] {
                        productID,
                        idGUID});
            // The boolean answer is the first element of the results.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchIsOKAsync(int productID, System.Guid idGUID) {
            // Forwards with a null state object.
            this.AutoMatchIsOKAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchIsOKAsync(int productID, System.Guid idGUID, object userState) {
            // Lazily builds this operation's completion delegate.
            if ((this.AutoMatchIsOKOperationCompleted == null)) {
                this.AutoMatchIsOKOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchIsOKOperationCompleted);
            }
            // Starts the check and returns before any reply.
            this.InvokeAsync("AutoMatchIsOK", new object[] {
                        productID,
                        idGUID}, this.AutoMatchIsOKOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the async check's completion.
        /// </summary>
        private void OnAutoMatchIsOKOperationCompleted(object arg) {
            if ((this.AutoMatchIsOKCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results to the check's own event argument type.
                this.AutoMatchIsOKCompleted(this, new AutoMatchIsOKCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchUnqueueProduct", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void AutoMatchUnqueueProduct(int productID, System.Guid idGUID) {
            // Waits for the service's acknowledgement. Nothing is returned, but a fault is still
            // thrown here.
            this.Invoke("AutoMatchUnqueueProduct", new object[] {
                        productID,
                        idGUID});
        }
        
        /// <remarks/>
        public void AutoMatchUnqueueProductAsync(int productID, System.Guid idGUID) {
            // Null-state convenience overload.
            this.AutoMatchUnqueueProductAsync(productID, idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchUnqueueProductAsync(int productID, System.Guid idGUID, object userState) {
            // One callback per proxy instance for unqueue calls.
            if ((this.AutoMatchUnqueueProductOperationCompleted == null)) {
                this.AutoMatchUnqueueProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchUnqueueProductOperationCompleted);
            }
            // Same argument order as the synchronous unqueue.
            this.InvokeAsync("AutoMatchUnqueueProduct", new object[] {
                        productID,
                        idGUID}, this.AutoMatchUnqueueProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the async unqueue.
        /// </summary>
        private void OnAutoMatchUnqueueProductOperationCompleted(object arg) {
            if ((this.AutoMatchUnqueueProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps status only, since the operation returns no value.
                this.AutoMatchUnqueueProductCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchGetNoiseTokens", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataTable AutoMatchGetNoiseTokens(System.Guid idGUID) {
            // idGUID is the only argument. The reply is a DataTable, which is read back through
            // the DataTable's own XML serialization support.
            object[] results = this.Invoke("AutoMatchGetNoiseTokens", new object[] {
                        idGUID});
            // The cast gives null if the reply held no table, so callers should check before
            // reading rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchGetNoiseTokensAsync(System.Guid idGUID) {
            // Forwards with null userState.
            this.AutoMatchGetNoiseTokensAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchGetNoiseTokensAsync(System.Guid idGUID, object userState) {
            // Creates the callback for noise-token fetches on first use.
            if ((this.AutoMatchGetNoiseTokensOperationCompleted == null)) {
                this.AutoMatchGetNoiseTokensOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchGetNoiseTokensOperationCompleted);
            }
            // Asynchronous fetch of the same table the synchronous method returns.
            this.InvokeAsync("AutoMatchGetNoiseTokens", new object[] {
                        idGUID}, this.AutoMatchGetNoiseTokensOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised when the async table fetch completes.
        /// </summary>
        private void OnAutoMatchGetNoiseTokensOperationCompleted(object arg) {
            if ((this.AutoMatchGetNoiseTokensCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The table travels inside Results to the typed event arguments.
                this.AutoMatchGetNoiseTokensCompleted(this, new AutoMatchGetNoiseTokensCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchGetSynonymTokens", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataTable AutoMatchGetSynonymTokens(System.Guid idGUID) {
            // Same one-argument, table-returning shape as the noise-token fetch, but under a
            // different operation name and SOAP action.
            object[] results = this.Invoke("AutoMatchGetSynonymTokens", new object[] {
                        idGUID});
            // Returns the deserialized table from the first results slot.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchGetSynonymTokensAsync(System.Guid idGUID) {
            // Null-state overload.
            this.AutoMatchGetSynonymTokensAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchGetSynonymTokensAsync(System.Guid idGUID, object userState) {
            // Caches the synonym-token callback.
            if ((this.AutoMatchGetSynonymTokensOperationCompleted == null)) {
                this.AutoMatchGetSynonymTokensOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchGetSynonymTokensOperationCompleted);
            }
            // Requests the synonym table without blocking.
            this.InvokeAsync("AutoMatchGetSynonymTokens", new object[] {
                        idGUID}, this.AutoMatchGetSynonymTokensOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles the async synonym fetch.
        /// </summary>
        private void OnAutoMatchGetSynonymTokensOperationCompleted(object arg) {
            if ((this.AutoMatchGetSynonymTokensCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results on to the synonym event argument class.
                this.AutoMatchGetSynonymTokensCompleted(this, new AutoMatchGetSynonymTokensCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchGetNoiseTokensGames", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataTable AutoMatchGetNoiseTokensGames(System.Guid idGUID) {
            // A separate operation from the noise-token fetch, with its own action and its own
            // callback and event.
            object[] results = this.Invoke("AutoMatchGetNoiseTokensGames", new object[] {
                        idGUID});
            // The cast yields the table, or null when none was returned.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchGetNoiseTokensGamesAsync(System.Guid idGUID) {
            // Forwards with a null state.
            this.AutoMatchGetNoiseTokensGamesAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchGetNoiseTokensGamesAsync(System.Guid idGUID, object userState) {
            // First call creates the callback for this table fetch.
            if ((this.AutoMatchGetNoiseTokensGamesOperationCompleted == null)) {
                this.AutoMatchGetNoiseTokensGamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchGetNoiseTokensGamesOperationCompleted);
            }
            // Sends only idGUID.
            this.InvokeAsync("AutoMatchGetNoiseTokensGames", new object[] {
                        idGUID}, this.AutoMatchGetNoiseTokensGamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the async fetch.
        /// </summary>
        private void OnAutoMatchGetNoiseTokensGamesOperationCompleted(object arg) {
            if ((this.AutoMatchGetNoiseTokensGamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results to this operation's typed arguments.
                this.AutoMatchGetNoiseTokensGamesCompleted(this, new AutoMatchGetNoiseTokensGamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AutoMatchGetSellerRegEx", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public System.Data.DataTable AutoMatchGetSellerRegEx(System.Guid idGUID) {
            // Returns a DataTable like the token fetches and also carries compression level High.
            object[] results = this.Invoke("AutoMatchGetSellerRegEx", new object[] {
                        idGUID});
            // Casts the first result to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AutoMatchGetSellerRegExAsync(System.Guid idGUID) {
            // Null-state overload.
            this.AutoMatchGetSellerRegExAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void AutoMatchGetSellerRegExAsync(System.Guid idGUID, object userState) {
            // Creates and caches the callback for this operation.
            if ((this.AutoMatchGetSellerRegExOperationCompleted == null)) {
                this.AutoMatchGetSellerRegExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoMatchGetSellerRegExOperationCompleted);
            }
            // Starts the fetch, and the result arrives only through the event.
            this.InvokeAsync("AutoMatchGetSellerRegEx", new object[] {
                        idGUID}, this.AutoMatchGetSellerRegExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async fetch completes.
        /// </summary>
        private void OnAutoMatchGetSellerRegExOperationCompleted(object arg) {
            if ((this.AutoMatchGetSellerRegExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState all go to the typed event arguments for
                // subscribers.
                this.AutoMatchGetSellerRegExCompleted(this, new AutoMatchGetSellerRegExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
