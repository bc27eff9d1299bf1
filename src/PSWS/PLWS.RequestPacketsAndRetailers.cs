/*
 * Client-side SOAP proxy calls that fetch work packets, retailer records, data-provider lists and
 * parsed content from a remote service, and send parse results back to it. Most operations come as
 * a blocking method plus two Async overloads. The blocking method passes the operation name and an
 * argument array, in parameter order, to Invoke, then casts element zero of the reply. The Async
 * overload without userState forwards null; the other creates a SendOrPostCallback on first use,
 * caches it in a per-instance field and starts InvokeAsync. On completion a private handler wraps
 * the InvokeCompletedEventArgs in a typed args object and raises the matching Completed event if
 * it has subscribers.
 */
namespace WeldeMex.PriteRel.PSWS {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void SaveParseDefintionStatsAsync(System.Guid[] parseDefintionStats, System.Guid idGUID, object userState) {
            // The callback delegate is created on the first asynchronous call only and then cached
            // in the field, so later calls on the same proxy instance reuse it. It points at
            // OnSaveParseDefintionStatsOperationCompleted, which turns the untyped completion into
            // the typed event.
            if ((this.SaveParseDefintionStatsOperationCompleted == null)) {
                this.SaveParseDefintionStatsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveParseDefintionStatsOperationCompleted);
            }
            // The array order must match the server operation's parameter order: the GUID array
            // first, then idGUID. InvokeAsync returns at once. The outcome comes back later
            // through the cached callback, and userState reaches the handler unchanged as
            // UserState, so a subscriber can match a completion to the call that started it.
            this.InvokeAsync("SaveParseDefintionStats", new object[] {
                        parseDefintionStats,
                        idGUID}, this.SaveParseDefintionStatsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once when the asynchronous SaveParseDefintionStats call ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnSaveParseDefintionStatsOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any Error it carries, so a
            // caller that needs to see failures must attach a handler before starting the call.
            if ((this.SaveParseDefintionStatsCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs. Its Results array,
                // Error, Cancelled flag and UserState are passed into the typed args, so
                // subscribers get a strongly typed result instead of an object array.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so one handler attached to several proxies
                // can tell which one finished.
                this.SaveParseDefintionStatsCompleted(this, new SaveParseDefintionStatsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextLocalSearchRequestPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextLocalSearchRequestPacket(System.Guid idGUID) {
            // Blocks the calling thread until the service answers or the request fails. Invoke
            // finds this method by the name string and reads its SoapDocumentMethod attribute to
            // build the wrapped, literal request, so the string has to stay identical to the
            // method name. A SOAP fault from the server surfaces here as a SoapException.
            object[] results = this.Invoke("GetNextLocalSearchRequestPacket", new object[] {
                        idGUID});
            // The wrapped response holds a single return value, so results[0] is the packet
            // string. If the reply carries no such element, the cast yields null rather than
            // throwing, and callers should treat null as the no-packet case.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextLocalSearchRequestPacketAsync(System.Guid idGUID) {
            // Forwards with a null userState, so the completion event's UserState is null and
            // overlapping calls started through this overload cannot be told apart by it.
            this.GetNextLocalSearchRequestPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextLocalSearchRequestPacketAsync(System.Guid idGUID, object userState) {
            // The same lazy, once-per-instance creation of the completion callback as the other
            // Async methods. Concurrent calls on one proxy share this delegate and are told apart
            // only by userState.
            if ((this.GetNextLocalSearchRequestPacketOperationCompleted == null)) {
                this.GetNextLocalSearchRequestPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextLocalSearchRequestPacketOperationCompleted);
            }
            // Only idGUID is sent. The packet string arrives later in the typed completion args
            // instead of as a return value.
            this.InvokeAsync("GetNextLocalSearchRequestPacket", new object[] {
                        idGUID}, this.GetNextLocalSearchRequestPacketOperationCompleted, userState);
        }
        
        private void OnGetNextLocalSearchRequestPacketOperationCompleted(object arg) {
            // Skips the event when nobody is subscribed; a failed fetch is then lost without
            // notice.
            if ((this.GetNextLocalSearchRequestPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState from the base class are passed on
                // unchanged to the typed args.
                this.GetNextLocalSearchRequestPacketCompleted(this, new GetNextLocalSearchRequestPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextProductReviewRequestPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextProductReviewRequestPacket(System.Guid idGUID) {
            // Same blocking pattern as the local-search packet call, but against the
            // product-review operation: idGUID is the only argument, and Invoke waits for the
            // reply before returning.
            object[] results = this.Invoke("GetNextProductReviewRequestPacket", new object[] {
                        idGUID});
            // The review packet is taken from results[0]; an absent element comes back as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextProductReviewRequestPacketAsync(System.Guid idGUID) {
            // Delegates to the userState overload with null as userState.
            this.GetNextProductReviewRequestPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextProductReviewRequestPacketAsync(System.Guid idGUID, object userState) {
            // Builds the review-packet completion callback on first use and reuses it afterwards.
            if ((this.GetNextProductReviewRequestPacketOperationCompleted == null)) {
                this.GetNextProductReviewRequestPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextProductReviewRequestPacketOperationCompleted);
            }
            // Starts the request without blocking; the reply is handled by
            // OnGetNextProductReviewRequestPacketOperationCompleted.
            this.InvokeAsync("GetNextProductReviewRequestPacket", new object[] {
                        idGUID}, this.GetNextProductReviewRequestPacketOperationCompleted, userState);
        }
        
        private void OnGetNextProductReviewRequestPacketOperationCompleted(object arg) {
            // The typed review-packet event is raised only when a handler is attached.
            if ((this.GetNextProductReviewRequestPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextProductReviewRequestPacketCompleted(this, new GetNextProductReviewRequestPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetRetailerObject", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="www.shopwatch.example", IsNullable=true)]
        public Retailer GetRetailerObject(System.Guid idGUID, int retailerID) {
            // The request sends idGUID and then retailerID, in that order. Invoke blocks until the
            // Retailer element comes back.
            object[] results = this.Invoke("GetRetailerObject", new object[] {
                        idGUID,
                        retailerID});
            // The return element is declared nullable, so a nil reply deserializes to a null
            // Retailer and the cast passes it through. Callers must check for null before using
            // the object. Its XML namespace is written without the http scheme, unlike the request
            // namespace, and the server's response has to use exactly that form for the element to
            // be read.
            return ((Retailer)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetailerObjectAsync(System.Guid idGUID, int retailerID) {
            // Forwards with a null userState.
            this.GetRetailerObjectAsync(idGUID, retailerID, null);
        }
        
        /// <remarks/>
        public void GetRetailerObjectAsync(System.Guid idGUID, int retailerID, object userState) {
            // Creates the GetRetailerObject completion callback once per proxy instance.
            if ((this.GetRetailerObjectOperationCompleted == null)) {
                this.GetRetailerObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetailerObjectOperationCompleted);
            }
            // Argument order matches the blocking call: idGUID, then retailerID.
            this.InvokeAsync("GetRetailerObject", new object[] {
                        idGUID,
                        retailerID}, this.GetRetailerObjectOperationCompleted, userState);
        }
        
        private void OnGetRetailerObjectOperationCompleted(object arg) {
            // Raises GetRetailerObjectCompleted only when it has subscribers.
            if ((this.GetRetailerObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A nil Retailer in the reply reaches the handler as a null result, just as in the
                // blocking call.
                this.GetRetailerObjectCompleted(this, new GetRetailerObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetRetailerObjectV2", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="www.shopwatch.example", IsNullable=true)]
        public Retailer GetRetailerObjectV2(System.Guid idGUID, int retailerID, bool bypassCache) {
            // Sends the same two arguments as GetRetailerObject plus bypassCache as a third
            // element. The order idGUID, retailerID, bypassCache must match the server's parameter
            // order.
            object[] results = this.Invoke("GetRetailerObjectV2", new object[] {
                        idGUID,
                        retailerID,
                        bypassCache});
            // Same nullable return element and cast as GetRetailerObject, so a null Retailer is a
            // possible result.
            return ((Retailer)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetailerObjectV2Async(System.Guid idGUID, int retailerID, bool bypassCache) {
            // Forwards all three arguments with a null userState.
            this.GetRetailerObjectV2Async(idGUID, retailerID, bypassCache, null);
        }
        
        /// <remarks/>
        public void GetRetailerObjectV2Async(System.Guid idGUID, int retailerID, bool bypassCache, object userState) {
            // This V2 operation gets its own cached callback, kept apart from the one used by
            // GetRetailerObject.
            if ((this.GetRetailerObjectV2OperationCompleted == null)) {
                this.GetRetailerObjectV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetailerObjectV2OperationCompleted);
            }
            // Starts the V2 request asynchronously; bypassCache travels as a plain boolean
            // element.
            this.InvokeAsync("GetRetailerObjectV2", new object[] {
                        idGUID,
                        retailerID,
                        bypassCache}, this.GetRetailerObjectV2OperationCompleted, userState);
        }
        
        private void OnGetRetailerObjectV2OperationCompleted(object arg) {
            // Without a subscriber the V2 completion, including any error, is discarded.
            if ((this.GetRetailerObjectV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetailerObjectV2Completed(this, new GetRetailerObjectV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetRetailerObjectIfUpdated", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="www.shopwatch.example", IsNullable=true)]
        public Retailer GetRetailerObjectIfUpdated(System.Guid idGUID, System.DateTime lastUpdated, int sellerID) {
            // XmlSerializer writes lastUpdated with its DateTimeKind: a UTC value ends in Z, a
            // local value carries the machine's offset, and an unspecified value carries neither.
            // The server therefore sees a different instant depending on which kind the caller
            // passes. The arguments go in the order idGUID, lastUpdated, sellerID.
            object[] results = this.Invoke("GetRetailerObjectIfUpdated", new object[] {
                        idGUID,
                        lastUpdated,
                        sellerID});
            // The return element is nullable, so a null Retailer is a valid reply and callers must
            // test for it before reading fields.
            return ((Retailer)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetailerObjectIfUpdatedAsync(System.Guid idGUID, System.DateTime lastUpdated, int sellerID) {
            // Forwards with a null userState.
            this.GetRetailerObjectIfUpdatedAsync(idGUID, lastUpdated, sellerID, null);
        }
        
        /// <remarks/>
        public void GetRetailerObjectIfUpdatedAsync(System.Guid idGUID, System.DateTime lastUpdated, int sellerID, object userState) {
            // Creates the completion callback for this operation on first use only.
            if ((this.GetRetailerObjectIfUpdatedOperationCompleted == null)) {
                this.GetRetailerObjectIfUpdatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetailerObjectIfUpdatedOperationCompleted);
            }
            // The asynchronous form sends the same three arguments in the same order as the
            // blocking call.
            this.InvokeAsync("GetRetailerObjectIfUpdated", new object[] {
                        idGUID,
                        lastUpdated,
                        sellerID}, this.GetRetailerObjectIfUpdatedOperationCompleted, userState);
        }
        
        private void OnGetRetailerObjectIfUpdatedOperationCompleted(object arg) {
            // Skips the event when no handler is attached.
            if ((this.GetRetailerObjectIfUpdatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A null Retailer in the reply reaches subscribers as a null result, not as an
                // error.
                this.GetRetailerObjectIfUpdatedCompleted(this, new GetRetailerObjectIfUpdatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetRawDataProviderObjects", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RawDataProvider[] GetRawDataProviderObjects(System.Guid idGUID) {
            // Only idGUID is sent; the reply is a list of RawDataProvider objects.
            object[] results = this.Invoke("GetRawDataProviderObjects", new object[] {
                        idGUID});
            // results[0] is the deserialized array. An empty list element gives a zero-length
            // array, while a missing element gives null, so callers should handle both.
            return ((RawDataProvider[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRawDataProviderObjectsAsync(System.Guid idGUID) {
            // Forwards with a null userState.
            this.GetRawDataProviderObjectsAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetRawDataProviderObjectsAsync(System.Guid idGUID, object userState) {
            // Creates the completion callback once and caches it in this proxy instance.
            if ((this.GetRawDataProviderObjectsOperationCompleted == null)) {
                this.GetRawDataProviderObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRawDataProviderObjectsOperationCompleted);
            }
            // Starts the asynchronous request for the provider list.
            this.InvokeAsync("GetRawDataProviderObjects", new object[] {
                        idGUID}, this.GetRawDataProviderObjectsOperationCompleted, userState);
        }
        
        private void OnGetRawDataProviderObjectsOperationCompleted(object arg) {
            // Raises the typed event only when it has subscribers.
            if ((this.GetRawDataProviderObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRawDataProviderObjectsCompleted(this, new GetRawDataProviderObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextNonClientAutoMatchPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextNonClientAutoMatchPacket(System.Guid idGUID) {
            // Blocking request for the next non-client auto-match packet, identified to the server
            // only by idGUID.
            object[] results = this.Invoke("GetNextNonClientAutoMatchPacket", new object[] {
                        idGUID});
            // The packet string is results[0]; null when the reply carries no value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextNonClientAutoMatchPacketAsync(System.Guid idGUID) {
            // Forwards with a null userState.
            this.GetNextNonClientAutoMatchPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextNonClientAutoMatchPacketAsync(System.Guid idGUID, object userState) {
            // Caches the completion callback on first use, as the other Async methods do.
            if ((this.GetNextNonClientAutoMatchPacketOperationCompleted == null)) {
                this.GetNextNonClientAutoMatchPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextNonClientAutoMatchPacketOperationCompleted);
            }
            // Starts the request; the packet comes back in the typed completion args.
            this.InvokeAsync("GetNextNonClientAutoMatchPacket", new object[] {
                        idGUID}, this.GetNextNonClientAutoMatchPacketOperationCompleted, userState);
        }
        
        private void OnGetNextNonClientAutoMatchPacketOperationCompleted(object arg) {
            // The event is raised only when a handler is attached.
            if ((this.GetNextNonClientAutoMatchPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextNonClientAutoMatchPacketCompleted(this, new GetNextNonClientAutoMatchPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextClientAutoMatchPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextClientAutoMatchPacket(System.Guid idGUID) {
            // Same shape as the non-client auto-match call but against the client auto-match
            // operation; the two differ only in the operation name sent.
            object[] results = this.Invoke("GetNextClientAutoMatchPacket", new object[] {
                        idGUID});
            // Returns the packet string from the single result slot, or null if none is returned.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextClientAutoMatchPacketAsync(System.Guid idGUID) {
            // Forwards with a null userState.
            this.GetNextClientAutoMatchPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextClientAutoMatchPacketAsync(System.Guid idGUID, object userState) {
            // Builds the client auto-match completion callback once per proxy instance.
            if ((this.GetNextClientAutoMatchPacketOperationCompleted == null)) {
                this.GetNextClientAutoMatchPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextClientAutoMatchPacketOperationCompleted);
            }
            // Starts the asynchronous client auto-match request.
            this.InvokeAsync("GetNextClientAutoMatchPacket", new object[] {
                        idGUID}, this.GetNextClientAutoMatchPacketOperationCompleted, userState);
        }
        
        private void OnGetNextClientAutoMatchPacketOperationCompleted(object arg) {
            // A completion with no subscriber is dropped.
            if ((this.GetNextClientAutoMatchPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextClientAutoMatchPacketCompleted(this, new GetNextClientAutoMatchPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextAutoAddPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextAutoAddPacket(System.Guid idGUID) {
            // Blocking request for the next auto-add packet; idGUID is the only argument.
            object[] results = this.Invoke("GetNextAutoAddPacket", new object[] {
                        idGUID});
            // results[0] holds the packet string, or null when the reply has none.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextAutoAddPacketAsync(System.Guid idGUID) {
            // Forwards with a null userState.
            this.GetNextAutoAddPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextAutoAddPacketAsync(System.Guid idGUID, object userState) {
            // Creates the auto-add completion callback on first use only.
            if ((this.GetNextAutoAddPacketOperationCompleted == null)) {
                this.GetNextAutoAddPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextAutoAddPacketOperationCompleted);
            }
            // Starts the asynchronous auto-add request.
            this.InvokeAsync("GetNextAutoAddPacket", new object[] {
                        idGUID}, this.GetNextAutoAddPacketOperationCompleted, userState);
        }
        
        private void OnGetNextAutoAddPacketOperationCompleted(object arg) {
            // The typed auto-add event is raised only if it has subscribers.
            if ((this.GetNextAutoAddPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextAutoAddPacketCompleted(this, new GetNextAutoAddPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextAutoAddPacketv2", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextAutoAddPacketv2(System.Guid idGUID, string requestingExternalIP) {
            // Sends requestingExternalIP after idGUID. The element is not marked nullable, so a
            // null string is left out of the request instead of being sent as an empty value.
            object[] results = this.Invoke("GetNextAutoAddPacketv2", new object[] {
                        idGUID,
                        requestingExternalIP});
            // Returns the v2 auto-add packet string, or null if the reply has none.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextAutoAddPacketv2Async(System.Guid idGUID, string requestingExternalIP) {
            // Forwards both arguments with a null userState.
            this.GetNextAutoAddPacketv2Async(idGUID, requestingExternalIP, null);
        }
        
        /// <remarks/>
        public void GetNextAutoAddPacketv2Async(System.Guid idGUID, string requestingExternalIP, object userState) {
            // The v2 operation has its own cached callback, separate from GetNextAutoAddPacket's.
            if ((this.GetNextAutoAddPacketv2OperationCompleted == null)) {
                this.GetNextAutoAddPacketv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextAutoAddPacketv2OperationCompleted);
            }
            // Starts the asynchronous v2 request, with arguments in the same order as the blocking
            // call.
            this.InvokeAsync("GetNextAutoAddPacketv2", new object[] {
                        idGUID,
                        requestingExternalIP}, this.GetNextAutoAddPacketv2OperationCompleted, userState);
        }
        
        private void OnGetNextAutoAddPacketv2OperationCompleted(object arg) {
            // Raises the v2 event only when a handler is attached.
            if ((this.GetNextAutoAddPacketv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextAutoAddPacketv2Completed(this, new GetNextAutoAddPacketv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextCleanRequestPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextCleanRequestPacket(System.Guid idGUID) {
            // Blocking request for the next clean packet, taking only idGUID. The 2 and v2
            // variants below send the same GUID plus extra arguments.
            object[] results = this.Invoke("GetNextCleanRequestPacket", new object[] {
                        idGUID});
            // The clean packet string is results[0], or null if the reply has none.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacketAsync(System.Guid idGUID) {
            // Forwards with a null userState.
            this.GetNextCleanRequestPacketAsync(idGUID, null);
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacketAsync(System.Guid idGUID, object userState) {
            // Caches the clean-packet completion callback on first use.
            if ((this.GetNextCleanRequestPacketOperationCompleted == null)) {
                this.GetNextCleanRequestPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCleanRequestPacketOperationCompleted);
            }
            // Starts the asynchronous clean-packet request.
            this.InvokeAsync("GetNextCleanRequestPacket", new object[] {
                        idGUID}, this.GetNextCleanRequestPacketOperationCompleted, userState);
        }
        
        private void OnGetNextCleanRequestPacketOperationCompleted(object arg) {
            // A completion with no subscriber, error included, is discarded.
            if ((this.GetNextCleanRequestPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCleanRequestPacketCompleted(this, new GetNextCleanRequestPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextCleanRequestPacket2", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextCleanRequestPacket2(System.Guid idGUID, bool processFromQuickCleanQueue) {
            // Adds processFromQuickCleanQueue as a boolean after idGUID. The operation name
            // GetNextCleanRequestPacket2 has to match both this method and the server's action.
            object[] results = this.Invoke("GetNextCleanRequestPacket2", new object[] {
                        idGUID,
                        processFromQuickCleanQueue});
            // Returns the packet string from results[0], or null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacket2Async(System.Guid idGUID, bool processFromQuickCleanQueue) {
            // Forwards both arguments with a null userState.
            this.GetNextCleanRequestPacket2Async(idGUID, processFromQuickCleanQueue, null);
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacket2Async(System.Guid idGUID, bool processFromQuickCleanQueue, object userState) {
            // Its own cached callback, separate from the other two clean-packet operations.
            if ((this.GetNextCleanRequestPacket2OperationCompleted == null)) {
                this.GetNextCleanRequestPacket2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCleanRequestPacket2OperationCompleted);
            }
            // Starts the asynchronous request with the queue flag in second position.
            this.InvokeAsync("GetNextCleanRequestPacket2", new object[] {
                        idGUID,
                        processFromQuickCleanQueue}, this.GetNextCleanRequestPacket2OperationCompleted, userState);
        }
        
        private void OnGetNextCleanRequestPacket2OperationCompleted(object arg) {
            // Raised only when a handler is attached.
            if ((this.GetNextCleanRequestPacket2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCleanRequestPacket2Completed(this, new GetNextCleanRequestPacket2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextCleanRequestPacketv2", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNextCleanRequestPacketv2(System.Guid idGUID, bool processFromQuickCleanQueue, string requestingExteernalIP) {
            // Sends three arguments in the order idGUID, processFromQuickCleanQueue,
            // requestingExteernalIP. A null IP string is omitted from the request element.
            object[] results = this.Invoke("GetNextCleanRequestPacketv2", new object[] {
                        idGUID,
                        processFromQuickCleanQueue,
                        requestingExteernalIP});
            // Returns the packet string, or null when the reply carries none.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacketv2Async(System.Guid idGUID, bool processFromQuickCleanQueue, string requestingExteernalIP) {
            // Forwards the three arguments with a null userState.
            this.GetNextCleanRequestPacketv2Async(idGUID, processFromQuickCleanQueue, requestingExteernalIP, null);
        }
        
        /// <remarks/>
        public void GetNextCleanRequestPacketv2Async(System.Guid idGUID, bool processFromQuickCleanQueue, string requestingExteernalIP, object userState) {
            // Creates this operation's completion callback once per proxy instance.
            if ((this.GetNextCleanRequestPacketv2OperationCompleted == null)) {
                this.GetNextCleanRequestPacketv2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCleanRequestPacketv2OperationCompleted);
            }
            // Starts the asynchronous request, with arguments in the same order as the blocking
            // call.
            this.InvokeAsync("GetNextCleanRequestPacketv2", new object[] {
                        idGUID,
                        processFromQuickCleanQueue,
                        requestingExteernalIP}, this.GetNextCleanRequestPacketv2OperationCompleted, userState);
        }
        
        private void OnGetNextCleanRequestPacketv2OperationCompleted(object arg) {
            // The v2 clean-packet event is raised only if subscribed.
            if ((this.GetNextCleanRequestPacketv2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCleanRequestPacketv2Completed(this, new GetNextCleanRequestPacketv2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/GetNextFetchPacket", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNextFetchPacket(System.Guid idGUID, string processID, int dataRetrievalClassTypeID) {
            // Sends idGUID, processID and dataRetrievalClassTypeID in that order. The reply is a
            // DataTable, which the serializer rebuilds from the schema and rows carried in the
            // response.
            object[] results = this.Invoke("GetNextFetchPacket", new object[] {
                        idGUID,
                        processID,
                        dataRetrievalClassTypeID});
            // results[0] is the rebuilt DataTable. A missing element gives null, so callers should
            // check for null before reading Rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextFetchPacketAsync(System.Guid idGUID, string processID, int dataRetrievalClassTypeID) {
            // Forwards with a null userState.
            this.GetNextFetchPacketAsync(idGUID, processID, dataRetrievalClassTypeID, null);
        }
        
        /// <remarks/>
        public void GetNextFetchPacketAsync(System.Guid idGUID, string processID, int dataRetrievalClassTypeID, object userState) {
            // Creates the fetch-packet completion callback on first use.
            if ((this.GetNextFetchPacketOperationCompleted == null)) {
                this.GetNextFetchPacketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextFetchPacketOperationCompleted);
            }
            // Starts the asynchronous fetch-packet request.
            this.InvokeAsync("GetNextFetchPacket", new object[] {
                        idGUID,
                        processID,
                        dataRetrievalClassTypeID}, this.GetNextFetchPacketOperationCompleted, userState);
        }
        
        private void OnGetNextFetchPacketOperationCompleted(object arg) {
            // The typed fetch event is raised only when a handler is attached.
            if ((this.GetNextFetchPacketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextFetchPacketCompleted(this, new GetNextFetchPacketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/ParseFromContentStore", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ParsedContentData ParseFromContentStore(int retailerID, long contentStoreID) {
            // Unlike the other calls in this class, this one sends no idGUID: only retailerID and
            // then the 64-bit contentStoreID.
            object[] results = this.Invoke("ParseFromContentStore", new object[] {
                        retailerID,
                        contentStoreID});
            // Casts the single result to ParsedContentData; an absent element yields null.
            return ((ParsedContentData)(results[0]));
        }
        
        /// <remarks/>
        public void ParseFromContentStoreAsync(int retailerID, long contentStoreID) {
            // Forwards with a null userState.
            this.ParseFromContentStoreAsync(retailerID, contentStoreID, null);
        }
        
        /// <remarks/>
        public void ParseFromContentStoreAsync(int retailerID, long contentStoreID, object userState) {
            // Caches the parse completion callback on first use.
            if ((this.ParseFromContentStoreOperationCompleted == null)) {
                this.ParseFromContentStoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParseFromContentStoreOperationCompleted);
            }
            // Starts the asynchronous parse request, with retailerID before contentStoreID.
            this.InvokeAsync("ParseFromContentStore", new object[] {
                        retailerID,
                        contentStoreID}, this.ParseFromContentStoreOperationCompleted, userState);
        }
        
        private void OnParseFromContentStoreOperationCompleted(object arg) {
            // Raised only when subscribers exist.
            if ((this.ParseFromContentStoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParseFromContentStoreCompleted(this, new ParseFromContentStoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/SaveParsedData", RequestNamespace="http://www.shopwatch.example", ResponseNamespace="http://www.shopwatch.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public bool SaveParsedData(ParsedContentData parsedContentData, ParseError[] parseErrors, [System.Xml.Serialization.XmlElementAttribute(Namespace="www.shopwatch.example", IsNullable=true)] ParseStatistics parseStatistics) {
            // Sends the parsed data, the error array and the statistics in that order.
            // parseStatistics is declared nullable, so a null value goes out as a nil element
            // rather than being left out.
            object[] results = this.Invoke("SaveParsedData", new object[] {
                        parsedContentData,
                        parseErrors,
                        parseStatistics});
            // The boolean answer is unboxed from results[0].
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveParsedDataAsync(ParsedContentData parsedContentData, ParseError[] parseErrors, ParseStatistics parseStatistics) {
            // Forwards the three arguments with a null userState.
            this.SaveParsedDataAsync(parsedContentData, parseErrors, parseStatistics, null);
        }
        
        /// <remarks/>
        public void SaveParsedDataAsync(ParsedContentData parsedContentData, ParseError[] parseErrors, ParseStatistics parseStatistics, object userState) {
            // Creates the save completion callback once per proxy instance.
            if ((this.SaveParsedDataOperationCompleted == null)) {
                this.SaveParsedDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveParsedDataOperationCompleted);
            }
            // Starts the asynchronous save; the boolean outcome arrives in
            // SaveParsedDataCompletedEventArgs.
            this.InvokeAsync("SaveParsedData", new object[] {
                        parsedContentData,
                        parseErrors,
                        parseStatistics}, this.SaveParsedDataOperationCompleted, userState);
        }
        
        private void OnSaveParsedDataOperationCompleted(object arg) {
            // Without a subscriber the save's outcome and any error are lost.
            if ((this.SaveParsedDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveParsedDataCompleted(this, new SaveParsedDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.shopwatch.example/SaveShopLocalParsedData", RequestNamespace="http://www.shopwatch.example", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public void SaveShopLocalParsedData(ShopLocalParsedData shopLocalParsedData, System.Guid idGUID) {
            // This operation is marked OneWay, so the reply carries no result and nothing is read
            // back. Invoke returns once the server has accepted the message, and failures inside
            // the server's processing are not reported to this caller.
            this.Invoke("SaveShopLocalParsedData", new object[] {
                        shopLocalParsedData,
                        idGUID});
        }
        
        /// <remarks/>
        public void SaveShopLocalParsedDataAsync(ShopLocalParsedData shopLocalParsedData, System.Guid idGUID) {
            // Forwards with a null userState.
            this.SaveShopLocalParsedDataAsync(shopLocalParsedData, idGUID, null);
        }
        
        /// <remarks/>
        public void SaveShopLocalParsedDataAsync(ShopLocalParsedData shopLocalParsedData, System.Guid idGUID, object userState) {
            // Creates the completion callback for the one-way save on first use; its completion
            // carries no result value.
            if ((this.SaveShopLocalParsedDataOperationCompleted == null)) {
                this.SaveShopLocalParsedDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveShopLocalParsedDataOperationCompleted);
            }
            // Starts the one-way send asynchronously, with shopLocalParsedData before idGUID.
            this.InvokeAsync("SaveShopLocalParsedData", new object[] {
                        shopLocalParsedData,
                        idGUID}, this.SaveShopLocalParsedDataOperationCompleted, userState);
        }
    }
}
