/*
 * Executes an async action, with exceptions handled by the implementation.
 */
using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface IActionHandler
    {
        Task SafeExecute(Func<Task> action);
    }
}
