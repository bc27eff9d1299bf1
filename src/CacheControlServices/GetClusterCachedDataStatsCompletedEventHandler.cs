using System.Web.Services;
using System.Xml.Serialization;
using System.ServiceModel;


namespace WeldeMex.PriteRel.CacheControlServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetClusterCachedDataStatsCompletedEventHandler(object sender, GetClusterCachedDataStatsCompletedEventArgs e);
}
