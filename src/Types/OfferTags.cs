/*
 * Offer tags, marked Serializable with an XML root namespace and numbered 1 to 9. No member is 0,
 * so a default-valued tag has no name.
 */
using System;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.Types
{
    [Serializable]
    [XmlRoot(Namespace = "www.quanelor.com")]
    public enum OfferTags
    {
        FreeShipping = 1,
        SpecialFinancing = 2,
        FreeAccessories = 3,
        Discount = 4,
        InstantRebate = 5,
        MailinRebate = 6,
        Bundle = 7,
        LocalStoreSale = 8,
        SpecialPromotion = 9
    }
}
