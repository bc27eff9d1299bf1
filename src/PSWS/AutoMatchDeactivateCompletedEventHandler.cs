using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;

namespace WeldeMex.PriteRel.PSWS
{
    [GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void AutoMatchDeactivateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
