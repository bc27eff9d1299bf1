/*
 * Requires implementers to expose a read-only user account ID.
 */
namespace WeldeMex.PriteRel.Types
{
    public interface IAvalonUser
    {
        int UserAccountID { get; }
    }
}
