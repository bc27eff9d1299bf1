using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.PSWS
{
  [Serializable]
  [XmlType(Namespace = "http://www.shopdata.example")]
  [DesignerCategory("code")]
  [GeneratedCode("System.Xml", "4.7.2612.0")]
  [DebuggerStepThrough]
  public class _AdditionalSearchTerms
  {
    private string searchTermField;

    private int retailerIDField;

    public string SearchTerm
    {
      get
      {
        return this.searchTermField;
      }
      set
      {
        this.searchTermField = value;
      }
    }

    public int RetailerID
    {
      get
      {
        return this.retailerIDField;
      }
      set
      {
        this.retailerIDField = value;
      }
    }
  }
}
