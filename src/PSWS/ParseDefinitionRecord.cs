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
  public class ParseDefinitionRecord
  {
    private string parseDefinitionNameField;

    private Guid parseDefinitionIDField;

    private int parseDefinitionItemIDField;

    private string beginTextField;

    private string endTextField;

    private int beginTextPadField;

    private int endTextPadField;

    private string regularExpressionField;

    private int sequenceIDField;

    private ParseDefinitionFieldTypes parseDefinitionFieldField;

    private FieldEnrollmentTypes fieldEnrollmentField;

    private int beginLocationBoundaryField;

    private string beginLocationBoundaryTextField;

    private int endLocationBoundaryField;

    private string endLocationBoundaryTextField;

    private string overrideTextField;

    private string prependTextField;

    private string appendTextField;

    private int minimumLengthField;

    private int maximumLengthField;

    private int minimumValueField;

    private int maximumValueField;

    private string findText1Field;

    private string replaceText1Field;

    private string findText2Field;

    private string replaceText2Field;

    private string findText3Field;

    private string replaceText3Field;

    private string findText4Field;

    private string replaceText4Field;

    private string findText5Field;

    private string replaceText5Field;

    private bool ignoreCaseField;

    private bool removeHTMLTagsField;

    private bool removeWhiteSpaceField;

    private bool removeNumbersField;

    private bool removeCharactersField;

    private bool retrieveURLAndAppendDataField;

    private bool notExistsField;

    private bool existsField;

    private bool convertCurrencyField;

    private int productAttributeTypeIDField;

    private string notesField;

    private bool translateHTMLEncodingField;

    private bool validateNumericDataField;

    private bool validateCharacterDataField;

    private bool validateURLField;

    private bool validateDateField;

    private bool validateNoHTMLTagsField;

    private string parsedData1Field;

    private string parsedData2Field;

    private string verifiedParsedContentField;

    private string[] verifiedParsedContentListField;

    private bool validParseField;

    private int contentSourceIDField;

    private int contentDestinationIDField;

    private string startMarkerField;

    private string endMarkerField;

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

    public int ParseDefinitionItemID
    {
      get
      {
        return this.parseDefinitionItemIDField;
      }
      set
      {
        this.parseDefinitionItemIDField = value;
      }
    }

    public string BeginText
    {
      get
      {
        return this.beginTextField;
      }
      set
      {
        this.beginTextField = value;
      }
    }

    public string EndText
    {
      get
      {
        return this.endTextField;
      }
      set
      {
        this.endTextField = value;
      }
    }

    public int BeginTextPad
    {
      get
      {
        return this.beginTextPadField;
      }
      set
      {
        this.beginTextPadField = value;
      }
    }

    public int EndTextPad
    {
      get
      {
        return this.endTextPadField;
      }
      set
      {
        this.endTextPadField = value;
      }
    }

    public string RegularExpression
    {
      get
      {
        return this.regularExpressionField;
      }
      set
      {
        this.regularExpressionField = value;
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

    public ParseDefinitionFieldTypes ParseDefinitionField
    {
      get
      {
        return this.parseDefinitionFieldField;
      }
      set
      {
        this.parseDefinitionFieldField = value;
      }
    }

    public FieldEnrollmentTypes FieldEnrollment
    {
      get
      {
        return this.fieldEnrollmentField;
      }
      set
      {
        this.fieldEnrollmentField = value;
      }
    }

    public int BeginLocationBoundary
    {
      get
      {
        return this.beginLocationBoundaryField;
      }
      set
      {
        this.beginLocationBoundaryField = value;
      }
    }

    public string BeginLocationBoundaryText
    {
      get
      {
        return this.beginLocationBoundaryTextField;
      }
      set
      {
        this.beginLocationBoundaryTextField = value;
      }
    }

    public int EndLocationBoundary
    {
      get
      {
        return this.endLocationBoundaryField;
      }
      set
      {
        this.endLocationBoundaryField = value;
      }
    }

    public string EndLocationBoundaryText
    {
      get
      {
        return this.endLocationBoundaryTextField;
      }
      set
      {
        this.endLocationBoundaryTextField = value;
      }
    }

    public string OverrideText
    {
      get
      {
        return this.overrideTextField;
      }
      set
      {
        this.overrideTextField = value;
      }
    }

    public string PrependText
    {
      get
      {
        return this.prependTextField;
      }
      set
      {
        this.prependTextField = value;
      }
    }

    public string AppendText
    {
      get
      {
        return this.appendTextField;
      }
      set
      {
        this.appendTextField = value;
      }
    }

    public int MinimumLength
    {
      get
      {
        return this.minimumLengthField;
      }
      set
      {
        this.minimumLengthField = value;
      }
    }

    public int MaximumLength
    {
      get
      {
        return this.maximumLengthField;
      }
      set
      {
        this.maximumLengthField = value;
      }
    }

    public int MinimumValue
    {
      get
      {
        return this.minimumValueField;
      }
      set
      {
        this.minimumValueField = value;
      }
    }

    public int MaximumValue
    {
      get
      {
        return this.maximumValueField;
      }
      set
      {
        this.maximumValueField = value;
      }
    }

    public string FindText1
    {
      get
      {
        return this.findText1Field;
      }
      set
      {
        this.findText1Field = value;
      }
    }

    public string ReplaceText1
    {
      get
      {
        return this.replaceText1Field;
      }
      set
      {
        this.replaceText1Field = value;
      }
    }

    public string FindText2
    {
      get
      {
        return this.findText2Field;
      }
      set
      {
        this.findText2Field = value;
      }
    }

    public string ReplaceText2
    {
      get
      {
        return this.replaceText2Field;
      }
      set
      {
        this.replaceText2Field = value;
      }
    }

    public string FindText3
    {
      get
      {
        return this.findText3Field;
      }
      set
      {
        this.findText3Field = value;
      }
    }

    public string ReplaceText3
    {
      get
      {
        return this.replaceText3Field;
      }
      set
      {
        this.replaceText3Field = value;
      }
    }

    public string FindText4
    {
      get
      {
        return this.findText4Field;
      }
      set
      {
        this.findText4Field = value;
      }
    }

    public string ReplaceText4
    {
      get
      {
        return this.replaceText4Field;
      }
      set
      {
        this.replaceText4Field = value;
      }
    }

    public string FindText5
    {
      get
      {
        return this.findText5Field;
      }
      set
      {
        this.findText5Field = value;
      }
    }

    public string ReplaceText5
    {
      get
      {
        return this.replaceText5Field;
      }
      set
      {
        this.replaceText5Field = value;
      }
    }

    public bool IgnoreCase
    {
      get
      {
        return this.ignoreCaseField;
      }
      set
      {
        this.ignoreCaseField = value;
      }
    }

    public bool RemoveHTMLTags
    {
      get
      {
        return this.removeHTMLTagsField;
      }
      set
      {
        this.removeHTMLTagsField = value;
      }
    }

    public bool RemoveWhiteSpace
    {
      get
      {
        return this.removeWhiteSpaceField;
      }
      set
      {
        this.removeWhiteSpaceField = value;
      }
    }

    public bool RemoveNumbers
    {
      get
      {
        return this.removeNumbersField;
      }
      set
      {
        this.removeNumbersField = value;
      }
    }

    public bool RemoveCharacters
    {
      get
      {
        return this.removeCharactersField;
      }
      set
      {
        this.removeCharactersField = value;
      }
    }

    public bool RetrieveURLAndAppendData
    {
      get
      {
        return this.retrieveURLAndAppendDataField;
      }
      set
      {
        this.retrieveURLAndAppendDataField = value;
      }
    }

    public bool NotExists
    {
      get
      {
        return this.notExistsField;
      }
      set
      {
        this.notExistsField = value;
      }
    }

    public bool Exists
    {
      get
      {
        return this.existsField;
      }
      set
      {
        this.existsField = value;
      }
    }

    public bool ConvertCurrency
    {
      get
      {
        return this.convertCurrencyField;
      }
      set
      {
        this.convertCurrencyField = value;
      }
    }

    public int ProductAttributeTypeID
    {
      get
      {
        return this.productAttributeTypeIDField;
      }
      set
      {
        this.productAttributeTypeIDField = value;
      }
    }

    public string Notes
    {
      get
      {
        return this.notesField;
      }
      set
      {
        this.notesField = value;
      }
    }

    public bool TranslateHTMLEncoding
    {
      get
      {
        return this.translateHTMLEncodingField;
      }
      set
      {
        this.translateHTMLEncodingField = value;
      }
    }

    public bool ValidateNumericData
    {
      get
      {
        return this.validateNumericDataField;
      }
      set
      {
        this.validateNumericDataField = value;
      }
    }

    public bool ValidateCharacterData
    {
      get
      {
        return this.validateCharacterDataField;
      }
      set
      {
        this.validateCharacterDataField = value;
      }
    }

    public bool ValidateURL
    {
      get
      {
        return this.validateURLField;
      }
      set
      {
        this.validateURLField = value;
      }
    }

    public bool ValidateDate
    {
      get
      {
        return this.validateDateField;
      }
      set
      {
        this.validateDateField = value;
      }
    }

    public bool ValidateNoHTMLTags
    {
      get
      {
        return this.validateNoHTMLTagsField;
      }
      set
      {
        this.validateNoHTMLTagsField = value;
      }
    }

    public string ParsedData1
    {
      get
      {
        return this.parsedData1Field;
      }
      set
      {
        this.parsedData1Field = value;
      }
    }

    public string ParsedData2
    {
      get
      {
        return this.parsedData2Field;
      }
      set
      {
        this.parsedData2Field = value;
      }
    }

    public string VerifiedParsedContent
    {
      get
      {
        return this.verifiedParsedContentField;
      }
      set
      {
        this.verifiedParsedContentField = value;
      }
    }

    public string[] VerifiedParsedContentList
    {
      get
      {
        return this.verifiedParsedContentListField;
      }
      set
      {
        this.verifiedParsedContentListField = value;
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

    public int ContentSourceID
    {
      get
      {
        return this.contentSourceIDField;
      }
      set
      {
        this.contentSourceIDField = value;
      }
    }

    public int ContentDestinationID
    {
      get
      {
        return this.contentDestinationIDField;
      }
      set
      {
        this.contentDestinationIDField = value;
      }
    }

    public string StartMarker
    {
      get
      {
        return this.startMarkerField;
      }
      set
      {
        this.startMarkerField = value;
      }
    }

    public string EndMarker
    {
      get
      {
        return this.endMarkerField;
      }
      set
      {
        this.endMarkerField = value;
      }
    }
  }
}
