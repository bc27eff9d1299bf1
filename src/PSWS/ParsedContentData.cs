using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.PSWS
{
  [XmlType(Namespace = "http://www.shopdata.example")]
  [Serializable]
  [DesignerCategory("code")]
  [GeneratedCode("System.Xml", "4.7.2612.0")]
  [DebuggerStepThrough]
  public class ParsedContentData
  {
    private string[] shortDescriptionsField;

    private string[] shortDescriptions2Field;

    private string[] shortDescriptions3Field;

    private string[] shortDescriptions4Field;

    private string[] shortDescriptions5Field;

    private string[] longDescriptionsField;

    private string[] pricesField;

    private string[] listPricesField;

    private string[] priceWOVatField;

    private string[] stockDescriptionsField;

    private string[] quantityInStocksField;

    private string[] genresField;

    private string[] rebates1Field;

    private string[] rebates2Field;

    private string[] discounts1Field;

    private string[] discounts2Field;

    private string[] shippingCostsField;

    private string[] salesRanksField;

    private string[] retailerProductIDsField;

    private string[] retailerPartNumbersField;

    private string[] upcsField;

    private string[] manufacturerPartNumbersField;

    private string[] manufacturersField;

    private string[] gameDeveloperNamesField;

    private string[] gameDeveloperIDsField;

    private string[] gameFormatNamesField;

    private string[] gameFormatIDsField;

    private string[] releaseDatesField;

    private string[] productImageURLsField;

    private string[] categoryHTMLsField;

    private string[] seoKeywordsField;

    private string[] seoTitlesField;

    private string[] seoDescriptionsField;

    private string[] gameESRBRatingsField;

    private string[] uNSPSCsField;

    private string[] priceMinusRebatesField;

    private string[] manufacturerProductLinksField;

    private string[] productReviewAverageValuesField;

    private string[] productReviewCountsField;

    private string[] productReviewTotalPossiblesField;

    private string[] modelsField;

    private string[] attributesField;

    private string[] miscDataField;

    private Offer[] offersField;

    private string[] basketPriceField;

    private string[] newWithContractExtensionField;

    private string[] newWithNewContractField;

    private string[] productNotFoundField;

    private string[] productDiscontinuedField;

    private string hTMLField;

    private string[] productTitlesField;

    private string[] brandLogoURLsField;

    private string[] videoURLsField;

    private string[] sKUsField;

    private string[] colorField;

    private string[] flavorField;

    private string[] aPlusContentField;

    private string[] productRankField;

    private string[] sizeField;

    public string[] ShortDescriptions
    {
      get
      {
        return this.shortDescriptionsField;
      }
      set
      {
        this.shortDescriptionsField = value;
      }
    }

    public string[] ShortDescriptions2
    {
      get
      {
        return this.shortDescriptions2Field;
      }
      set
      {
        this.shortDescriptions2Field = value;
      }
    }

    public string[] ShortDescriptions3
    {
      get
      {
        return this.shortDescriptions3Field;
      }
      set
      {
        this.shortDescriptions3Field = value;
      }
    }

    public string[] ShortDescriptions4
    {
      get
      {
        return this.shortDescriptions4Field;
      }
      set
      {
        this.shortDescriptions4Field = value;
      }
    }

    public string[] ShortDescriptions5
    {
      get
      {
        return this.shortDescriptions5Field;
      }
      set
      {
        this.shortDescriptions5Field = value;
      }
    }

    public string[] LongDescriptions
    {
      get
      {
        return this.longDescriptionsField;
      }
      set
      {
        this.longDescriptionsField = value;
      }
    }

    public string[] Prices
    {
      get
      {
        return this.pricesField;
      }
      set
      {
        this.pricesField = value;
      }
    }

    public string[] ListPrices
    {
      get
      {
        return this.listPricesField;
      }
      set
      {
        this.listPricesField = value;
      }
    }

    public string[] PriceWOVat
    {
      get
      {
        return this.priceWOVatField;
      }
      set
      {
        this.priceWOVatField = value;
      }
    }

    public string[] StockDescriptions
    {
      get
      {
        return this.stockDescriptionsField;
      }
      set
      {
        this.stockDescriptionsField = value;
      }
    }

    public string[] QuantityInStocks
    {
      get
      {
        return this.quantityInStocksField;
      }
      set
      {
        this.quantityInStocksField = value;
      }
    }

    public string[] Genres
    {
      get
      {
        return this.genresField;
      }
      set
      {
        this.genresField = value;
      }
    }

    public string[] Rebates1
    {
      get
      {
        return this.rebates1Field;
      }
      set
      {
        this.rebates1Field = value;
      }
    }

    public string[] Rebates2
    {
      get
      {
        return this.rebates2Field;
      }
      set
      {
        this.rebates2Field = value;
      }
    }

    public string[] Discounts1
    {
      get
      {
        return this.discounts1Field;
      }
      set
      {
        this.discounts1Field = value;
      }
    }

    public string[] Discounts2
    {
      get
      {
        return this.discounts2Field;
      }
      set
      {
        this.discounts2Field = value;
      }
    }

    public string[] ShippingCosts
    {
      get
      {
        return this.shippingCostsField;
      }
      set
      {
        this.shippingCostsField = value;
      }
    }

    public string[] SalesRanks
    {
      get
      {
        return this.salesRanksField;
      }
      set
      {
        this.salesRanksField = value;
      }
    }

    public string[] RetailerProductIDs
    {
      get
      {
        return this.retailerProductIDsField;
      }
      set
      {
        this.retailerProductIDsField = value;
      }
    }

    public string[] RetailerPartNumbers
    {
      get
      {
        return this.retailerPartNumbersField;
      }
      set
      {
        this.retailerPartNumbersField = value;
      }
    }

    public string[] Upcs
    {
      get
      {
        return this.upcsField;
      }
      set
      {
        this.upcsField = value;
      }
    }

    public string[] ManufacturerPartNumbers
    {
      get
      {
        return this.manufacturerPartNumbersField;
      }
      set
      {
        this.manufacturerPartNumbersField = value;
      }
    }

    public string[] Manufacturers
    {
      get
      {
        return this.manufacturersField;
      }
      set
      {
        this.manufacturersField = value;
      }
    }

    public string[] GameDeveloperNames
    {
      get
      {
        return this.gameDeveloperNamesField;
      }
      set
      {
        this.gameDeveloperNamesField = value;
      }
    }

    public string[] GameDeveloperIDs
    {
      get
      {
        return this.gameDeveloperIDsField;
      }
      set
      {
        this.gameDeveloperIDsField = value;
      }
    }

    public string[] GameFormatNames
    {
      get
      {
        return this.gameFormatNamesField;
      }
      set
      {
        this.gameFormatNamesField = value;
      }
    }

    public string[] GameFormatIDs
    {
      get
      {
        return this.gameFormatIDsField;
      }
      set
      {
        this.gameFormatIDsField = value;
      }
    }

    public string[] ReleaseDates
    {
      get
      {
        return this.releaseDatesField;
      }
      set
      {
        this.releaseDatesField = value;
      }
    }

    public string[] ProductImageURLs
    {
      get
      {
        return this.productImageURLsField;
      }
      set
      {
        this.productImageURLsField = value;
      }
    }

    public string[] CategoryHTMLs
    {
      get
      {
        return this.categoryHTMLsField;
      }
      set
      {
        this.categoryHTMLsField = value;
      }
    }

    public string[] SeoKeywords
    {
      get
      {
        return this.seoKeywordsField;
      }
      set
      {
        this.seoKeywordsField = value;
      }
    }

    public string[] SeoTitles
    {
      get
      {
        return this.seoTitlesField;
      }
      set
      {
        this.seoTitlesField = value;
      }
    }

    public string[] SeoDescriptions
    {
      get
      {
        return this.seoDescriptionsField;
      }
      set
      {
        this.seoDescriptionsField = value;
      }
    }

    public string[] GameESRBRatings
    {
      get
      {
        return this.gameESRBRatingsField;
      }
      set
      {
        this.gameESRBRatingsField = value;
      }
    }

    public string[] UNSPSCs
    {
      get
      {
        return this.uNSPSCsField;
      }
      set
      {
        this.uNSPSCsField = value;
      }
    }

    public string[] PriceMinusRebates
    {
      get
      {
        return this.priceMinusRebatesField;
      }
      set
      {
        this.priceMinusRebatesField = value;
      }
    }

    public string[] ManufacturerProductLinks
    {
      get
      {
        return this.manufacturerProductLinksField;
      }
      set
      {
        this.manufacturerProductLinksField = value;
      }
    }

    public string[] ProductReviewAverageValues
    {
      get
      {
        return this.productReviewAverageValuesField;
      }
      set
      {
        this.productReviewAverageValuesField = value;
      }
    }

    public string[] ProductReviewCounts
    {
      get
      {
        return this.productReviewCountsField;
      }
      set
      {
        this.productReviewCountsField = value;
      }
    }

    public string[] ProductReviewTotalPossibles
    {
      get
      {
        return this.productReviewTotalPossiblesField;
      }
      set
      {
        this.productReviewTotalPossiblesField = value;
      }
    }

    public string[] Models
    {
      get
      {
        return this.modelsField;
      }
      set
      {
        this.modelsField = value;
      }
    }

    public string[] Attributes
    {
      get
      {
        return this.attributesField;
      }
      set
      {
        this.attributesField = value;
      }
    }

    public string[] MiscData
    {
      get
      {
        return this.miscDataField;
      }
      set
      {
        this.miscDataField = value;
      }
    }

    public Offer[] Offers
    {
      get
      {
        return this.offersField;
      }
      set
      {
        this.offersField = value;
      }
    }

    public string[] BasketPrice
    {
      get
      {
        return this.basketPriceField;
      }
      set
      {
        this.basketPriceField = value;
      }
    }

    public string[] NewWithContractExtension
    {
      get
      {
        return this.newWithContractExtensionField;
      }
      set
      {
        this.newWithContractExtensionField = value;
      }
    }

    public string[] NewWithNewContract
    {
      get
      {
        return this.newWithNewContractField;
      }
      set
      {
        this.newWithNewContractField = value;
      }
    }

    public string[] ProductNotFound
    {
      get
      {
        return this.productNotFoundField;
      }
      set
      {
        this.productNotFoundField = value;
      }
    }

    public string[] ProductDiscontinued
    {
      get
      {
        return this.productDiscontinuedField;
      }
      set
      {
        this.productDiscontinuedField = value;
      }
    }

    public string HTML
    {
      get
      {
        return this.hTMLField;
      }
      set
      {
        this.hTMLField = value;
      }
    }

    public string[] ProductTitles
    {
      get
      {
        return this.productTitlesField;
      }
      set
      {
        this.productTitlesField = value;
      }
    }

    public string[] BrandLogoURLs
    {
      get
      {
        return this.brandLogoURLsField;
      }
      set
      {
        this.brandLogoURLsField = value;
      }
    }

    public string[] VideoURLs
    {
      get
      {
        return this.videoURLsField;
      }
      set
      {
        this.videoURLsField = value;
      }
    }

    public string[] SKUs
    {
      get
      {
        return this.sKUsField;
      }
      set
      {
        this.sKUsField = value;
      }
    }

    public string[] Color
    {
      get
      {
        return this.colorField;
      }
      set
      {
        this.colorField = value;
      }
    }

    public string[] Flavor
    {
      get
      {
        return this.flavorField;
      }
      set
      {
        this.flavorField = value;
      }
    }

    public string[] APlusContent
    {
      get
      {
        return this.aPlusContentField;
      }
      set
      {
        this.aPlusContentField = value;
      }
    }

    public string[] ProductRank
    {
      get
      {
        return this.productRankField;
      }
      set
      {
        this.productRankField = value;
      }
    }

    public string[] Size
    {
      get
      {
        return this.sizeField;
      }
      set
      {
        this.sizeField = value;
      }
    }
  }
}
