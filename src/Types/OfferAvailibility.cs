/*
 * Offer availability kinds, marked Serializable with an XML root namespace; OnlineOffline is 0 and
 * the default.
 */
using System;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    [Serializable]
    [XmlRoot(Namespace = "www.quanelor.com")]
    public enum OfferAvailibility
    {
        OnlineOffline = 0,
        OnlineOnly = 1,
        OfflineOnly = 2
    }
}
