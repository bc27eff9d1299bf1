using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.PSWS
{
  [Serializable]
  [XmlType(Namespace = "http://www.shopdata.example")]
  [DesignerCategory("code")]
  [GeneratedCode("System.Xml", "4.7.2612.0")]
  [DebuggerStepThrough]
  public class SellerLocalStockDetails
  {
    private int sellerIDField;

    private LocalStockRegExTypes[] stockURLParametersField;

    private int useAlternativeStoreIDField;

    private string cookiesField;

    private string executionOrderField;

    public int SellerID
    {
      get
      {
        return this.sellerIDField;
      }
      set
      {
        this.sellerIDField = value;
      }
    }

    public LocalStockRegExTypes[] StockURLParameters
    {
      get
      {
        return this.stockURLParametersField;
      }
      set
      {
        this.stockURLParametersField = value;
      }
    }

    public int UseAlternativeStoreID
    {
      get
      {
        return this.useAlternativeStoreIDField;
      }
      set
      {
        this.useAlternativeStoreIDField = value;
      }
    }

    public string Cookies
    {
      get
      {
        return this.cookiesField;
      }
      set
      {
        this.cookiesField = value;
      }
    }

    public string ExecutionOrder
    {
      get
      {
        return this.executionOrderField;
      }
      set
      {
        this.executionOrderField = value;
      }
    }
  }
}
