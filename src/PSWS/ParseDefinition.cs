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
  public class ParseDefinition
  {
    private ParseDefinitionRecord[] parseDefinitionRecordsField;

    private ParseDefinitionLogicRecord[] parseDefinitionLogicRecordsField;

    private string parseDefinitionNameField;

    private Guid parseDefinitionIDField;

    private int retailerIDField;

    private string retailerNameField;

    private int rankField;

    private GenreTypes genreField;

    private bool validParseField;

    private DateTime dateCreatedField;

    private DateTime dateModifiedField;

    private long parseTimeMSField;

    private string currentUserField;

    public ParseDefinitionRecord[] ParseDefinitionRecords
    {
      get
      {
        return this.parseDefinitionRecordsField;
      }
      set
      {
        this.parseDefinitionRecordsField = value;
      }
    }

    public ParseDefinitionLogicRecord[] ParseDefinitionLogicRecords
    {
      get
      {
        return this.parseDefinitionLogicRecordsField;
      }
      set
      {
        this.parseDefinitionLogicRecordsField = value;
      }
    }

    public string ParseDefinitionName
    {
      get
      {
        return this.parseDefinitionNameField;
      }
      set
      {
        this.parseDefinitionNameField = value;
      }
    }

    public Guid ParseDefinitionID
    {
      get
      {
        return this.parseDefinitionIDField;
      }
      set
      {
        this.parseDefinitionIDField = value;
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

    public int Rank
    {
      get
      {
        return this.rankField;
      }
      set
      {
        this.rankField = value;
      }
    }

    public GenreTypes Genre
    {
      get
      {
        return this.genreField;
      }
      set
      {
        this.genreField = value;
      }
    }

    public bool ValidParse
    {
      get
      {
        return this.validParseField;
      }
      set
      {
        this.validParseField = value;
      }
    }

    public DateTime DateCreated
    {
      get
      {
        return this.dateCreatedField;
      }
      set
      {
        this.dateCreatedField = value;
      }
    }

    public DateTime DateModified
    {
      get
      {
        return this.dateModifiedField;
      }
      set
      {
        this.dateModifiedField = value;
      }
    }

    public long ParseTimeMS
    {
      get
      {
        return this.parseTimeMSField;
      }
      set
      {
        this.parseTimeMSField = value;
      }
    }

    public string CurrentUser
    {
      get
      {
        return this.currentUserField;
      }
      set
      {
        this.currentUserField = value;
      }
    }
  }
}
