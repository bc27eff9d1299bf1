/*
 * Log message severity, from Unknown = 0 up to CriticalError = 5.
 */
namespace WeldeMex.PriteRel.Log
{
  public enum MessageType
  {
    Unknown = 0,
    Information = 1,
    Warning = 2,
    CriticalWarning = 3,
    Error = 4,
    CriticalError = 5
  }

}
