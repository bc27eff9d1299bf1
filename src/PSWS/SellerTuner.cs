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
  public class SellerTuner
  {
    private int sleepBeforeMarketplacePageField;

    private int sleepAfterInitialCaptchaDetectedField;

    private int sleepAfterCaptchaDetectedDefaultField;

    private int sleepAfterCaptchaDetectedIncrementField;

    private int retryLimitField;

    private DateTime dateLastModifiedField;

    public int SleepBeforeMarketplacePage
    {
      get
      {
        return this.sleepBeforeMarketplacePageField;
      }
      set
      {
        this.sleepBeforeMarketplacePageField = value;
      }
    }

    public int SleepAfterInitialCaptchaDetected
    {
      get
      {
        return this.sleepAfterInitialCaptchaDetectedField;
      }
      set
      {
        this.sleepAfterInitialCaptchaDetectedField = value;
      }
    }

    public int SleepAfterCaptchaDetectedDefault
    {
      get
      {
        return this.sleepAfterCaptchaDetectedDefaultField;
      }
      set
      {
        this.sleepAfterCaptchaDetectedDefaultField = value;
      }
    }

    public int SleepAfterCaptchaDetectedIncrement
    {
      get
      {
        return this.sleepAfterCaptchaDetectedIncrementField;
      }
      set
      {
        this.sleepAfterCaptchaDetectedIncrementField = value;
      }
    }

    public int RetryLimit
    {
      get
      {
        return this.retryLimitField;
      }
      set
      {
        this.retryLimitField = value;
      }
    }

    public DateTime DateLastModified
    {
      get
      {
        return this.dateLastModifiedField;
      }
      set
      {
        this.dateLastModifiedField = value;
      }
    }
  }
}
