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
  public class ProductVersionItem
  {
    private int plpIDField;

    private int displayOrderField;

    private DateTime dateAddedField;

    public int PlpID
    {
      get
      {
        return this.plpIDField;
      }
      set
      {
        this.plpIDField = value;
      }
    }

    public int DisplayOrder
    {
      get
      {
        return this.displayOrderField;
      }
      set
      {
        this.displayOrderField = value;
      }
    }

    public DateTime DateAdded
    {
      get
      {
        return this.dateAddedField;
      }
      set
      {
        this.dateAddedField = value;
      }
    }
  }
}
