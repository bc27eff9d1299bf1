/*
 * Sealed boxes with one public field each: a single value, or an enumerable sequence.
 */
namespace WeldeMex.PriteRel.Types
{

    public sealed class ValueWrapper<TValue>
    {
        public TValue Value;
    }

    public sealed class EnumerableWrapper<TValue>
    {
        public System.Collections.Generic.IEnumerable<TValue> Enumerable;
    }
}
