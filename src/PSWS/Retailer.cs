using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace WeldeMex.PriteRel.PSWS
{
  [Serializable]
  [XmlType(Namespace = "www.shopdata.example")]
  [DesignerCategory("code")]
  [GeneratedCode("System.Xml", "4.7.2612.0")]
  [DebuggerStepThrough]
  public class Retailer
  {
    private ParseDefinition[] activeParseDefinitionsField;

    private string retailerNameField;

    private int retailerIDField;

    private bool recordStatusField;

    public ParseDefinition[] ActiveParseDefinitions
    {
      get
      {
        return this.activeParseDefinitionsField;
      }
      set
      {
        this.activeParseDefinitionsField = value;
      }
    }

    public string RetailerName
    {
      get
      {
        return this.retailerNameField;
      }
      set
      {
        this.retailerNameField = value;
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

    public bool RecordStatus
    {
      get
      {
        return this.recordStatusField;
      }
      set
      {
        this.recordStatusField = value;
      }
    }
  }
}
