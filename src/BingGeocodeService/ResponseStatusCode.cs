using System.Web.Services;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.BingGeocodeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseStatusCode", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum ResponseStatusCode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadRequest,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerError,
    }
}
