/*
 * Runs an async action through IExceptionGuard with this handler as the owner, passing null for
 * both remaining guard arguments.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Utilities;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public class ActionHandler : IActionHandler
    {
        private readonly IExceptionGuard _exceptionGuard;

        public ActionHandler(IExceptionGuard exceptionGuard)
        {
            _exceptionGuard = exceptionGuard;
        }

        public Task SafeExecute(Func<Task> action) => _exceptionGuard.Guard(this, action, null, null);
    }
}
