#pragma warning disable 1591

namespace WeldeMex.PriteRel.PSWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="www.quanelor.com")]
    public enum ParseDefinitionFieldTypes {
        
        FILLER0,
        
        VENDORPRODUCTID,
        
        PROUDUCTGENRE,
        
        CATEGORY,
        
        MFGNAME,
        
        MFGID,
        
        MFGPARTNUMBER,
        
        SHORTDESCRIPTION,
        
        LONGDESCRIPTION,
        
        PRICE,
        
        LISTPRICE,
        
        STOCK,
        
        SPECIFICATIONS,
        
        NOMATCH,
        
        PUBLISHER,
        
        AUTHOR,
        
        AUTHORS,
        
        ISBN,
        
        FORMAT,
        
        PUBLISHDATE,
        
        PAGES,
        
        FEATURES,
        
        SALESRANK,
        
        USEDPRICE,
        
        SHIPPINGCOST,
        
        HANDLINGCOST,
        
        TAXCOST,
        
        USEDSTOCK,
        
        UPC,
        
        DEVELOPER,
        
        QTYINSTOCK,
        
        PLATFORM,
        
        WEIGHT,
        
        SHORTDESCRIPTION2,
        
        PRODUCTCONDITION,
        
        REBATE,
        
        REBATEINPRICE,
        
        INSTANTREBATE,
        
        MAILINREBATE,
        
        PRODUCTIMAGEPATH,
        
        INSTANTDISCOUNT,
        
        CATEGORY_HTML,
        
        VENDORPARTNUMBER,
        
        BASKETPRICE,
        
        PRODUCTNOTFOUND,
        
        DOWNLOADERROR,
        
        REBATE2,
        
        INSTANTDISCOUNT2,
        
        FILLER48,
        
        FREESHIPPINGPRICETHRESHOLD,
        
        MINIMUMSHIPPINGCHARGE,
        
        REBATE1STARTDATE,
        
        REBATE1ENDDATE,
        
        REBATE2STARTDATE,
        
        REBATE2ENDDATE,
        
        REBATE1LINK,
        
        REBATE2LINK,
        
        AMPRICE,
        
        AMSTOCK,
        
        AMAZONBUYBOXRETAILERID,
        
        AMREBATE1,
        
        AMREBATE2,
        
        AMREBATE1STARTDATE,
        
        AMREBATE1ENDDATE,
        
        AMREBATE2STARTDATE,
        
        AMREBATE2ENDDATE,
        
        AMREBATE1LINK,
        
        AMREBATE2LINK,
        
        SHORTDESCRIPTION3,
        
        SHORTDESCRIPTION4,
        
        SHORTDESCRIPTION5,
        
        UNSPSC,
        
        GAMEDEVELOPERNAME,
        
        GAMEDEVELOPERID,
        
        GAMEFORMATNAME,
        
        GAMEFORMATID,
        
        PRICEMINUSREBATE,
        
        GAMEESRBRATING,
        
        MANUFACTURERPRODUCTLINK,
        
        SEODESCRIPTION,
        
        SEOTITLE,
        
        SEOKEYWORDS,
        
        PRODUCTREVIEWAVERAGEVALUE,
        
        PRODUCTREVIEWCOUNT,
        
        PRODUCTREVIEWTOTALPOSSIBLE,
        
        MODEL,
        
        ATTRIBUTE,
        
        SHIPFROMLOCATION,
        
        RELATEDPRODUCTSHTML,
        
        RELATEDSEARCHKEYWORDS,
        
        COUPONSPECIAL1TEXT,
        
        COUPONSPECIAL1STARTDATETEXT,
        
        COUPONSPECIAL1ENDDATETEXT,
        
        COUPONSPECIAL1LINK,
        
        COUPONSPECIAL1DOLLARAMOUNT,
        
        COUPONSPECIAL1ISPRODUCTSPECIFIC,
        
        COUPONSPECIAL2TEXT,
        
        COUPONSPECIAL2STARTDATETEXT,
        
        COUPONSPECIAL2ENDDATETEXT,
        
        COUPONSPECIAL2LINK,
        
        COUPONSPECIAL2DOLLARAMOUNT,
        
        COUPONSPECIAL2ISPRODUCTSPECIFIC,
        
        INSTORESTOCK,
        
        EXTERNALREVIEWREVIEWTITLE,
        
        EXTERNALREVIEWREVIEWDATE,
        
        EXTERNALREVIEWREVIEWBODYHTML,
        
        EXTERNALREVIEWREVIEWTYPE,
        
        EXTERNALREVIEWERNAME,
        
        EXTERNALREVIEWERLOCATION,
        
        EXTERNALREVIEWERDURATIONOFPRODUCTOWNERSHIP,
        
        EXTERNALREVIEWERLENGTHOFEXPERIENCE,
        
        EXTERNALREVIEWERGENDER,
        
        EXTERNALREVIEWPERCENTAGEOFUSERSFOUNDREVIEWUSEFUL,
        
        EXTERNALREVIEWNUMBEROFUSERSFOUNDREVIEWUSEFUL,
        
        EXTERNALREVIEWTOTALNUMBEROFUSERSRATINGUSEFULREVIEW,
        
        EXTERNALREVIEWDETAILLINK,
        
        ACCESSORIESHTML,
        
        UPDATEDPRODUCTURL,
        
        NEWERVERSIONPRODUCTID,
        
        PRICEINCLUDINGSHIPPING,
        
        OFFERTITLE,
        
        OFFERDETAIL,
        
        OFFERSTARTDATE,
        
        OFFERENDDATE,
        
        OFFERRESTRICTIONS,
        
        OFFERDETAILLINK,
        
        OFFERLANDINGPAGE,
        
        OFFERTAGS,
        
        OFFERISPRODUCTSPECIFIC,
        
        OFFERSOURCEUNIQUEOFFERID,
        
        ISBN13,
        
        PRICERENT,
        
        NEWWITHNEWCONTRACT,
        
        NEWWITHCONTRACTEXTENSION,
        
        PACKAGETYPE,
        
        PACKAGEQUANTITY,
        
        SELLPOINTCHECK,
        
        AMPSELLERID,
        
        AMPSELLERAVGRATING,
        
        AMPSELLERRATINGCOUNT,
        
        AMPSELLEREMAIL,
        
        AMPSELLERPHONE,
        
        AMPSELLERABOUTUS,
        
        ISBLOCKED,
        
        AMPSHIPPINGTHRESHOLD,
        
        FILLER145,
        
        FILLER146,
        
        PRICEWOVAT,
        
        PRODUCTDISCONTINUED,
        
        PRODUCTTITLE,
        
        BRANDLOGOURL,
        
        VIDEOURL,
        
        SKU,
        
        PRIMEEXCLUSIVE,
        
        SIZE,
        
        COLOR,
        
        FLAVOR,
        
        APLUSCONTENT,
        
        MAINTENANCE,
        
        PRODUCTRANK,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void ParseFromContentStoreCompletedEventHandler(object sender, ParseFromContentStoreCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
    public enum ProductReviewTypes {
        
        Unknown,
        
        SelveRiaUserReview,
        
        ExternalExpertReview,
        
        ExternalUserReview,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveCrawlerIdleTimeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveExternalProductReviewCompletedEventHandler(object sender, SaveExternalProductReviewCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveExternalProductReviewListedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveLocalStockParsedDataCompletedEventHandler(object sender, SaveLocalStockParsedDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveLocalStoreParsedDataCompletedEventHandler(object sender, SaveLocalStoreParsedDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveLogRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveParseDefintionStatsCompletedEventHandler(object sender, SaveParseDefintionStatsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveParsedDataCompletedEventHandler(object sender, SaveParsedDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SaveShopLocalParsedDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SendEmailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SetLocalStockToDefaultCompletedEventHandler(object sender, SetLocalStockToDefaultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitAmazonWishListSynchRequestCompletedEventHandler(object sender, SubmitAmazonWishListSynchRequestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductIPURequest2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductIPURequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductIPURequestMultipleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductIPURequestMultipleForMultipleSellersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductIPURequestMultipleForSellerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductImageFetchRequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void SubmitProductMatchIPURequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    public delegate void UpdateProductAutoMatchStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.quanelor.com")]
    public enum UserGenderTypes {
        
        UNKNOWN,
        
        MALE,
        
        FEMALE,
    }
}

#pragma warning restore 1591
