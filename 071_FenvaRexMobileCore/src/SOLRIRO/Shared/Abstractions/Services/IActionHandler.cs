using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface IActionHandler
    {
        /// <summary>Runs <paramref name="action"/>; an exception it throws goes to the exception handlers instead of the caller.</summary>
        Task SafeExecute(Func<Task> action);
    }
}
