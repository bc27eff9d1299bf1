using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;

namespace WeldeMex.PriteRel.BingGeocodeService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://dev.virtualearth.net/webservices/v1/geocode/contracts", ConfigurationName = "BingGeocodeService.IGeocodeService")]
    public interface IGeocodeService
    {
        // CODEGEN: Generating message contract since message IGeocodeService_Geocode_InputMessage does not have a single parameter marked with 
        // MessageParameterAttribute whose IsWrapper field is set to false
        [System.ServiceModel.OperationContractAttribute(Action = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Geocode", ReplyAction = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Geocode" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ResponseSummary), Action = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/GeocodeRespo" +
            "nseSummaryFault", Name = "ResponseSummary", Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
        GeocodeResponse Geocode(GeocodeRequest request);

        // CODEGEN: Generating message contract since message IGeocodeService_ReverseGeocode_InputMessage does not have a single parameter marked with 
        // MessageParameterAttribute whose IsWrapper field is set to false
        [System.ServiceModel.OperationContractAttribute(Action = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGe" +
            "ocode", ReplyAction = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/ReverseGe" +
            "ocodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ResponseSummary), Action = "http://dev.virtualearth.net/webservices/v1/geocode/contracts/IGeocodeService/Reverse" +
            "GeocodeResponseSummaryFault", Name = "ResponseSummary", Namespace = "http://dev.virtualearth.net/webservices/v1/common")]
        GeocodeResponse ReverseGeocode(ReverseGeocodeRequest request);
    }
}
