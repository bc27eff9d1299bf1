#pragma warning disable 1591

namespace WeldeMex.PriteRel.CacheControlServices {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CacheControlSoap", Namespace="http://www.catalogservice.example/")]
    public partial class CacheControl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CacheControl() {
            this.Url = global::WeldeMex.PriteRel.Properties.Settings.Default.PriteRel_CacheControlServices_CacheControl;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/ExpireCacheKey", RequestNamespace="http://www.catalogservice.example/", ResponseNamespace="http://www.catalogservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExpireCacheKey(System.Guid key, string[] keys) {
            this.Invoke("ExpireCacheKey", new object[] {
                        key,
                        keys});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.catalogservice.example/ExpireCachedObject", RequestNamespace="http://www.catalogservice.example/", ResponseNamespace="http://www.catalogservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExpireCachedObject(System.Guid key, string[] keys) {
            this.Invoke("ExpireCachedObject", new object[] {
                        key,
                        keys});
        }
    }
}

#pragma warning restore 1591
