using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.PSTextIndex {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.shopdata.example/")]
    public enum CountryTypes {
        
        UNKNOWN,
        
        UNITED_STATES,
        
        CANADA,
        
        UNITED_KINGDOM,
        
        BELGIUM,
        
        CZECH_REPUBLIC,
        
        FRANCE,
        
        GERMANY,
        
        GREECE,
        
        ISRAEL,
        
        NETHERLANDS,
        
        PORTUGAL,
        
        RUSSIA,
        
        SOUTH_AFRICA,
        
        SPAIN,
        
        SWITZERLAND,
        
        AUSTRALIA,
        
        CHILE,
        
        CHINA,
        
        HONG_KONG,
        
        INDIA,
        
        INDONESIA,
        
        ITALY,
        
        JAPAN,
        
        MALAYSIA,
        
        BULGARIA,
        
        SINGAPORE,
        
        TAIWAN,
        
        THAILAND,
        
        NEW_ZEALAND,
        
        KOREA,
        
        POLAND,
        
        TURKEY,
        
        MEXICO,
        
        PUERTO_RICO,
        
        BRAZIL,
        
        AUSTRIA,
        
        IRELAND,
        
        PHILIPPINES,
        
        SWEDEN,
        
        CROATIA,
        
        ROMANIA,
        
        DENMARK,
        
        HUNGARY,
    }
}
