using System.Web.Services;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.BingGeocodeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationResultCode", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum AuthenticationResultCode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCredentials,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidCredentials,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidCredentials,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CredentialsExpired,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAuthorized = 7,
    }
}
