using System.Web.Services;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.BingGeocodeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DistanceUnit", Namespace="http://dev.virtualearth.net/webservices/v1/common")]
    public enum DistanceUnit {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kilometer,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mile,
    }
}
