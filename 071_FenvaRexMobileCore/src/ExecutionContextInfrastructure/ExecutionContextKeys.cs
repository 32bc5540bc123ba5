/*
 * String keys for values stored in an execution context. The holder extensions use these keys to
 * attach and retrieve action source, origin, busy handler type, data context, payload, return
 * value and can-execute values.
 */
namespace FenvaRex.Mobile.Core.ExecutionContextInfrastructure
{
    public static class ExecutionContextKeys
    {
        public const string ActionSource = "ActionSource";
        public const string InvocationOrigin = "InvocationOrigin";
        public const string BusyHandlerType = "BusyHandlerType";
        public const string DataContext = "DataContext";
        public const string PayloadProvider = "PayloadProvider";
        public const string ReturnValueProvider = "ReturnValueProvider";
        public const string CanExecute = "CanExecute";
    }
}
