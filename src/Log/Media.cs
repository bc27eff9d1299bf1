/*
 * Log destinations valued as powers of two, so they can be combined as bits; for example,
 * ApplicationLog | DBLog is 9.
 */
namespace WeldeMex.PriteRel.Log
{
  public enum Media
  {
    ApplicationLog = 1,
    EMail = 2,
    TextFile = 4,
    DBLog = 8
  }
}
