using System;
using System.Data;
using System.ServiceModel;
using System.Web;
using WeldeMex.PriteRel.Properties;

namespace WeldeMex.PriteRel.PSWS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "PLWSSoap", Namespace = "http://www.catalogservice.example")]
    public partial class PLWS : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback GetLocalStockURLAndPayloadOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductImageFetchRequestOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductIPURequest2OperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductIPURequestOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductIPURequestMultipleOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductMatchIPURequestOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductIPURequestMultipleForSellerOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitProductIPURequestMultipleForMultipleSellersOperationCompleted;
        private System.Threading.SendOrPostCallback SubmitAmazonWishListSynchRequestOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextLocalStoreOfferRequestPacketOperationCompleted;
        private System.Threading.SendOrPostCallback SendEmailOperationCompleted;
        private System.Threading.SendOrPostCallback GetProductInformationOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateProductAutoMatchStatusOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchIsAuditOKOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchUpdateLastAuditDateOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchIsOKOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchUnqueueProductOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchGetNoiseTokensOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchGetSynonymTokensOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchGetNoiseTokensGamesOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchGetSellerRegExOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchCheckIfMPNExistsInAltProductOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchGetAdditionalTermsForSearchOperationCompleted;
        private System.Threading.SendOrPostCallback AutoMatchDeactivateOperationCompleted;
        private System.Threading.SendOrPostCallback AddMessageToCrawlerV6QueueOperationCompleted;
        private System.Threading.SendOrPostCallback GetMessageFromCrawlerV6QueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddMessageToAxSellerQueueOperationCompleted;
        private System.Threading.SendOrPostCallback GetMesageFromAxSellerQueueOperationCompleted;
        private System.Threading.SendOrPostCallback SetLocalStockToDefaultOperationCompleted;
        private System.Threading.SendOrPostCallback GetSellerDetailsOperationCompleted;
        private System.Threading.SendOrPostCallback GetStoresInRadiusByZipOperationCompleted;
        private System.Threading.SendOrPostCallback SaveLogRecordOperationCompleted;
        private System.Threading.SendOrPostCallback MergeActiveExternalProductReviewOperationCompleted;
        private System.Threading.SendOrPostCallback SaveExternalProductReviewListedOperationCompleted;
        private System.Threading.SendOrPostCallback SaveCrawlerIdleTimeOperationCompleted;
        private System.Threading.SendOrPostCallback GetSellerTunerOperationCompleted;
        private System.Threading.SendOrPostCallback GetSellerTunerLastUpdatedOperationCompleted;
        private System.Threading.SendOrPostCallback SaveParseDefintionStatsOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextLocalSearchRequestPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextProductReviewRequestPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetRetailerObjectOperationCompleted;
        private System.Threading.SendOrPostCallback GetRetailerObjectV2OperationCompleted;
        private System.Threading.SendOrPostCallback GetRetailerObjectIfUpdatedOperationCompleted;
        private System.Threading.SendOrPostCallback GetRawDataProviderObjectsOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextNonClientAutoMatchPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextClientAutoMatchPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextAutoAddPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextAutoAddPacketv2OperationCompleted;
        private System.Threading.SendOrPostCallback GetNextCleanRequestPacketOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextCleanRequestPacket2OperationCompleted;
        private System.Threading.SendOrPostCallback GetNextCleanRequestPacketv2OperationCompleted;
        private System.Threading.SendOrPostCallback GetNextFetchPacketOperationCompleted;
        private System.Threading.SendOrPostCallback ParseFromContentStoreOperationCompleted;
        private System.Threading.SendOrPostCallback SaveParsedDataOperationCompleted;
        private System.Threading.SendOrPostCallback SaveShopLocalParsedDataOperationCompleted;
        private System.Threading.SendOrPostCallback SaveLocalStockParsedDataOperationCompleted;
        private System.Threading.SendOrPostCallback SaveExternalProductReviewOperationCompleted;
        private System.Threading.SendOrPostCallback SaveLocalStoreParsedDataOperationCompleted;
        private System.Threading.SendOrPostCallback AdditionalShopLocalInformationNeededOperationCompleted;
        private System.Threading.SendOrPostCallback LookupManufacturerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupManufacturerIDWithoutAutoInsertOperationCompleted;
        private System.Threading.SendOrPostCallback LookupGameDeveloperIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupGameFormatIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetIDAVersionOperationCompleted;
        private System.Threading.SendOrPostCallback LookupAmazonMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupAmazonMarketplaceSellerID2OperationCompleted;
        private System.Threading.SendOrPostCallback LookupFroogleMarketplaceSellerID2OperationCompleted;
        private System.Threading.SendOrPostCallback LookupBuyMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupPGSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupNTSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupWalmartMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupKMartMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupBestBuyMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupSearsMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupNeweggMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback LookupEbayMarketplaceSellerIDOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAAQueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAAQueueMultipleOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAAQueueWithAffiliateLinkOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAMQueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAMQueueWithUrlHintOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPAMQueueWithUrlHintandAffiliateLinkOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPCleanQueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPQuickCleanQueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFPQuickCleanQueueWithOverrideOptionOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFLPSQueueV2OperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFLPSQueueV3OperationCompleted;
        private System.Threading.SendOrPostCallback AddToProductReviewQueueOperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFEPRQueueV2OperationCompleted;
        private System.Threading.SendOrPostCallback AddToRFLPSQueueOperationCompleted;
        private System.Threading.SendOrPostCallback ExecuteAmazonQuickSearchOperationCompleted;
        private System.Threading.SendOrPostCallback ExecuteAmazonQuickSearchUKOperationCompleted;
        private System.Threading.SendOrPostCallback ExecuteAmazonQuickSearchCAOperationCompleted;
        private System.Threading.SendOrPostCallback GetRegularExpressionListOperationCompleted;
        private System.Threading.SendOrPostCallback GetLocalStockRegularExpressionListOperationCompleted;
        private System.Threading.SendOrPostCallback GetCrawlerProtocolOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public PLWS()
        {
            this.Url = Settings.Default.PriteRel_PSWS_PLWS;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetLocalStockURLAndPayloadCompletedEventHandler GetLocalStockURLAndPayloadCompleted;
        public event SubmitProductImageFetchRequestCompletedEventHandler SubmitProductImageFetchRequestCompleted;
        public event SubmitProductIPURequest2CompletedEventHandler SubmitProductIPURequest2Completed;
        public event SubmitProductIPURequestCompletedEventHandler SubmitProductIPURequestCompleted;
        public event SubmitProductIPURequestMultipleCompletedEventHandler SubmitProductIPURequestMultipleCompleted;
        public event SubmitProductMatchIPURequestCompletedEventHandler SubmitProductMatchIPURequestCompleted;
        public event SubmitProductIPURequestMultipleForSellerCompletedEventHandler SubmitProductIPURequestMultipleForSellerCompleted;
        public event SubmitProductIPURequestMultipleForMultipleSellersCompletedEventHandler SubmitProductIPURequestMultipleForMultipleSellersCompleted;
        public event SubmitAmazonWishListSynchRequestCompletedEventHandler SubmitAmazonWishListSynchRequestCompleted;
        public event GetNextLocalStoreOfferRequestPacketCompletedEventHandler GetNextLocalStoreOfferRequestPacketCompleted;
        public event SendEmailCompletedEventHandler SendEmailCompleted;
        public event GetProductInformationCompletedEventHandler GetProductInformationCompleted;
        public event UpdateProductAutoMatchStatusCompletedEventHandler UpdateProductAutoMatchStatusCompleted;
        public event AutoMatchIsAuditOKCompletedEventHandler AutoMatchIsAuditOKCompleted;
        public event AutoMatchUpdateLastAuditDateCompletedEventHandler AutoMatchUpdateLastAuditDateCompleted;
        public event AutoMatchIsOKCompletedEventHandler AutoMatchIsOKCompleted;
        public event AutoMatchUnqueueProductCompletedEventHandler AutoMatchUnqueueProductCompleted;
        public event AutoMatchGetNoiseTokensCompletedEventHandler AutoMatchGetNoiseTokensCompleted;
        public event AutoMatchGetSynonymTokensCompletedEventHandler AutoMatchGetSynonymTokensCompleted;
        public event AutoMatchGetNoiseTokensGamesCompletedEventHandler AutoMatchGetNoiseTokensGamesCompleted;
        public event AutoMatchGetSellerRegExCompletedEventHandler AutoMatchGetSellerRegExCompleted;
        public event AutoMatchCheckIfMPNExistsInAltProductCompletedEventHandler AutoMatchCheckIfMPNExistsInAltProductCompleted;
        public event AutoMatchGetAdditionalTermsForSearchCompletedEventHandler AutoMatchGetAdditionalTermsForSearchCompleted;
        public event AutoMatchDeactivateCompletedEventHandler AutoMatchDeactivateCompleted;
        public event AddMessageToCrawlerV6QueueCompletedEventHandler AddMessageToCrawlerV6QueueCompleted;
        public event GetMessageFromCrawlerV6QueueCompletedEventHandler GetMessageFromCrawlerV6QueueCompleted;
        public event AddMessageToAxSellerQueueCompletedEventHandler AddMessageToAxSellerQueueCompleted;
        public event GetMesageFromAxSellerQueueCompletedEventHandler GetMesageFromAxSellerQueueCompleted;
        public event SetLocalStockToDefaultCompletedEventHandler SetLocalStockToDefaultCompleted;
        public event GetSellerDetailsCompletedEventHandler GetSellerDetailsCompleted;
        public event GetStoresInRadiusByZipCompletedEventHandler GetStoresInRadiusByZipCompleted;
        public event SaveLogRecordCompletedEventHandler SaveLogRecordCompleted;
        public event MergeActiveExternalProductReviewCompletedEventHandler MergeActiveExternalProductReviewCompleted;
        public event SaveExternalProductReviewListedCompletedEventHandler SaveExternalProductReviewListedCompleted;
        public event SaveCrawlerIdleTimeCompletedEventHandler SaveCrawlerIdleTimeCompleted;
        public event GetSellerTunerCompletedEventHandler GetSellerTunerCompleted;
        public event GetSellerTunerLastUpdatedCompletedEventHandler GetSellerTunerLastUpdatedCompleted;
        public event SaveParseDefintionStatsCompletedEventHandler SaveParseDefintionStatsCompleted;
        public event GetNextLocalSearchRequestPacketCompletedEventHandler GetNextLocalSearchRequestPacketCompleted;
        public event GetNextProductReviewRequestPacketCompletedEventHandler GetNextProductReviewRequestPacketCompleted;
        public event GetRetailerObjectCompletedEventHandler GetRetailerObjectCompleted;
        public event GetRetailerObjectV2CompletedEventHandler GetRetailerObjectV2Completed;
        public event GetRetailerObjectIfUpdatedCompletedEventHandler GetRetailerObjectIfUpdatedCompleted;
        public event GetRawDataProviderObjectsCompletedEventHandler GetRawDataProviderObjectsCompleted;
        public event GetNextNonClientAutoMatchPacketCompletedEventHandler GetNextNonClientAutoMatchPacketCompleted;
        public event GetNextClientAutoMatchPacketCompletedEventHandler GetNextClientAutoMatchPacketCompleted;
        public event GetNextAutoAddPacketCompletedEventHandler GetNextAutoAddPacketCompleted;
        public event GetNextAutoAddPacketv2CompletedEventHandler GetNextAutoAddPacketv2Completed;
        public event GetNextCleanRequestPacketCompletedEventHandler GetNextCleanRequestPacketCompleted;
        public event GetNextCleanRequestPacket2CompletedEventHandler GetNextCleanRequestPacket2Completed;
        public event GetNextCleanRequestPacketv2CompletedEventHandler GetNextCleanRequestPacketv2Completed;
        public event GetNextFetchPacketCompletedEventHandler GetNextFetchPacketCompleted;
        public event ParseFromContentStoreCompletedEventHandler ParseFromContentStoreCompleted;
        public event SaveParsedDataCompletedEventHandler SaveParsedDataCompleted;
        public event SaveShopLocalParsedDataCompletedEventHandler SaveShopLocalParsedDataCompleted;
        public event SaveLocalStockParsedDataCompletedEventHandler SaveLocalStockParsedDataCompleted;
        public event SaveExternalProductReviewCompletedEventHandler SaveExternalProductReviewCompleted;
        public event SaveLocalStoreParsedDataCompletedEventHandler SaveLocalStoreParsedDataCompleted;
        public event AdditionalShopLocalInformationNeededCompletedEventHandler AdditionalShopLocalInformationNeededCompleted;
        public event LookupManufacturerIDCompletedEventHandler LookupManufacturerIDCompleted;
        public event LookupManufacturerIDWithoutAutoInsertCompletedEventHandler LookupManufacturerIDWithoutAutoInsertCompleted;
        public event LookupGameDeveloperIDCompletedEventHandler LookupGameDeveloperIDCompleted;
        public event LookupGameFormatIDCompletedEventHandler LookupGameFormatIDCompleted;
        public event GetIDAVersionCompletedEventHandler GetIDAVersionCompleted;
        public event LookupAmazonMarketplaceSellerIDCompletedEventHandler LookupAmazonMarketplaceSellerIDCompleted;
        public event LookupAmazonMarketplaceSellerID2CompletedEventHandler LookupAmazonMarketplaceSellerID2Completed;
        public event LookupFroogleMarketplaceSellerID2CompletedEventHandler LookupFroogleMarketplaceSellerID2Completed;
        public event LookupBuyMarketplaceSellerIDCompletedEventHandler LookupBuyMarketplaceSellerIDCompleted;
        public event LookupPGSellerIDCompletedEventHandler LookupPGSellerIDCompleted;
        public event LookupNTSellerIDCompletedEventHandler LookupNTSellerIDCompleted;
        public event LookupWalmartMarketplaceSellerIDCompletedEventHandler LookupWalmartMarketplaceSellerIDCompleted;
        public event LookupKMartMarketplaceSellerIDCompletedEventHandler LookupKMartMarketplaceSellerIDCompleted;
        public event LookupBestBuyMarketplaceSellerIDCompletedEventHandler LookupBestBuyMarketplaceSellerIDCompleted;
        public event LookupSearsMarketplaceSellerIDCompletedEventHandler LookupSearsMarketplaceSellerIDCompleted;
        public event LookupNeweggMarketplaceSellerIDCompletedEventHandler LookupNeweggMarketplaceSellerIDCompleted;
        public event LookupEbayMarketplaceSellerIDCompletedEventHandler LookupEbayMarketplaceSellerIDCompleted;
        public event AddToRFPAAQueueCompletedEventHandler AddToRFPAAQueueCompleted;
        public event AddToRFPAAQueueMultipleCompletedEventHandler AddToRFPAAQueueMultipleCompleted;
        public event AddToRFPAAQueueWithAffiliateLinkCompletedEventHandler AddToRFPAAQueueWithAffiliateLinkCompleted;
        public event AddToRFPAMQueueCompletedEventHandler AddToRFPAMQueueCompleted;
        public event AddToRFPAMQueueWithUrlHintCompletedEventHandler AddToRFPAMQueueWithUrlHintCompleted;
        public event AddToRFPAMQueueWithUrlHintandAffiliateLinkCompletedEventHandler AddToRFPAMQueueWithUrlHintandAffiliateLinkCompleted;
        public event AddToRFPCleanQueueCompletedEventHandler AddToRFPCleanQueueCompleted;
        public event AddToRFPQuickCleanQueueCompletedEventHandler AddToRFPQuickCleanQueueCompleted;
        public event AddToRFPQuickCleanQueueWithOverrideOptionCompletedEventHandler AddToRFPQuickCleanQueueWithOverrideOptionCompleted;
        public event AddToRFLPSQueueV2CompletedEventHandler AddToRFLPSQueueV2Completed;
        public event AddToRFLPSQueueV3CompletedEventHandler AddToRFLPSQueueV3Completed;
        public event AddToProductReviewQueueCompletedEventHandler AddToProductReviewQueueCompleted;
        public event AddToRFEPRQueueV2CompletedEventHandler AddToRFEPRQueueV2Completed;
        public event AddToRFLPSQueueCompletedEventHandler AddToRFLPSQueueCompleted;
        public event ExecuteAmazonQuickSearchCompletedEventHandler ExecuteAmazonQuickSearchCompleted;
        public event ExecuteAmazonQuickSearchUKCompletedEventHandler ExecuteAmazonQuickSearchUKCompleted;
        public event ExecuteAmazonQuickSearchCACompletedEventHandler ExecuteAmazonQuickSearchCACompleted;
        public event GetRegularExpressionListCompletedEventHandler GetRegularExpressionListCompleted;
        public event GetLocalStockRegularExpressionListCompletedEventHandler GetLocalStockRegularExpressionListCompleted;
        public event GetCrawlerProtocolCompletedEventHandler GetCrawlerProtocolCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/GetLocalStockURLAndPayload", RequestNamespace = "http://www.catalogservice.example", ResponseNamespace = "http://www.catalogservice.example", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [WSSoapCompression.WSCompression(WSSoapCompression.CompressionLevels.High)]
        public DataSet GetLocalStockURLAndPayload(int sellerID, Guid idGUID)
        {
            object[] results = this.Invoke("GetLocalStockURLAndPayload", new object[] {
                        sellerID,
                        idGUID});
            return ((DataSet)(results[0]));
        }

        public void GetLocalStockURLAndPayloadAsync(int sellerID, Guid idGUID)
        {
            this.GetLocalStockURLAndPayloadAsync(sellerID, idGUID, null);
        }

        public void GetLocalStockURLAndPayloadAsync(int sellerID, Guid idGUID, object userState)
        {
            if ((this.GetLocalStockURLAndPayloadOperationCompleted == null))
            {
                this.GetLocalStockURLAndPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocalStockURLAndPayloadOperationCompleted);
            }
            this.InvokeAsync("GetLocalStockURLAndPayload", new object[] {
                        sellerID,
                        idGUID}, this.GetLocalStockURLAndPayloadOperationCompleted, userState);
        }

        private void OnGetLocalStockURLAndPayloadOperationCompleted(object arg)
        {
            if ((this.GetLocalStockURLAndPayloadCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocalStockURLAndPayloadCompleted(this, new GetLocalStockURLAndPayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/SubmitProductImageFetchRequest", RequestNamespace = "http://www.catalogservice.example", OneWay = true, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductImageFetchRequest(int plpID, string imageURI, Guid idGUID)
        {
            this.Invoke("SubmitProductImageFetchRequest", new object[] {
                        plpID,
                        imageURI,
                        idGUID});
        }

        public void SubmitProductImageFetchRequestAsync(int plpID, string imageURI, Guid idGUID)
        {
            this.SubmitProductImageFetchRequestAsync(plpID, imageURI, idGUID, null);
        }

        public void SubmitProductImageFetchRequestAsync(int plpID, string imageURI, Guid idGUID, object userState)
        {
            if ((this.SubmitProductImageFetchRequestOperationCompleted == null))
            {
                this.SubmitProductImageFetchRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductImageFetchRequestOperationCompleted);
            }
            this.InvokeAsync("SubmitProductImageFetchRequest", new object[] {
                        plpID,
                        imageURI,
                        idGUID}, this.SubmitProductImageFetchRequestOperationCompleted, userState);
        }

        private void OnSubmitProductImageFetchRequestOperationCompleted(object arg)
        {
            if ((this.SubmitProductImageFetchRequestCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitProductImageFetchRequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/SubmitProductIPURequest2", RequestNamespace = "http://www.catalogservice.example", OneWay = true, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductIPURequest2(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID)
        {
            this.Invoke("SubmitProductIPURequest2", new object[] {
                        plpID,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID});
        }

        public void SubmitProductIPURequest2Async(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID)
        {
            this.SubmitProductIPURequest2Async(plpID, userAgent, userIP, thresholdMinutes, messagePriority, customLabel, messageExpiresMinutes, idGUID, null);
        }

        public void SubmitProductIPURequest2Async(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID, object userState)
        {
            if ((this.SubmitProductIPURequest2OperationCompleted == null))
            {
                this.SubmitProductIPURequest2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductIPURequest2OperationCompleted);
            }
            this.InvokeAsync("SubmitProductIPURequest2", new object[] {
                        plpID,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID}, this.SubmitProductIPURequest2OperationCompleted, userState);
        }

        private void OnSubmitProductIPURequest2OperationCompleted(object arg)
        {
            if ((this.SubmitProductIPURequest2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitProductIPURequest2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/SubmitProductIPURequest", RequestNamespace = "http://www.catalogservice.example", OneWay = true, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductIPURequest(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, Guid idGUID)
        {
            this.Invoke("SubmitProductIPURequest", new object[] {
                        plpID,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        idGUID});
        }

        public void SubmitProductIPURequestAsync(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, Guid idGUID)
        {
            this.SubmitProductIPURequestAsync(plpID, userAgent, userIP, thresholdMinutes, messagePriority, customLabel, idGUID, null);
        }

        public void SubmitProductIPURequestAsync(int plpID, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, Guid idGUID, object userState)
        {
            if ((this.SubmitProductIPURequestOperationCompleted == null))
            {
                this.SubmitProductIPURequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductIPURequestOperationCompleted);
            }
            this.InvokeAsync("SubmitProductIPURequest", new object[] {
                        plpID,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        idGUID}, this.SubmitProductIPURequestOperationCompleted, userState);
        }

        private void OnSubmitProductIPURequestOperationCompleted(object arg)
        {
            if ((this.SubmitProductIPURequestCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitProductIPURequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/SubmitProductIPURequestMultiple", RequestNamespace = "http://www.catalogservice.example", OneWay = true, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitProductIPURequestMultiple(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID)
        {
            this.Invoke("SubmitProductIPURequestMultiple", new object[] {
                        plpIDs,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID});
        }

        public void SubmitProductIPURequestMultipleAsync(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID)
        {
            this.SubmitProductIPURequestMultipleAsync(plpIDs, userAgent, userIP, thresholdMinutes, messagePriority, customLabel, messageExpiresMinutes, idGUID, null);
        }

        public void SubmitProductIPURequestMultipleAsync(int[] plpIDs, string userAgent, string userIP, int thresholdMinutes, int messagePriority, string customLabel, int messageExpiresMinutes, Guid idGUID, object userState)
        {
            if ((this.SubmitProductIPURequestMultipleOperationCompleted == null))
            {
                this.SubmitProductIPURequestMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitProductIPURequestMultipleOperationCompleted);
            }
            this.InvokeAsync("SubmitProductIPURequestMultiple", new object[] {
                        plpIDs,
                        userAgent,
                        userIP,
                        thresholdMinutes,
                        messagePriority,
                        customLabel,
                        messageExpiresMinutes,
                        idGUID}, this.SubmitProductIPURequestMultipleOperationCompleted, userState);
        }

        private void OnSubmitProductIPURequestMultipleOperationCompleted(object arg)
        {
            if ((this.SubmitProductIPURequestMultipleCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitProductIPURequestMultipleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
