/*
 * Callback for reporting an error; it receives only the event arguments, with no sender.
 */
namespace WeldeMex.PriteRel.Lib
{
    public delegate void ParallelExecutorErrorEventHandler(ParallelExecutorErrorEventArgs e);
}
