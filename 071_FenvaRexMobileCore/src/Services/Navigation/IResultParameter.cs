/*
 * Navigation parameter carrying a settable async callback that receives the view model's result.
 */
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    public interface IResultParameter<TResult>
    {
        Func<TResult, Task> OnResult { get; set; }
    }
}
