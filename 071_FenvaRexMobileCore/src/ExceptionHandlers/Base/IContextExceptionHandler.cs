/*
 * Exception handler that can be given a context object through SetContext.
 */
namespace FenvaRex.Mobile.Core.ExceptionHandlers.Base
{
    public interface IContextExceptionHandler : IExceptionHandler
    {
        void SetContext(object context);
    }
}
