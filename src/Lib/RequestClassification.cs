/*
 * Three-way request classification with implicit values 0, 1 and 2.
 */
namespace WeldeMex.PriteRel.Lib
{
    public enum RequestClassification
    {
        NotBot,
        Bot,
        Forbidden
    }
}
