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
  public class RawDataProvider
  {
    private ParseDefinition[] activeParseDefinitionsField;

    private int rawDataTypeIDField;

    private bool recordStatusField;

    private string providerNameField;

    private int retailerIDToEmulateField;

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

    public int RawDataTypeID
    {
      get
      {
        return this.rawDataTypeIDField;
      }
      set
      {
        this.rawDataTypeIDField = value;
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

    public string ProviderName
    {
      get
      {
        return this.providerNameField;
      }
      set
      {
        this.providerNameField = value;
      }
    }

    public int RetailerIDToEmulate
    {
      get
      {
        return this.retailerIDToEmulateField;
      }
      set
      {
        this.retailerIDToEmulateField = value;
      }
    }
  }
}
