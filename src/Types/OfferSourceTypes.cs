/*
 * Sources an offer can come from, marked Serializable with an XML root namespace. The values run
 * from 0 to 7, with unknown as the default.
 */
using System;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    [Serializable]
    [XmlRoot(Namespace = "www.quanelor.com")]
    public enum OfferSourceTypes
    {
        unknown = 0,
        CJ = 1,
        Amazon = 2,
        LinkShare = 3,
        Performics = 4,
        BestBuyWeeklyAd = 5,
        OnLineCrawler = 6,
        TargetWeeklyAd = 7
    }
}
