/*
 * Calls a remote SOAP service in document-literal wrapped style, through a generated client proxy.
 * Five lookup operations send a GUID, a marketplace seller's unique ID and name, and a country,
 * and get back an integer ID. Ten one-way operations hand off URLs or numeric IDs, together with a
 * message priority, label, process ID and GUID, and get no reply body. Each operation has three
 * entry points: a blocking method that packs its arguments into an object array in declared order
 * and calls Invoke; a short Async overload that forwards a null user state; and a full Async
 * overload that creates a SendOrPostCallback field on first use and passes it to InvokeAsync. When
 * an asynchronous call finishes, the framework passes an InvokeCompletedEventArgs to that
 * callback, and a private handler rewraps it into the operation's completed event.
 */
namespace WeldeMex.PriteRel.PSWS {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Messaging;
    using WeldeMex.PriteRel.Types;
    
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAP action and the request and response namespaces. It also
        /// selects wrapped literal encoding, so the four arguments travel as child elements of one
        /// element named after the operation. Those child elements take the C# parameter names, so
        /// renaming a parameter here changes the XML the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupKMartMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupKMartMarketplaceSellerID(System.Guid idGUID, string MPSellerUniqueID, string MPsellerName, CountryTypes country) {
            // Invoke blocks until the response arrives. It serializes the array positionally
            // against this method's parameters, so the array order must match the signature
            // exactly. A SOAP fault from the service surfaces here as a SoapException, not as a
            // return value.
            object[] results = this.Invoke("LookupKMartMarketplaceSellerID", new object[] {
                        idGUID,
                        MPSellerUniqueID,
                        MPsellerName,
                        country});
            // The wrapped response holds a single return element, so results[0] is the whole
            // answer. The unboxing cast throws InvalidCastException if that element is not a boxed
            // int, and NullReferenceException if it is null. No translation into a sentinel value
            // happens here.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state, so the completion event's UserState is null. Callers
        /// that start several lookups at once and need to tell the replies apart should use the
        /// five-argument overload.
        /// </summary>
        public void LookupKMartMarketplaceSellerIDAsync(System.Guid idGUID, string MPSellerUniqueID, string MPsellerName, CountryTypes country) {
            this.LookupKMartMarketplaceSellerIDAsync(idGUID, MPSellerUniqueID, MPsellerName, country, null);
        }
        
