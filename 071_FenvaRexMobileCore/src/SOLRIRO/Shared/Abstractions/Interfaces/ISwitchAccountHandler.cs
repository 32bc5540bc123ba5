/*
 * Receives an async notification once the active account has switched.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Interfaces
{
    public interface ISwitchAccountHandler
    {
        Task OnAccountSwitched();
    }
}
