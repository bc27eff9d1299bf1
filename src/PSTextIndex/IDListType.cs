using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;

namespace WeldeMex.PriteRel.PSTextIndex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.shopdata.example/")]
    public enum IDListType
    {

        Empty,

        FilterBy,

        Exclude,
    }
}
