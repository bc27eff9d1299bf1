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
  public class ParseDefinitionLogicRecord
  {
    private bool preProcessField;

    private int parseDefinitionLogicRecordIDField;

    private int sequenceIDField;

    private string logicAField;

    private string logicBField;

    private string logicCField;

    private CompareOperatorTypes parseCompareTypeField;

    private string _ObjectField;

    public bool PreProcess
    {
      get
      {
        return this.preProcessField;
      }
      set
      {
        this.preProcessField = value;
      }
    }

    public int ParseDefinitionLogicRecordID
    {
      get
      {
        return this.parseDefinitionLogicRecordIDField;
      }
      set
      {
        this.parseDefinitionLogicRecordIDField = value;
      }
    }

    public int SequenceID
    {
      get
      {
        return this.sequenceIDField;
      }
      set
      {
        this.sequenceIDField = value;
      }
    }

    public string LogicA
    {
      get
      {
        return this.logicAField;
      }
      set
      {
        this.logicAField = value;
      }
    }

    public string LogicB
    {
      get
      {
        return this.logicBField;
      }
      set
      {
        this.logicBField = value;
      }
    }

    public string LogicC
    {
      get
      {
        return this.logicCField;
      }
      set
      {
        this.logicCField = value;
      }
    }

    public CompareOperatorTypes ParseCompareType
    {
      get
      {
        return this.parseCompareTypeField;
      }
      set
      {
        this.parseCompareTypeField = value;
      }
    }

    public string _Object
    {
      get
      {
        return this._ObjectField;
      }
      set
      {
        this._ObjectField = value;
      }
    }
  }
}
