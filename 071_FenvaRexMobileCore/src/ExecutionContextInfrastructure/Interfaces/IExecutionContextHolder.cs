/*
 * Exposes the execution context owned by an object, so extensions can attach values through it.
 */
namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces
{
    public interface IExecutionContextHolder
    {
        IExecutionContext ExecutionContext { get; }
    }
}
