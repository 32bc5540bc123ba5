using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    /// <summary>
    /// A navigation parameter through which the opened view model hands back its result (null when it goes away without one).
    /// </summary>
    public interface IResultParameter<TResult>
    {
        Func<TResult, Task> OnResult { get; set; }
    }
}