        /// <summary>
        /// Starts the lookup without blocking and returns at once; the outcome arrives only through
        /// the completed event. userState is carried through untouched and handed back in the event
        /// args, so it can tag which request a reply belongs to.
        /// </summary>
        public void LookupKMartMarketplaceSellerIDAsync(System.Guid idGUID, string MPSellerUniqueID, string MPsellerName, CountryTypes country, object userState) {
            // The callback delegate is built once, on the first asynchronous call, and then reused
            // by every later call on this proxy instance. All pending lookups of this kind
            // therefore share one handler and must be told apart by user state.
            if ((this.LookupKMartMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupKMartMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupKMartMarketplaceSellerIDOperationCompleted);
            }
            // InvokeAsync uses the same argument order and operation name as the blocking call. It
            // queues the request and later posts the stored callback through the synchronization
            // context captured when the call began, so in a UI app the handler runs on the calling
            // thread.
            this.InvokeAsync("LookupKMartMarketplaceSellerID", new object[] {
                        idGUID,
                        MPSellerUniqueID,
                        MPsellerName,
                        country}, this.LookupKMartMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the framework with an InvokeCompletedEventArgs once the asynchronous lookup
        /// ends, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnLookupKMartMarketplaceSellerIDOperationCompleted(object arg) {
            // With no subscriber, the result and any error are dropped here. A caller that uses
            // the Async method without attaching the event never learns of a failure.
            if ((this.LookupKMartMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, the Error, the Cancelled flag and the UserState are
                // copied into the operation's own event args type. Any typed reading of the
                // integer result is left to that type.
                this.LookupKMartMarketplaceSellerIDCompleted(this, new LookupKMartMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the first lookup, under its own SOAP action. The
        /// parameters here are named sellerUniqueID and sellerName, so the element names on the
        /// wire differ from the first lookup's, even though the values play the same part.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupBestBuyMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupBestBuyMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Positional packing: GUID, seller unique ID, seller name, country. Swapping the two
            // strings would still compile, but the service would receive them under the wrong
            // element names.
            object[] results = this.Invoke("LookupBestBuyMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The single wrapped return value is unboxed to int. A non-int or null element throws
            // instead of returning.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state, so concurrent calls of this lookup cannot be told apart in the
        /// completed event.
        /// </summary>
        public void LookupBestBuyMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupBestBuyMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Non-blocking variant; completion is reported only through the completed event, with
        /// userState echoed back.
        /// </summary>
        public void LookupBestBuyMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // Lazily created once per proxy instance and shared by all later asynchronous calls of
            // this operation.
            if ((this.LookupBestBuyMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupBestBuyMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupBestBuyMarketplaceSellerIDOperationCompleted);
            }
            // Must pass the same operation name and argument order as the blocking call, because
            // both resolve the operation's metadata by that name.
            this.InvokeAsync("LookupBestBuyMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupBestBuyMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the framework's InvokeCompletedEventArgs when the call ends, including on error
        /// or cancellation.
        /// </summary>
        private void OnLookupBestBuyMarketplaceSellerIDOperationCompleted(object arg) {
            // Without a subscriber, the result or error of this call is discarded silently.
            if ((this.LookupBestBuyMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the untyped Results array, the error, the cancellation flag and the
                // user state to subscribers.
                this.LookupBestBuyMarketplaceSellerIDCompleted(this, new LookupBestBuyMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another lookup with the same four-parameter shape and integer result; only the operation
        /// name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupSearsMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupSearsMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Blocks until the service replies. A fault raises SoapException, and transport
            // failures propagate as exceptions from Invoke.
            object[] results = this.Invoke("LookupSearsMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // Unboxes the one return element. For example, a reply carrying 1234 yields 1234,
            // while a missing value throws NullReferenceException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void LookupSearsMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupSearsMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Returns immediately. The caller must subscribe to the completed event before calling, or
        /// the outcome cannot be observed.
        /// </summary>
        public void LookupSearsMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // Created on the first use and then reused, so this field is non-null from the first
            // asynchronous call onward.
            if ((this.LookupSearsMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupSearsMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupSearsMarketplaceSellerIDOperationCompleted);
            }
            // Same name and argument order as the synchronous call, so the request body is
            // identical either way.
            this.InvokeAsync("LookupSearsMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupSearsMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback posted by the framework when the asynchronous lookup completes.
        /// </summary>
        private void OnLookupSearsMarketplaceSellerIDOperationCompleted(object arg) {
            // The event is checked before the args are built, so nothing is allocated when nobody
            // listens.
            if ((this.LookupSearsMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the raw results array, and reading the int out of it
                // happens inside that type.
                this.LookupSearsMarketplaceSellerIDCompleted(this, new LookupSearsMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding and parameter shape as the other lookups, with its own action name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupNeweggMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupNeweggMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Positional argument array; its order must follow the method signature.
            object[] results = this.Invoke("LookupNeweggMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // The single return element is unboxed to int, and a wrong type throws
            // InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void LookupNeweggMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupNeweggMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Asynchronous form; its result arrives only through the completed event.
        /// </summary>
        public void LookupNeweggMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // Delegate built once and shared by all pending calls of this operation on this proxy.
            if ((this.LookupNeweggMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupNeweggMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupNeweggMarketplaceSellerIDOperationCompleted);
            }
            // Queues the request and returns. The stored callback is posted through the captured
            // synchronization context when the reply or an error arrives.
            this.InvokeAsync("LookupNeweggMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupNeweggMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback for this lookup.
        /// </summary>
        private void OnLookupNeweggMarketplaceSellerIDOperationCompleted(object arg) {
            // With no handler attached, the outcome is lost.
            if ((this.LookupNeweggMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into the operation-specific args.
                this.LookupNeweggMarketplaceSellerIDCompleted(this, new LookupNeweggMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Last of the five lookups: same parameters, integer result, wrapped literal encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/LookupEbayMarketplaceSellerID", RequestNamespace="http://www.quanelor.com", ResponseNamespace="http://www.quanelor.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LookupEbayMarketplaceSellerID(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            // Blocks until the service answers or an exception is thrown.
            object[] results = this.Invoke("LookupEbayMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country});
            // Unboxes the single returned value, with no defaulting if it is absent.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null user state forwarded.
        /// </summary>
        public void LookupEbayMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country) {
            this.LookupEbayMarketplaceSellerIDAsync(idGUID, sellerUniqueID, sellerName, country, null);
        }
        
        /// <summary>
        /// Non-blocking. userState comes back unchanged in the event args.
        /// </summary>
        public void LookupEbayMarketplaceSellerIDAsync(System.Guid idGUID, string sellerUniqueID, string sellerName, CountryTypes country, object userState) {
            // Lazily assigned once, then reused.
            if ((this.LookupEbayMarketplaceSellerIDOperationCompleted == null)) {
                this.LookupEbayMarketplaceSellerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupEbayMarketplaceSellerIDOperationCompleted);
            }
            // Same operation name and argument order as the blocking method.
            this.InvokeAsync("LookupEbayMarketplaceSellerID", new object[] {
                        idGUID,
                        sellerUniqueID,
                        sellerName,
                        country}, this.LookupEbayMarketplaceSellerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback invoked by the framework.
        /// </summary>
        private void OnLookupEbayMarketplaceSellerIDOperationCompleted(object arg) {
            // Skips the event entirely when nothing is subscribed, including the error case.
            if ((this.LookupEbayMarketplaceSellerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event with the raw results and status.
                this.LookupEbayMarketplaceSellerIDCompleted(this, new LookupEbayMarketplaceSellerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// OneWay=true makes Invoke return as soon as the service accepts the request, without
        /// waiting for a reply body. A failure while the service is processing the URL is never
        /// reported back to this caller; only send-time or transport errors surface.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAAQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAAQueue(string url, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // The return value of Invoke is ignored because a one-way operation has no results to
            // read. The five arguments travel as elements named url, priority, messageLabel,
            // processID and idGUID.
            this.Invoke("AddToRFPAAQueue", new object[] {
                        url,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Forwards a null user state, so completions of concurrent enqueues cannot be
        /// distinguished.
        /// </summary>
        public void AddToRFPAAQueueAsync(string url, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPAAQueueAsync(url, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous enqueue. Since the operation is one-way, completion means the request was
        /// handed off, not that the service finished handling it.
        /// </summary>
        public void AddToRFPAAQueueAsync(string url, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Callback delegate created on the first asynchronous enqueue and reused afterwards.
            if ((this.AddToRFPAAQueueOperationCompleted == null)) {
                this.AddToRFPAAQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAAQueueOperationCompleted);
            }
            // Argument order matches the synchronous method; the MessagePriority enum value is
            // serialized along with the strings.
            this.InvokeAsync("AddToRFPAAQueue", new object[] {
                        url,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPAAQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework callback for the one-way enqueue.
        /// </summary>
        private void OnAddToRFPAAQueueOperationCompleted(object arg) {
            // Without a subscriber, any send error from the asynchronous enqueue goes unnoticed.
            if ((this.AddToRFPAAQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs, because a one-way call has no results,
                // so subscribers see only error, cancellation and user state.
                this.AddToRFPAAQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-way operation that sends a whole array of URLs in a single request, sharing one
        /// priority, label, process ID and GUID across all of them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAAQueueMultiple", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAAQueueMultiple(string[] urlList, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // The string array is serialized as one element holding the list, so one call replaces
            // several single-URL enqueues.
            this.Invoke("AddToRFPAAQueueMultiple", new object[] {
                        urlList,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void AddToRFPAAQueueMultipleAsync(string[] urlList, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPAAQueueMultipleAsync(urlList, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous batch enqueue; the completion says only whether the hand-off succeeded.
        /// </summary>
        public void AddToRFPAAQueueMultipleAsync(string[] urlList, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Delegate created lazily once and shared across calls.
            if ((this.AddToRFPAAQueueMultipleOperationCompleted == null)) {
                this.AddToRFPAAQueueMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAAQueueMultipleOperationCompleted);
            }
            // Same positional order as the blocking call, with the URL array first.
            this.InvokeAsync("AddToRFPAAQueueMultiple", new object[] {
                        urlList,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPAAQueueMultipleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the batch enqueue.
        /// </summary>
        private void OnAddToRFPAAQueueMultipleOperationCompleted(object arg) {
            // No subscriber means any error is dropped.
            if ((this.AddToRFPAAQueueMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and user state, with no per-URL outcome.
                this.AddToRFPAAQueueMultipleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-way enqueue carrying an affiliate link next to the URL. Both are plain strings
        /// placed next to each other, so their order in the argument array matters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAAQueueWithAffiliateLink", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAAQueueWithAffiliateLink(string url, string affiliateLink, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // Six arguments in declared order: url, affiliateLink, priority, messageLabel,
            // processID, idGUID.
            this.Invoke("AddToRFPAAQueueWithAffiliateLink", new object[] {
                        url,
                        affiliateLink,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void AddToRFPAAQueueWithAffiliateLinkAsync(string url, string affiliateLink, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPAAQueueWithAffiliateLinkAsync(url, affiliateLink, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Non-blocking one-way enqueue with affiliate link.
        /// </summary>
        public void AddToRFPAAQueueWithAffiliateLinkAsync(string url, string affiliateLink, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Lazily created once per proxy instance.
            if ((this.AddToRFPAAQueueWithAffiliateLinkOperationCompleted == null)) {
                this.AddToRFPAAQueueWithAffiliateLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAAQueueWithAffiliateLinkOperationCompleted);
            }
            // Must mirror the blocking method's argument order exactly, or the strings land in the
            // wrong elements.
            this.InvokeAsync("AddToRFPAAQueueWithAffiliateLink", new object[] {
                        url,
                        affiliateLink,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPAAQueueWithAffiliateLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPAAQueueWithAffiliateLinkOperationCompleted(object arg) {
            // Errors vanish if no handler is attached.
            if ((this.AddToRFPAAQueueWithAffiliateLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // One-way completion carries no results, only status and user state.
                this.AddToRFPAAQueueWithAffiliateLinkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-way enqueue keyed by two integers instead of a URL. Both ints are always sent, so
        /// zero is transmitted as a real value, not as an absent one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAMQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAMQueue(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // Positional order: plpID, retailerID, then the shared priority, label, process ID and
            // GUID.
            this.Invoke("AddToRFPAMQueue", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void AddToRFPAMQueueAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPAMQueueAsync(plpID, retailerID, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous form; completion reflects only the hand-off.
        /// </summary>
        public void AddToRFPAMQueueAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Delegate built on first use and reused.
            if ((this.AddToRFPAMQueueOperationCompleted == null)) {
                this.AddToRFPAMQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAMQueueOperationCompleted);
            }
            // Same argument order as the synchronous call.
            this.InvokeAsync("AddToRFPAMQueue", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPAMQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback from the framework.
        /// </summary>
        private void OnAddToRFPAMQueueOperationCompleted(object arg) {
            // Skipped when nothing listens, so failures go unseen.
            if ((this.AddToRFPAMQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event args, since one-way calls return nothing.
                this.AddToRFPAMQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds a URL hint to the two-integer enqueue. urlHint sits between processID and idGUID in
        /// the signature, and that position must be kept in both argument arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAMQueueWithUrlHint", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAMQueueWithUrlHint(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, System.Guid idGUID) {
            // Seven arguments in signature order; urlHint is the sixth.
            this.Invoke("AddToRFPAMQueueWithUrlHint", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        urlHint,
                        idGUID});
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void AddToRFPAMQueueWithUrlHintAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, System.Guid idGUID) {
            this.AddToRFPAMQueueWithUrlHintAsync(plpID, retailerID, priority, messageLabel, processID, urlHint, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous variant of the hinted enqueue.
        /// </summary>
        public void AddToRFPAMQueueWithUrlHintAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, System.Guid idGUID, object userState) {
            // Created once, then reused for every later call.
            if ((this.AddToRFPAMQueueWithUrlHintOperationCompleted == null)) {
                this.AddToRFPAMQueueWithUrlHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAMQueueWithUrlHintOperationCompleted);
            }
            // Mirrors the blocking call's order, with urlHint just before idGUID.
            this.InvokeAsync("AddToRFPAMQueueWithUrlHint", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        urlHint,
                        idGUID}, this.AddToRFPAMQueueWithUrlHintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPAMQueueWithUrlHintOperationCompleted(object arg) {
            // No subscriber means the outcome is discarded.
            if ((this.AddToRFPAMQueueWithUrlHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only completion for a one-way call.
                this.AddToRFPAMQueueWithUrlHintCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name, with its lowercase "and", is used verbatim as the SOAP action and as
        /// the key Invoke uses to find this method. Changing its spelling in either place breaks
        /// the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPAMQueueWithUrlHintandAffiliateLink", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPAMQueueWithUrlHintandAffiliateLink(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, string affiliateLink, System.Guid idGUID) {
            // Eight arguments: the two ints, priority, label, process ID, URL hint, affiliate
            // link, GUID. The two adjacent strings must not be swapped.
            this.Invoke("AddToRFPAMQueueWithUrlHintandAffiliateLink", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        urlHint,
                        affiliateLink,
                        idGUID});
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void AddToRFPAMQueueWithUrlHintandAffiliateLinkAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, string affiliateLink, System.Guid idGUID) {
            this.AddToRFPAMQueueWithUrlHintandAffiliateLinkAsync(plpID, retailerID, priority, messageLabel, processID, urlHint, affiliateLink, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous form of the combined hint and affiliate-link enqueue.
        /// </summary>
        public void AddToRFPAMQueueWithUrlHintandAffiliateLinkAsync(int plpID, int retailerID, MessagePriority priority, string messageLabel, string processID, string urlHint, string affiliateLink, System.Guid idGUID, object userState) {
            // Lazily created once per proxy instance.
            if ((this.AddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted == null)) {
                this.AddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted);
            }
            // Same order as the synchronous method, with urlHint before affiliateLink.
            this.InvokeAsync("AddToRFPAMQueueWithUrlHintandAffiliateLink", new object[] {
                        plpID,
                        retailerID,
                        priority,
                        messageLabel,
                        processID,
                        urlHint,
                        affiliateLink,
                        idGUID}, this.AddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted(object arg) {
            // Errors are lost without a subscriber.
            if ((this.AddToRFPAMQueueWithUrlHintandAffiliateLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and user state.
                this.AddToRFPAMQueueWithUrlHintandAffiliateLinkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-way enqueue that takes a single integer ID plus the usual priority, label, process
        /// ID and GUID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPCleanQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPCleanQueue(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // Five arguments in signature order; the result of Invoke is ignored.
            this.Invoke("AddToRFPCleanQueue", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void AddToRFPCleanQueueAsync(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPCleanQueueAsync(plpID, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous enqueue; completion means the request was handed off.
        /// </summary>
        public void AddToRFPCleanQueueAsync(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Delegate created on the first call and kept.
            if ((this.AddToRFPCleanQueueOperationCompleted == null)) {
                this.AddToRFPCleanQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPCleanQueueOperationCompleted);
            }
            // Same positional order as the blocking call.
            this.InvokeAsync("AddToRFPCleanQueue", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPCleanQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPCleanQueueOperationCompleted(object arg) {
            // Outcome discarded when no handler is attached.
            if ((this.AddToRFPCleanQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event args.
                this.AddToRFPCleanQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A separate one-way operation with the same parameter list as the previous one; only the
        /// operation name and SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPQuickCleanQueue", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPQuickCleanQueue(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            // Positional order matches the signature; nothing is returned.
            this.Invoke("AddToRFPQuickCleanQueue", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID});
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void AddToRFPQuickCleanQueueAsync(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID) {
            this.AddToRFPQuickCleanQueueAsync(plpID, priority, messageLabel, processID, idGUID, null);
        }
        
        /// <summary>
        /// Non-blocking form.
        /// </summary>
        public void AddToRFPQuickCleanQueueAsync(int plpID, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, object userState) {
            // Delegate created once and reused.
            if ((this.AddToRFPQuickCleanQueueOperationCompleted == null)) {
                this.AddToRFPQuickCleanQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPQuickCleanQueueOperationCompleted);
            }
            // Same argument order as the synchronous call.
            this.InvokeAsync("AddToRFPQuickCleanQueue", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        idGUID}, this.AddToRFPQuickCleanQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPQuickCleanQueueOperationCompleted(object arg) {
            // No subscriber means errors go unseen.
            if ((this.AddToRFPQuickCleanQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only completion.
                this.AddToRFPQuickCleanQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same as the previous enqueue plus a boolean flag, inserted before idGUID. The flag is
        /// always sent, so false is transmitted explicitly rather than omitted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFPQuickCleanQueueWithOverrideOption", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFPQuickCleanQueueWithOverrideOption(int plpID, MessagePriority priority, string messageLabel, string processID, bool overrideLastCleanCheck, System.Guid idGUID) {
            // Six arguments; overrideLastCleanCheck is fifth, just before idGUID.
            this.Invoke("AddToRFPQuickCleanQueueWithOverrideOption", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        overrideLastCleanCheck,
                        idGUID});
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void AddToRFPQuickCleanQueueWithOverrideOptionAsync(int plpID, MessagePriority priority, string messageLabel, string processID, bool overrideLastCleanCheck, System.Guid idGUID) {
            this.AddToRFPQuickCleanQueueWithOverrideOptionAsync(plpID, priority, messageLabel, processID, overrideLastCleanCheck, idGUID, null);
        }
        
        /// <summary>
        /// Asynchronous form of the enqueue with override flag.
        /// </summary>
        public void AddToRFPQuickCleanQueueWithOverrideOptionAsync(int plpID, MessagePriority priority, string messageLabel, string processID, bool overrideLastCleanCheck, System.Guid idGUID, object userState) {
            // Lazily created delegate, shared by later calls.
            if ((this.AddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted == null)) {
                this.AddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted);
            }
            // Must keep the flag in the same fifth position as the blocking method.
            this.InvokeAsync("AddToRFPQuickCleanQueueWithOverrideOption", new object[] {
                        plpID,
                        priority,
                        messageLabel,
                        processID,
                        overrideLastCleanCheck,
                        idGUID}, this.AddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Framework completion callback.
        /// </summary>
        private void OnAddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted(object arg) {
            // Discards the outcome when nothing is subscribed.
            if ((this.AddToRFPQuickCleanQueueWithOverrideOptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event args for the one-way call.
                this.AddToRFPQuickCleanQueueWithOverrideOptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One-way enqueue carrying a location: ZIP code string, latitude, longitude and a radius
        /// in kilometres as decimals, then the usual queue fields, with a boolean flag last after
        /// idGUID. Decimal values are written in invariant culture, so 40.7128 goes out as 40.7128
        /// whatever the client's locale.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.quanelor.com/AddToRFLPSQueueV2", RequestNamespace="http://www.quanelor.com", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddToRFLPSQueueV2(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest) {
            // Ten arguments in signature order; isSpidoRequest comes after idGUID, unlike the
            // other flags in this class.
            this.Invoke("AddToRFLPSQueueV2", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID,
                        isSpidoRequest});
        }
        
        /// <summary>
        /// Forwards a null user state.
        /// </summary>
        public void AddToRFLPSQueueV2Async(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest) {
            this.AddToRFLPSQueueV2Async(plpID, zipCode, latitude, longitude, rangeRadiusKilometers, priority, messageLabel, processID, idGUID, isSpidoRequest, null);
        }
        
        /// <summary>
        /// Asynchronous form of the location enqueue; its outcome is reported through the
        /// completion callback stored in the field below.
        /// </summary>
        public void AddToRFLPSQueueV2Async(int plpID, string zipCode, decimal latitude, decimal longitude, decimal rangeRadiusKilometers, MessagePriority priority, string messageLabel, string processID, System.Guid idGUID, bool isSpidoRequest, object userState) {
            // Created on the first asynchronous call and reused afterwards.
            if ((this.AddToRFLPSQueueV2OperationCompleted == null)) {
                this.AddToRFLPSQueueV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddToRFLPSQueueV2OperationCompleted);
            }
            // Same ten arguments in the same order as the blocking call, then the stored callback
            // and the user state.
            this.InvokeAsync("AddToRFLPSQueueV2", new object[] {
                        plpID,
                        zipCode,
                        latitude,
                        longitude,
                        rangeRadiusKilometers,
                        priority,
                        messageLabel,
                        processID,
                        idGUID,
                        isSpidoRequest}, this.AddToRFLPSQueueV2OperationCompleted, userState);
        }
    }
}
