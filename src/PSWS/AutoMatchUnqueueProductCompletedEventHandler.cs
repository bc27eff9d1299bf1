using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.PSWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void AutoMatchUnqueueProductCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
